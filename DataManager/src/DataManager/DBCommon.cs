/*
 * Wraps one SQLite connection, built from the configured database path, for the table adapters to
 * use. Callers open it, may begin a transaction, run queries and statements through it, then
 * commit or roll back and close it. The select methods create a fresh typed table that matches the
 * requested type, so the adapter fills a table whose typed row accessors callers can read. Unknown
 * types get a plain DataTable instead. Adapters that build their own parameterized commands bind
 * them to this same connection through GetConnection, so their commands share it.
 */
using System.Data.SQLite;
using Util;
using System.Data;
using System.Threading;
using static Data.AVA;

namespace DataManager
{
    /// <summary>
    /// SQLライトの読み書き共通部品
    /// </summary>
    public class DBCommon
    {
        /// <summary>
        /// SQLiteコネクション
        /// </summary>
        private SQLiteConnection sqLiteConnection;

        /// <summary>
        /// SQLiteトランザクション
        /// </summary>
        private SQLiteTransaction sqlLiteTransaction;

        /// <summary>
        /// データベースアクセス
        /// </summary>
        public DBCommon()
        {
            // On a new instance the field is always null here, so each DBCommon creates its own
            // connection. That connection is not opened until Open is called.
            if (null == sqLiteConnection)
            {
                // Only the data source key is set in the connection string, and it is taken from
                // the configured DBPath.
                sqLiteConnection = new SQLiteConnection("data source=" + Config.GetConfig().DBPath);
            }
        }

        /// <summary>
        /// Opens only from the Closed state, so calling it twice is harmless, and a connection in
        /// any other state is left untouched. Statements run through ExecuteNonQuery need the
        /// connection to be open first.
        /// </summary>
        public void Open()
        {
            if (ConnectionState.Closed == sqLiteConnection.State)
            {
                sqLiteConnection.Open();
            }
        }

        /// <summary>
        /// コネクションクローズ
        /// </summary>
        public void Close()
        {
            // Mirrors Open: it closes only a connection that is Open, so repeated Close calls do
            // nothing.
            if (ConnectionState.Open == sqLiteConnection.State)
            {
                sqLiteConnection.Close();
            }
        }

        /// <summary>
        /// Retries starting a transaction while BeginTransaction throws, waiting 200 ms between
        /// tries.
        /// </summary>
        public void BeginTransaction()
        {
            int loopCount = 0;
            int sleepTime = 200;
            // Trace: attempts made with loopCount 0 to 4 that throw are swallowed, and each is
            // followed by a 200 ms sleep and loopCount++. The sixth attempt runs with loopCount 5,
            // where the filter is false, so its exception reaches the caller. That gives at most
            // six attempts and 1000 ms of sleeping, and the loop ends only through break or that
            // exception.
            while (loopCount <= 5)
            {
                try
                {
                    sqlLiteTransaction = sqLiteConnection.BeginTransaction();
                }
                catch when (loopCount < 5)
                {
                    Thread.Sleep(sleepTime);
                    loopCount++;
                    continue;
                }
                // Reached only after BeginTransaction has succeeded.
                break;
            }
        }

        /// <summary>
        /// Does nothing until BeginTransaction has succeeded at least once on this instance. The
        /// field still holds the last transaction object after Commit.
        /// </summary>
        public void Commit()
        {
            if (null == sqlLiteTransaction)
            {
                return;
            }
            sqlLiteTransaction.Commit();
        }

        /// <summary>
        /// Same guard as Commit: it returns quietly when no transaction was ever started.
        /// </summary>
        public void RollBack()
        {
            if (null == sqlLiteTransaction)
            {
                return;
            }
            sqlLiteTransaction.Rollback();
        }

