/*
 * Stores, lists and deletes face entries for users in the face table, where a row is identified by
 * the pair of user id and face id. Saving tries an update on that pair and inserts only when
 * nothing matched. Listing returns all faces of one user in the order SQLite yields them, and
 * deleting reports whether any row went away.
 */
using System;
using System.Collections.Generic;
using static Data.AVA;
using System.Security.Policy;
using System.Data.SQLite;

namespace DataManager
{
    public class FaceTableAdapter : TableAdapter<FaceDataTable>
    {

        public FaceTableAdapter(DBCommon db)
        {
            dbCmd = db;

        }

        /// <summary>
        /// 表情信息存储
        /// </summary>
        /// <param name="faceInfo">表情信息</param>
        /// <returns>true:成功，false:失败</returns>
        public bool insertFaceInfo(DataManager.Bean.FaceInfo faceInfo)
        {
            // Any exception, including the NullReferenceException from a null faceInfo, ends in
            // false.
            bool flag = false;
            try
            {
                ContentValues mContentValues = new ContentValues();
                mContentValues.put(DatabaseConstants.FACE_USER_ID, faceInfo.userId);
                mContentValues.put(DatabaseConstants.FACE_ID, faceInfo.id);
                mContentValues.put(DatabaseConstants.FACE_PATH, faceInfo.path);
                // Both parts of the key are needed: the same face id under two users is two
                // separate rows.
                String whereClause = DatabaseConstants.FACE_USER_ID + " = ? AND " + DatabaseConstants.FACE_ID + " = ?";
                string[] whereArgs = new string[] { faceInfo.userId, faceInfo.id };
                // 0 updated rows means the pair is new, so the insert follows; any insert result
                // other than -1 counts as success.
                if (dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_FACE, mContentValues, whereClause, whereArgs)) == 0)
                {
                    int iRet = dbCmd.ExecuteNonQuery(GetInsertCommand(mContentValues));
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
            catch (Exception )
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 取得表情信息列表
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>表情信息列表</returns>
        public List<DataManager.Bean.FaceInfo> getFaceInfo(String userId)
        {
            // Empty when the user has no faces; null only after a SQLiteException.
            List<DataManager.Bean.FaceInfo> faceInfoList = new List<DataManager.Bean.FaceInfo>();
            try
            {
                string[] columns = new string[] { DatabaseConstants.FACE_USER_ID, DatabaseConstants.FACE_ID, DatabaseConstants.FACE_PATH };
                string selection = DatabaseConstants.FACE_USER_ID + " = ?";
                FaceDataTable dt = dbCmd.ExecuteQuery<FaceDataTable>(GetQueryCommand(DatabaseConstants.TABLE_FACE, columns, selection, new string[] { userId }, null, null, null));
                for (int i = 0; i < dt.Count; i++)
                {
                    DataManager.Bean.FaceInfo info = new DataManager.Bean.FaceInfo();
                    info.userId = dt[i].userId;
                    info.id = dt[i].id;
                    info.path = dt[i].path;
                    faceInfoList.Add(info);
                }
            }
            catch (SQLiteException)
            {
                faceInfoList = null;
            }
            return faceInfoList;
        }

        /// <summary>
        /// 表情信息删除
        /// </summary>
        /// <param name="info">表情信息</param>
        /// <returns>true:成功，false:失败</returns>
        public bool deleteFaceInfo(DataManager.Bean.FaceInfo info)
        {
            bool flag = false;
            try
            {
                String whereClause = DatabaseConstants.FACE_USER_ID + " = ? AND " + DatabaseConstants.FACE_ID + " = ?";
                string[] whereArgs = new string[] { info.userId, info.id };
                // True only if at least one row was removed, so deleting an entry that is already
                // gone returns false.
                flag = dbCmd.ExecuteNonQuery(GetDeleteCommand(DatabaseConstants.TABLE_FACE, whereClause, whereArgs)) > 0;
            }
            catch (SQLiteException)
            {
                flag = false;
            }
            return flag;
        }

    }

}
