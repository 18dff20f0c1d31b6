/*
 * Reads the app version and packs a dotted version string into one integer, with two decimal
 * digits per part.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 应用版本号
    /// </summary>
    public static class Version
    {
        public static string GetAndroidAppVersion()
        {
            return Application.version;
        }

        /// <summary>
        /// "主.次.修订" 转成数字（每段两位），null 为当前版本
        /// </summary>
        public static int GetVersionNum(string version)
        {
            var parts = (version ?? GetAndroidAppVersion()).Split('.');
            var num = 0;
            for (int i = 0; i < 3; i++)
            {
                // Example: "1.2.3" gives 10203 and "2.5" gives 20500; parts past the third are
                // ignored, and non-numeric parts count as 0.
                num = num * 100 + (i < parts.Length ? StringUtils.ToInt(parts[i]) : 0);
            }
            return num;
        }
    }
}
