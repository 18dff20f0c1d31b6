// Stand-in for the native ad SDK (rewarded video, interstitial, banner and native feed ads) under the game's IADSDKManager:
// ads load and play after short times and always succeed; nothing is drawn, each step is logged. No billing.
using System;
using UnityEngine;

namespace NativeSDK
{
    public enum AdType
    {
        RewardedVideo,
        Interstitial,
        Banner,
        Native,
    }

    public static class AdSDK
    {
        // Seconds a load takes, a rewarded video plays, an interstitial stays on screen.
        public const float LoadSeconds = 1f;
        public const float VideoSeconds = 2f;
        public const float InterstitialSeconds = 1f;

        private static readonly bool[] s_Loaded = new bool[4];

        // Loads an ad; onLoaded(true) when it is ready (may be null).
        public static void Load(AdType type, Action<bool> onLoaded)
        {
            Debug.Log("[AdSDK] load " + type);
            SDKDispatcher.Post(LoadSeconds, () =>
            {
                s_Loaded[(int)type] = true;
                if (onLoaded != null)
                {
                    onLoaded(true);
                }
            });
        }

        public static bool IsReady(AdType type)
        {
            return s_Loaded[(int)type];
        }

        // A video or interstitial is used up by showing it and answers onClosed(true) when it closes (a video: watched to the
        // end, reward earned); a banner or native ad (at posY) stays on screen until Hide or Destroy. An ad not loaded
        // answers onClosed(false) on a later frame.
        public static void Show(AdType type, int posY, Action<bool> onClosed)
        {
            int i = (int)type;
            if (!s_Loaded[i])
            {
                Debug.Log("[AdSDK] show " + type + ": not loaded");
                if (onClosed != null)
                {
                    SDKDispatcher.Post(0f, () => onClosed(false));
                }
                return;
            }
            Debug.Log("[AdSDK] show " + type + (type == AdType.Native ? " at y=" + posY : ""));
            if (type == AdType.Banner || type == AdType.Native)
            {
                return;
            }
            s_Loaded[i] = false;
            SDKDispatcher.Post(type == AdType.RewardedVideo ? VideoSeconds : InterstitialSeconds, () =>
            {
                Debug.Log("[AdSDK] closed " + type);
                if (onClosed != null)
                {
                    onClosed(true);
                }
            });
        }

        // Takes a banner or native ad off the screen; it stays loaded.
        public static void Hide(AdType type)
        {
            Debug.Log("[AdSDK] hide " + type);
        }

        // Throws the ad away (off the screen, not loaded).
        public static void Destroy(AdType type)
        {
            Debug.Log("[AdSDK] destroy " + type);
            s_Loaded[(int)type] = false;
        }
    }
}
