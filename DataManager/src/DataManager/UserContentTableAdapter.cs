/*
 * Reads and writes UserContent rows, each of which links a user id to a content id together with
 * its type, group, preview and binary paths. The list readers run raw SQL on the shared DBCommon
 * connection and collapse content rows into one entry per group. The accessory list reuses the
 * character query and only changes the result type. Single lookups and the insert go through the
 * inherited command builders and use the user id plus the content id as the key.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DataManager
{
    /// <summary>
    /// 個人情報関係のDB接続
    /// </summary>
    public class UserContentTableAdapter : TableAdapter<Data.AVA.UserContentDataTable>
    {
        /// <summary>
        /// Shares the caller's DBCommon, whose connection every method here uses.
        /// </summary>
        public UserContentTableAdapter(DBCommon db)
        {
            dbCmd = db;
        }

        /// <summary>
        /// 購入した女の子リストを取得する
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<Bean.CharacterInfo> GetBuyCharacterList(string userId, int type)
        {
            // Returns one CharacterInfo per distinct pair of groupId and groupPreviewPath among
            // the user's content rows of the given type. For example, three rows in group g1 with
            // one preview path give a single entry, while a second preview path for g1 gives two.
            List<Bean.CharacterInfo> characterList = new List<Bean.CharacterInfo>();
            Bean.CharacterInfo tempCharacter = null;

            // type is written into the SQL as a number, while userId goes in as a parameter.
            string strSql = " SELECT DISTINCT U.groupId, " + " U.groupPreviewPath " +
                            " FROM UserContent U " +
                            " WHERE U.userId = @userId" +
                            " AND U.type = " + type;

            try
            {
                SQLiteCommand command = new SQLiteCommand(strSql, dbCmd.GetConnection());
                command.Parameters.AddWithValue("@userId", userId);
                // A plain DataTable is used because only the two group columns come back. Fields
                // are read by column name, and ToString turns a NULL column into an empty string.
                System.Data.DataTable queryTable = dbCmd.ExecuteQuery<System.Data.DataTable>(command);
                for (int i = 0; i < queryTable.Rows.Count; i++)
                {
                    tempCharacter = new Bean.CharacterInfo();
                    tempCharacter.id = queryTable.Rows[i]["groupId"].ToString();
                    tempCharacter.previewPath = queryTable.Rows[i]["groupPreviewPath"].ToString();
                    characterList.Add(tempCharacter);
                }
            }
            catch (SQLiteException)
            {
                // Null only after an SQLiteException; an empty list means no matching rows.
                characterList = null;
            }
            return characterList;
        }

        /// <summary>
        /// 購入したアクセサリーリストを取得する
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<Bean.AdornGroupInfo> GetBuyAdornList(string userId, int type)
        {
            List<Bean.AdornGroupInfo> adornGroupList = new List<Bean.AdornGroupInfo>();
            // 購入したグループ(groupId, groupPreviewPath)は女の子と同じ取り方
            List<Bean.CharacterInfo> groupList = GetBuyCharacterList(userId, type);
            // A null result from the character query is passed on as null, so both lists report
            // failure the same way.
            if (groupList == null)
            {
                return null;
            }
            foreach (Bean.CharacterInfo group in groupList)
            {
                Bean.AdornGroupInfo tempAdornGroup = new Bean.AdornGroupInfo();
                // Only id and previewPath are copied; the other AdornGroupInfo fields keep their
                // starting values.
                tempAdornGroup.id = group.id;
                tempAdornGroup.previewPath = group.previewPath;
                adornGroupList.Add(tempAdornGroup);
            }
            return adornGroupList;
        }

        /// <summary>
        /// ユーザーIDとコンテンツIDからコンテンツ情報を取得
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="contentId"></param>
        /// <returns></returns>
        public Bean.UserContentInfo GetUserContent(string userId, string contentId)
        {
            // Returns the single content row for this user and content id. Returns null when there
            // are none or several, or when any exception occurs.
            SQLiteCommand commandContent = null;
            Bean.UserContentInfo contentInfo = null;
            Data.AVA.UserContentDataTable queryTableContent = null;

            try
            {
                string[] selectColumns = { DatabaseConstants.USER_CONTENT_USER_ID,
                                           DatabaseConstants.USER_CONTENT_ID,
                                           DatabaseConstants.USER_CONTENT_TYPE,
                                           DatabaseConstants.USER_CONTENT_GROUP_ID,
                                           DatabaseConstants.USER_CONTENT_PREVIEW_PATH,
                                           DatabaseConstants.USER_CONTENT_GROUP_PREVIEW_PATH,
                                           DatabaseConstants.USER_CONTENT_REMAIN_TIMES,
                                           DatabaseConstants.USER_CONTENT_BIN_PATH
                                         };

                // IN (?) with one bound value matches exactly like = ?, so the lookup key is the
                // pair of userId and content id.
                string strSqlContent = DatabaseConstants.USER_CONTENT_USER_ID +
                                       " in (?) " +
                                       " AND " + DatabaseConstants.USER_CONTENT_ID + " = ?";

                string[] whereContent = { userId, contentId };

                commandContent = GetQueryCommand(DatabaseConstants.TABLE_USER_CONTENT,
                                                 selectColumns,
                                                 strSqlContent,
                                                 whereContent,
                                                 null,
                                                 null,
                                                 null);

                queryTableContent = dbCmd.ExecuteQuery<Data.AVA.UserContentDataTable>(commandContent);

                if (queryTableContent.Count == 1)
                {
                    contentInfo = new Bean.UserContentInfo();
                    contentInfo.userId = queryTableContent[0].userId;
                    contentInfo.id = queryTableContent[0].id;
                    contentInfo.type = queryTableContent[0].type;
                    contentInfo.groupId = queryTableContent[0].groupId;
                    contentInfo.previewPath = queryTableContent[0].previewPath;
                    contentInfo.groupPreviewPath = queryTableContent[0].groupPreviewPath;
                    contentInfo.remainTimes = queryTableContent[0].remainTimes;
                    contentInfo.binPath = queryTableContent[0].binPath;
                }
            }
            catch (Exception)
            {
                contentInfo = null;
            }

            return contentInfo;
        }

        /// <summary>
        /// Upsert on the pair of userId and content id: it updates the matching row and inserts
        /// only when the update changed nothing. Returns true when either step wrote, and false on
        /// any exception.
        /// </summary>
        public bool InsertUserContentInfo(Bean.UserContentInfo contentInfo)
        {
            bool ret = false;
            try
            {
                ContentValues valuesContent = new ContentValues();
                valuesContent.put(DatabaseConstants.USER_CONTENT_USER_ID, contentInfo.userId);
                valuesContent.put(DatabaseConstants.USER_CONTENT_TYPE, contentInfo.type);
                valuesContent.put(DatabaseConstants.USER_CONTENT_ID, contentInfo.id);
                valuesContent.put(DatabaseConstants.USER_CONTENT_GROUP_ID, contentInfo.groupId);
                valuesContent.put(DatabaseConstants.USER_CONTENT_PREVIEW_PATH, contentInfo.previewPath);
                valuesContent.put(DatabaseConstants.USER_CONTENT_GROUP_PREVIEW_PATH, contentInfo.groupPreviewPath);
                valuesContent.put(DatabaseConstants.USER_CONTENT_BIN_PATH, contentInfo.binPath);
                valuesContent.put(DatabaseConstants.USER_CONTENT_REMAIN_TIMES, contentInfo.remainTimes);

                string whereContent = DatabaseConstants.USER_CONTENT_USER_ID + " = ? AND " +
                                      DatabaseConstants.USER_CONTENT_ID + " = ?";

                string[] whereContentVal = { contentInfo.userId, contentInfo.id};

                // Example: the first save of content c1 for user u1 updates 0 rows and inserts
                // one. Saving it again, for instance with a changed remainTimes, updates that row
                // without adding a second.
                if (dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_USER_CONTENT, valuesContent, whereContent, whereContentVal)) == 0)
                {
                    int nInsertContent = dbCmd.ExecuteNonQuery(GetInsertCommand(valuesContent));
                    if (nInsertContent != -1)
                    {
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
    }
}
