using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace com.bribevex.Common
{
    /// <summary>
    /// 日志管理：输出到引擎控制台，并写入当天的日志文件（上传前压缩成 zip）
    /// </summary>
    public class LogManager
    {
        /// <summary>
        /// 打点定义
        /// </summary>
        public enum DaDianDefine
        {
            /// <summary>
            /// Logged by member name through LogDataInfo, so renaming a member changes the text
            /// written to the log.
            /// </summary>
            InitAfterHotUpdate_1,
        }

        /// <summary>
        /// 计时器类型
        /// </summary>
        public enum StopWatchType
        {
            Default,
            UI,
            Monitoring,
        }

        /// <summary>
        /// Guards s_FileWriter and s_FilePath. CompressAllLogFiles also takes it while copying a
        /// log, so no line is appended during the copy.
        /// </summary>
        private static readonly object s_FileLock = new object();
        private static StreamWriter s_FileWriter;
        private static string s_FilePath;

        private readonly Dictionary<StopWatchType, Stopwatch> _watches = new Dictionary<StopWatchType, Stopwatch>();
        private readonly Dictionary<string, GameObject> _atlasObjList = new Dictionary<string, GameObject>();

        public static LogManager Singleton
        {
            get { return Singleton<LogManager>.Instance; }
        }

        /// <summary>
        /// 发布版本中是否输出普通日志（警告和错误总是输出）
        /// </summary>
        public bool DebugLogInReleaseBuild { get; set; }

        public static string LogDirectory
        {
            get { return Path.Combine(Application.persistentDataPath, "Log"); }
        }

        public static void Log(params object[] args)
        {
            string text = Join(args);
            WriteFile("Log", text);
            // The file always gets the line. The console gets it only in debug builds or when
            // DebugLogInReleaseBuild is set.
            if (Debug.isDebugBuild || Singleton.DebugLogInReleaseBuild)
            {
                Debug.Log(text);
            }
        }

        public static void LogInfo(params object[] args)
        {
            Log(args);
        }

        public static void LogDataInfo(DaDianDefine daDian)
        {
            Log("DaDian:", daDian);
        }

        public static void LogWarning(params object[] args)
        {
            string text = Join(args);
            WriteFile("Warning", text);
            Debug.LogWarning(text);
        }

        public static void LogError(params object[] args)
        {
            string text = Join(args);
            WriteFile("Error", text);
            Debug.LogError(text);
        }

        public static void LogException(params object[] args)
        {
            string text = Join(args);
            WriteFile("Exception", text);
            Debug.LogError(text);
        }

        public static void Assert(bool condition)
        {
            if (!condition)
            {
                // Skipping one frame starts the trace at the caller of Assert, with file and line
                // numbers when symbols exist.
                LogError("Assertion failed\n", new StackTrace(1, true));
            }
        }

        public void StartWatch(StopWatchType type = StopWatchType.Default)
        {
            Stopwatch watch;
            if (!_watches.TryGetValue(type, out watch))
            {
                watch = new Stopwatch();
                _watches.Add(type, watch);
            }
            // Restart zeroes the watch and starts it again, so a second StartWatch measures from
            // the latest call.
            watch.Restart();
        }

        public void ResetWatch(StopWatchType type)
        {
            Stopwatch watch;
            if (_watches.TryGetValue(type, out watch))
            {
                watch.Reset();
            }
        }

        public void PrintWatch(string message)
        {
            PrintWatch(StopWatchType.Default, message);
        }

        /// <summary>
        /// 输出从 StartWatch 起经过的时间
        /// </summary>
        public void PrintWatch(StopWatchType type, string message)
        {
            Stopwatch watch;
            if (_watches.TryGetValue(type, out watch))
            {
                // Prints nothing for a type that was never started. After ResetWatch the watch is
                // stopped at zero and prints 0ms until started again.
                Log("[", type, "] ", message, " cost ", watch.ElapsedMilliseconds, "ms");
            }
        }

        /// <summary>
        /// 记录界面实例（图集使用检查）
        /// </summary>
        public void AddatlasObjList(GameObject go, object uiName)
        {
            // Keyed by the name's text, so a later call with the same name replaces the earlier
            // object. A null uiName throws.
            _atlasObjList[uiName.ToString()] = go;
        }

        /// <summary>
        /// 把每个日志文件压缩成同名 zip，每帧一个
        /// </summary>
        public IEnumerator CompressAllLogFiles()
        {
            if (!Directory.Exists(LogDirectory))
            {
                yield break;
            }
            foreach (string logPath in Directory.GetFiles(LogDirectory, "*.log"))
            {
                string zipPath = Path.ChangeExtension(logPath, ".zip");
                // ZipFile.Open in Create mode fails when the file already exists, so an older zip
                // of the same log is removed first. Delete does nothing when there is no such
                // file.
                File.Delete(zipPath);
                lock (s_FileLock)
                {
                    // FileShare.ReadWrite is needed because the writer may still hold today's log
                    // open.
                    using (var source = new FileStream(logPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (ZipArchive zip = ZipFile.Open(zipPath, ZipArchiveMode.Create))
                    using (Stream entry = zip.CreateEntry(Path.GetFileName(logPath)).Open())
                    {
                        source.CopyTo(entry);
                    }
                }
                // Yields after each file, outside the lock, so many logs are spread over frames
                // and the lock is never held across a frame.
                yield return null;
            }
        }

        /// <summary>
        /// 压缩好的日志文件路径，按时间从旧到新
        /// </summary>
        public string[] GetLogZipFiles()
        {
            if (!Directory.Exists(LogDirectory))
            {
                return new string[0];
            }
            string[] files = Directory.GetFiles(LogDirectory, "*.zip");
            // File names are an eight-digit yyyyMMdd date, so ordinal order is oldest first.
            Array.Sort(files, StringComparer.Ordinal);
            return files;
        }

        private static string Join(object[] args)
        {
            // A null array gives an empty line. Null elements add nothing.
            return null == args ? string.Empty : string.Concat(args);
        }

        private static void WriteFile(string level, string text)
        {
            lock (s_FileLock)
            {
                // The name carries the local date, so the first write after midnight switches to a
                // new file.
                string path = Path.Combine(LogDirectory, DateTime.Now.ToString("yyyyMMdd") + ".log");
                if (null == s_FileWriter || path != s_FilePath)
                {
                    // The previous day's writer is closed before the path changes.
                    s_FileWriter?.Dispose();
                    Directory.CreateDirectory(LogDirectory);
                    s_FilePath = path;
                    // Append keeps earlier lines of the same day across restarts. Sharing lets the
                    // compressor read the open file.
                    var stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    // AutoFlush puts each line on disk at once, so a zip taken right after
                    // includes it.
                    s_FileWriter = new StreamWriter(stream) { AutoFlush = true };
                }
                s_FileWriter.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [" + level + "] " + text);
            }
        }
    }
}
