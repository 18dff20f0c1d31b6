/*
 * Holds three flags from the config data: asset-bundle loading at runtime, asset-bundle loading in
 * the editor, and log output.
 */
using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 对应ClientResourceConfig.xml
    /// </summary> 
    [Serializable]
    public class ClientResourceConfig
        :JsonData
    {
        public bool IsLoadAssetBundle;
        public bool IsEditorLoadAssetBundle;
        public bool IsShowLog;
    }
}
