/*
 * Runs two HTTP jobs as coroutines: uploading compressed log archives, and downloading a text
 * resource that is passed to a callback. The upload first waits for LogManager to compress the
 * logs. It then posts at most UploadLogMaxNum archives one at a time, starting from the end of the
 * file array, and deletes each file whose upload succeeds. The download hands the response text to
 * the callback only when there is no error and the body is not empty. Exceptions thrown by the
 * callback are logged, not rethrown.
 */
using System;
using System.Collections;
using com.bribevex.SDK;
using DataPacker;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// Class HttpManager。http连接管理器。
    /// </summary>
    public class HttpManager
    {
        /// <summary>
        /// 最大上传的数目
        /// </summary>
        private const int UploadLogMaxNum = 5;

        /// <summary>
        /// 上传日志文件。
        /// </summary>
        public void UploadLogFiles()
        {
            ContextEntranceUtils.StaticStartCoroutine(WWWUpload());
        }

        /// <summary>
        /// WWW上传文件。
        /// </summary>
        /// <returns></returns>
        private IEnumerator WWWUpload()
        {
            // Yielding on the compression coroutine makes GetLogZipFiles below see the archives it
            // produces.
            yield return Singleton<LogManager>.Instance.CompressAllLogFiles();

            var allFiles = Singleton<LogManager>.Instance.GetLogZipFiles();
            if (null == allFiles)
            {
                LogManager.LogError("UploadLogFiles is null");
                yield break;
            }

            string url = PathUtils.LogUploadUrl;
            // Walks backwards from the last element and stops after five entries: with 8 files it
            // visits indexes 7 down to 3; with 3 files it visits 2, 1 and 0.
            for (var i = allFiles.Length - 1; i >= 0 && i >= allFiles.Length - UploadLogMaxNum; --i)
            {
                var logPath = allFiles[i];
                if (null == logPath)
                {
                    LogManager.LogError("UploadLogFiles is null");
                    continue;
                }

                // logPath.Length here is the character count of the path string; the file's byte
                // count is logged after reading at the line below.
                LogManager.Log("Start to UploadLogFiles ", logPath, ", size:", logPath.Length);
                if (false == System.IO.File.Exists(logPath))
                {
                    LogManager.LogError("Failed to CompressAllLogFiles " + logPath);
                    continue;
                }

                var bytes = FileUtils.ReadAllBytes(logPath);

                LogManager.Log(logPath, ", size is :", bytes.Length);

                var form = new WWWForm();
                form.AddField("platform", UnitySingletonPersistent<PlatformDevice>.Instance.Platform);
                form.AddField("version", Version.GetAndroidAppVersion());
                form.AddField("udid", UnitySingletonPersistent<PlatformDevice>.Instance.Udid);
                form.AddField("user", ManagerMediator.GameRecord.System.LastAccount);
                // The file part keeps the archive's own file name and is sent with content type
                // lzma.
                form.AddBinaryData("file", bytes.ToArray(), System.IO.Path.GetFileName(logPath), "lzma");

                var www = new WWW(url, form);
                // Polling every frame until done means the archives upload strictly one after
                // another, never in parallel.
                while (!www.isDone)
                {
                    yield return null;
                }

                // The file is deleted only after a successful upload, so archives that failed stay
                // on disk and are candidates again on the next call.
                if (null != www.error)
                {
                    LogManager.LogError("Failed to upload file[" + logPath + "] from [" + url + " because " + www.error);
                }
                else
                {
                    // 上传成功后删除日志
                    if (System.IO.File.Exists(logPath))
                    {
                        System.IO.File.Delete(logPath);
                    }
                }
                www = null;
            }
        }

        /// <summary>
        ///     发送http请求。
        /// </summary>
        /// <param name="remoteConfigUrl">远程配置文件的url。</param>
        /// <param name="action">请求的后调用。</param>
        public void DownloadFile(string remoteConfigUrl, Action<string> action)
        {
            ContextEntranceUtils.StaticStartCoroutine(WWWDownload(remoteConfigUrl, action));
        }

        /// <summary>
        /// 使用Coroutine的发送http请求。
        /// </summary>
        /// <param name="remoteConfigUrl">远程配置文件的url。</param>
        /// <param name="action">请求的后调用。</param>
        private IEnumerator WWWDownload(string remoteConfigUrl, Action<string> action)
        {
            var www = new WWW(remoteConfigUrl);

            // Yielding the WWW object waits for the request to finish before error and text are
            // read.
            yield return www;

            if (false == string.IsNullOrEmpty(www.error) || string.IsNullOrEmpty(www.text))
            {
                LogManager.LogError(www.error);
            }
            else
            {
                try
                {
                    // A null action means a successful download is silently discarded.
                    if (null != action)
                    {
                        action(www.text);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.LogError(ex);
                }
            }
        }
    }
}
