/*
 * Keeps the animation files a user has on the server in the server anime table, keyed by user id
 * and anime key. The public save walks a list and, for each item, tries an update on that key pair
 * through the private helper, inserting only when nothing matched. Both the update and the insert
 * build their column values from GetContentValues. All reads go through GetServerAnimeList, which
 * copies every matched row into a ServerAnimeInfo. During the list save, the userId argument, not
 * the one inside each info, decides which user a row belongs to.
 */
using System;
using System.Collections.Generic;
using static Data.AVA;
using System.Security.Policy;
using System.Data.SQLite;

namespace DataManager
{
    public class ServerAnimeTableAdapter : TableAdapter<ServerAnimeDataTable>
    {

        public ServerAnimeTableAdapter(DBCommon db)
        {
            dbCmd = db;

        }

        /// <summary>
        /// 服务器上传动画文件的信息存储
        /// </summary>
        /// <param name="uploadedAnimeList">服务器上传动画文件信息</param>
        /// <param name="userId">用户ID</param>
        /// <returns>true:成功，false:失败</returns>
        public bool insertServerAnimationFile(List<DataManager.Bean.ServerAnimeInfo> uploadedAnimeList, String userId)
        {
            bool flag = false;
            try
            {
                // Starts true so an empty list reports success; any item whose insert returns -1
                // turns it false, yet the loop carries on with the remaining items.
                flag = true;
                foreach (DataManager.Bean.ServerAnimeInfo info in uploadedAnimeList)
                {
                    // 如果更新不成功，insert
                    if (!updateServerAnimationFile(info, userId) && dbCmd.ExecuteNonQuery(GetInsertCommand(GetContentValues(info, userId))) == -1)
                    {
                        flag = false;
                    }
                }
            }
            catch (Exception)
            {
                // An exception, including one from a null list, stops the loop and returns false;
                // items handled before it stay written.
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 取得服务器上传动画文件列表
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>服务器上传动画文件信息列表</returns>
        public List<DataManager.Bean.ServerAnimeInfo> getServerAnimationFileList(String userId)
        {
            List<DataManager.Bean.ServerAnimeInfo> serverAnimeFileList = new List<DataManager.Bean.ServerAnimeInfo>();
            try
            {
                // The helper's list replaces the empty one; null is returned only when SQLite
                // throws, and other exceptions propagate.
                serverAnimeFileList = GetServerAnimeList(DatabaseConstants.SERVER_ANIME_USER_ID + " = ?", new string[] { userId });
            }
            catch (SQLiteException)
            {
                serverAnimeFileList = null;
            }
            return serverAnimeFileList;
        }

        /// <summary>
        /// 取得服务器上传动画文件
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>服务器上传动画文件信息</returns>
        public DataManager.Bean.ServerAnimeInfo getServerAnimationFile(String userId, String animeKey)
        {

            DataManager.Bean.ServerAnimeInfo serverAnimeFile = null;
            try
            {
                List<DataManager.Bean.ServerAnimeInfo> list = GetServerAnimeList(DatabaseConstants.SERVER_ANIME_USER_ID + " = ? AND " + DatabaseConstants.SERVER_ANIME_KEY + " = ?", new string[] { userId, animeKey });
                // Exactly one match is needed; none or several give null.
                if (list.Count == 1)
                {
                    serverAnimeFile = list[0];
                }
            }
            catch (Exception)
            {
                serverAnimeFile = null;
            }
            return serverAnimeFile;
        }

        /// <summary>
        /// 服务器上传动画文件信息更新
        /// </summary>
        /// <param name="serverAnimeInfo">服务器上传动画文件信息info对象</param>
        /// <returns>true:成功，false:失败</returns>
        public bool updateServerAnimationFile(DataManager.Bean.ServerAnimeInfo serverAnimeInfo)
        {
            bool flag = false;
            try
            {
                // Uses the userId stored in the info itself, whereas the list save passes its own
                // userId.
                flag = updateServerAnimationFile(serverAnimeInfo, serverAnimeInfo.userId);
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        private bool updateServerAnimationFile(DataManager.Bean.ServerAnimeInfo serverAnimeInfo, String userId)
        {
            String whereClause = DatabaseConstants.SERVER_ANIME_USER_ID + " = ? AND " + DatabaseConstants.SERVER_ANIME_KEY + " = ?";
            string[] whereArgs = new string[] { userId, serverAnimeInfo.animeKey };
            // True when at least one row with this user and key was changed; a false result makes
            // insertServerAnimationFile insert instead.
            return dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_SERVER_ANIME, GetContentValues(serverAnimeInfo, userId), whereClause, whereArgs)) > 0;
        }

        private ContentValues GetContentValues(DataManager.Bean.ServerAnimeInfo serverAnimeInfo, String userId)
        {
            ContentValues mContentValues = new ContentValues();
            // The user id comes from the argument, not from the info, so the same info saved under
            // another user becomes that user's row.
            mContentValues.put(DatabaseConstants.SERVER_ANIME_USER_ID, userId);
            mContentValues.put(DatabaseConstants.SERVER_ANIME_KEY, serverAnimeInfo.animeKey);
            mContentValues.put(DatabaseConstants.SERVER_ANIME_ID, serverAnimeInfo.animeId);
            mContentValues.put(DatabaseConstants.SERVER_ANIME_NAME, serverAnimeInfo.name);
            mContentValues.put(DatabaseConstants.SERVER_ANIME_SIZE, serverAnimeInfo.size);
            mContentValues.put(DatabaseConstants.SERVER_ANIME_DOWNLOAD_URL, serverAnimeInfo.downloadUrl);
            mContentValues.put(DatabaseConstants.SERVER_ANIME_PREVIEW_IMAGE_URL, serverAnimeInfo.previewImgUrl);
            mContentValues.put(DatabaseConstants.SERVER_ANIME_PREVIEW_IMAGE_PATH, serverAnimeInfo.previewImgPath);
            mContentValues.put(DatabaseConstants.SERVER_ANIME_SENDOUT_ANIME_NUM, serverAnimeInfo.sendOutAnimeNum);
            mContentValues.put(DatabaseConstants.SERVER_ANIME_PROCESSED_ANIME_NUM, serverAnimeInfo.processedAnimeNum);
            return mContentValues;
        }

        /// <summary>
        /// Callers pass a selection with one ? per entry in selectionArgs, in the same order.
        /// </summary>
        private List<DataManager.Bean.ServerAnimeInfo> GetServerAnimeList(String selection, string[] selectionArgs)
        {
            List<DataManager.Bean.ServerAnimeInfo> list = new List<DataManager.Bean.ServerAnimeInfo>();
            string[] columns = new string[] { DatabaseConstants.SERVER_ANIME_USER_ID, DatabaseConstants.SERVER_ANIME_KEY, DatabaseConstants.SERVER_ANIME_ID,
                                              DatabaseConstants.SERVER_ANIME_NAME, DatabaseConstants.SERVER_ANIME_SIZE, DatabaseConstants.SERVER_ANIME_DOWNLOAD_URL,
                                              DatabaseConstants.SERVER_ANIME_PREVIEW_IMAGE_URL, DatabaseConstants.SERVER_ANIME_PREVIEW_IMAGE_PATH,
                                              DatabaseConstants.SERVER_ANIME_SENDOUT_ANIME_NUM, DatabaseConstants.SERVER_ANIME_PROCESSED_ANIME_NUM };
            ServerAnimeDataTable dt = dbCmd.ExecuteQuery<ServerAnimeDataTable>(GetQueryCommand(DatabaseConstants.TABLE_SERVER_ANIME, columns, selection, selectionArgs, null, null, null));
            for (int i = 0; i < dt.Count; i++)
            {
                DataManager.Bean.ServerAnimeInfo info = new DataManager.Bean.ServerAnimeInfo();
                info.userId = dt[i].userId;
                info.animeKey = dt[i].animeKey;
                info.animeId = dt[i].animeId;
                info.name = dt[i].name;
                info.size = dt[i].size;
                // The row's URL-named fields feed the bean's Url-named fields, for example
                // downloadURL into downloadUrl.
                info.downloadUrl = dt[i].downloadURL;
                info.previewImgUrl = dt[i].previewImageURL;
                info.previewImgPath = dt[i].previewImagePath;
                info.sendOutAnimeNum = dt[i].sendOutAnimeNum;
                info.processedAnimeNum = dt[i].processedAnimeNum;
                list.Add(info);
            }
            return list;
        }
    }

}