        /// <summary>
        /// SQL実行(select文)
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="strSql"></param>
        public System.Data.DataTable ExecuteQuery(System.Data.DataTable dataTable, string strSql)
        {
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            System.Data.DataTable queryTable = null;

            // The passed table serves only to choose the result type; it is not filled or changed,
            // and a null argument throws here. The match is on the exact runtime type, so a
            // subclass of one of these tables falls through to a plain DataTable.
            if (dataTable.GetType() == typeof(LocalAnimeDataTable))
            {
                queryTable = new LocalAnimeDataTable();
            }
            else if (dataTable.GetType() == typeof(ServerAnimeDataTable))
            {
                queryTable = new ServerAnimeDataTable();
            }
            else if (dataTable.GetType() == typeof(CharacterDataTable))
            {
                queryTable = new CharacterDataTable();
            }
            else if (dataTable.GetType() == typeof(MotionDataTable))
            {
                queryTable = new MotionDataTable();
            }
            else if (dataTable.GetType() == typeof(AdornGroupDataTable))
            {
                queryTable = new AdornGroupDataTable();
            }
            else if (dataTable.GetType() == typeof(AdornDataTable))
            {
                queryTable = new AdornDataTable();
            }
            else if (dataTable.GetType() == typeof(UserContentDataTable))
            {
                queryTable = new UserContentDataTable();
            }
            else if (dataTable.GetType() == typeof(UserFavoriteDataTable))
            {
                queryTable = new UserFavoriteDataTable();
            }
            else if (dataTable.GetType() == typeof(FaceDataTable))
            {
                queryTable = new FaceDataTable();
            }
            else if (dataTable.GetType() == typeof(UserDataTable))
            {
                queryTable = new UserDataTable();
            }
            else if (dataTable.GetType() == typeof(LoginDataTable))
            {
                queryTable = new LoginDataTable();
            }
            else if (dataTable.GetType() == typeof(FriendDataTable))
            {
                queryTable = new FriendDataTable();
            }
            else if (dataTable.GetType() == typeof(NumberManagerDataTable))
            {
                queryTable = new NumberManagerDataTable();
            }
            else if (dataTable.GetType() == typeof(VersionDataTable))
            {
                queryTable = new VersionDataTable();
            }
            else if (dataTable.GetType() == typeof(SNSMessageDataTable))
            {
                queryTable = new SNSMessageDataTable();
            }
            else
            {
                // Untyped fallback: Fill creates the columns from the result set.
                queryTable = new System.Data.DataTable();
            }

            command = sqLiteConnection.CreateCommand();
            command.CommandText = strSql;
            dataAdapter = new SQLiteDataAdapter(command);
            // Fill writes the rows into the fresh table, whose predefined typed columns receive
            // the result columns by name.
            dataAdapter.Fill(queryTable);
            // The command and adapter are created in this method, so they are disposed here; the
            // connection itself is not closed by this method.
            dataAdapter.Dispose();
            command.Dispose();
            return queryTable;
        }

        /// <summary>
        /// SQL実行(select文)
        /// </summary>
        /// <param name="command"></param>
        public T ExecuteQuery<T>(SQLiteCommand command) where T : System.Data.DataTable
        {
            // Uses the same type selection as the overload above, but keyed on T. T must be one of
            // the listed tables or DataTable itself. Any other DataTable subclass gets a plain
            // DataTable, and the cast at the end then throws InvalidCastException.
            System.Data.DataTable queryTable = null;

            if (typeof(T) == typeof(LocalAnimeDataTable))
            {
                queryTable = new LocalAnimeDataTable();
            }
            else if (typeof(T) == typeof(ServerAnimeDataTable))
            {
                queryTable = new ServerAnimeDataTable();
            }
            else if (typeof(T) == typeof(CharacterDataTable))
            {
                queryTable = new CharacterDataTable();
            }
            else if (typeof(T) == typeof(MotionDataTable))
            {
                queryTable = new MotionDataTable();
            }
            else if (typeof(T) == typeof(AdornGroupDataTable))
            {
                queryTable = new AdornGroupDataTable();
            }
            else if (typeof(T) == typeof(AdornDataTable))
            {
                queryTable = new AdornDataTable();
            }
            else if (typeof(T) == typeof(UserContentDataTable))
            {
                queryTable = new UserContentDataTable();
            }
            else if (typeof(T) == typeof(UserFavoriteDataTable))
            {
                queryTable = new UserFavoriteDataTable();
            }
            else if (typeof(T) == typeof(FaceDataTable))
            {
                queryTable = new FaceDataTable();
            }
            else if (typeof(T) == typeof(UserDataTable))
            {
                queryTable = new UserDataTable();
            }
            else if (typeof(T) == typeof(LoginDataTable))
            {
                queryTable = new LoginDataTable();
            }
            else if (typeof(T) == typeof(FriendDataTable))
            {
                queryTable = new FriendDataTable();
            }
            else if (typeof(T) == typeof(NumberManagerDataTable))
            {
                queryTable = new NumberManagerDataTable();
            }
            else if (typeof(T) == typeof(VersionDataTable))
            {
                queryTable = new VersionDataTable();
            }
            else if (typeof(T) == typeof(SNSMessageDataTable))
            {
                queryTable = new SNSMessageDataTable();
            }
            else
            {
                queryTable = new System.Data.DataTable();
            }

            // The command comes from the caller, already bound to a connection and its parameters.
            // Only the adapter is disposed here; the command is not.
            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(command);
            dataAdapter.Fill(queryTable);
            dataAdapter.Dispose();
            return (T)queryTable;
        }

