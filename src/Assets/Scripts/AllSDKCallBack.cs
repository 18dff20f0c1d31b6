/*
 * Receives JSON strings from the platform SDK, parses each into an SDKData, stores it on the
 * LoginModel singleton and routes it by its action field to a handler. Only callbacks whose result
 * flag is true reach a handler; failed ones are only logged. The handlers update AllSDKManager
 * state (platform id, login flag, input text) or dispatch login signals. DoLogin and DoReport are
 * static and public, so they can also be called from outside without a callback.
 */
using UnityEngine;
using com.bribevex;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.Game.Login;
using com.bribevex.Context.UI;
using com.bribevex.SDK.RedPacket;

public class AllSDKCallBack : MonoBehaviour
{
    void Awake()
    {
    }

    /// <summary>
    /// 平台回调接口
    /// </summary>
    public void OnSDKCallBack(string result)
    {
        LogManager.LogError("OnSDKCallBack", result);
        // JsonUtility fills only the public fields whose names match the JSON keys; absent keys
        // keep their defaults, so a payload with no "result" key goes to the failure branch.
        SDKData d = JsonUtility.FromJson<SDKData>(result);
        // The model is overwritten before the result check, so failed callbacks also replace the
        // stored SDKData.
        Singleton<LoginModel>.Instance.SDKData = d;

        if (d.result)
        {
            switch (d.action)
            {
                case "initsdk":
                    {
                        LogManager.LogError("SDK return success ： ", d.action);
                        // An empty platform string makes DoInit do nothing: no platform id is set
                        // and no signal is sent.
                        DoInit(d.platform);
                        break;
                    }
                case "appVersion":
                    {
                        LogManager.LogError("OnSDKCallBack success ： appVersion=" + d.version + ", ip=" + d.ip);
                        break;
                    }
                case "tuiaReward":
                    {
                        LogManager.LogError("TuiA return success ： tuiaReward : gold = ", d.gold);
                        // Only a positive gold value is reported; zero, a negative value or a
                        // missing key (default 0) is ignored.
                        DoAddGold(d.gold);
                        break;
                    }
                case "TuoKeCallback":
                    {
                        LogManager.LogError("TuoKe return success ： key = " + d.key + ", value = " + d.value);
                        TuoKeADManager.callbackHandler(d.key, d.value);
                        break;
                    }
                case "login"://登录
                    {
                        LogManager.LogError("login return success ： ", d.action);
                        DoLogin(d);
                        break;
                    }
                case "logout"://注销
                    {
                        LogManager.LogError("logout return success ： ", d.action);
                        DoLogout();
                        break;
                    }
                case "IAPNotification"://充值
                    {
                        LogManager.LogError("charge return success ： ", d.action);
                        DoCharge(d.productName, d.orderId);
                        break;
                    }
                case "YYBPayNotification":
                    {
                        DoYYBCharge(d.cpInfo, d.openid, d.paykey, d.pfkey, d.pf, d.billno, d.type, d.appid);
                        break;
                    }
                case "keyboard"://输入
                    {
                        LogManager.LogError("keyboard return success ： ", d.text);
                        AllSDKManager.SetInputField(d.text);
                        break;
                    }
                case "active"://激活
                    {
                        LogManager.LogError("active return success ： ");

                        // The interstitial is shown only when it reports ready; otherwise
                        // activation only logs.
                        if (IdiomSDKManager.readyInterstitialAd()) {
                            IdiomSDKManager.showInterstitalAdNow();
                        }
                        break;
                    }
                case "rotate":
                    {
                        DoRotate(d);
                        break;
                    }
                default:
                    // Unknown actions with a true result are logged and otherwise ignored.
                    LogManager.LogError("Android return error : have not deal with the action : ", d.action);
                    break;
            }
        }
        else
        {
            // Failure results never call a handler; the raw JSON is logged so the payload can be
            // inspected.
            switch (d.action)
            {
                case "IAPNotification":
                    {
                        LogManager.LogError("charge return fail ： ", d.action + " : ", result);
                        break;
                    }
                default:
                    LogManager.LogError("Android return failed : " + d.action + " : ", result);
                    break;
            }

        }
    }
    
