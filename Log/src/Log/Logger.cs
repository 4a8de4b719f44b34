/*
 * Appends timestamped lines to a per-day log file in a Log folder under the current working
 * directory. Both Output overloads share the static Path and FileName, work out the file name the
 * same way, create the folder if it is missing, then append one line.
 */
using System;
using System.IO;

namespace Log
{
    public class Logger
    {
        private static String Path;
        private static String FileName;

        public static void Output(String tag, String msg)
        {
            if(Path == null)
            {
                // Path is set only on the first call, so later changes to the current directory do
                // not move the log folder.
                Path = System.Environment.CurrentDirectory + "/Log/";
            }
            // FileName is recomputed on every call, and the yyyyMMdd part means each calendar day
            // gets its own file.
            FileName = Path + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
            // フォルダ存在チェック
            if (!(new DirectoryInfo(Path).Exists))
            {
                Directory.CreateDirectory(Path);
            }
            // ストリームの作成と出力先の指定
            try
            {
                // Append mode creates the file if it is missing, otherwise it writes at its end.
                FileStream fs = new FileStream(FileName, FileMode.Append, FileAccess.Write);
                // Closing this writer also flushes and closes the underlying FileStream.
                StreamWriter fsSw = new StreamWriter(fs);
                // 指定ファイルに出力
                fsSw.WriteLine(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + tag + ":" + msg);
                // 出力
                fsSw.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the same kind of line as the tagged overload, but without the tag and colon.
        /// </summary>
        public static void Output(String msg)
        {
            if(Path == null)
            {
                Path = System.Environment.CurrentDirectory + "/Log/";
            }
            FileName = Path + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
            // フォルダ存在チェック
            if (!(new DirectoryInfo(Path).Exists))
            {
                Directory.CreateDirectory(Path);
            }
            // ストリームの作成と出力先の指定
            try
            {
                FileStream fs = new FileStream(FileName, FileMode.Append, FileAccess.Write);
                StreamWriter fsSw = new StreamWriter(fs);
                // 指定ファイルに出力
                fsSw.WriteLine(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + msg);
                // 出力
                fsSw.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
