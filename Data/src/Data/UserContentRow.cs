using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;

namespace Data
{
    public partial class AVA : DataSet
    {
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class UserContentRow : DataRow
        {
            private UserContentDataTable tableUserContent;

            [DebuggerNonUserCode()]
            internal UserContentRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableUserContent = ((UserContentDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            public string binPath
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUserContent.binPathColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'UserContent\' にある列 \'binPath\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUserContent.binPathColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string groupId
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUserContent.groupIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'UserContent\' にある列 \'groupId\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUserContent.groupIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string groupPreviewPath
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUserContent.groupPreviewPathColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'UserContent\' にある列 \'groupPreviewPath\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUserContent.groupPreviewPathColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string id
            {
                get
                {
                    return ((string)(this[this.tableUserContent.idColumn]));
                }
                set
                {
                    this[this.tableUserContent.idColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string previewPath
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUserContent.previewPathColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'UserContent\' にある列 \'previewPath\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUserContent.previewPathColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public long remainTimes
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableUserContent.remainTimesColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'UserContent\' にある列 \'remainTimes\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUserContent.remainTimesColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int type
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableUserContent.typeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'UserContent\' にある列 \'type\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUserContent.typeColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string userId
            {
                get
                {
                    return ((string)(this[this.tableUserContent.userIdColumn]));
                }
                set
                {
                    this[this.tableUserContent.userIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public bool IsbinPathNull()
            {
                return this.IsNull(this.tableUserContent.binPathColumn);
            }

            [DebuggerNonUserCode()]
            public void SetbinPathNull()
            {
                this[this.tableUserContent.binPathColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsgroupIdNull()
            {
                return this.IsNull(this.tableUserContent.groupIdColumn);
            }

            [DebuggerNonUserCode()]
            public void SetgroupIdNull()
            {
                this[this.tableUserContent.groupIdColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsgroupPreviewPathNull()
            {
                return this.IsNull(this.tableUserContent.groupPreviewPathColumn);
            }

            [DebuggerNonUserCode()]
            public void SetgroupPreviewPathNull()
            {
                this[this.tableUserContent.groupPreviewPathColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IspreviewPathNull()
            {
                return this.IsNull(this.tableUserContent.previewPathColumn);
            }

            [DebuggerNonUserCode()]
            public void SetpreviewPathNull()
            {
                this[this.tableUserContent.previewPathColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsremainTimesNull()
            {
                return this.IsNull(this.tableUserContent.remainTimesColumn);
            }

            [DebuggerNonUserCode()]
            public void SetremainTimesNull()
            {
                this[this.tableUserContent.remainTimesColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IstypeNull()
            {
                return this.IsNull(this.tableUserContent.typeColumn);
            }

            [DebuggerNonUserCode()]
            public void SettypeNull()
            {
                this[this.tableUserContent.typeColumn] = Convert.DBNull;
            }
        }
    }
}
