/*
 * Read-only typed row of LoginDataTable giving userId, password and autoLogin, each cast from the
 * column found on the table cached by the constructor.
 */
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        public class LoginRow : DataRow
        {
            private LoginDataTable tableLogin;

            internal LoginRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableLogin = ((LoginDataTable)(this.Table));
            }

            public string userId
            {
                get { return ((string)(this[this.tableLogin.userIdColumn])); }
            }

            public string password
            {
                get { return ((string)(this[this.tableLogin.passwordColumn])); }
            }

            public int autoLogin
            {
                // autoLogin is stored as an int and read by unboxing, so a DBNull or non-Int32
                // cell throws InvalidCastException.
                get { return ((int)(this[this.tableLogin.autoLoginColumn])); }
            }
        }
    }
}
