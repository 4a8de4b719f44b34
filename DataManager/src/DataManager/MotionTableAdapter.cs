/*
 * Reads and writes motion rows, both in the Motion table and through the user tables that join to
 * it by id. Each method builds a command and runs it through dbCmd, then copies rows of the typed
 * MotionDataTable into Bean.MotionInfo objects. Commands come either from the inherited query,
 * update and insert builders or as raw SQL bound to the shared DBCommon connection. The adapter
 * never opens, closes or commits that connection; the caller must do this around its calls. The
 * list readers return an empty list when nothing matches and null after an SQLiteException, so
 * callers have to tell the two apart.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;

namespace DataManager
{
    /// <summary>
    /// モーション関係のDB接続
    /// </summary>
    public class MotionTableAdapter : TableAdapter<Data.AVA.MotionDataTable>
    {
        /// <summary>
        /// Keeps the caller's DBCommon in dbCmd. Several adapters can share one instance and
        /// therefore one connection and one transaction.
        /// </summary>
        public MotionTableAdapter(DBCommon db)
        {
            dbCmd = db;
        }

        /// <summary>
        /// Upsert keyed on the motion id: the row is updated first and inserted only when the
        /// update touched no row. Returns true when either step wrote, and false when the insert
        /// reports -1 or any exception is thrown.
        /// </summary>
        public bool InsertMotionInfo(Bean.MotionInfo motionInfo)
        {
            bool ret = false;
            try
            {
                // The same column values serve both the UPDATE and the INSERT, so both paths leave
                // the row with identical contents.
                ContentValues valuesContent = new ContentValues();
                valuesContent.put(DatabaseConstants.MOTION_ID, motionInfo.id);
                valuesContent.put(DatabaseConstants.MOTION_NAME, motionInfo.name);
                valuesContent.put(DatabaseConstants.MOTION_CHARACTER_ID, motionInfo.characterId);
                valuesContent.put(DatabaseConstants.MOTION_PREVIEW_PATH, motionInfo.previewPath);
                valuesContent.put(DatabaseConstants.MOTION_SORT_ORDER, motionInfo.sortOrder);
                valuesContent.put(DatabaseConstants.MOTION_DEAD_LINE, motionInfo.deadLine);
                valuesContent.put(DatabaseConstants.MOTION_PRICE, motionInfo.price);
                valuesContent.put(DatabaseConstants.MOTION_UPDATE_TIME, motionInfo.updateTime);

                string whereContent = DatabaseConstants.MOTION_ID + " = ?";

                string[] whereContentVal = { motionInfo.id };

                // Trace: for a new id m1 the update changes 0 rows, so the insert runs and returns
                // 1, giving true. For an existing id the update returns 1 and the insert is
                // skipped.
                if (dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_MOTION, valuesContent, whereContent, whereContentVal)) == 0)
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

        /// <summary>
        /// Looks up one motion by id. Returns null when no row matches and also when any exception
        /// occurs, so null does not separate a missing motion from a failure.
        /// </summary>
        public Bean.MotionInfo GetMotion(string motionId)
        {
            SQLiteCommand commandContent = null;
            Bean.MotionInfo motion = null;
            Data.AVA.MotionDataTable queryTableContent = null;

            try
            {
                string[] selectColumns = { DatabaseConstants.MOTION_ID,
                                           DatabaseConstants.MOTION_CHARACTER_ID,
                                           DatabaseConstants.MOTION_DEAD_LINE,
                                           DatabaseConstants.MOTION_NAME,
                                           DatabaseConstants.MOTION_PREVIEW_PATH,
                                           DatabaseConstants.MOTION_PRICE,
                                           DatabaseConstants.MOTION_SORT_ORDER,
                                           DatabaseConstants.MOTION_UPDATE_TIME
                                         };

                string strSqlContent = DatabaseConstants.MOTION_ID + " = ?";

                string[] whereContent = { motionId };

                commandContent = GetQueryCommand(DatabaseConstants.TABLE_MOTION,
                                                 selectColumns,
                                                 strSqlContent,
                                                 whereContent,
                                                 null,
                                                 null,
                                                 null);

                queryTableContent = dbCmd.ExecuteQuery<Data.AVA.MotionDataTable>(commandContent);
                // Only a single match is accepted; two rows with the same id also yield null.
                if (queryTableContent.Count == 1)
                {
                    motion = new Bean.MotionInfo();
                    motion.id = queryTableContent[0].id;
                    motion.characterId = queryTableContent[0].characterId;
                    motion.deadLine = queryTableContent[0].deadLine;
                    motion.sortOrder = queryTableContent[0].sortOrder;
                    motion.name = queryTableContent[0].name;
                    motion.previewPath = queryTableContent[0].previewPath;
                    motion.price = queryTableContent[0].price;
                    motion.updateTime = queryTableContent[0].updateTime;
                }
            }
            catch (Exception)
            {
                motion = null;
            }

            return motion;
        }

        /// <summary>
        /// モーションリストを取得
        /// </summary>
        /// <param name="characterid"></param>
        /// <returns></returns>
        public List<Bean.MotionInfo> GetAllMotionList(string characterid)
        {
            // Lists every motion of one character, highest sortOrder first. The result is empty
            // when the character has none.
            SQLiteCommand command = null;
            List<Bean.MotionInfo> motionList = new List<Bean.MotionInfo>();
            Bean.MotionInfo tempMotionInfo = null;
            Data.AVA.MotionDataTable queryTableContent = null;

            try
            {
                string[] selectColumns = { DatabaseConstants.MOTION_ID,
                                           DatabaseConstants.MOTION_NAME,
                                           DatabaseConstants.MOTION_CHARACTER_ID,
                                           DatabaseConstants.MOTION_PREVIEW_PATH,
                                           DatabaseConstants.MOTION_PRICE,
                                           DatabaseConstants.MOTION_DEAD_LINE,
                                           DatabaseConstants.MOTION_UPDATE_TIME,
                                           DatabaseConstants.MOTION_SORT_ORDER
                                         };

                StringBuilder strSqlContent = new StringBuilder();
                strSqlContent.Append(DatabaseConstants.MOTION_CHARACTER_ID + " = ?");
                string[] whereContent = { characterid };
                StringBuilder sortOrder = new StringBuilder();
                // Passed as the last GetQueryCommand argument; the descending order puts the
                // highest sortOrder first in the list.
                sortOrder.Append(DatabaseConstants.MOTION_SORT_ORDER + " desc ");

                command = GetQueryCommand(DatabaseConstants.TABLE_MOTION,
                                               selectColumns,
                                               strSqlContent.ToString(),
                                               whereContent,
                                               null,
                                               null,
                                               sortOrder.ToString());

                queryTableContent = dbCmd.ExecuteQuery<Data.AVA.MotionDataTable>(command);

                for (int i = 0; i < queryTableContent.Count; i++)
                {
                    tempMotionInfo = new Bean.MotionInfo();
                    tempMotionInfo.id = queryTableContent[i].id;
                    tempMotionInfo.characterId = queryTableContent[i].characterId;
                    tempMotionInfo.deadLine = queryTableContent[i].deadLine;
                    tempMotionInfo.sortOrder = queryTableContent[i].sortOrder;
                    tempMotionInfo.name = queryTableContent[i].name;
                    tempMotionInfo.previewPath = queryTableContent[i].previewPath;
                    tempMotionInfo.price = queryTableContent[i].price;
                    tempMotionInfo.updateTime = queryTableContent[i].updateTime;
                    motionList.Add(tempMotionInfo);
                }
            }
            catch (SQLiteException)
            {
                // Only SQLiteException is turned into null. Unlike in GetMotion, any other
                // exception reaches the caller.
                motionList = null;
            }
            return motionList;
        }

        /// <summary>
        /// お気に入りしたモーションリストを取得する
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="characterId"></param>
        /// <returns></returns>
        public List<Bean.MotionInfo> GetFavoriteMotionList(string userId, string characterId)
        {
            // Returns the motions found for this user in UserFavorite for one character, by
            // joining UserFavorite to Motion on the id column.
            List<Bean.MotionInfo> motionList = new List<Bean.MotionInfo>();
            Bean.MotionInfo tempMotionInfo = null;

            // DISTINCT collapses identical joined rows into one entry. The values travel as named
            // parameters, and the rows come back ordered by sortOrder descending, as in
            // GetAllMotionList.
            string strSql = " SELECT DISTINCT M.id,  M.name, " +
                            " M.characterId,  M.updateTime, " +
                            " M.price,  M.previewPath, " +
                            " M.deadLine,  M.sortOrder " +
                            " FROM UserFavorite U " +
                            " INNER JOIN Motion M ON U.id = M.id" +
                            " WHERE U.userId = @userId AND M.characterId = @characterId " +
                            " ORDER BY M.sortOrder desc";
            try
            {
                SQLiteCommand command = new SQLiteCommand(strSql, dbCmd.GetConnection());
                command.Parameters.AddWithValue("@userId", userId);
                command.Parameters.AddWithValue("@characterId", characterId);
                Data.AVA.MotionDataTable queryTable = dbCmd.ExecuteQuery<Data.AVA.MotionDataTable>(command);
                for (int i = 0; i < queryTable.Count; i++)
                {
                    tempMotionInfo = new Bean.MotionInfo();
                    tempMotionInfo.id = queryTable[i].id;
                    tempMotionInfo.name = queryTable[i].name;
                    tempMotionInfo.characterId = queryTable[i].characterId;
                    tempMotionInfo.updateTime = queryTable[i].updateTime;
                    tempMotionInfo.price = queryTable[i].price;
                    tempMotionInfo.previewPath = queryTable[i].previewPath;
                    tempMotionInfo.deadLine = queryTable[i].deadLine;
                    tempMotionInfo.sortOrder = queryTable[i].sortOrder;
                    motionList.Add(tempMotionInfo);
                }
            }
            catch (SQLiteException)
            {
                motionList = null;
            }
            return motionList;
        }

        /// <summary>
        /// モーションが新しいかを判断する
        /// </summary>
        /// <param name="motionId"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool IsNewMotion(string motionId, long time)
        {
            // True when the motion exists and its updateTime is at or after time. The comparison
            // is inclusive: with time 1000, a motion whose updateTime is 1000 counts as new and
            // one with 999 does not.
            bool ret = false;

            // time is written into the SQL text as a number, while the id goes in as a parameter.
            // Only two columns are selected; the rest of the typed row stays empty and is not
            // read.
            string strSql = " SELECT  M.updateTime , M.id " +
                            " FROM Motion M " +
                            " WHERE M.id = @motionId AND M.updateTime >= " + time;
            try
            {
                SQLiteCommand command = new SQLiteCommand(strSql, dbCmd.GetConnection());
                command.Parameters.AddWithValue("@motionId", motionId);
                Data.AVA.MotionDataTable queryTable = dbCmd.ExecuteQuery<Data.AVA.MotionDataTable>(command);
                if (queryTable.Count > 0)
                {
                    ret = true;
                }
            }
            catch (SQLiteException)
            {
                // A database error gives false, the same answer as for a motion that is missing or
                // older than time.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 新しいモーションを取得する
        /// </summary>
        /// <param name="characterId"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public List<Bean.MotionInfo> GetNewMotions(string characterId, long time)
        {
            // Lists a character's motions whose updateTime is at or after time, highest sortOrder
            // first. An empty list means none qualify.
            List<Bean.MotionInfo> motionList = new List<Bean.MotionInfo>();
            // price is not selected, so it is never copied, and each returned MotionInfo keeps
            // whatever price it starts with.
            string strSql = " SELECT  M.id,  M.name,  M.previewPath,  M.sortOrder , M.characterId , M.deadLine , M.updateTime " +
                            " FROM Motion M " +
                            " WHERE M.characterId = @characterId AND M." +
                            "updateTime >= " + time + 
                            " ORDER BY sortOrder desc ";

            try
            {
                SQLiteCommand command = new SQLiteCommand(strSql, dbCmd.GetConnection());
                command.Parameters.AddWithValue("@characterId", characterId);
                Data.AVA.MotionDataTable queryTable = dbCmd.ExecuteQuery<Data.AVA.MotionDataTable>(command);
                for (int i = 0; i < queryTable.Count; i++)
                {
                    Bean.MotionInfo queryInfo = new Bean.MotionInfo();
                    queryInfo.id = queryTable[i].id;
                    queryInfo.name = queryTable[i].name;
                    queryInfo.previewPath = queryTable[i].previewPath;
                    queryInfo.sortOrder = queryTable[i].sortOrder;
                    queryInfo.updateTime = queryTable[i].updateTime;
                    queryInfo.deadLine = queryTable[i].deadLine;
                    queryInfo.characterId = queryTable[i].characterId;
                    motionList.Add(queryInfo);
                }
            }
            catch (SQLiteException)
            {
                motionList = null;
            }
            return motionList;
        }

        /// <summary>
        /// 購入したモーションリストを取得する
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="characterId"></param>
        /// <returns></returns>
        public List<Bean.MotionInfo> GetBuyMotionList(string userId, string characterId)
        {
            // Returns the motions of one character that appear for this user in UserContent,
            // matched by id against Motion. DISTINCT collapses identical joined rows.
            List<Bean.MotionInfo> motionList = new List<Bean.MotionInfo>();
            Bean.MotionInfo tempMotionInfo = null;

            // Unlike the favourite list, this query has no ORDER BY, so it does not fix the order
            // of the result.
            string strSql = " SELECT DISTINCT M.id,  M.name, " +
                            " M.characterId,  M.previewPath, " +
                            " M.price,  M." +
                            "deadLine,  M.updateTime, " +
                            " M.sortOrder " +
                            " FROM UserContent U " +
                            " INNER JOIN Motion M ON U.id = M.id" +
                            " WHERE U.userId = @userId AND M.characterId = @characterId";
            try
            {
                SQLiteCommand command = new SQLiteCommand(strSql, dbCmd.GetConnection());
                command.Parameters.AddWithValue("@userId", userId);
                command.Parameters.AddWithValue("@characterId", characterId);
                Data.AVA.MotionDataTable queryTable = dbCmd.ExecuteQuery<Data.AVA.MotionDataTable>(command);
                for (int i = 0; i < queryTable.Count; i++)
                {
                    tempMotionInfo = new Bean.MotionInfo();
                    tempMotionInfo.id = queryTable[i].id;
                    tempMotionInfo.name = queryTable[i].name;
                    tempMotionInfo.previewPath = queryTable[i].previewPath;
                    tempMotionInfo.characterId = queryTable[i].characterId;
                    tempMotionInfo.price = queryTable[i].price;
                    tempMotionInfo.deadLine = queryTable[i].deadLine;
                    tempMotionInfo.updateTime = queryTable[i].updateTime;
                    tempMotionInfo.sortOrder = queryTable[i].sortOrder;
                    motionList.Add(tempMotionInfo);
                }
            }
            catch (SQLiteException)
            {
                // Null only after an SQLiteException; an empty list means the user has no content
                // rows for motions of this character.
                motionList = null;
            }
            return motionList;
        }
    }
}
