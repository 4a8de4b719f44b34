using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;

namespace Data
{
    public partial class AVA : DataSet
    {
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MessageRow : DataRow
        {
            private MessageDataTable tableMessage;

            [DebuggerNonUserCode()]
            internal MessageRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableMessage = ((MessageDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            public string Id
            {
                get
                {
                    return ((string)(this[this.tableMessage.IdColumn]));
                }
                set
                {
                    this[this.tableMessage.IdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string Value
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMessage.ValueColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'Message\' にある列 \'Value\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableMessage.ValueColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public bool IsValueNull()
            {
                return this.IsNull(this.tableMessage.ValueColumn);
            }
        }
    }
}
