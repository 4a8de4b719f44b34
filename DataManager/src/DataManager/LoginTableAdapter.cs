/*
 * Keeps saved login records in SQLite: checks whether a user has a stored record, inserts, updates
 * and deletes records by user id, and lists stored accounts with the most recent login first.
 * Commands are built with the TableAdapter helpers from column-value pairs or parameterized where
 * clauses and run on the DBCommon given to the constructor. The auto-login flag is written as the
 * text "1" or "0" and read back by comparing with the number 1.
 */
using static Data.AVA;
using System.Data.SQLite;
using DataManager.Bean;
using System.Collections.Generic;

namespace DataManager 
{
    public class LoginTableAdapter :TableAdapter<LoginDataTable>
    {
        public LoginTableAdapter(DBCommon db)
            : base()
        {
            dbCmd = db;
        }

        /// <summary>
        /// True when at least one login row has this user id; a caught SQLiteException yields
        /// false, the same as no record.
        /// </summary>
        public bool isUserLogin(string userId)
        {
            bool res = false;
            try
            {
                string[] columns = { DatabaseConstants.LOGIN_USER_ID };
                SQLiteCommand cmd = GetQueryCommand(DatabaseConstants.TABLE_LOGIN, columns, DatabaseConstants.LOGIN_USER_ID + " = ? ",
                                                    new string[] { userId }, null, null, null);
                res = this.dbCmd.ExecuteQuery<LoginDataTable>(cmd).Count > 0;
            }
            catch (System.Data.SQLite.SQLiteException e)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Returns ExecuteNonQuery's result unchanged; SQLite errors are not caught.
        /// GetInsertCommand receives only the column values, with no table name passed here.
        /// </summary>
        public int insertLoginInfo(LoginInfo loginInfo)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            ContentValues values = new ContentValues();

            values.put(DatabaseConstants.LOGIN_USER_ID, loginInfo.userId);
            values.put(DatabaseConstants.LOGIN_USER_PASSWORD, loginInfo.password);
            if (loginInfo.autoLogin)
            {
                values.put(DatabaseConstants.LOGIN_USER_AUTO_LOGIN, "1");//有自动登录
            }
            else
            {
                values.put(DatabaseConstants.LOGIN_USER_AUTO_LOGIN, "0");//没有自动登录
            }
            
            values.put(DatabaseConstants.LOGIN_USER_LOGIN_TIME, loginInfo.loginTime);
            cmd = GetInsertCommand(values);

            return this.dbCmd.ExecuteNonQuery(cmd);
        }


        /// <summary>
        /// Overwrites password, auto-login flag and login time of rows with this user id; the id is
        /// only the filter. The affected-row count is discarded, so callers cannot tell whether any
        /// row matched.
        /// </summary>
        public void updateLoginInfo(LoginInfo loginInfo)
        {
            ContentValues values = new ContentValues();
            values.put(DatabaseConstants.LOGIN_USER_PASSWORD, loginInfo.password);
            values.put(DatabaseConstants.LOGIN_USER_AUTO_LOGIN, loginInfo.autoLogin ? "1" : "0");
            values.put(DatabaseConstants.LOGIN_USER_LOGIN_TIME, loginInfo.loginTime);
            this.dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_LOGIN, values,
                                       DatabaseConstants.LOGIN_USER_ID + " = ? ", new string[] { loginInfo.userId }));
        }

        /// <summary>
        /// Returns the number of rows removed for this user id, 0 when none matched.
        /// </summary>
        public int deleteLoginInfo(string userId)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            string where = DatabaseConstants.LOGIN_USER_ID + " = ? ";
            string[] whereArgs;
            whereArgs = new string[] { userId };
            cmd = GetDeleteCommand(DatabaseConstants.TABLE_LOGIN, where, whereArgs);
            return this.dbCmd.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Returns saved accounts ordered by login time, latest first, stopping once count entries
        /// are collected. Example: 5 rows and count 2 return after the second row; a count of 0 or
        /// less, or above the row count, never equals i + 1, so every row is returned. Null means a
        /// SQLiteException was caught.
        /// </summary>
        public List<LoginInfo> getLoginedAcounts(int count)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            LoginDataTable lists = new LoginDataTable();
            List<LoginInfo> userInfoList = new List<LoginInfo>();
            LoginInfo loginInfo = null;
            try
            {
                // Login time is used only for ordering and is not selected, so loginTime stays
                // null in the returned objects.
                string[] columns = {                               
                               DatabaseConstants.LOGIN_USER_ID,                               
                               DatabaseConstants.LOGIN_USER_PASSWORD,      
                               DatabaseConstants.LOGIN_USER_AUTO_LOGIN
                                  };
                cmd = GetQueryCommand(DatabaseConstants.TABLE_LOGIN, columns, null, null, null, null,
                           DatabaseConstants.LOGIN_USER_LOGIN_TIME + " desc "
                    );

                lists = this.dbCmd.ExecuteQuery<LoginDataTable>(cmd);
                for (int i = 0; i < lists.Count; i++)
                {

                    loginInfo = new LoginInfo();
                    loginInfo.userId = lists[i].userId;
                    loginInfo.password = lists[i].password;
                    // A NULL auto-login column skips the typed read and leaves autoLogin at its
                    // default of false.
                    if (lists[i][DatabaseConstants.LOGIN_USER_AUTO_LOGIN] != (System.DBNull.Value))
                    {
                        loginInfo.autoLogin = (lists[i].autoLogin == 1) ? true : false;
                    }
                    userInfoList.Add(loginInfo);
                    if (i + 1 == count)
                    {
                        return userInfoList;
                    }
                }
            }
            catch (System.Data.SQLite.SQLiteException e)
            {
                userInfoList = null;
            }
            return userInfoList;
        }
    }
}
