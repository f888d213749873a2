using System;
using System.Configuration;
using System.IO;

namespace LoggerIF
{
    /// <summary>
    /// [En] Appends the engine's log lines to a file. The folder is the "LogFolder" setting
    /// (appSettings); by default a "Log" folder beside the ClientEngine assembly.
    /// </summary>
    internal static class CLogFileWriter
    {
        private static readonly object m_Lock = new object();
        private static string m_LogFolder = null;

        private static string GetLogFolder()
        {
            if (m_LogFolder == null)
            {
                string folder = ConfigurationManager.AppSettings["LogFolder"];
                if (String.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Path.GetDirectoryName(typeof(CLogFileWriter).Assembly.Location), "Log");
                }
                Directory.CreateDirectory(folder);
                m_LogFolder = folder;
            }
            return m_LogFolder;
        }

        public static void Write(string fileName, string level, string message)
        {
            lock (m_Lock)
            {
                string line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " [" + level + "] " + message + Environment.NewLine;
                File.AppendAllText(Path.Combine(GetLogFolder(), fileName), line);
            }
        }
    }

    /// <summary>
    /// [En] Engine log (ClientEngine.log)
    /// </summary>
    public static class CEngineLog
    {
        public static void writeInfo(string message)
        {
            CLogFileWriter.Write("ClientEngine.log", "Info", message);
        }

        public static void writeError(string message)
        {
            CLogFileWriter.Write("ClientEngine.log", "Error", message);
        }
    }

    /// <summary>
    /// [En] Error log (ClientEngineError.log)
    /// </summary>
    public static class CErrorLog
    {
        public static void writeError(string message)
        {
            CLogFileWriter.Write("ClientEngineError.log", "Error", message);
        }
    }
}
