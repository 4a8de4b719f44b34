/*
 * Reads and writes character rows through the shared DBCommon, mapping CharacterDataTable rows
 * onto DataManager.Bean.CharacterInfo. The single lookup and the full list use GetQueryCommand
 * with ? arguments. The two filtered lists run hand-written SQL that joins Character to Motion,
 * and for favorites also to UserFavorite, with DISTINCT so a character appears once however many
 * of its motions match. Saving updates by id first and inserts only when no row matched. Failures
 * become return values: null for most reads, an empty list for GetNewCharacterList, and false for
 * the save.
 */
using System;
using System.Collections.Generic;
using static Data.AVA;
using System.Security.Policy;
using System.Data.SQLite;

namespace DataManager
{
    public class CharacterTableAdapter : TableAdapter<CharacterDataTable>
    {

        public CharacterTableAdapter(DBCommon db)
        {
            dbCmd = db;
        }

        /// <summary>
        /// 取得character信息
        /// </summary>
        /// <param name="characterId">角色ID</param>
        /// <returns>角色信息</returns>
        public DataManager.Bean.CharacterInfo GetCharacter(string characterId)
        {

            SQLiteCommand mCommand = null;
            DataManager.Bean.CharacterInfo info = null;
            CharacterDataTable dt = null;
            try
            {
                // Only this lookup reads the version column; the list methods leave version unset.
                string[] columns = new string[] { DatabaseConstants.CHARACTER_ID, DatabaseConstants.CHARACTER_NAME
                                                , DatabaseConstants.CHARACTER_PREVIEW_PATH , DatabaseConstants.CHARACTER_SORT_ORDER 
                                                , DatabaseConstants.CHARACTER_VERSION};
                string selection = DatabaseConstants.CHARACTER_ID + " = ?";
                string[] selectionArgs = new string[] { characterId };
                mCommand = GetQueryCommand(DatabaseConstants.TABLE_CHARACTER, columns, selection, selectionArgs, null, null, null);
                dt = dbCmd.ExecuteQuery<CharacterDataTable>(mCommand);
                // Exactly one match is required; zero or several rows return null, as does any
                // exception.
                if (dt.Count == 1)
                {
                    info = new DataManager.Bean.CharacterInfo();
                    info.id = dt[0].id;
                    info.name = dt[0].name;
                    info.previewPath = dt[0].previewPath;
                    info.sortOrder = dt[0].sortOrder;
                    info.version = dt[0].version;
                }
            }
            catch (System.Exception)
            {
                info = null;
            }

            return info;
        }

        /// <summary>
        /// 获取全部角色列表
        /// </summary>
        /// <returns>角色列表</returns>
        public List<DataManager.Bean.CharacterInfo> GetAllCharacterList()
        {

            SQLiteCommand mCommand = null;
            List<DataManager.Bean.CharacterInfo> infoList = new List<DataManager.Bean.CharacterInfo>();
            CharacterDataTable dt = null;
            // These four columns leave out the version, so every CharacterInfo in this list has
            // version at its default.
            string[] columns = new string[] {DatabaseConstants.CHARACTER_ID, DatabaseConstants.CHARACTER_NAME,
                                        DatabaseConstants.CHARACTER_PREVIEW_PATH,DatabaseConstants.CHARACTER_SORT_ORDER};
            try
            {
                // No selection is given, so every character is returned, largest sortOrder first;
                // the result is null on a SQLiteException.
                mCommand = GetQueryCommand(DatabaseConstants.TABLE_CHARACTER, columns, null, null, null, null, DatabaseConstants.CHARACTER_SORT_ORDER + " desc ");
                dt = dbCmd.ExecuteQuery<CharacterDataTable>(mCommand);
                for (int i = 0; i < dt.Count; i++)
                {

                    DataManager.Bean.CharacterInfo info = new DataManager.Bean.CharacterInfo();
                    info.name = dt[i].name;
                    info.id = dt[i].id;
                    info.previewPath = dt[i].previewPath;
                    info.sortOrder = dt[i].sortOrder;
                    infoList.Add(info);
                }
            }
            catch (SQLiteException)
            {
                infoList = null;
            }
            return infoList;
        }

