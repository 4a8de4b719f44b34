using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;

namespace Data
{
    public partial class AVA : DataSet
    {
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SNSMessageRow : DataRow
        {
            private SNSMessageDataTable tableSNSMessage;

            [DebuggerNonUserCode()]
            internal SNSMessageRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableSNSMessage = ((SNSMessageDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            public string animeKey
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSNSMessage.animeKeyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'SNSMessage\' にある列 \'animeKey\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableSNSMessage.animeKeyColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string category
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSNSMessage.categoryColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'SNSMessage\' にある列 \'category\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableSNSMessage.categoryColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string content
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSNSMessage.contentColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'SNSMessage\' にある列 \'content\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableSNSMessage.contentColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string fromUserId
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSNSMessage.fromUserIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'SNSMessage\' にある列 \'fromUserId\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableSNSMessage.fromUserIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string id
            {
                get
                {
                    return ((string)(this[this.tableSNSMessage.idColumn]));
                }
                set
                {
                    this[this.tableSNSMessage.idColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string response
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSNSMessage.responseColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'SNSMessage\' にある列 \'response\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableSNSMessage.responseColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public long time
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableSNSMessage.timeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'SNSMessage\' にある列 \'time\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableSNSMessage.timeColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string toUserId
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSNSMessage.toUserIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'SNSMessage\' にある列 \'toUserId\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableSNSMessage.toUserIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string url
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableSNSMessage.urlColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'SNSMessage\' にある列 \'url\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableSNSMessage.urlColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string userId
            {
                get
                {
                    return ((string)(this[this.tableSNSMessage.userIdColumn]));
                }
                set
                {
                    this[this.tableSNSMessage.userIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public bool IsanimeKeyNull()
            {
                return this.IsNull(this.tableSNSMessage.animeKeyColumn);
            }

            [DebuggerNonUserCode()]
            public void SetanimeKeyNull()
            {
                this[this.tableSNSMessage.animeKeyColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IscategoryNull()
            {
                return this.IsNull(this.tableSNSMessage.categoryColumn);
            }

            [DebuggerNonUserCode()]
            public void SetcategoryNull()
            {
                this[this.tableSNSMessage.categoryColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IscontentNull()
            {
                return this.IsNull(this.tableSNSMessage.contentColumn);
            }

            [DebuggerNonUserCode()]
            public void SetcontentNull()
            {
                this[this.tableSNSMessage.contentColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsfromUserIdNull()
            {
                return this.IsNull(this.tableSNSMessage.fromUserIdColumn);
            }

            [DebuggerNonUserCode()]
            public void SetfromUserIdNull()
            {
                this[this.tableSNSMessage.fromUserIdColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsresponseNull()
            {
                return this.IsNull(this.tableSNSMessage.responseColumn);
            }

            [DebuggerNonUserCode()]
            public void SetresponseNull()
            {
                this[this.tableSNSMessage.responseColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IstimeNull()
            {
                return this.IsNull(this.tableSNSMessage.timeColumn);
            }

            [DebuggerNonUserCode()]
            public void SettimeNull()
            {
                this[this.tableSNSMessage.timeColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IstoUserIdNull()
            {
                return this.IsNull(this.tableSNSMessage.toUserIdColumn);
            }

            [DebuggerNonUserCode()]
            public void SettoUserIdNull()
            {
                this[this.tableSNSMessage.toUserIdColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsurlNull()
            {
                return this.IsNull(this.tableSNSMessage.urlColumn);
            }

            [DebuggerNonUserCode()]
            public void SeturlNull()
            {
                this[this.tableSNSMessage.urlColumn] = Convert.DBNull;
            }
        }
    }
}
