/*
 * Bridges an iOS SDK to the game. It verifies a login against a server with a blocking GET, turns
 * an "ok" reply into login JSON and passes it to AllIOSSDKCallBack.OnSDKCallBack. paramBuilder
 * turns the request fields into a URL-encoded query string. The remaining handlers show a quit
 * confirmation box or pause and resume by setting Time.timeScale.
 */
using com.bribevex.ChannelSDK;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using com.bribevex.Common;
using com.bribevex;
using UnityEngine;
using com.bribevex.Context.UI;
using System.Linq;
using com.bribevex.Context.Game.Login;
using Dictionary = System.Collections.Generic.Dictionary<string, string>;

public class IOSCallBack
{

    private const string server = "https://login.example:61821/supertank/";

    public void OnSDKCallBack(string result)
    {
        AllIOSSDKCallBack.OnSDKCallBack(result);
    }


    public static void OnLogin()
    {
        if (!AllIOSSDKManager.IsInit) return;
    }

    /// <summary>
    /// 登录验证,返回状态，和响应状态码
    /// </summary>
    /// <param name="token">String   token   token参数通过SDK获取</param>
    /// <param name="uid">String uid   用户uid    通过SDK接口获取</param>
    private void loginVerify(string code, string token, string uid)
    {
        string param = "";

        // The server time, not the device clock, is sent as the timestamp.
        long svrTime = ManagerMediator.SystemTimeManager.ServerTime;

        Dictionary paramDic = new Dictionary();
        paramDic.Add("platform", "quicksdk");
        paramDic.Add("token", token);
        paramDic.Add("pid", code); // 渠道登录会返回对应渠道的appId
        paramDic.Add("f", ConfigManager.AppInfoConfig.GetAppFValue());
        paramDic.Add("timestamp", svrTime + "");
        paramDic.Add("gameid", ChannelSDKInterfaceGlobal.ChannelConfig.FeiDouThirdRegGameId.ToString());
        paramDic.Add("uid", uid);
        paramDic.Add("channel_code", "");

        param = paramBuilder(paramDic);
        LogManager.LogWarning("sdkloginVerify,uid", uid);
        try
        {
            string requestUrl = _loginVerifyURL + param;
            LogManager.LogWarning("php sdk", "loginVerify:" + _loginVerifyURL);
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(requestUrl);
            request.Method = "GET";
            request.ContentType = "text/html;charset=UTF-8";
            using HttpWebResponse response = (HttpWebResponse) request.GetResponse();
            Stream myResponseStream = response.GetResponseStream();
            using StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.GetEncoding("utf-8"));
            string jsonData = myStreamReader.ReadToEnd();
            myStreamReader.Close();
            myResponseStream.Close();
            LogManager.LogWarning("sdkloginVerify,status", jsonData.Split(':')[0]);
            //ok:-------xxxxx  ok为成功，为ok时，后面的xxx为服务器返回的据结果 ok:theid:uid
            //error:------xxxx error为不成功，后面xxx为服务器返回的错误码，请参考下面错误码列表：
            string[] splitedBacks = jsonData.Split(':');
            // Any status other than "ok" (such as "error:<code>") is only logged through the
            // status line above, and no callback is raised.
            if (splitedBacks[0].Equals("ok"))
            {
                // The JSON is built by concatenation, so a colon inside a part would shift the
                // fields, and a quote inside one would break the JSON.
                string d =
                    "{\"result\":true,\"action\":\"login\", \"channelUserId\":\"" + splitedBacks[2] +
                    "\", \"userId\":\"" + splitedBacks[1] + "\", \"token\":\"" + token
                    + "\", \"platform\":\"quick\"}";
                OnSDKCallBack(d);
            }
        }
        catch (Exception ex)
        {
            LogManager.LogError("login error", ex);
        }
    }

    /// <summary>
    /// Joins entries as key=value pairs with URL-encoded values and drops the final "&amp;". For
    /// example, {a:"1", b:"x y"} gives "?a=1&amp;b=x+y". An empty dictionary gives "" because the
    /// lone "?" is removed.
    /// </summary>
    private string paramBuilder(Dictionary dic)
    {
        string param = "?";
        foreach (string key in dic.Keys)
        {
            var value = dic[key];
            param += key + "=" + WebUtility.UrlEncode(value) + "&";
        }
        param = param.Substring(0, param.Length - 1);
        LogManager.Log("param keys ", string.Join(",", dic.Keys));
        return param;
    }


    public static void OnLogout()
    {
    }

    public static void OnIAP(string orderID, string productName, string zoneId, string roleId, string productPrice, string CallBackInfo,
        string productId = "0",
        string roleName = "0",
        string roleLevel = "0",
        string coinBalance = "0",
        string userVipLevel = "0",
        string userGang = "0",
        string zoneName = "",
        string count = "",
        string roleCreateTime = "0")
    {
    }



    public static void UpdateRole(string roleId = "0",
        string roleName = "0",
        string roleLevel = "0",
        string zoneId = "0",
        string zoneName = "0",
        string userGang = "",
        string userBalances = "0",//用户当前余额
        string userVipLevel = "0",
        string roleCreateTime = "0",
        string userGangId = "",
        string rolePower = "") //角色战力
    {
    }

    public static void OnCreatRole(string roleId = "0",
        string roleName = "0",
        string roleLevel = "0",
        string zoneId = "0",
        string zoneName = "0",
        string userGang = "",
        string userBalances = "0",//用户当前余额
        string userVipLevel = "0",
        string roleCreateTime = "0",
        string userGangId = "",
        string rolePower = "")
    {
    }

    public static void OnEnterGame(string roleId = "0",
        string roleName = "0",
        string roleLevel = "0",
        string zoneId = "0",
        string zoneName = "0",
        string userGang = "",
        string userBalances = "0",//用户当前余额
        string userVipLevel = "0",
        string roleCreateTime = "0",
        string userGangId = "",
        string rolePower = "")
    {
    }

    public void onExit()
    {
        // The enum value, cast to int, is the row id in the message box table, so that row must
        // exist or the field reads below throw.
        MessageBoxDictType type = MessageBoxDictType.ExitTishi;
        TableTemplateMessageBox exitTishi = ManagerMediator.DataManager.GetTableData<TableTemplateMessageBox>((int) type);
        // Confirming quits the application; the cancel action is null, so cancelling only closes
        // the box.
        Singleton<UISignalManager>.Instance.OpenMessageBoxSignal.Dispatch(new OpenMessageBoxCommand.CommandParam(type, () => { Application.Quit(); }, null, exitTishi.Title,
            exitTishi.Content1, exitTishi.WarningContent, exitTishi.ConfirmText, exitTishi.CancelText));
    }

    public void onPauseGame()
    {
        // Setting timeScale to 0 freezes scaled time only; timers based on
        // Time.realtimeSinceStartup, such as CountDownTimeManager's, keep running.
        Time.timeScale = 0;
    }

    public void onResumeGame()
    {
        Time.timeScale = 1;
    }

    private static string PRODUCT_CODE = "YOUR_PRODUCT_CODE";


    private string _loginVerifyURL = server + "/login";
}
