/*
 * Builds SQLite commands for the typed table chosen by T, in two styles. The Prepare* methods
 * derive SQL from a DataTable's columns and primary key. They bind one named "$column" parameter
 * per column from a given row, and take the connection from their DBCommon argument. The Get*
 * methods assemble SQL from caller-supplied table, column and clause strings and bind "?"
 * placeholders by position, using the dbCmd connection, so a subclass must set dbCmd before
 * calling them. GetTableName and GetNewDataTable map T to its typed table, and every command is
 * returned unexecuted for the caller to run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using static Data.AVA;
using DataManager.Bean;

namespace DataManager
{
    public class TableAdapter<T>
    {

        /// <summary>
        /// Connection source for PrepareCreateTableCommand and the Get* builders; the Prepare*
        /// methods use their own DBCommon argument instead. Derived adapters assign it in their
        /// constructors.
        /// </summary>
        protected DBCommon dbCmd;

        /// <summary>
        /// Ordered list of column/value pairs consumed by GetInsertCommand and GetUpdateCommand.
        /// Each put stores {key, value} under the next index, so entries come back in insertion
        /// order through this[0..Count-1]. A repeated key is kept as a second entry rather than
        /// replacing the first.
        /// </summary>
        public class ContentValues
        {
            private Dictionary<int,object[]> dic = new Dictionary<int,object[]>();

            public void put(string key, string value)
            {
                // Keys run 0..Count-1 and nothing is ever removed, so Count is always an unused
                // key and Add cannot collide.
                dic.Add(dic.Count, new object[]{key,value});
            }

            public void put(string key, int value)
            {
                dic.Add(dic.Count, new object[]{key,value});
            }

            public void put(string key, long value)
            {
                dic.Add(dic.Count, new object[]{key,value});
            }

            public int Count
            {
                get
                {
                    return dic.Count;
                }
            }

            /// <summary>
            /// Returns the {column name, value} pair at a position; an index at or beyond Count
            /// throws KeyNotFoundException.
            /// </summary>
            public object[] this[int index]
            {
                get
                {
                    return dic[index];
                }
            }
        }


        /// <summary>
        /// Builds an INSERT covering every column of dt, binding each "$column" placeholder to the
        /// value in row rowIndex; rowIndex must be a valid row index of dt.
        /// </summary>
        public SQLiteCommand PrepareInsertCommand(DBCommon dbCommon, DataTable dt, int rowIndex)
        {
            SQLiteCommand result = new SQLiteCommand();

            result.Connection = dbCommon.GetConnection();
            result.CommandText = GetInsertCommandText(dt);
            SQLiteParameter param;

            foreach (DataColumn dc in dt.Columns)
            {
                param = new SQLiteParameter();
                // The DbType follows the column's .NET type through ConvertTypeToDbType, and the
                // value is taken from the DataRow as it is, DBNull included.
                param.DbType = ConvertTypeToDbType(dc.DataType);
                param.Direction = ParameterDirection.Input;
                param.ParameterName = dc.ColumnName;
                param.Value = dt.Rows[rowIndex][dc];
                result.Parameters.Add(param);
            }

            return result;
        }



        /// <summary>
        /// The table name comes from T, not from an argument; the DBCommon supplies only the
        /// connection.
        /// </summary>
        public SQLiteCommand PrepareSelectAllCommand(DBCommon dbCommon, string sort)
        {
            SQLiteCommand result = new SQLiteCommand();

            result.Connection = dbCommon.GetConnection();
            result.CommandText = GetSelectAllCommandText(sort);

            return result;
        }





        /// <summary>
        /// key holds the primary-key values in the same order as the T table's PrimaryKey and must
        /// have at least that many entries. Each value is cast to int for int key columns and to
        /// string for all others, so a boxed value of another type throws InvalidCastException.
        /// </summary>
        public SQLiteCommand PrepareSelectByKeyCommand(DBCommon dbCommon, object[] key, string sort)
        {
            SQLiteCommand result = new SQLiteCommand();

            result.Connection = dbCommon.GetConnection();
            result.CommandText = GetSelectByKeyCommandText(key, sort);
            DataTable dtTemp = GetNewDataTable();
            SQLiteParameter param;

            for (int i = 0; i < dtTemp.PrimaryKey.Length; i++)
            {
                param = new SQLiteParameter();
                param.DbType = ConvertTypeToDbType(dtTemp.PrimaryKey[i].DataType);
                param.Direction = ParameterDirection.Input;
                param.ParameterName = dtTemp.PrimaryKey[i].ColumnName;
                if (dtTemp.PrimaryKey[i].DataType == typeof(int))
                {
                    param.Value = (int)key[i];
                }
                else
                {
                    param.Value = (string)key[i];
                }
                              
                result.Parameters.Add(param);
            }

            return result;
        }

        /// <summary>
        /// The scalar is one more than the largest Id, for example Ids 3 and 7 give 8. On an empty
        /// table MAX yields NULL, so the result is NULL. The table is expected to have an Id
        /// column.
        /// </summary>
        public SQLiteCommand PrepareGetNewIdCommand(DBCommon dbCommon)
        {
            DataTable tempDt = GetNewDataTable();
            SQLiteCommand command = new SQLiteCommand();
            command.Connection = dbCommon.GetConnection();

            command.CommandText = "SELECT MAX(Id)+1 FROM " + tempDt.TableName;

            return command;
        }


        /// <summary>
        /// Binds non-key columns first and key columns after, mirroring the SET list and WHERE
        /// clause of GetUpdateCommandText; binding is by "$name", so the add order does not change
        /// which value each placeholder gets.
        /// </summary>
        public SQLiteCommand PrepareUpdateCommand(DBCommon dbCommon, DataTable dt, int rowIndex)
        {
            SQLiteCommand result = new SQLiteCommand();

            result.Connection = dbCommon.GetConnection();
            result.CommandText = GetUpdateCommandText(dt);
            bool isPrimaryKey;
            SQLiteParameter param;
            foreach (DataColumn dc in dt.Columns)
            {
                isPrimaryKey = false;
                // Key columns are matched by name and left out of the SET parameters, so a row's
                // key values only select the row and are never rewritten.
                foreach (DataColumn pk in dt.PrimaryKey)
                {
                    if (dc.ColumnName == pk.ColumnName)
                    {
                        isPrimaryKey = true;
                        break;
                    }
                }

                if (!isPrimaryKey)
                {
                    param = new SQLiteParameter();
                    param.DbType = ConvertTypeToDbType(dc.DataType);
                    param.Direction = ParameterDirection.Input;
                    param.ParameterName = dc.ColumnName;
                    param.Value = dt.Rows[rowIndex][dc];
                    result.Parameters.Add(param);
                }

            }

            foreach (DataColumn dc in dt.PrimaryKey)
            {
                param = new SQLiteParameter();
                param.DbType = ConvertTypeToDbType(dc.DataType);
                param.Direction = ParameterDirection.Input;
                param.ParameterName = dc.ColumnName;
                param.Value = dt.Rows[rowIndex][dc];
                result.Parameters.Add(param);

            }

            return result;
        }





        /// <summary>
        /// Only the row's key values are bound, so the DELETE matches rows on the full primary key.
        /// </summary>
        public SQLiteCommand PrepareDeleteCommand(DBCommon dbCommon, DataTable dt, int rowIndex)
        {
            SQLiteCommand result = new SQLiteCommand();

            result.Connection = dbCommon.GetConnection();
            result.CommandText = GetDeleteCommandText(dt);
            SQLiteParameter param;

            foreach (DataColumn dc in dt.PrimaryKey)
            {
                param = new SQLiteParameter();
                param.DbType = ConvertTypeToDbType(dc.DataType);
                param.Direction = ParameterDirection.Input;
                param.ParameterName = dc.ColumnName;
                param.Value = dt.Rows[rowIndex][dc];
                result.Parameters.Add(param);

            }

            return result;
        }

        /// <summary>
        /// For table Foo with columns A and B this yields "INSERT INTO Foo (A,B) VALUES ($A,$B)".
        /// The "$" names match the ParameterName values set in PrepareInsertCommand.
        /// </summary>
        private string GetInsertCommandText(DataTable dt)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("INSERT INTO ");
            sb.Append(dt.TableName);
            sb.Append(" (");
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (i == 0)
                {
                    sb.Append(dt.Columns[i].ColumnName);
                }
                else
                {
                    sb.Append(",");
                    sb.Append(dt.Columns[i].ColumnName);
                }
            }
            sb.Append(") VALUES (");
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (i == 0)
                {
                    sb.Append("$" + dt.Columns[i].ColumnName);
                }
                else
                {
                    sb.Append(",");
                    sb.Append("$" + dt.Columns[i].ColumnName);
                }
            }
            sb.Append(")");

            return sb.ToString();
        }

        private string GetUpdateCommandText(DataTable dt)
        {
            // count tracks SET items already written rather than using i, because key columns are
            // skipped. With columns Id (key), Name and Age, the first written item is Name at i =
            // 1, and count keeps it free of a leading comma: "UPDATE Foo SET Name=$Name,Age=$Age
            // WHERE Id=$Id".
            int count = 0;
            bool isPrimaryKey;
            StringBuilder sb = new StringBuilder();

            sb.Append("UPDATE ");
            sb.Append(dt.TableName);
            sb.Append(" SET ");
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                isPrimaryKey = false;
                foreach (DataColumn pk in dt.PrimaryKey)
                {
                    if (pk.ColumnName == dt.Columns[i].ColumnName)
                    {
                        isPrimaryKey = true;
                        break;
                    }
                }
                if (!isPrimaryKey)
                {
                    if (count == 0)
                    {
                        sb.Append(dt.Columns[i].ColumnName + "=$" + dt.Columns[i].ColumnName);
                    }
                    else
                    {
                        sb.Append(",");
                        sb.Append(dt.Columns[i].ColumnName + "=$" + dt.Columns[i].ColumnName);
                    }
                    count++;
                }
            }
            sb.Append(" WHERE ");
            // Composite keys are joined with AND, so every key column must match.
            for (int i = 0; i < dt.PrimaryKey.Length; i++)
            {
                if (i == 0)
                {
                    sb.Append(dt.PrimaryKey[i].ColumnName + "=$" + dt.PrimaryKey[i].ColumnName);
                }
                else
                {
                    sb.Append(" AND ");
                    sb.Append(dt.PrimaryKey[i].ColumnName + "=$" + dt.PrimaryKey[i].ColumnName);
                }
            }

            return sb.ToString();
        }

        private string GetDeleteCommandText(DataTable dt)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("DELETE FROM ");
            sb.Append(dt.TableName);
            sb.Append(" WHERE ");
            for (int i = 0; i < dt.PrimaryKey.Length; i++)
            {
                if (i == 0)
                {
                    sb.Append(dt.PrimaryKey[i].ColumnName + "=$" + dt.PrimaryKey[i].ColumnName);
                }
                else
                {
                    sb.Append(" AND ");
                    sb.Append(dt.PrimaryKey[i].ColumnName + "=$" + dt.PrimaryKey[i].ColumnName);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// The WHERE uses the key columns of a fresh T table, and key is not read here; the values
        /// are bound by PrepareSelectByKeyCommand. sort is appended verbatim as an ORDER BY
        /// expression.
        /// </summary>
        private string GetSelectByKeyCommandText(object[] key, string sort)
        {
            StringBuilder sb = new StringBuilder();

            DataTable dtTemp = GetNewDataTable();

            // Starts from the parameterless GetSelectAllCommandText, so the table name comes from
            // T.
            sb.Append(GetSelectAllCommandText());
            sb.Append(" WHERE ");
            for (int i = 0; i < dtTemp.PrimaryKey.Length; i++)
            {
                if (i == 0)
                {
                    sb.Append(dtTemp.PrimaryKey[i].ColumnName + "=$" + dtTemp.PrimaryKey[i].ColumnName + "");
                }
                else
                {
                    sb.Append(" AND ");
                    sb.Append(dtTemp.PrimaryKey[i].ColumnName + "=$" + dtTemp.PrimaryKey[i].ColumnName + "");
                }
            }

            if (!string.IsNullOrEmpty(sort))
            {
                sb.Append(" ORDER BY " + sort);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Creates the typed table only to read its TableName; any T outside this list yields an
        /// empty name.
        /// </summary>
        private string GetTableName()
        {
            if (typeof(T) == typeof(LocalAnimeDataTable))
            {
                return new LocalAnimeDataTable().TableName;
            }
            if (typeof(T) == typeof(ServerAnimeDataTable))
            {
                return new ServerAnimeDataTable().TableName;
            }
            if (typeof(T) == typeof(CharacterDataTable))
            {
                return new CharacterDataTable().TableName;
            }
            if (typeof(T) == typeof(MotionDataTable))
            {
                return new MotionDataTable().TableName;
            }
            if (typeof(T) == typeof(AdornGroupDataTable))
            {
                return new AdornGroupDataTable().TableName;
            }
            if (typeof(T) == typeof(AdornDataTable))
            {
                return new AdornDataTable().TableName;
            }
            if (typeof(T) == typeof(UserContentDataTable))
            {
                return new UserContentDataTable().TableName;
            }
            if (typeof(T) == typeof(UserFavoriteDataTable))
            {
                return new UserFavoriteDataTable().TableName;
            }
            if (typeof(T) == typeof(FaceDataTable))
            {
                return new FaceDataTable().TableName;
            }
            if (typeof(T) == typeof(UserDataTable))
            {
                return new UserDataTable().TableName;
            }
            if (typeof(T) == typeof(LoginDataTable))
            {
                return new LoginDataTable().TableName;
            }
            if (typeof(T) == typeof(FriendDataTable))
            {
                return new FriendDataTable().TableName;
            }
            if (typeof(T) == typeof(NumberManagerDataTable))
            {
                return new NumberManagerDataTable().TableName;
            }
            if (typeof(T) == typeof(VersionDataTable))
            {
                return new VersionDataTable().TableName;
            }
            if (typeof(T) == typeof(SNSMessageDataTable))
            {
                return new SNSMessageDataTable().TableName;
            }
            return "";
        }

        /// <summary>
        /// A null or empty sort leaves out ORDER BY; otherwise sort is appended exactly as written.
        /// </summary>
        private string GetSelectAllCommandText(string sort)
        {
            if (string.IsNullOrEmpty(sort))
            {
                return GetSelectAllCommandText();
            }
            else
            {
                return GetSelectAllCommandText() + " ORDER BY " + sort;
            }
        }

        private string GetSelectAllCommandText()
        {
            return "SELECT * FROM " + GetTableName();
        }

        /// <summary>
        /// Only int and string get specific DbTypes; every other column type, such as long or
        /// DateTime, is bound as DbType.Object.
        /// </summary>
        private DbType ConvertTypeToDbType(Type columnType)
        {
            if (columnType == typeof(int))
            {
                return DbType.Int32;
            }
            if (columnType == typeof(string))
            {
                return DbType.String;
            }
            return DbType.Object;
        }

        /// <summary>
        /// Returns a new, empty instance of T's typed table so callers can read its name, columns
        /// and primary key. For an unlisted T the plain DataTable has no columns and an empty
        /// PrimaryKey, so the key loops run zero times.
        /// </summary>
        private DataTable GetNewDataTable()
        {

            if (typeof(T) == typeof(LocalAnimeDataTable))
            {
                return new LocalAnimeDataTable();
            }
            if (typeof(T) == typeof(ServerAnimeDataTable))
            {
                return new ServerAnimeDataTable();
            }
            if (typeof(T) == typeof(CharacterDataTable))
            {
                return new CharacterDataTable();
            }
            if (typeof(T) == typeof(MotionDataTable))
            {
                return new MotionDataTable();
            }
            if (typeof(T) == typeof(AdornGroupDataTable))
            {
                return new AdornGroupDataTable();
            }
            if (typeof(T) == typeof(AdornDataTable))
            {
                return new AdornDataTable();
            }
            if (typeof(T) == typeof(UserContentDataTable))
            {
                return new UserContentDataTable();
            }
            if (typeof(T) == typeof(UserFavoriteDataTable))
            {
                return new UserFavoriteDataTable();
            }
            if (typeof(T) == typeof(FaceDataTable))
            {
                return new FaceDataTable();
            }
            if (typeof(T) == typeof(UserDataTable))
            {
                return new UserDataTable();
            }
            if (typeof(T) == typeof(LoginDataTable))
            {
                return new LoginDataTable();
            }
            if (typeof(T) == typeof(FriendDataTable))
            {
                return new FriendDataTable();
            }
            if (typeof(T) == typeof(NumberManagerDataTable))
            {
                return new NumberManagerDataTable();
            }
            if (typeof(T) == typeof(VersionDataTable))
            {
                return new VersionDataTable();
            }
            if (typeof(T) == typeof(SNSMessageDataTable))
            {
                return new SNSMessageDataTable();
            }
            return new DataTable();

        }

        /// <summary>
        /// Generates DDL from T's table schema: int columns become "integer", every other type
        /// "text", and a primary key clause follows when keys exist. For table Foo with Id (int)
        /// and Name (string), keyed on Id, the text is " create table Foo (Id integer, Name text,
        /// primary key(Id ) );". dbCmd must be set.
        /// </summary>
        public SQLiteCommand PrepareCreateTableCommand()
        {
            DataTable dtTemp = GetNewDataTable();

            SQLiteCommand command = new SQLiteCommand();
            StringBuilder sb = new StringBuilder();

            sb.Append(" create table ");
            sb.Append(dtTemp.TableName);
            sb.Append(" (");

            for (int i = 0; i < dtTemp.Columns.Count; i++)
            {
                if (i > 0) sb.Append(", ");

                sb.Append(dtTemp.Columns[i].ColumnName);
                if (typeof(int) == dtTemp.Columns[i].DataType) {
                    sb.Append(" integer");
                } else {
                    sb.Append(" text");
                }
                
            }

            // A typed schema without a primary key gets no primary key clause.
            if (dtTemp.PrimaryKey != null && dtTemp.PrimaryKey.Length > 0) {
                sb.Append(", primary key(");
                for (int i = 0; i < dtTemp.PrimaryKey.Length; i++) {
                    if (i > 0) sb.Append(", ");
                    sb.Append(dtTemp.PrimaryKey[i].ColumnName);
                }
                sb.Append(" )");
            }

            sb.Append(" );");

            command.Connection = dbCmd.GetConnection();
            command.CommandText = sb.ToString();

            return command;

        }

        /// <summary>
        /// Each optional clause is appended only when it is non-null and non-empty, and all text is
        /// inserted verbatim. selectionArgs fill the "?" marks in selection in order. They are
        /// bound only when a selection is present, so arguments passed with an empty selection are
        /// dropped.
        /// </summary>
        public SQLiteCommand GetQueryCommand (string table, string[] columns, string selection, string[] selectionArgs, string groupBy, string having, string orderBy) {
            SQLiteCommand command = new SQLiteCommand();
            SQLiteParameter param = new SQLiteParameter();
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT ");
            for (int i = 0; i < columns.Length; i++) {
                if (i > 0) sb.Append(",");
                sb.Append(columns[i]);
            }

            sb.Append(" FROM ");
            sb.Append(table);

            if (selection != null && !selection.Equals(string.Empty)) {
                sb.Append(" WHERE ");
                sb.Append(selection);
                if(selectionArgs != null && selectionArgs.Length != 0) {
                    for (int i = 0; i < selectionArgs.Length; i++) {
                        param = new SQLiteParameter();
                        param.Value = selectionArgs[i];
                        command.Parameters.Add(param);
                    }
                }
            }

            if (groupBy != null && !groupBy.Equals(string.Empty)) {
                sb.Append(" GROUP BY ");
                sb.Append(groupBy);
            }

            if (having != null && !having.Equals(string.Empty)) {
                sb.Append(" HAVING ");
                sb.Append(having);
            }

            if (orderBy != null && !orderBy.Equals(string.Empty)) {
                sb.Append(" ORDER BY ");
                sb.Append(orderBy);
            }

            command.Connection = dbCmd.GetConnection();
            command.CommandText = sb.ToString();

            return command;
        }

        /// <summary>
        /// sql is used exactly as given; each selectionArgs entry becomes a positional parameter,
        /// in order, for the "?" marks in sql.
        /// </summary>
        public SQLiteCommand GetRawQueryCommand(string sql, string[] selectionArgs) {
            SQLiteCommand command = new SQLiteCommand();
            SQLiteParameter param = new SQLiteParameter();

            if (selectionArgs != null && selectionArgs.Length != 0) {
                for (int i = 0; i < selectionArgs.Length; i++) {
                    param = new SQLiteParameter();
                    param.Value = selectionArgs[i];
                    command.Parameters.Add(param);
                }
            }

            command.Connection = dbCmd.GetConnection();
            command.CommandText = sql;

            return command;
        }

        /// <summary>
        /// Positional parameters are added in text order: first one per ContentValues entry for the
        /// SET list, then whereArgs for the "?" marks in whereClause. For values {a:1, b:2},
        /// whereClause "id = ?" and whereArgs {"x"}, the text is "UPDATE t SET a= ?,b= ? WHERE id =
        /// ?" with parameters 1, 2 and "x".
        /// </summary>
        public SQLiteCommand GetUpdateCommand(string table, ContentValues values, string whereClause, string[] whereArgs) {
            SQLiteCommand command = new SQLiteCommand();
            SQLiteParameter param = new SQLiteParameter();
            StringBuilder sb = new StringBuilder();

            sb.Append("UPDATE ");
            sb.Append(table);
            sb.Append(" SET ");
            for (int i = 0; i < values.Count; i++) {
                if (i > 0) sb.Append(",");
                sb.Append(values[i][0].ToString() + "= ?");
                param = new SQLiteParameter();
                param.Value = values[i][1];
                command.Parameters.Add(param);
            }

            if (whereClause != null && !whereClause.Equals(string.Empty)) {
                sb.Append(" WHERE ");
                sb.Append(whereClause);
                if (whereArgs != null && whereArgs.Length != 0) {
                    for (int i = 0; i < whereArgs.Length; i++) {
                        param = new SQLiteParameter();
                        param.Value = whereArgs[i];
                        command.Parameters.Add(param);
                    }
                }
            }

            command.Connection = dbCmd.GetConnection();
            command.CommandText = sb.ToString();

            return command;
        }

        /// <summary>
        /// Without a whereClause the text is "DELETE FROM table" with no filter, which affects
        /// every row, and whereArgs are ignored.
        /// </summary>
        public SQLiteCommand GetDeleteCommand(string table, string whereClause, string[] whereArgs) {
            SQLiteCommand command = new SQLiteCommand();
            SQLiteParameter param = new SQLiteParameter();
            StringBuilder sb = new StringBuilder();

            sb.Append("DELETE FROM ");
            sb.Append(table);
            
            if (whereClause != null && !whereClause.Equals(string.Empty)) {
                sb.Append(" WHERE ");
                sb.Append(whereClause);

                if (whereArgs != null && whereArgs.Length != 0) {
                    for (int i = 0; i < whereArgs.Length; i++) {
                        param = new SQLiteParameter();
                        param.Value = whereArgs[i];
                        command.Parameters.Add(param);
                    }
                }
            }

            command.Connection = dbCmd.GetConnection();
            command.CommandText = sb.ToString();

            return command;

        }

        /// <summary>
        /// The target table comes from T through GetTableName, not from an argument. Column names
        /// and "?" marks are built in two parallel builders in the same loop, so the nth name pairs
        /// with the nth parameter. The VALUES builder is then appended to the column builder.
        /// </summary>
        public SQLiteCommand GetInsertCommand(ContentValues values) {
            SQLiteCommand command = new SQLiteCommand();
            SQLiteParameter param = new SQLiteParameter();
            StringBuilder column = new StringBuilder();
            StringBuilder value = new StringBuilder();

            column.Append("INSERT INTO  ");
            column.Append(GetTableName());
            column.Append(" ( ");

            value.Append(" VALUES( ");
            for (int i = 0; i < values.Count; i++) {
                if (i > 0) {
                    column.Append(",");
                    value.Append(",");
                }
                column.Append(values[i][0].ToString());
                value.Append(" ?");
                param = new SQLiteParameter();
                param.Value = values[i][1];
                command.Parameters.Add(param);
            }
            column.Append(" ) ");
            value.Append(" ) ");
            column.Append(value);

            command.Connection = dbCmd.GetConnection();
            command.CommandText = column.ToString();
            return command;
        }

    }
}