        /// <summary>
        /// SQL実行(select文)
        /// </summary>
        /// <param name="strSql"></param>
        public System.Data.DataTable ExecuteQueryAll<T>(string strSql)
        {
            // Works like the first ExecuteQuery overload but is keyed on T. T has no constraint
            // and the result is returned as a DataTable, so callers cast it themselves.
            SQLiteCommand command = null;
            System.Data.DataTable queryTable = null;

            if (typeof(T) == typeof(LocalAnimeDataTable))
            {
                queryTable = new LocalAnimeDataTable();
            }
            else if (typeof(T) == typeof(ServerAnimeDataTable))
            {
                queryTable = new ServerAnimeDataTable();
            }
            else if (typeof(T) == typeof(CharacterDataTable))
            {
                queryTable = new CharacterDataTable();
            }
            else if (typeof(T) == typeof(MotionDataTable))
            {
                queryTable = new MotionDataTable();
            }
            else if (typeof(T) == typeof(AdornGroupDataTable))
            {
                queryTable = new AdornGroupDataTable();
            }
            else if (typeof(T) == typeof(AdornDataTable))
            {
                queryTable = new AdornDataTable();
            }
            else if (typeof(T) == typeof(UserContentDataTable))
            {
                queryTable = new UserContentDataTable();
            }
            else if (typeof(T) == typeof(UserFavoriteDataTable))
            {
                queryTable = new UserFavoriteDataTable();
            }
            else if (typeof(T) == typeof(FaceDataTable))
            {
                queryTable = new FaceDataTable();
            }
            else if (typeof(T) == typeof(UserDataTable))
            {
                queryTable = new UserDataTable();
            }
            else if (typeof(T) == typeof(LoginDataTable))
            {
                queryTable = new LoginDataTable();
            }
            else if (typeof(T) == typeof(FriendDataTable))
            {
                queryTable = new FriendDataTable();
            }
            else if (typeof(T) == typeof(NumberManagerDataTable))
            {
                queryTable = new NumberManagerDataTable();
            }
            else if (typeof(T) == typeof(VersionDataTable))
            {
                queryTable = new VersionDataTable();
            }
            else if (typeof(T) == typeof(SNSMessageDataTable))
            {
                queryTable = new SNSMessageDataTable();
            }
            else
            {
                queryTable = new System.Data.DataTable();
            }

            command = sqLiteConnection.CreateCommand();
            command.CommandText = strSql;
            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(command);
            dataAdapter.Fill(queryTable);
            dataAdapter.Dispose();
            command.Dispose();
            return queryTable;
        }

        /// <summary>
        /// SQL実行(insert,update文等)
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string strSql)
        {
            SQLiteCommand command = null;
            command = sqLiteConnection.CreateCommand();
            command.CommandText = strSql;
            // ExecuteNonQuery returns the number of rows changed. The adapters compare it with 0
            // to choose between update and insert.
            int count = command.ExecuteNonQuery();
            command.Dispose();
            return count;
        }

        /// <summary>
        /// SQL実行(insert,update文等)
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(SQLiteCommand command)
        {
            // Runs a command built by the caller unchanged and leaves its disposal to the caller.
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// コネクションの取得
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection GetConnection()
        {
            // Exposes the shared connection so adapters can create parameterized SQLiteCommands on
            // it and pass them back to ExecuteQuery<T>.
            return sqLiteConnection;
        }
    }
}
