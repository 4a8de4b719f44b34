/*
 * Reads and writes accessory rows in the Adorn table through the shared DBCommon held in dbCmd.
 * Each row is copied field by field between the typed AdornDataTable and
 * DataManager.Bean.AdornInfo. Saving tries an update keyed on the id and inserts only when no row
 * matched, so saving the same id twice still leaves one row. Read failures come back as return
 * values: null on a SQLite error, an empty list when a list query finds nothing, and null when a
 * single lookup finds nothing. The time-based queries compare updateTime against a caller-supplied
 * long with >= and sort by sortOrder descending.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static Data.AVA;
using System.Security.Policy;
using System.Data.SQLite;

namespace DataManager
{

    /// <summary>
    /// Adapter for the Adorn table; every query and write goes through the inherited dbCmd, which
    /// only the constructor sets.
    /// </summary>
    public class AdornTableAdapter : TableAdapter<AdornDataTable>
    {

        public AdornTableAdapter(DBCommon db)
        {
            dbCmd = db;
        }

        /// <summary>
        /// 配饰信息存储
        /// </summary>
        /// <param name="adornInfo">配饰信息</param>
        /// <returns>true:成功，false:失败</returns>
        public bool InsertAdornInfo(DataManager.Bean.AdornInfo adornInfo)
        {
            // Stays false unless the update changed a row or the insert did not report -1; any
            // exception while building or running either command also yields false.
            bool flag = false;
            try
            {
                // One value set serves both the update and the fallback insert, so an inserted row
                // carries exactly the columns an update would write, including the id.
                ContentValues mContentValues = new ContentValues();
                mContentValues.put(DatabaseConstants.ADORN_ID, adornInfo.id);
                mContentValues.put(DatabaseConstants.ADORN_NAME, adornInfo.name);
                mContentValues.put(DatabaseConstants.ADORN_TYPE_ID, adornInfo.adornGroupId);
                mContentValues.put(DatabaseConstants.ADORN_PREVIEW_PATH, adornInfo.previewPath);
                mContentValues.put(DatabaseConstants.ADORN_PRICE, adornInfo.price);
                mContentValues.put(DatabaseConstants.ADORN_UPDATE_TIME, adornInfo.updateTime);
                mContentValues.put(DatabaseConstants.ADORN_DEAD_LINE, adornInfo.deadLine);
                mContentValues.put(DatabaseConstants.ADORN_SORT_ORDER, adornInfo.sortOrder);

                // 如果更新不成功，insert
                String whereClause = DatabaseConstants.ADORN_ID + " = ?";
                string[] whereArgs = new string[] { adornInfo.id };
                // A result of 0 means no row has this id yet, so the insert runs; saving id "a1"
                // the first time inserts it, and saving it again updates that row in place.
                if (dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_ADORN, mContentValues, whereClause, whereArgs)) == 0)
                {
                    int iRet = dbCmd.ExecuteNonQuery(GetInsertCommand(mContentValues));
                    // Only -1 counts as a failed insert; any other count is reported as success.
                    if (iRet != -1)
                    {
                        flag = true;
                    }
                }
                else
                {
                    flag = true;
                }
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }


        /// <summary>
        /// 取得配饰信息列表
        /// </summary>
        /// <param name="adornGroupId">配饰分组Id</param>
        /// <returns>配饰信息列表</returns>
        public List<DataManager.Bean.AdornInfo> GetAdornListByGroup(String adornGroupId)
        {

            SQLiteCommand mCommand = null;
            DataManager.Bean.AdornInfo info = null;
            AdornDataTable dt = null;
            // Starts empty, so a group with no accessories returns an empty list; it is replaced
            // by null only when SQLite throws, and other exception types propagate to the caller.
            List<DataManager.Bean.AdornInfo> adornInfoList = new List<DataManager.Bean.AdornInfo>();
            try
            {
                string[] columns = new string[] { DatabaseConstants.ADORN_ID, DatabaseConstants.ADORN_NAME, DatabaseConstants.ADORN_TYPE_ID, DatabaseConstants.ADORN_PREVIEW_PATH, DatabaseConstants.ADORN_PRICE, 
                                                    DatabaseConstants.ADORN_DEAD_LINE, DatabaseConstants.ADORN_UPDATE_TIME, DatabaseConstants.ADORN_SORT_ORDER};
                StringBuilder selection = new StringBuilder();
                // The group id is passed as the argument for the ? placeholder instead of being
                // joined into the text.
                selection.Append(DatabaseConstants.ADORN_TYPE_ID + " = ?");
                string[] selectionArgs = new string[] { adornGroupId };
                StringBuilder orderby = new StringBuilder();
                // desc puts the largest sortOrder first; rows with equal sortOrder come back in
                // whatever order SQLite yields them.
                orderby.Append(DatabaseConstants.ADORN_SORT_ORDER + " desc ");
                mCommand = GetQueryCommand(DatabaseConstants.TABLE_ADORN, columns, selection.ToString(), selectionArgs, null, null, orderby.ToString());
                dt = dbCmd.ExecuteQuery<AdornDataTable>(mCommand);
                // Copies each row into a new AdornInfo in query order, so the list keeps the
                // descending sortOrder.
                for (int i = 0; i < dt.Count; i++)
                {
                    info = new DataManager.Bean.AdornInfo();
                    info.id = dt[i].id;
                    info.name = dt[i].name;
                    info.adornGroupId = dt[i].adornGroupId;
                    info.previewPath = dt[i].previewPath;
                    info.price = dt[i].price;
                    info.deadLine = dt[i].deadLine;
                    info.updateTime = dt[i].updateTime;
                    info.sortOrder = dt[i].sortOrder;
                    adornInfoList.Add(info);
                }
            }
            catch (SQLiteException)
            {
                adornInfoList = null;
            }

            return adornInfoList;
        }

        /// <summary>
        /// 取得配饰信息
        /// </summary>
        /// <param name="adornId">配饰Id</param>
        /// <returns>配饰信息</returns>
        public DataManager.Bean.AdornInfo GetAdorn(String adornId)
        {

            SQLiteCommand mCommand = null;
            DataManager.Bean.AdornInfo info = null;
            AdornDataTable dt = null;
            try
            {
                string[] columns = new string[] { DatabaseConstants.ADORN_ID, DatabaseConstants.ADORN_TYPE_ID, DatabaseConstants.ADORN_DEAD_LINE
                                                , DatabaseConstants.ADORN_NAME , DatabaseConstants.ADORN_PREVIEW_PATH , DatabaseConstants.ADORN_PRICE 
                                                , DatabaseConstants.ADORN_SORT_ORDER, DatabaseConstants.ADORN_UPDATE_TIME };
                string selection =  DatabaseConstants.ADORN_ID +  " = ?";
                string[] selectionArgs = new string[] { adornId };
                mCommand = GetQueryCommand(DatabaseConstants.TABLE_ADORN, columns, selection, selectionArgs, null, null, null);
                dt = dbCmd.ExecuteQuery<AdornDataTable>(mCommand);
                // Returns info only for exactly one match; no row leaves null, and more than one
                // row also yields null.
                if (dt.Count == 1)
                {
                    info = new DataManager.Bean.AdornInfo();
                    info.id = dt[0].id;
                    info.adornGroupId = dt[0].adornGroupId;
                    info.deadLine = dt[0].deadLine;
                    info.sortOrder = dt[0].sortOrder;
                    info.name = dt[0].name;
                    info.previewPath = dt[0].previewPath;
                    info.price = dt[0].price;
                    info.updateTime = dt[0].updateTime;

                    
                }
            }
            catch (Exception)
            {
                info = null;
            }

            return info;
        }

        /// <summary>
        /// 判断配饰是否是新配饰
        /// </summary>
        /// <param name="adornId">adornId</param>
        /// <param name="time">制定时间</param>
        /// <returns>true：是新配饰，false:不是新配饰</returns>
        public bool IsNewAdorn(string adornId, long time)
        {
            // True only when the row with this id exists and its updateTime is at or after time; a
            // missing id, an older row or a SQLiteException all give false.
            bool isNewAdorn = false;
            // The id goes in as the @adornId parameter, while time is written into the SQL text as
            // a number; for time 1000 the clause reads updateTime >= 1000, so a row updated at
            // exactly 1000 counts as new.
            string sql = " SELECT  A.updateTime , A.id  FROM Adorn A "
                         + " WHERE A.id = @adornId"
                         + " AND A.updateTime >= " + time + "";
            try
            {
                SQLiteCommand mCommand = new System.Data.SQLite.SQLiteCommand(
                    sql, dbCmd.GetConnection());
                mCommand.Parameters.AddWithValue("@adornId", adornId);
                AdornDataTable dt = dbCmd.ExecuteQuery<AdornDataTable>(mCommand);
                if (dt.Count > 0) {
                    isNewAdorn = true;
                }
 
            }
            catch (SQLiteException)
            {
                isNewAdorn = false;
            }
            return isNewAdorn;
        }

        /// <summary>
        /// 获得所有的大于该时间的配饰列表
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>配饰信息列表</returns>
        public List<DataManager.Bean.AdornInfo> getNewAdorns(long time)
        {
            List<DataManager.Bean.AdornInfo> adornList = new List<DataManager.Bean.AdornInfo>();
            // Has no id or group filter, so it returns every accessory whose updateTime is at or
            // after time, highest sortOrder first; null on a SQLiteException.
            string sql = " SELECT  A.id,  A.name,  A.adornGroupId,  A.previewPath,  A.price,  A.deadLine,  A.updateTime,  A.sortOrder  FROM Adorn A "
                         + " WHERE A.updateTime >= " + time
                         + " ORDER BY A.sortOrder desc ";
            try
            {
                SQLiteCommand mCommand = new System.Data.SQLite.SQLiteCommand(
                    sql, dbCmd.GetConnection());
                AdornDataTable dt = dbCmd.ExecuteQuery<AdornDataTable>(mCommand);
                for (int i = 0; i < dt.Count; i++)
                {
                    DataManager.Bean.AdornInfo info = new DataManager.Bean.AdornInfo();
                    info.id = dt[i].id;
                    info.name = dt[i].name;
                    info.adornGroupId = dt[i].adornGroupId;
                    info.previewPath = dt[i].previewPath;
                    info.price = dt[i].price;
                    info.deadLine = dt[i].deadLine;
                    info.updateTime = dt[i].updateTime;
                    info.sortOrder = dt[i].sortOrder;
                    adornList.Add(info);
                }
            }
            catch (SQLiteException)
            {
                adornList = null;
            }
            return adornList;
        }
    }
}
