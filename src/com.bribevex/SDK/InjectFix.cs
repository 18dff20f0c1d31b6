/*
 * Looks for a patch asset in Resources and only logs whether it was found; nothing is applied.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 热更新补丁（InjectFix）：包里有补丁才注入
    /// </summary>
    public class InjectFix
    {
        private const string PatchResourcePath = "Patch/Assembly-CSharp.patch";

        public void Inject()
        {
            // Resources.Load returns null when the asset is missing, which is the usual no-patch
            // case.
            if (null == Resources.Load<TextAsset>(PatchResourcePath))
            {
                LogManager.Log("InjectFix: no patch, nothing injected");
                return;
            }
            LogManager.LogWarning("InjectFix: patch ", PatchResourcePath, " found, but this build loads no patches");
        }
    }
}
