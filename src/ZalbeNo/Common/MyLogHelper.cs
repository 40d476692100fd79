/*
 * Appends one-line log entries to a text file chosen on each call. Writers within the process are
 * serialized by a static lock, and the target folder is created on demand.
 */
using System;
using System.IO;

namespace ZalbeNo.Common
{
    public enum EnumLogMsgTypeEnum
    {
        info,
        error
    }

    public class LogInfoMo
    {
        public string message { get; set; }
        public EnumLogMsgTypeEnum msgType { get; set; }
        public string path { get; set; }
    }

    /// <summary>
    /// 把日志追加到日志文件（环境变量 ZALBENO_LOG，缺省为程序目录下的 logs/yyyyMMdd.log）
    /// </summary>
    public static class MyLogHelper
    {
        /// <summary>
        /// Shared by every WriteMsg call, so concurrent writers in this process do not interleave
        /// lines.
        /// </summary>
        private static readonly object locker = new object();

        public static string LogFile
        {
            get
            {
                // Evaluated on each access. Without ZALBENO_LOG the file name follows the current
                // day, so entries written after midnight go to a new file.
                return Environment.GetEnvironmentVariable("ZALBENO_LOG")
                    ?? Path.Combine(AppContext.BaseDirectory, "logs", DateTime.Now.ToString("yyyyMMdd") + ".log");
            }
        }

        public static void WriteMsg(LogInfoMo log)
        {
            string file = LogFile;
            lock (locker)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                // Each entry is the timestamp, the message type in brackets (info or error), the
                // path, a colon and the message, ended by the platform newline.
                File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + log.msgType + "] " + log.path + ": " + log.message + Environment.NewLine);
            }
        }
    }
}