    private void DoInit(string platform)
    {
        if (!string.IsNullOrEmpty(platform))
        {
            // An unrecognised name still dispatches the signal, with PlatformId set to
            // Platform.NONE.
            AllSDKManager.PlatformId = GetPlatformId(platform);
            Singleton<LoginSignalManager>.Instance.ViewSignalManager.LoginYYBSignal.Dispatch();
        }
    }

    private static void DoAddGold(int gold)
    {
        if (gold > 0) {
            AllSDKManager.RewardHudongReport("reward", gold.ToString());
        }
    }

    /// <summary>
    /// Starts two coroutines that do not wait for each other. The login report runs only inside the
    /// registration success callback, using the username and password it yields; a failed
    /// registration only logs a warning.
    /// </summary>
    public static void DoReport()
    {
        ContextEntranceUtils.StaticStartCoroutine(ChannelSDKInterfaceGlobal.EvmeRioStartClientReport());
        ContextEntranceUtils.StaticStartCoroutine(ChannelSDKInterfaceGlobal.RegisterEvmeRioBeforeLogin(RedPacketManager.Instance.playerId.ToString(), delegate(string username, string password)
            {
                ContextEntranceUtils.StaticStartCoroutine(ChannelSDKInterfaceGlobal.EvmeRioLoginReport(username, password));
            }, delegate
            {
                LogManager.LogWarning("register fail");
            }));

    }
    
    public static void DoLogin(SDKData d)
    {
        // The SDK's userId becomes the account id and the password is cleared, so login continues
        // on that id alone.
        Singleton<LoginModel>.Instance.AccountId = d.userId;
        Singleton<LoginModel>.Instance.Password = string.Empty;
        AllSDKManager.PlatformId = GetPlatformId(d.platform);
        // PlatformId and haveLogin are set before LoginEnterSignal is dispatched with false.
        AllSDKManager.haveLogin = true;
        
        Singleton<LoginSignalManager>.Instance.CommandSignalManager.LoginEnterSignal.Dispatch(false);
    }
    
    private static void DoRotate(SDKData d)
    {
        // Only the exact string "1" selects portrait; any other value, including the default "0"
        // when the key is missing, gives landscape-left.
        if (d.rotate == "1") {
            Screen.orientation = ScreenOrientation.Portrait;
        } else {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
        }
    }
    
    /// <summary>
    /// Exact, case-sensitive matching: "huawei" gives Platform.HuaWei, while "Huawei" or an empty
    /// string falls through to Platform.NONE.
    /// </summary>
    private static Platform GetPlatformId(string platform)
    {
        switch (platform)
        {
            case "yyb":         return Platform.YYB;
            case "uc":          return Platform.UC;
            case "huawei":      return Platform.HuaWei;
            case "oppo":        return Platform.OPPO;
            case "mi":          return Platform.MI;
            case "meizu":       return Platform.MeiZu;
            case "vivo":        return Platform.VIVO;
            case "xiehong":     return Platform.XIEHONG;
            case "youcheng":    return Platform.YOUCHENG;
            case "xuanzang":    return Platform.XUANZANG;
            case "luobo":       return Platform.LUOBOWAN;
            case "quick":       return Platform.QUICK;
        }

        return Platform.NONE;
    }

    private void DoLogout()
    {
        LogManager.LogWarning("DoLogout");
        // Asks for a relogin; on YYB the wait-for-server flag is also cleared so that indicator is
        // not left open.
        Singleton<LoginSignalManager>.Instance.CommandSignalManager.ReloginSignal.Dispatch();

        if(AllSDKManager.PlatformId == Platform.YYB)
            Singleton<UIModel>.Instance.IsShowWaitServerResponse = false;
    }
    
    private void DoCharge(string productName, string orderId)
    {

    }

    private void DoYYBCharge(string cpInfo, string openID, string paykey, string pFkey, string pf, string billno, string type, string appID)
    {

    }
}
