/*
 * Stores, looks up and removes one user's favorites in the user-favorite table through the base
 * class's positional "?" builders, with the connection supplied to the constructor. Inserts store
 * type 0 and deletes match only type 0. The three data methods catch SQLiteException and report it
 * as false or null, while other exceptions pass to the caller.
 */
using System.Data.SQLite;
using static Data.AVA;
using Util;
using DataManager.Bean;

namespace DataManager
{
    public class UserFavoriteTableAdapter : TableAdapter<UserFavoriteDataTable>
    {
        public UserFavoriteTableAdapter(DBCommon db)
        {
            this.dbCmd = db;
        }

        /// <summary>
        /// Returns true when at least one row was inserted; a SQLiteException yields false.
        /// </summary>
        public bool InsertUserFavoriteInfo(string userId, string id) {
            SQLiteCommand command = null;
            bool result = false;
            try {
                ContentValues values = new ContentValues();
                values.put(DatabaseConstants.USER_FAVORITE_USER_ID, userId);
                values.put(DatabaseConstants.USER_FAVORITE_TYPE, 0);
                values.put(DatabaseConstants.USER_FAVORITE_ID, id);
                command = GetInsertCommand(values);
                if (dbCmd.ExecuteNonQuery(command) > 0) {
                    result = true;
                }
            } catch (SQLiteException e) {
                result = false;
            }
            return result;
        }

        public UserFavoriteInfo GetUserFavorite(string userId, string id, int type)
        {
            UserFavoriteInfo info = null;
            UserFavoriteDataTable dt = null;

            string[] columns = { 
                DatabaseConstants.USER_FAVORITE_USER_ID,
                DatabaseConstants.USER_FAVORITE_TYPE,
                DatabaseConstants.USER_FAVORITE_ID
            };
            // userId and id are bound to the two "?" marks in that order, while type is
            // concatenated into the text as an integer literal.
            string selection = DatabaseConstants.USER_FAVORITE_USER_ID + " = ? AND " +
                              DatabaseConstants.USER_FAVORITE_ID + " = ? AND " + DatabaseConstants.USER_FAVORITE_TYPE + " = " + type;
            string[] selectionArgs = { userId, id };

            try
            {
                SQLiteCommand command = GetQueryCommand(DatabaseConstants.TABLE_USER_FAVORITE, columns,
                                                        selection, selectionArgs, null, null, null);

                dt = dbCmd.ExecuteQuery<UserFavoriteDataTable>(command);

                // Only exactly one matching row produces a result; zero or several rows leave info
                // null.
                if (dt.Count == 1)
                {
                    info = new UserFavoriteInfo();
                    info.id = dt[0].id;
                    info.type = dt[0].type;
                    info.userId = dt[0].userId;
                }
            }
            catch (SQLiteException e)
            {
                info = null;
            }

            return info;
        }


        public bool DeleteUserFavorite(string userId, string id)
        {
            bool ret = false;
            SQLiteCommand command = null;

            try
            {
                string table = DatabaseConstants.TABLE_USER_FAVORITE;
                // The type is fixed at 0, matching what InsertUserFavoriteInfo writes, so
                // favorites of other types are never removed here.
                string whereClause = DatabaseConstants.USER_FAVORITE_USER_ID + " = ? AND " +
                                     DatabaseConstants.USER_FAVORITE_ID + " = ? AND " +
                                     DatabaseConstants.USER_FAVORITE_TYPE + " = " + 0;
                string[] whereArgs = { userId, id };

                command = GetDeleteCommand(table, whereClause, whereArgs);
                if (dbCmd.ExecuteNonQuery(command) > 0)
                {
                    ret = true;
                }


            }
            catch (SQLiteException e)
            {
                ret = false;
            }

            return ret;
        }
        
    }
}
