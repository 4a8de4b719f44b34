using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;

namespace Data
{
    public partial class AVA : DataSet
    {
        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class UserRow : DataRow
        {
            private UserDataTable tableUser;

            [DebuggerNonUserCode()]
            internal UserRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableUser = ((UserDataTable)(this.Table));
            }

            [DebuggerNonUserCode()]
            public int gender
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableUser.genderColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'User\' にある列 \'gender\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUser.genderColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public int gold
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableUser.goldColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'User\' にある列 \'gold\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUser.goldColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string homePage
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUser.homePageColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'User\' にある列 \'homePage\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUser.homePageColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string userId
            {
                get
                {
                    return ((string)(this[this.tableUser.userIdColumn]));
                }
                set
                {
                    this[this.tableUser.userIdColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string mail
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUser.mailColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'User\' にある列 \'mail\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUser.mailColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string memorySpace
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUser.memorySpaceColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'User\' にある列 \'memorySpace\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUser.memorySpaceColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string nickName
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUser.nickNameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'User\' にある列 \'nickName\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUser.nickNameColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string portraitPath
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUser.portraitPathColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'User\' にある列 \'portraitPath\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUser.portraitPathColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public string portraitUrl
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableUser.portraitUrlColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("テーブル \'User\' にある列 \'portraitUrl\' の値は DBNull です。", e);
                    }
                }
                set
                {
                    this[this.tableUser.portraitUrlColumn] = value;
                }
            }

            [DebuggerNonUserCode()]
            public bool IsgenderNull()
            {
                return this.IsNull(this.tableUser.genderColumn);
            }

            [DebuggerNonUserCode()]
            public void SetgenderNull()
            {
                this[this.tableUser.genderColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsgoldNull()
            {
                return this.IsNull(this.tableUser.goldColumn);
            }

            [DebuggerNonUserCode()]
            public void SetgoldNull()
            {
                this[this.tableUser.goldColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IshomePageNull()
            {
                return this.IsNull(this.tableUser.homePageColumn);
            }

            [DebuggerNonUserCode()]
            public void SethomePageNull()
            {
                this[this.tableUser.homePageColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsmailNull()
            {
                return this.IsNull(this.tableUser.mailColumn);
            }

            [DebuggerNonUserCode()]
            public void SetmailNull()
            {
                this[this.tableUser.mailColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsmemorySpaceNull()
            {
                return this.IsNull(this.tableUser.memorySpaceColumn);
            }

            [DebuggerNonUserCode()]
            public void SetmemorySpaceNull()
            {
                this[this.tableUser.memorySpaceColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsnickNameNull()
            {
                return this.IsNull(this.tableUser.nickNameColumn);
            }

            [DebuggerNonUserCode()]
            public void SetnickNameNull()
            {
                this[this.tableUser.nickNameColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsportraitPathNull()
            {
                return this.IsNull(this.tableUser.portraitPathColumn);
            }

            [DebuggerNonUserCode()]
            public void SetportraitPathNull()
            {
                this[this.tableUser.portraitPathColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsportraitUrlNull()
            {
                return this.IsNull(this.tableUser.portraitUrlColumn);
            }

            [DebuggerNonUserCode()]
            public void SetportraitUrlNull()
            {
                this[this.tableUser.portraitUrlColumn] = Convert.DBNull;
            }
        }
    }
}
