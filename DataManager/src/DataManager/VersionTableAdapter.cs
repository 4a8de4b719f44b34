/*
 * Saves and reads version strings per user and type code in the version table. Inserting builds a
 * typed VersionRow and hands it to PrepareInsertCommand. Updating rewrites only the version column
 * for one user and type. Reading returns a VersionInfo only when exactly one row matches.
 */
using DataManager.Bean;
using static Data.AVA;
using System.Data.SQLite;

namespace DataManager
{

    public class VersionTableAdapter : TableAdapter<VersionDataTable>
    {
        public VersionTableAdapter(DBCommon db)
        {
            dbCmd = db;

        }
        /// <summary>
        /// version信息插入到数据库中
        /// </summary>
        /// <param name="localVersionInfo">Version对象</param>
        public void insertVersionInfo(DataManager.Bean.VersionInfo localVersionInfo)
        {

            // A fresh table holds just this row, which is why index 0 is passed to
            // PrepareInsertCommand.
            VersionDataTable dt = new VersionDataTable();
            VersionRow row = dt.NewVersionRow();
            row.userId = localVersionInfo.userId;
            row.version = localVersionInfo.version;
            row.type = localVersionInfo.type;
            dt.AddVersionRow(row);
            dbCmd.ExecuteNonQuery(PrepareInsertCommand(dbCmd, dt, 0));
        }

        /// <summary>
        /// 更新数据库中的version信息
        /// </summary>
        /// <param name="mVersionInfo">version对象</param>
        public void updateVersionInfo(VersionInfo mVersionInfo)
        {
            ContentValues mContentValues = new ContentValues();
            // A null version makes the method return without touching the database, so this method
            // cannot set the version to null.
            if (mVersionInfo.version != null)
            {
                mContentValues.put(DatabaseConstants.VERSION_VERSION, mVersionInfo.version);
            }
            else
            {
                return;
            }
            try
            {
                // userId is bound to the ? argument while type is written into the text as a
                // number; SQLite exceptions are rethrown to the caller.
                dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_VERSION, mContentValues, "" + DatabaseConstants.VERSION_USER_ID + " = ? AND " + DatabaseConstants.VERSION_TYPE + " = " + mVersionInfo.type + "", new string[] { mVersionInfo.userId }));
            }
            catch (SQLiteException)
            {
                throw;
            }

        }


        /// <summary>
        /// 读取Version
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="type">类型</param>
        public VersionInfo getVersionInfo(string userId, int type)
        {
            SQLiteCommand mCommand = null;
            VersionInfo info = null;
            VersionDataTable dt = null;
            try
            {
                string[] columns = new string[] { DatabaseConstants.VERSION_TYPE, DatabaseConstants.VERSION_USER_ID , DatabaseConstants.VERSION_VERSION};
                string selection = DatabaseConstants.VERSION_USER_ID + " = ? and " + DatabaseConstants.VERSION_TYPE + " = ? ";
                // Both conditions use ? arguments, so type is passed in its string form; 3, for
                // example, becomes "3".
                string[] selectionArgs = new string[] { userId, type.ToString() };
                mCommand = GetQueryCommand(DatabaseConstants.TABLE_VERSION, columns, selection, selectionArgs, null, null, null);
                dt = dbCmd.ExecuteQuery<VersionDataTable>(mCommand);
                // Zero or several matching rows return null, and so does any exception.
                if (dt.Count == 1)
                {
                    info = new VersionInfo();
                    info.type = dt[0].type;
                    info.userId = dt[0].userId;
                    info.version = dt[0].version;
                }
            }
            catch (System.Exception)
            {
                info = null;
            }

            return info;
        }
    }

}
