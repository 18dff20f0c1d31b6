// Stand-in for the native channel SDK (channel init and messages, device vibration, store review, the back end's settings,
// third-party account registration): it answers through the receiver the game gives at Init, as UnitySendMessage would.
using System;
using UnityEngine;

namespace NativeSDK
{
    public static class ChannelPlatform
    {
        private static Action<string> s_Receiver;

        // The back end's setting: the cash (yuan) from which a red packet balance can be withdrawn.
        public static int RedValue { get; set; } = 30;

        // Starts the channel; answers "initsdk" (no channel platform).
        public static void Init(Action<string> receiver)
        {
            s_Receiver = receiver;
            Debug.Log("[ChannelSDK] init");
            Send("{\"action\":\"initsdk\",\"result\":true,\"platform\":\"\"}");
        }

        // Host API: a message (JSON, SDKData) from the native side to the game, delivered on a later frame.
        public static void Send(string json)
        {
            SDKDispatcher.Post(0f, () =>
            {
                if (s_Receiver != null)
                {
                    s_Receiver(json);
                }
            });
        }

        public static int GetRedValue()
        {
            return RedValue;
        }

        public static void Vibrate()
        {
            Debug.Log("[ChannelSDK] vibrate");
        }

        public static void RequestStoreReview()
        {
            Debug.Log("[ChannelSDK] store review requested");
        }

        // The channel's third-party registration settings as JSON; this channel has none: "{}".
        public static void RequestThirdRegConfig(Action<string> onReply)
        {
            Debug.Log("[ChannelSDK] third-party registration settings requested");
            SDKDispatcher.Post(0f, () => onReply("{}"));
        }

        // Registers the player with the third-party platform; answers onSuccess(username, password) = (uid, uid).
        public static void RegisterThirdParty(int gameId, string uid, Action<string, string> onSuccess, Action onFail)
        {
            Debug.Log("[ChannelSDK] third-party register game " + gameId + " uid " + uid);
            SDKDispatcher.Post(0f, () => onSuccess(uid, uid));
        }
    }
}
