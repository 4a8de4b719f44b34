using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;

namespace Data
{
    public partial class AVA : DataSet
    {
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class UserFavoriteRow : DataRow
        {
            private UserFavoriteDataTable tableUserFavorite;

            [DebuggerNonUserCode()]
            internal UserFavoriteRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableUserFavorite = ((UserFavoriteDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            public string id
            {
                get
                {
                    return ((string)(this[this.tableUserFavorite.idColumn]));
                }
                set
                {
                    this[this.tableUserFavorite.idColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int type
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableUserFavorite.typeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'UserFavorite\' にある列 \'type\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUserFavorite.typeColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string userId
            {
                get
                {
                    return ((string)(this[this.tableUserFavorite.userIdColumn]));
                }
                set
                {
                    this[this.tableUserFavorite.userIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public bool IstypeNull()
            {
                return this.IsNull(this.tableUserFavorite.typeColumn);
            }

            [DebuggerNonUserCode()]
            public void SettypeNull()
            {
                this[this.tableUserFavorite.typeColumn] = Convert.DBNull;
            }
        }
    }
}
