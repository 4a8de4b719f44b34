/*
 * Stores and reads user profiles in the User table, keyed on userId, converting between
 * DataManager.Bean.UserInfo and the typed UserDataTable. The portrait URL and home page are
 * System.Security.Policy.Url objects in the bean and their string Value in the table. The insert
 * and update methods catch nothing and return the row count from ExecuteNonQuery. The existence
 * check and the read turn a SQLiteException into false or null. The portrait's local path is
 * written on insert and by updatePortraitImagePath, never by updateUserInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static Data.AVA;
using System.Security.Policy;
using System.Data.SQLite;

namespace DataManager
{


    public class UserTableAdapter : TableAdapter<UserDataTable>
    {



        public UserTableAdapter(DBCommon db)
        {

            dbCmd = db;

        }

        /// <summary>
        /// user是否在数据库中存在
        /// </summary>
        /// <param name="userId">userId</param>
        /// <returns>true：存在，false：不存在</returns>
        public bool isUserExisted(string userId)
        {

            SQLiteCommand mCommand = null;
            UserDataTable dt = null;
            try
            {

                string[] columns = new string[] { DatabaseConstants.USER_ID };
                StringBuilder selection = new StringBuilder();
                selection.Append("" + DatabaseConstants.USER_ID + " = ?");
                mCommand = GetQueryCommand(DatabaseConstants.TABLE_USER, columns, selection.ToString(), new string[] { userId }, null, null, null);
                dt = dbCmd.ExecuteQuery<UserDataTable>(mCommand);
                // Any matching row means the user exists; a SQLiteException answers false.
                return (dt.Count > 0);

            }
            catch (SQLiteException)
            {
                return false;
            }

        }

        /// <summary>
        /// user信息插入到数据库中
        /// </summary>
        /// <param name="userInfo">UserInfo对象</param>
        /// <returns>-1：出现异常，其他:影响的行数</returns>
        public int insertUserInfo(DataManager.Bean.UserInfo userInfo)
        {

            SQLiteCommand mCommand = new System.Data.SQLite.SQLiteCommand();
            ContentValues mContentValues = new ContentValues();
            mContentValues.put(DatabaseConstants.USER_ID, userInfo.userId);
            mContentValues.put(DatabaseConstants.USER_NICK_NAME, userInfo.nickName);
            mContentValues.put(DatabaseConstants.USER_GENDER, userInfo.gender);
            // Url properties are unwrapped to their Value string, and a null Url stores null
            // instead of being dereferenced.
            mContentValues.put(DatabaseConstants.USER_PORTRAIT_URL, userInfo.portraitUrl == null ? null : userInfo.portraitUrl.Value);
            mContentValues.put(DatabaseConstants.USER_PORTRAIT_PATH, userInfo.portraitPath == null ? null : userInfo.portraitPath.ToString());
            mContentValues.put(DatabaseConstants.USER_HOME_PAGE, userInfo.homePage == null ? null : userInfo.homePage.Value);
            mContentValues.put(DatabaseConstants.USER_MAIL, userInfo.mail);
            mContentValues.put(DatabaseConstants.USER_MEMORY_SPACE, userInfo.memorySpace);
            mContentValues.put(DatabaseConstants.USER_GOLD, userInfo.gold);
            mCommand = GetInsertCommand(mContentValues);
            // The count from ExecuteNonQuery is returned as is, and exceptions reach the caller.
            return dbCmd.ExecuteNonQuery(mCommand);
        }

        /// <summary>
        /// user信息批量插入到数据库中
        /// </summary>
        /// <param name="userInfoList">UserInfo对象列表</param>
        public void insertUserInfo(List<DataManager.Bean.UserInfo> userInfoList)
        {
            // The results of the single inserts are dropped, and an exception from one item stops
            // the remaining ones.
            foreach (DataManager.Bean.UserInfo userInfo in userInfoList)
            {
                insertUserInfo(userInfo);
            }
        }

        /// <summary>
        /// 批量更新用户表
        /// </summary>
        /// <param name="userInfoList"></param>
        public void updateUserInfo(List<DataManager.Bean.UserInfo> userInfoList)
        {
            // As in the batch insert, the per-user results are ignored and the first exception
            // ends the loop.
            foreach (DataManager.Bean.UserInfo userInfo in userInfoList)
            {
                updateUserInfo(userInfo);
            }
        }

        /// <summary>
        /// update用户表
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns>-1：出现异常，其他:影响的行数</returns>
        public int updateUserInfo(DataManager.Bean.UserInfo userInfo)
        {

            SQLiteCommand mCommand = null;
            ContentValues mContentValues = new ContentValues();

            // Only fields that are not null go into the update, so a null nickName keeps the
            // stored one; portraitPath is never written here.
            if (userInfo.nickName != null)
            {
                mContentValues.put(DatabaseConstants.USER_NICK_NAME, userInfo.nickName);
            }
            if (userInfo.gender != null)
            {
                mContentValues.put(DatabaseConstants.USER_GENDER, userInfo.gender);
            }
            if (userInfo.portraitUrl != null)
            {
                mContentValues.put(DatabaseConstants.USER_PORTRAIT_URL, userInfo.portraitUrl.Value);
            }
            if (userInfo.homePage != null)
            {
                mContentValues.put(DatabaseConstants.USER_HOME_PAGE, userInfo.homePage.Value);
            }
            if (userInfo.mail != null)
            {
                mContentValues.put(DatabaseConstants.USER_MAIL, userInfo.mail);
            }

            if (userInfo.memorySpace != null)
            {
                mContentValues.put(DatabaseConstants.USER_MEMORY_SPACE, userInfo.memorySpace);
            }

            // gold is written on every update, so whatever value the bean holds replaces the
            // stored one.
            mContentValues.put(DatabaseConstants.USER_GOLD, userInfo.gold);
            // userId appears only in the WHERE clause, not in the values, so the key itself never
            // changes; a user that does not exist gives 0 affected rows.
            mCommand = GetUpdateCommand(DatabaseConstants.TABLE_USER, mContentValues, "" + DatabaseConstants.USER_ID + " = ?", new string[] { userInfo.userId });
            return dbCmd.ExecuteNonQuery(mCommand);
        }

        /// <summary>
        /// 取得用户信息
        /// </summary>
        /// <param name="userId">userId</param>
        public DataManager.Bean.UserInfo getUserInfo(string userId)
        {
            SQLiteCommand mCommand = null;
            UserDataTable dt = null;
            DataManager.Bean.UserInfo userInfo = null;
            string portraitUrlString = null;
            try
            {
                // Raw SQL with one ? for userId, run through GetRawQueryCommand; if several rows
                // match, only the first is used.
                string sql = "SELECT U.userId , U.nickName , U.gender , U.portraitUrl , U.portraitPath , U.homePage , U.mail , U.memorySpace , U.gold FROM User U WHERE U.userId = ?";
                mCommand = GetRawQueryCommand(sql, new string[] { userId });
                dt = dbCmd.ExecuteQuery<UserDataTable>(mCommand);
                if (dt.Count > 0)
                {
                    userInfo = new DataManager.Bean.UserInfo();
                    userInfo.userId = dt[0].userId;
                    userInfo.nickName = dt[0].nickName;
                    // gender is a string in the bean, so the column value is converted with
                    // ToString.
                    userInfo.gender = dt[0].gender.ToString();

                    portraitUrlString = dt[0].portraitUrl;
                    // A null or empty string skips the Url constructor and leaves portraitUrl at
                    // its default; an ArgumentNullException from the constructor also leaves it
                    // null.
                    if (portraitUrlString != null && portraitUrlString.Length > 0)
                    {
                        try
                        {
                            userInfo.portraitUrl = new Url(portraitUrlString);
                        }
                        catch (ArgumentNullException)
                        {
                            userInfo.portraitUrl = null;
                        }
                    }

                    userInfo.portraitPath = dt[0].portraitPath;
                    // The same local variable is reused for the home page text, which goes through
                    // the same empty check and Url conversion.
                    portraitUrlString = dt[0].homePage;
                    if (portraitUrlString != null && portraitUrlString.Length > 0)
                    {
                        try
                        {
                            userInfo.homePage = new Url(portraitUrlString);
                        }
                        catch (ArgumentNullException)
                        {
                            userInfo.homePage = null;
                        }
                    }
                    userInfo.mail = dt[0].mail;
                    userInfo.memorySpace = dt[0].memorySpace;
                    userInfo.gold = dt[0].gold;
                }
            }
            catch (SQLiteException)
            {
                userInfo = null;
            }
            return userInfo;
        }

        /// <summary>
        /// 更新头像图片的在本地的保存路径
        /// </summary>
        /// <param name="info">用户信息</param>
        public void updatePortraitImagePath(DataManager.Bean.UserInfo info)
        {
            ContentValues mContentValues = new ContentValues();
            mContentValues.put(DatabaseConstants.USER_PORTRAIT_PATH, info.portraitPath);
            // Writes only the portrait path for the row with info.userId; the affected-row count
            // is discarded.
            dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_USER, mContentValues, "" + DatabaseConstants.USER_ID + " = ?", new string[] { info.userId }));
        }

    }

}
