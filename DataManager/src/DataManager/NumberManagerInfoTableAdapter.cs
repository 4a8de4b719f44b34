/*
 * Hands out per-type running numbers from the number manager table, which has one row per type;
 * TYPE_ANIME and TYPE_FACE are the type codes. getManagedTopNum both reads and advances the
 * counter. The first call for a type creates its row at 0, and each later call adds one and saves
 * it before returning.
 */
using System.Text;
using static Data.AVA;
using System.Data.SQLite;


namespace DataManager
{
    public class NumberManagerInfoTableAdapter : TableAdapter<NumberManagerDataTable>
    {
        /// <summary>
        /// 类型 动作
        /// </summary>
        public static int TYPE_ANIME = 0;
        /// <summary>
        /// 类型 表情
        /// </summary>
        public static int TYPE_FACE = 1;

        public NumberManagerInfoTableAdapter(DBCommon db)
        {

            dbCmd = db;

        }

        /// <summary>
        /// 已管理的头编号插入到数据库中
        /// </summary>
        /// <param name="numberManagerInfo">已管理的头编号info对象</param>
        /// <returns>true:成功，false:失败</returns>
        public bool insertManagedNumInfo(DataManager.Bean.NumberManagerInfo numberManagerInfo)
        {
            bool flag = false;
            try
            {
                ContentValues mContentValues = new ContentValues();
                mContentValues.put(DatabaseConstants.NUMBER_MANAGER_TYPE, numberManagerInfo.type);
                mContentValues.put(DatabaseConstants.NUMBER_MANAGER_TOP_NUM, numberManagerInfo.topNum);
                // Only a -1 result is treated as failure; SQLite errors also give false, but other
                // exceptions reach the caller.
                if (dbCmd.ExecuteNonQuery(GetInsertCommand(mContentValues)) != -1)
                {
                    flag = true;
                }
            }
            catch (SQLiteException)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 已管理的头编号信息修改
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="topNum">头编号</param>
        public void updateManagedNumInfo(long type, long topNum)
        {
            ContentValues mContentValues = new ContentValues();
            mContentValues.put(DatabaseConstants.NUMBER_MANAGER_TOP_NUM, topNum);
            // type is written into the WHERE text as a number and no arguments are passed, so
            // every row with that type gets the new topNum; nothing is returned.
            dbCmd.ExecuteNonQuery(GetUpdateCommand(DatabaseConstants.TABLE_NUMBER_MANAGER, mContentValues, DatabaseConstants.NUMBER_MANAGER_TYPE + " = " + type, null));
        }

        /// <summary>
        /// 取得已管理的头编号信息
        /// </summary>
        /// <returns>TopNum</returns>
        public int getManagedTopNum(int type)
        {
            string[] columns = new string[2] {  DatabaseConstants.NUMBER_MANAGER_TYPE,  DatabaseConstants.NUMBER_MANAGER_TOP_NUM};
            StringBuilder selection = new StringBuilder();
            selection.Append(DatabaseConstants.NUMBER_MANAGER_TYPE + " = " + type);
            SQLiteCommand cmd = GetQueryCommand(DatabaseConstants.TABLE_NUMBER_MANAGER, columns, selection.ToString(), null, null, null, null);
            
            NumberManagerDataTable dt = dbCmd.ExecuteQuery<NumberManagerDataTable>(cmd);
            // No row yet: a new row with topNum 0 is added to the empty table, which places it at
            // index 0, and that row is inserted.
            if (dt.Count == 0)
            {
                NumberManagerRow newRow = dt.NewNumberManagerRow();
                newRow.type = type;
                newRow.topNum = 0;
                dt.AddNumberManagerRow(newRow);
                dbCmd.ExecuteNonQuery(PrepareInsertCommand(dbCmd, dt, 0));
                
            }
            else
            {
                // Existing row: topNum is incremented and written back, so successive calls for
                // one type return 0, 1, 2 and so on.
                dt[0].topNum = dt[0].topNum + 1;
                dbCmd.ExecuteNonQuery(PrepareUpdateCommand(dbCmd, dt, 0));
            }
            // dt[0] is present on both paths and holds either the new 0 row or the incremented
            // one.
            return dt[0].topNum ;
        }
    }

}
