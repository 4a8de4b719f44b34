/*
 * Starts the application. It loads the configuration from the program's base directory. If the
 * catalog database file does not exist yet, it creates every table. It then runs a MainForm for
 * the first command-line argument. Start must create the configuration before it reads DBPath, and
 * tables are only built when the database file is absent.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using DataManager;
using Util;

namespace AnimeMaker
{
    public static class Program
    {
        /// <summary>
        /// 引数のファイル（.wk / .ava / モーション）を開いて再生する。
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // The base directory is where the configuration is created, and Start's form is the
            // one the message loop runs.
            Application.Run(Start(AppDomain.CurrentDomain.BaseDirectory, args));
        }

        /// <summary>
        /// 設定とカタログ（新規なら各テーブル）を用意し、メイン画面を作る。
        /// </summary>
        public static MainForm Start(string applicationPath, string[] args)
        {
            Config.CreateConfig(applicationPath);
            // Tables are only created when no database file exists, so an existing catalog is left
            // as it is.
            if (!File.Exists(Config.GetConfig().DBPath))
            {
                DBCommon db = new DBCommon();
                db.Open();
                CreateTables(db);
                db.Close();
            }
            // Only the first argument is used and any further ones are ignored. With no arguments
            // the form gets null and opens nothing.
            return new MainForm(args.Length > 0 ? args[0] : null);
        }

        /// <summary>
        /// 各アダプタのテーブルを作る。
        /// </summary>
        public static void CreateTables(DBCommon db)
        {
            // Thirteen adapters each prepare their create-table command on the same open
            // connection, and the commands run in the order listed.
            foreach (SQLiteCommand command in new SQLiteCommand[] {
                new LocalAnimeTableAdapter(db).PrepareCreateTableCommand(), new ServerAnimeTableAdapter(db).PrepareCreateTableCommand(),
                new CharacterTableAdapter(db).PrepareCreateTableCommand(), new MotionTableAdapter(db).PrepareCreateTableCommand(),
                new AdornGroupTableAdapter(db).PrepareCreateTableCommand(), new AdornTableAdapter(db).PrepareCreateTableCommand(),
                new UserContentTableAdapter(db).PrepareCreateTableCommand(), new UserFavoriteTableAdapter(db).PrepareCreateTableCommand(),
                new FaceTableAdapter(db).PrepareCreateTableCommand(), new UserTableAdapter(db).PrepareCreateTableCommand(),
                new LoginTableAdapter(db).PrepareCreateTableCommand(), new NumberManagerInfoTableAdapter(db).PrepareCreateTableCommand(),
                new VersionTableAdapter(db).PrepareCreateTableCommand() })
            {
                db.ExecuteNonQuery(command);
            }
        }
    }
}
