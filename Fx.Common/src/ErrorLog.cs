/*
 * Appends error entries to a per-day text file in the Log folder under the program directory,
 * creating the folder when needed. A static lock stops concurrent writers from interleaving
 * entries, and any failure while writing is swallowed so that logging never throws to the caller.
 */
using System;
using System.IO;

namespace Fx.Common
{
    /// <summary>
    /// 错误日志，按天写入程序目录下 Log\yyyyMMdd.log
    /// </summary>
    public static class ErrorLog
    {
        private static readonly object locker = new object();

        public static void Add(string title, string message, string source)
        {
            try
            {
                lock (locker)
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                    Directory.CreateDirectory(path);
                    // Each entry is the timestamp and title, then the message, then the source,
                    // each on its own line, followed by a blank line.
                    File.AppendAllText(Path.Combine(path, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}{3}{2}{4}{2}{2}", DateTime.Now, title, Environment.NewLine, message, source));
                }
            }
            catch
            {
            }
        }
    }
}
