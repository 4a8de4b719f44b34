using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;

namespace Data
{
    public partial class AVA : DataSet
    {
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AdornRow : DataRow
        {
            private AdornDataTable tableAdorn;

            [DebuggerNonUserCode()]
            internal AdornRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableAdorn = ((AdornDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            public string deadLine
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableAdorn.deadLineColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'Adorn\' にある列 \'deadLine\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableAdorn.deadLineColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string id
            {
                get
                {
                    return ((string)(this[this.tableAdorn.idColumn]));
                }
                set
                {
                    this[this.tableAdorn.idColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string name
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableAdorn.nameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'Adorn\' にある列 \'name\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableAdorn.nameColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string previewPath
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableAdorn.previewPathColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'Adorn\' にある列 \'previewPath\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableAdorn.previewPathColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int price
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableAdorn.priceColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'Adorn\' にある列 \'price\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableAdorn.priceColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int sortOrder
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableAdorn.sortOrderColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'Adorn\' にある列 \'sortOrder\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableAdorn.sortOrderColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string adornGroupId
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableAdorn.adornGroupIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'Adorn\' にある列 \'adornGroupId\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableAdorn.adornGroupIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public long updateTime
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableAdorn.updateTimeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'Adorn\' にある列 \'updateTime\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableAdorn.updateTimeColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public bool IsdeadLineNull()
            {
                return this.IsNull(this.tableAdorn.deadLineColumn);
            }

            [DebuggerNonUserCode()]
            public void SetdeadLineNull()
            {
                this[this.tableAdorn.deadLineColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsnameNull()
            {
                return this.IsNull(this.tableAdorn.nameColumn);
            }

            [DebuggerNonUserCode()]
            public void SetnameNull()
            {
                this[this.tableAdorn.nameColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IspreviewPathNull()
            {
                return this.IsNull(this.tableAdorn.previewPathColumn);
            }

            [DebuggerNonUserCode()]
            public void SetpreviewPathNull()
            {
                this[this.tableAdorn.previewPathColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IspriceNull()
            {
                return this.IsNull(this.tableAdorn.priceColumn);
            }

            [DebuggerNonUserCode()]
            public void SetpriceNull()
            {
                this[this.tableAdorn.priceColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IssortOrderNull()
            {
                return this.IsNull(this.tableAdorn.sortOrderColumn);
            }

            [DebuggerNonUserCode()]
            public void SetsortOrderNull()
            {
                this[this.tableAdorn.sortOrderColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsadornGroupIdNull()
            {
                return this.IsNull(this.tableAdorn.adornGroupIdColumn);
            }

            [DebuggerNonUserCode()]
            public void SetadornGroupIdNull()
            {
                this[this.tableAdorn.adornGroupIdColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsupdateTimeNull()
            {
                return this.IsNull(this.tableAdorn.updateTimeColumn);
            }

            [DebuggerNonUserCode()]
            public void SetupdateTimeNull()
            {
                this[this.tableAdorn.updateTimeColumn] = Convert.DBNull;
            }
        }
    }
}
