/*
 * Stores and reads a user's local animation records in SQLite, and deletes records from both the
 * local and the server animation tables. Each method builds a parameterized command with the base
 * class helpers GetQueryCommand, GetDeleteCommand or PrepareInsertCommand, runs it on the DBCommon
 * passed to the constructor, and copies result rows into LocalAnimeInfo objects. Creation time is
 * stamped on insert and used as the sort key for listing, so lists come back newest first. Read
 * and delete methods catch database errors and report them as null or false; insert does not catch
 * them.
 */
using System.Data.SQLite;
using DataManager.Bean;
using static Data.AVA;
using System.Collections.Generic;
using Util;


namespace DataManager
{
    public class LocalAnimeTableAdapter : TableAdapter<LocalAnimeDataTable>
    {
        /// <summary>
        /// Keeps the DBCommon that every method below runs its commands on.
        /// </summary>
        public LocalAnimeTableAdapter(DBCommon db) : base()
        {
            dbCmd = db;
        }

        /// <summary>
        /// Copies the info into a row of a fresh table and inserts that row, returning true unless
        /// ExecuteNonQuery reports -1; SQLite errors are not caught here and reach the caller.
        /// </summary>
        public bool insertLocalAnime(LocalAnimeInfo animeInfo)
        {
            bool ret = false;
            LocalAnimeDataTable local = new LocalAnimeDataTable();

            LocalAnimeRow localRow = local.NewLocalAnimeRow();
            localRow.userId = animeInfo.userId;
            localRow.animeKey = animeInfo.animeKey;
            localRow.animeId = animeInfo.animeId;
            localRow.name = animeInfo.name;
            localRow.type = animeInfo.type;
            localRow.binPath = animeInfo.binPath;
            // createTime is stamped from the current clock, not taken from animeInfo;
            // getLocalAnimeList sorts on it descending, so the newest insert is listed first.
            localRow.createTime = System.DateTime.Now.Ticks;
            localRow.previewPath = animeInfo.previewPath;

            // The row is added to the table before PrepareInsertCommand is built from that table.
            local.AddLocalAnimeRow(localRow);
            if (-1 != dbCmd.ExecuteNonQuery(PrepareInsertCommand(dbCmd, local, 0)))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Returns one user's local animations, newest first by createTime; with a null or empty
        /// userId no filter is applied and rows of every user come back. An empty list means no
        /// rows, null means a SQLiteException was caught, and other exceptions propagate.
        /// </summary>
        public List<LocalAnimeInfo> getLocalAnimeList(string userId)
        {
            List<LocalAnimeInfo> list = new List<LocalAnimeInfo>();
            LocalAnimeInfo local = null;
            try
            {
                string[] columns = {
                               DatabaseConstants.LOCAL_ANIME_USER_ID,                               
                               DatabaseConstants.LOCAL_ANIME_TYPE,  
                               DatabaseConstants.LOCAL_ANIME_KEY,   
                               DatabaseConstants.LOCAL_ANIME_ID,               
                               DatabaseConstants.LOCAL_ANIME_NAME,                  
                               DatabaseConstants.LOCAL_ANIME_BIN_PATH,                
                               DatabaseConstants.LOCAL_ANIME_PREVIEW_PATH,                                    
                               DatabaseConstants.LOCAL_ANIME_CREATE_TIME
                                  };
                string where = null;
                string[] selectionArgs = null;

                if (!string.IsNullOrEmpty(userId))
                { 
                    where = DatabaseConstants.LOCAL_ANIME_USER_ID + " = ?";
                    selectionArgs = new string[] { userId };
                }
                
                var cmd = GetQueryCommand(
                            DatabaseConstants.TABLE_LOCAL_ANIME, columns,
                                where,
                                selectionArgs,
                                null, null,
                                DatabaseConstants.LOCAL_ANIME_CREATE_TIME + " desc"
                            );                
                LocalAnimeDataTable localAnimeList = this.dbCmd.ExecuteQuery<LocalAnimeDataTable>(cmd);
                // Each row is copied field by field into a new LocalAnimeInfo, keeping the query's
                // descending order.
                for (int i = 0; i < localAnimeList.Count; i++)
                {
                    local = new LocalAnimeInfo();
                    local.userId = localAnimeList[i].userId;                
                    local.type = localAnimeList[i].type;
                    local.animeKey = localAnimeList[i].animeKey;
                    local.animeId = localAnimeList[i].animeId;
                    local.name = localAnimeList[i].name;
                    local.binPath = localAnimeList[i].binPath;
                    local.previewPath = localAnimeList[i].previewPath;
                    local.createTime = localAnimeList[i].createTime;
                    list.Add(local);
                }
            }
            catch (System.Data.SQLite.SQLiteException e)
            {
                list = null;
            }
            return list;
        }

        /// <summary>
        /// Looks up one animation by user and key, returning null when no row matches or when any
        /// exception is thrown. If several rows match, only the first is returned, in whatever
        /// order the database yields, since no ordering is given.
        /// </summary>
        public LocalAnimeInfo getLocalAnimeInfo(string userId, string animeKey)
        {
            LocalAnimeInfo localAnimeInfo = null;
            try
            {
                string[] columns = {
                               DatabaseConstants.LOCAL_ANIME_USER_ID,
                               DatabaseConstants.LOCAL_ANIME_KEY,                    
                               DatabaseConstants.LOCAL_ANIME_ID,  
                               DatabaseConstants.LOCAL_ANIME_NAME,                    
                               DatabaseConstants.LOCAL_ANIME_TYPE,
                               DatabaseConstants.LOCAL_ANIME_BIN_PATH,                    
                               DatabaseConstants.LOCAL_ANIME_CREATE_TIME,
                               DatabaseConstants.LOCAL_ANIME_PREVIEW_PATH
                                  };
                
                // Placeholders are bound in array order, so selectionArgs must list userId before
                // animeKey.
                string where = "";
                where += DatabaseConstants.LOCAL_ANIME_USER_ID + " = ? ";
                where += "and " + DatabaseConstants.LOCAL_ANIME_KEY + " = ? ";

                string[] selectionArgs = new string[] { userId, animeKey };

                var cmd = GetQueryCommand(
                            DatabaseConstants.TABLE_LOCAL_ANIME, columns,
                                where,
                                selectionArgs,
                                null, null, null
                            );                

                LocalAnimeDataTable localAnimeList= this.dbCmd.ExecuteQuery<LocalAnimeDataTable>(cmd);
                if (localAnimeList.Count > 0)
                {
                    localAnimeInfo = new LocalAnimeInfo();
                    localAnimeInfo.userId = localAnimeList[0].userId;
                    localAnimeInfo.animeKey = localAnimeList[0].animeKey;
                    localAnimeInfo.animeId = localAnimeList[0].animeId;
                    localAnimeInfo.name = localAnimeList[0].name;
                    localAnimeInfo.type = localAnimeList[0].type;
                    localAnimeInfo.binPath = localAnimeList[0].binPath;
                    localAnimeInfo.createTime = localAnimeList[0].createTime;
                    localAnimeInfo.previewPath = localAnimeList[0].previewPath;
                }
            }
            catch (System.Exception e)
            {
                localAnimeInfo = null;
            }
            return localAnimeInfo;
        }

        /// <summary>
        /// Deletes the row matching the info's key and user. True only when exactly one row was
        /// removed: no match gives 0 and a caught SQLiteException is set to 0, both false, and two
        /// or more matching rows also give false even though they were deleted.
        /// </summary>
        public bool deleteLocalAnime(LocalAnimeInfo animeInfo)
        {
            SQLiteCommand cmd;
            int returnValue = 1;

            try
            {
                cmd = GetDeleteCommand(DatabaseConstants.TABLE_LOCAL_ANIME,
                                    DatabaseConstants.LOCAL_ANIME_KEY + " = ?" + " AND " +
                                    DatabaseConstants.LOCAL_ANIME_USER_ID + " = ? ",
                                    new string[] { animeInfo.animeKey, animeInfo.userId });
                returnValue = this.dbCmd.ExecuteNonQuery(cmd);
            }
            catch (System.Data.SQLite.SQLiteException e)
            {
                returnValue = 0;
            }

            return (returnValue == 1);
        }

        /// <summary>
        /// Works on the server animation table, not the local one, and returns true when at least
        /// one row was deleted, unlike deleteLocalAnime which needs exactly one.
        /// </summary>
        public bool deleteServerAnimation(string userId, string animeKey)
        {
            bool ret = false;
            try
            {
                SQLiteCommand cmd = GetDeleteCommand(DatabaseConstants.TABLE_SERVER_ANIME,
                                    DatabaseConstants.SERVER_ANIME_KEY + " = ?" + " AND " +
                                    DatabaseConstants.SERVER_ANIME_USER_ID + " = ? ",
                                    new string[] { animeKey, userId });
                ret = this.dbCmd.ExecuteNonQuery(cmd) > 0;
            }
            catch (System.Data.SQLite.SQLiteException e)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Filters the full per-user list in memory by type; a null from the inner call, meaning a
        /// caught SQLiteException, stays null. Example: stored types 0, 1, 0 with type 0 give the
        /// two type-0 entries, still newest first.
        /// </summary>
        public List<LocalAnimeInfo> getLocalAnimeList(string userId, int type)
        {
            List<LocalAnimeInfo> list = getLocalAnimeList(userId);

            return list == null ? null : list.FindAll(anime => anime.type == type);
        }
    }
}
