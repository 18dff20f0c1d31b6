/*
 * Reads per-app settings from the config data, one AppInfo entry per bundle id. It answers
 * questions about the running app by looking up the entry whose bundle id equals the trimmed
 * package name from the native layer. Init must run first: it fills a bundle-id dictionary from
 * the serialized list, and every lookup goes through that dictionary. When no entry matches,
 * lookups log an error and the getters fall back to null, to false, or to whatever their
 * converters return for null. The forced-update, next-version and browser-update decisions are
 * built on the same lookups.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.bribevex.nativecode;

namespace com.bribevex.Common
{
    /// <summary>
    /// 对应AppInfoConfig.xml
    /// </summary>
    [Serializable]
    public class AppInfoConfig
        : JsonData
    {
        #region method

        /// <summary>
        /// The null-conditional chain makes the result null when no entry matches; otherwise it
        /// returns the trimmed FValue.
        /// </summary>
        public string GetAppFValue()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            return GetAppByBundleID(packageName.Trim())?.FValue.Trim();
        }
        
        public int GetAppVersion()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            AppInfo theAppInfo = GetAppByBundleID(packageName.Trim());
            if (theAppInfo == null)
            {
                // With no entry for this package, the version number comes from how GetVersionNum
                // handles null.
                return Version.GetVersionNum(null);
            }

            return Version.GetVersionNum(theAppInfo.Version);
        }
        
        /// <summary>
        /// 获取更新链接
        /// </summary>
        /// <returns></returns>
        public string GetAppDownloadUrl()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            return GetAppByBundleID(packageName.Trim())?.DownloadUrl;
        }

        public string GetAppDownloadInfo()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            return GetAppByBundleID(packageName.Trim())?.DownloadInfo;
        }

        /// <summary>
        /// Returns a fixed string whatever the package is; it does not consult the app entries.
        /// </summary>
        public string GetAppServerList()
        {
            return "serverlist";
        }

        public int GetAppAdRate()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            Debug.Log("GetAppAdRate:packageName:" + packageName);
            AppInfo appInfo = GetAppByBundleID(packageName.Trim());
            Debug.Log(appInfo);
            Debug.Log(appInfo?.ShowRate);
            // When no entry matches, null goes to StringUtils.ToInt, so the result is whatever
            // that converter gives for null.
            return StringUtils.ToInt(appInfo?.ShowRate);
        }

        /// <summary>
        /// Works like GetAppAdRate but reads TiliTime. Its log line reuses the GetAppAdRate label,
        /// as do the two getters below.
        /// </summary>
        public int GetAppTiliTime()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            Debug.Log("GetAppAdRate:packageName:" + packageName);
            AppInfo appInfo = GetAppByBundleID(packageName.Trim());
            Debug.Log(appInfo);
            Debug.Log(appInfo?.TiliTime);
            return StringUtils.ToInt(appInfo?.TiliTime);
        }

        public int GetAppMaxTiliCount()//最大体力
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            Debug.Log("GetAppAdRate:packageName:" + packageName);
            AppInfo appInfo = GetAppByBundleID(packageName.Trim());
            Debug.Log(appInfo);
            Debug.Log(appInfo?.MaxTiLiCount);
            return StringUtils.ToInt(appInfo?.MaxTiLiCount);
        }

        public int GetAppRedTime()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            Debug.Log("GetAppAdRate:packageName:" + packageName);
            AppInfo appInfo = GetAppByBundleID(packageName.Trim());
            Debug.Log(appInfo);
            Debug.Log(appInfo?.RedTime);
            return StringUtils.ToInt(appInfo?.RedTime);
        }

        public string GetAppDebugVersion()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            Debug.Log("GetAppDebugVersion:packageName:" + packageName);
            return GetAppByBundleID(packageName.Trim())?.DebugVersion.Trim();
        }

        public string GetAppNextVersion()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            return GetAppByBundleID(packageName.Trim())?.NextVersion.Trim();
        }

        public string GetAppNextVersions()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            return GetAppByBundleID(packageName.Trim())?.NextVersions.Trim();
        }

        public bool GetAppIsTurn()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            // A missing entry makes the left side null, which never equals "1", so the result is
            // false. Only a value that trims to exactly "1" gives true.
            return GetAppByBundleID(packageName.Trim())?.Turn.Trim() == "1";
        }

        public bool GetAppIsIOSScore()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            return GetAppByBundleID(packageName.Trim())?.IOSScore.Trim() == "1";
        }

        /// <summary>
        /// 是否快速登录
        /// </summary>
        /// <returns></returns>
        public bool GetAppIsQuick()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            return GetAppByBundleID(packageName.Trim())?.IsQuick.Trim() == "1";
        }


        public bool IsForceUpdate()
        {
            string packageName = NativeCodeGlobalInterface.GetPackageName();
            AppInfo app = GetAppByBundleID(packageName.Trim());

            if (app == null)
            {
                return false;
            }

            // Any value other than "0" after trimming forces the update: "1", "2" and an empty
            // string all do. A missing entry never forces one.
            return app.ForceUpdate.Trim() != "0";
        }

        /// <summary>
        /// 是否资源更新版本
        /// </summary>
        /// <returns></returns>
        public bool IsNextVersion()
        {
            // True when the device's app version equals NextVersion exactly, or else appears as a
            // substring of NextVersions. For example, version "1.0.2" with NextVersion "1.0.1" and
            // NextVersions "1.0.2,1.0.3" gives true. Both fields are read through
            // ConfigManager.AppInfoConfig rather than this instance.
            string version = Version.GetAndroidAppVersion();
            string nextVersion = ConfigManager.AppInfoConfig.GetAppNextVersion();
            string nextVersions = ConfigManager.AppInfoConfig.GetAppNextVersions();
            bool isNextVersion = false;
            
            // Equals returns false when nextVersion is null, so a missing entry falls through to
            // the NextVersions test, which the null check then skips.
            if (version.Equals(nextVersion))
            {
                isNextVersion = true;
            }
            else if (nextVersions != null && nextVersions.Contains(version))
            {
                isNextVersion = true;
            }
            
            LogManager.LogWarning("next version : " + nextVersion + ", nexts : " + nextVersions + ", f : " + isNextVersion);
            return isNextVersion;
        }

        public bool IsAndroidNextVersion()
        {
            return IsNextVersion();
        }
        /// <summary>
        /// Static, and uses the untrimmed package name, unlike the instance lookups. It is true
        /// only for three fixed package names.
        /// </summary>
        public static bool isLBWan()
        {
           string packageName = NativeCodeGlobalInterface.GetPackageName();
           if ("com.garnerix.youcheng".Equals(packageName) || "com.garnerix.xuanzang".Equals(packageName) || "com.garnerix.lbw".Equals(packageName))
           {
               return true;
           }
           return false;
        }

        /// <summary>
        /// Browser update applies to those three packages, or to any app whose entry has IsQuick
        /// set to "1".
        /// </summary>
        public bool IsUpdateByBrowser()
        {
            return isLBWan() || GetAppIsQuick();
        }
        #region 1v1function

        public bool ExistBundleID(string bundleID)
        {
            return _bundleIDInfoDict.ContainsKey(bundleID);
        }

        /// <summary>
        /// Returns null and logs an error for an unknown id. Callers rely on null-conditional
        /// access to turn that into null or false.
        /// </summary>
        public AppInfo GetAppByBundleID(string bundleID)
        {
            if (!ExistBundleID(bundleID))
            {
                LogManager.LogError("bundleID is not found, ", bundleID);
                return null;
            }
            return _bundleIDInfoDict[bundleID];
        }
        

        /// <summary>
        /// Must run before any lookup, since ExistBundleID reads the dictionary that TouchDict
        /// creates. Calling it again does nothing once the dictionary exists.
        /// </summary>
        public void Init()
        {
            TouchDict();
        }
        
        /// <summary>
        /// 开启字典
        /// </summary>
        private void TouchDict()
        {
            
            // Builds the dictionary once: it is left as is after the first build, and stays null
            // when no list was loaded. When two entries share a BundleID, the first in list order
            // is kept and later ones are skipped.
            if (_bundleIDInfoDict !=null || _appMap == null)
            {
                return;
            }
            _bundleIDInfoDict = new Dictionary<string, AppInfo>(_appMap.Count);
            foreach (var item in _appMap)
            {
                if (!ExistBundleID(item.BundleID))
                {
                    _bundleIDInfoDict.Add(item.BundleID, item);
                }

            }
        }

       
        #endregion

        #endregion

        #region member var

        /// <summary>
        /// One app's settings, all held as strings; the getters above parse the numbers and compare
        /// the flags.
        /// </summary>
        [Serializable]
        public class AppInfo
        {
            public string BundleID;
            public string FValue;
            public string ForceUpdate;
            public string ID;
            public string Version;
            public string DebugVersion;
            public string NextVersion;
            public string NextVersions;
            public string DownloadUrl;
            public string DownloadInfo;
            public string IsQuick;
            public string List;
            public string ShowRate;
            public string TiliTime;
            public string RedTime;
            public string MaxTiLiCount;
            public string Turn;
            public string IOSScore;

            /// <summary>
            /// Fills 14 of the 18 fields with fixed defaults; NextVersions, MaxTiLiCount, Turn and
            /// IOSScore keep their current values.
            /// </summary>
            public void initDefaultData()
            {
                BundleID = "cn.word.idiom";
                FValue = "1";
                ForceUpdate = "0";
                ID = "5692";
                Version = "1.0.0";
                DebugVersion = "1.0.0";
                NextVersion = "1.0.1";
                DownloadUrl = "";
                DownloadInfo = "";
                IsQuick = "0";
                List = "";
                ShowRate = "3";
                TiliTime = "120";
                RedTime = "60";
            }
        }

        /// <summary>
        /// Serialized list of app entries. Lookups use the dictionary built from it, so changes to
        /// this list after Init are not seen.
        /// </summary>
        [SerializeField]
        private List<AppInfo> _appMap;

        /// <summary>
        /// Not serialized: null until Init, then keyed by BundleID.
        /// </summary>
        private IDictionary<string, AppInfo> _bundleIDInfoDict;


        //cdn地址
        public string CDNServerBaseURL = null;

        public string DownloadServerBaseURL = null;

        //下载地址，也就是换成正式域名的地址
        public string DownloadServerTrueURL = null;

        public string ServerBaseURL = null;
        #endregion


    }
}
