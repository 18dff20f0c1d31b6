/*
 * Loads one asset from Resources and reports it to the callback before returning the loader.
 */
using System;
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 加载单个资源（不实例化），结果交给回调
    /// </summary>
    public class RSimpleResourceLoader<TLoader, TAsset> : AbstractResourceLoader
        where TLoader : RSimpleResourceLoader<TLoader, TAsset>, new()
        where TAsset : UnityEngine.Object
    {
        public static TLoader Load(string path, Action<bool, TAsset> callback)
        {
            var asset = Resources.Load<TAsset>(path);
            var loader = new TLoader { IsSuccess = null != asset };
            // The callback runs on failure too, with false and a null asset.
            callback(loader.IsSuccess, asset);
            return loader;
        }
    }
}