        /// <summary>
        /// 角色信息插入到数据库中
        /// </summary>
        /// <param name="characterInfo">CharacterInfo对象</param>
        /// <returns>true:成功 false:失败</returns>
        public bool InsertCharacterInfo(DataManager.Bean.CharacterInfo characterInfo)
        {
            // True when the update changed a row or the insert did not return -1; exceptions of
            // any type give false.
            bool appendFlag = false;

            try
            {

                ContentValues mContentValues = new ContentValues();
                mContentValues.put(DatabaseConstants.CHARACTER_ID, characterInfo.id);
                mContentValues.put(DatabaseConstants.CHARACTER_NAME, characterInfo.name);
                mContentValues.put(DatabaseConstants.CHARACTER_PREVIEW_PATH, characterInfo.previewPath);
                mContentValues.put(DatabaseConstants.CHARACTER_SORT_ORDER, characterInfo.sortOrder);
                mContentValues.put(DatabaseConstants.CHARACTER_VERSION, characterInfo.version);

                // 如果更新不成功，insert
                string whereClause = DatabaseConstants.CHARACTER_ID + " = ?";
                string[] whereArgs = new string[] { characterInfo.id };
                // Keyed on the character id: 0 updated rows means the id is new and leads to the
                // insert, otherwise the existing row is overwritten with all five values,
                // including version.
                if (dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_CHARACTER, mContentValues, 
                                                                      whereClause, whereArgs)) == 0)
                {
                    int iRet = dbCmd.ExecuteNonQuery(GetInsertCommand(mContentValues));
                    if (iRet != -1)
                    {
                        appendFlag = true;
                    }
                }
                else
                {
                    appendFlag = true;
                }
            }
            catch (Exception)
            {
                appendFlag = false;
            }
            return appendFlag;
        }

        /// <summary>
        /// 获取大于特定时间的角色列表
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>角色列表</returns>
        public List<DataManager.Bean.CharacterInfo> GetNewCharacterList(long time)
        {
            List<DataManager.Bean.CharacterInfo> infoList = new List<DataManager.Bean.CharacterInfo>();
            DataManager.Bean.CharacterInfo info = null;
            // A character is listed when at least one of its motions has updateTime at or after
            // time; DISTINCT collapses three matching motions of one character into a single row.
            // time is placed in the SQL text as a literal number.
            string sql = " SELECT DISTINCT C.id,  C.name,  C.previewPath,  C.sortOrder  FROM Character C "
                 + " INNER JOIN Motion M ON C.id = M.characterId "
                 + " WHERE M.updateTime >= " + time + " ORDER BY C.sortOrder desc ";
            try
            {
                SQLiteCommand mCommand = new System.Data.SQLite.SQLiteCommand(
                    sql, dbCmd.GetConnection());

                CharacterDataTable dt = dbCmd.ExecuteQuery<CharacterDataTable>(mCommand);


                for (int i = 0; i < dt.Count; i++)
                {
                    info = new DataManager.Bean.CharacterInfo();
                    info.id = dt[i].id;
                    info.name = dt[i].name;
                    info.previewPath = dt[i].previewPath;
                    info.sortOrder = dt[i].sortOrder;
                    infoList.Add(info);
                }
            }
            catch (SQLiteException)
            {
                // This method returns an empty list on a SQLiteException rather than null, so a
                // failed query and no matching motions look the same to the caller.
                infoList = new List<DataManager.Bean.CharacterInfo>();
            }
            return infoList;

        }

        /// <summary>
        /// 获取特定用户的喜爱动作的角色列表
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="type">类型</param>
        /// <returns>角色</returns>
        public List<DataManager.Bean.CharacterInfo> GetFavoriteCharacterList(string userId, int type)
        {
            List<DataManager.Bean.CharacterInfo> infoList = new List<DataManager.Bean.CharacterInfo>();
            DataManager.Bean.CharacterInfo info = null;
            // The joins go from a character to its motions by characterId, then from a motion to
            // UserFavorite rows whose id equals the motion id; userId is bound as @userId while
            // type is spliced in as a number, so only favorites of that user and type count.
            string sql = " SELECT DISTINCT C.id,  C.name,  C.previewPath,  C.sortOrder  FROM Character C "
                 + " INNER JOIN Motion M ON C.id = M.characterId "
                 + " INNER JOIN UserFavorite U ON M.id = U.id "
                 + " WHERE U.userId = @userId AND U.type = " + type + " ORDER BY C.sortOrder desc";
            try
            {
                SQLiteCommand mCommand = new System.Data.SQLite.SQLiteCommand(
                    sql, dbCmd.GetConnection());
                mCommand.Parameters.AddWithValue("@userId", userId);

                CharacterDataTable dt = dbCmd.ExecuteQuery<CharacterDataTable>(mCommand);


                for (int i = 0; i < dt.Count; i++)
                {
                    info = new DataManager.Bean.CharacterInfo();
                    info.id = dt[i].id;
                    info.name = dt[i].name;
                    info.previewPath = dt[i].previewPath;
                    info.sortOrder = dt[i].sortOrder;
                    infoList.Add(info);
                }
            }
            catch (SQLiteException)
            {
                infoList = null;
            }

            return infoList;

        }
    }

}
