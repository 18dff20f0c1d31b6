/*
 * Singleton whose Load reads five JSON configs from Resources and assigns each one to its
 * property. The properties stay null until Load runs. AppInfoConfig is static, while the other
 * four are per instance.
 */
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 配置管理：用 JsonUtility 读取资源中的配置（Configs/...）
    /// </summary>
    public class ConfigManager : Singleton<ConfigManager>
    {
        public static AppInfoConfig AppInfoConfig { get; private set; }

        public IdiomConstantsConfig IdiomConstantsConfig { get; private set; }

        public ClientConfig ClientConfig { get; private set; }

        public ServerListConfig ServerListConfig { get; private set; }

        public UIConfig UIConfig { get; private set; }

        public void Load()
        {
            AppInfoConfig = LoadConfig<AppInfoConfig>(PathUtils.CombinePath(PathUtils.ConfigsResourcePath, "AppInfoConfig.json"));
            // Runs before the other configs load, and is called on the result without a null
            // check.
            AppInfoConfig.Init();
            IdiomConstantsConfig = LoadConfig<IdiomConstantsConfig>(PathUtils.CombinePath(PathUtils.ConfigsResourcePath, "IdiomConstantsConfig.json"));
            ClientConfig = LoadConfig<ClientConfig>(PathUtils.CombinePath(PathUtils.ConfigsResourcePath, "ClientConfig.json"));
            ServerListConfig = LoadConfig<ServerListConfig>(PathUtils.CombinePath(PathUtils.ConfigsResourcePath, "ServerListConfig.json"));
            UIConfig = LoadConfig<UIConfig>(PathUtils.UIConfigResourcePath);
        }

        private static T LoadConfig<T>(string resourcePath) where T : JsonData
        {
            var asset = Resources.Load<TextAsset>(resourcePath);
            if (asset == null)
            {
                LogManager.LogError("config not found: ", resourcePath);
                // A missing asset is logged and gives null, so the matching property is left null.
                return null;
            }

            LogManager.Log("config loaded: ", resourcePath);
            // JsonUtility fills T's serializable fields from the asset's text.
            return JsonUtility.FromJson<T>(asset.text);
        }
    }
}
