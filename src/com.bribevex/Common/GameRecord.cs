/*
 * Stores three layers of settings as JSON strings in Unity PlayerPrefs. A device-wide system
 * setting lives under a fixed key, an account setting under the last account name, and a role
 * setting under the numeric role id. GameRecord loads each layer lazily through its properties,
 * swaps in fresh defaults when stored text is missing, and writes all layers back through Save.
 * PlayerPrefsSystem wraps PlayerPrefs with typed getters and setters and stores arrays as one key
 * per element. Setting RoleId reloads the role, and switching accounts in SaveAccoundInfo drops
 * the cached account and clears red points.
 */
using com.bribevex.Common;
using System.Collections.Generic;
using System;
using UnityEngine;
using com.bribevex.Context.Game.Ball;
using IFix.Core;

namespace com.bribevex.Common
{
public class GameRecord
{
    const string _systemSettingKey = "SystemSetting";
    SystemSetting _system;
    /// <summary>
    /// LoadSystem never leaves _system null, so this getter always returns an object.
    /// </summary>
    public SystemSetting System { get { if (_system == null) LoadSystem(); return _system; } }
    AccountSetting _account;
    /// <summary>
    /// Loads using System.LastAccount as the PlayerPrefs key, but only once _system exists; the
    /// constructor loads it, so after construction only the account check matters.
    /// </summary>
    public AccountSetting Account { get { if (_account == null && _system != null) LoadAccount(System.LastAccount); return _account; } }
    RoleSetting _role;
    /// <summary>
    /// LoadRole always leaves a non-null role here, but with no role id set it is an empty
    /// RoleSetting and an error is logged.
    /// </summary>
    public RoleSetting Role { get { if (_role == null) LoadRole(); return _role; } }

    /// <summary>
    /// -1 means no role chosen; LoadRole and SaveRole bail out on it.
    /// </summary>
    long _roleId = -1;
    public long RoleId
    {
        get
        {
            return _roleId;
        }
        // Assigning reloads the role from storage at once, so changes to the previous role that
        // were not written by SaveRole are lost.
        set
        {
            _roleId = value;
            LoadRole();
        }
    }
    public GameRecord()
    {
        // Loading the system layer here lets the Account getter work, since that getter skips
        // loading while _system is null.
        Load();
    }
    [IFix.Core.IDTag(1)]
    void Load()
    {
        LoadSystem();
    }
    [IFix.Core.IDTag(1)]
    public void SaveAccoundInfo(string account, string password)
    {
        // Reuses the current account's channel and SDK data, so only the credentials change.
        SaveAccoundInfo(account, password, Account.LastChannel, Account.SDKData);
    }
    [IFix.Core.IDTag(0)]
    public void SaveAccoundInfo(string account, string password, string channelID, SDKData sDKData)
    {
        // An empty account name is ignored and nothing is saved.
        if (string.IsNullOrEmpty(account)) return;
        if (_system == null) LoadSystem();
        // When the account changes, the role is reloaded if cached, and the account cache is
        // dropped so the new account's stored settings load below.
        if (System.LastAccount != account)
        {
            System.LastAccount = account;
            if (_role != null) LoadRole();
            _account = null;

            Singleton<Context.UI.UIRedPointManager>.Instance.Clear();
        }
        // For the same account the cached object is kept; a new account gets its stored JSON or a
        // default.
        if (_account == null) LoadAccount(account);

        _account.LastPassword = password;
        _account.LastChannel = channelID;
        _account.SDKData = sDKData;
        // Save writes every layer, not just the account.
        Save();
    }
    [IFix.Core.IDTag(1)]
    public void Save()
    {
        SaveSystem();
        SaveAccount();
        SaveRole();
    }
    public void LoadSystem()
    {
        var strJson = Load(_systemSettingKey);
        // Missing or empty text, or JSON that does not come back as a SystemSetting, falls back to
        // a default below.
        _system = string.IsNullOrEmpty(strJson) ? null : JsonUtil.ImportFromJsonContent(strJson, typeof(SystemSetting)) as SystemSetting;
        _system = _system ?? new SystemSetting();
    }
    public void SaveSystem()
    {
        if (_system == null) return;
        Save(_systemSettingKey, JsonUtil.ToJson(_system, false));
    }

    public void LoadAccount(string account)
    {
        var strJson = Load(account);
        _account = string.IsNullOrEmpty(strJson) ? null : JsonUtil.ImportFromJsonContent(strJson, typeof(AccountSetting)) as AccountSetting;
        _account = _account ?? new AccountSetting();
    }
    public void SaveAccount()
    {
        // The account is written under _system.LastAccount, not the key it was loaded with, and
        // nothing is written when no last account is recorded.
        if (_account == null || _system == null || string.IsNullOrEmpty(_system.LastAccount)) return;
        Save(_system.LastAccount, JsonUtil.ToJson(_account, false));
    }

    void LoadRole()
    {
        // Guarantees a non-null role even when the id check below returns early.
        if (_role == null) _role = new RoleSetting();
        if (_roleId == -1)
        {
            LogManager.LogError("LoadRole _roleId is invalid!");
            return;
        }
        // The key is the id as decimal text, e.g. role 42 is stored under "42".
        var strJson = Load(_roleId.ToString());
        if (!string.IsNullOrEmpty(strJson))
        {
            _role = JsonUtil.ImportFromJsonContent(strJson, typeof(RoleSetting)) as RoleSetting;
        }
        else
        {
            _role = new RoleSetting();
        }
    }
    public void SaveRole()
    {
        if (_roleId == -1)
        {
            // Logged at normal level rather than as an error.
            LogManager.Log("SaveRole _roleId is invalid!（可能调用时机太早）");
            return;
        }
        if (_role == null) return;
        Save(_roleId.ToString(), JsonUtil.ToJson(_role, false));
    }

    [IFix.Core.IDTag(0)]
    string Load(string key)
    {
        // A missing key yields "", which is why the loaders test IsNullOrEmpty.
        return Singleton<PlayerPrefsSystem>.Instance.GetString(key);
    }
    [IFix.Core.IDTag(0)]
    void Save(string sKey, string sValue)
    {
        // SetString flushes PlayerPrefs by default, so each call here writes through immediately.
        Singleton<PlayerPrefsSystem>.Instance.SetString(sKey, sValue);
    }

    /// <summary>
    /// An existing entry for the server id is updated in place; otherwise a new one is added. The
    /// entries are reached through ManagerMediator.GameRecord.System.
    /// </summary>
    public void SetSystemSettingPlayerInfo(int lastServerId, string playerName = "", string playerLevel = "")
    {
        if (ManagerMediator.GameRecord.System.AccountServerInfoList.ContainsKey(lastServerId))
        {
            ManagerMediator.GameRecord.System.AccountServerInfoList[lastServerId].RoleName = playerName;
            ManagerMediator.GameRecord.System.AccountServerInfoList[lastServerId].RoleLevel = playerLevel;
        }
        else
        {
            ManagerMediator.GameRecord.System.AccountServerInfoList.Add(lastServerId, new SystemSetting.AccountServerData(playerName, playerLevel));
        }
        // Only the system layer is written.
        SaveSystem();
    }

}
public class PlayerPrefsSystem : Singleton<PlayerPrefsSystem>
{
    public void Clear()
    {
        PlayerPrefs.DeleteAll();
    }
    public void Save()
    {
        PlayerPrefs.Save();
    }
    public void DeletePref(string key)
    {
        PlayerPrefs.DeleteKey(key);
    }
    public bool HasPref(string key)
    {
        return PlayerPrefs.HasKey(key);
    }
    /// <summary>
    /// Setters flush PlayerPrefs after each write unless told otherwise; pass false when writing
    /// many values and call Save once.
    /// </summary>
    public void SetInt(string key, int value, bool isSaveImmediately = true)
    {
        SetValue(key, value, isSaveImmediately);
    }
    /// <summary>
    /// Missing keys give -1 for ints, 0 for floats and "" for strings, per these defaults.
    /// </summary>
    public int GetInt(string key, int defaultValue = -1)
    {
        return GetValue(key, defaultValue);
    }
    public void SetFloat(string key, float value, bool isSaveImmediately = true)
    {
        SetValue(key, value, isSaveImmediately);
    }
    public float GetFloat(string key, float defaultValue = 0)
    {
        return GetValue(key, defaultValue);
    }
    public void SetString(string key, string value, bool isSaveImmediately = true)
    {
        SetValue(key, value, isSaveImmediately);
    }
    public string GetString(string key, string defaultValue = "")
    {
        return GetValue(key, defaultValue);
    }

    [IFix.Core.IDTag(0)]
    public void SetValueList(string key, int[] value, bool isSaveImmediately = true)
    {
        SetValueArray(key, value, isSaveImmediately);
    }
    [IFix.Core.IDTag(0)]
    public int[] GetValueList(string key, int count, int defaultValue = -1)
    {
        return GetValueArray(key, count, defaultValue);
    }
    [IFix.Core.IDTag(1)]
    public void SetValueList(string key, float[] value, bool isSaveImmediately = true)
    {
        SetValueArray(key, value, isSaveImmediately);
    }
    [IFix.Core.IDTag(1)]
    public float[] GetValueList(string key, int count, float defaultValue = 0)
    {
        return GetValueArray(key, count, defaultValue);
    }
    [IFix.Core.IDTag(2)]
    public void SetValueList(string key, string[] value, bool isSaveImmediately = true)
    {
        SetValueArray(key, value, isSaveImmediately);
    }
    [IFix.Core.IDTag(2)]
    public string[] GetValueList(string key, int count, string defaultValue = "")
    {
        return GetValueArray(key, count, defaultValue);
    }
    #region private method
    /// <summary>
    /// Dispatches on the value's runtime type; any type other than int, float or string is not
    /// stored, but Save still runs when requested.
    /// </summary>
    void SetValue<T>(string key, T value, bool isSaveImmediately = true)
    {
        System.Type _type = value.GetType();
        if (typeof(int) == _type)
        {
            PlayerPrefs.SetInt(key, (int)(object)value);
        }
        else if (typeof(float) == _type)
        {
            PlayerPrefs.SetFloat(key, (float)(object)value);
        }
        else if (typeof(string) == _type)
        {
            PlayerPrefs.SetString(key, (string)(object)value);
        }

        if (isSaveImmediately)
        {
            Save();
        }
    }
    /// <summary>
    /// Dispatches on the default's runtime type; for any other type the default comes back
    /// unchanged.
    /// </summary>
    T GetValue<T>(string key, T defaultValue)
    {
        object returnValue = defaultValue;
        System.Type _type = defaultValue.GetType();
        if (typeof(int) == _type)
        {
            returnValue = PlayerPrefs.GetInt(key,(int)(object)defaultValue);
        }
        else if (typeof(float) == _type)
        {
            returnValue = PlayerPrefs.GetFloat(key, (float)(object)defaultValue);
        }
        else if (typeof(string) == _type)
        {
            returnValue = PlayerPrefs.GetString(key, (string)(object)defaultValue);
        }
        return (T)returnValue;
    }

    /// <summary>
    /// Each element goes to key plus its index, e.g. "Slots" with three values writes "Slots0",
    /// "Slots1" and "Slots2", flushing once at the end. The length is not stored, so readers must
    /// pass the count, and a shorter later write leaves higher-index keys in place.
    /// </summary>
    void SetValueArray<T>(string key, T[] value, bool isSaveImmediately = true)
    {
        if (value == null) return;

        for (int i = 0; i < value.Length; i++)
        {
            SetValue(key + i, value[i], false);
        }

        if (isSaveImmediately)
        {
            Save();
        }
    }
    T[] GetValueArray<T>(string key, int count, T defaultValue)
    {
        // A zero or negative count gives null rather than an empty array; element keys that are
        // missing come back as defaultValue.
        if (count <= 0) return null;

        T[] returnValue = new T[count];
        for (int i = 0; i < count; i++)
        {
            returnValue[i] = GetValue(key + i, defaultValue);
        }

        return returnValue;
    }

    #endregion private method
}

/// <summary>
/// Per-role progress serialized to JSON by JsonUtil. Initializers supply the values a newly created
/// role starts with; the owned ball, icon and background lists start with item 0.
/// </summary>
public class RoleSetting : JsonData
{
    public int Level;
    public int Gold;
    public int Progress;
    public List<TableData> TableDatas = new List<TableData>();
    public TableUnlockingData TableUnlockingData = new TableUnlockingData();
    public int ServerId = -1;
    public ChatPrivateSerializableDictionary ChatPrivateDictionary = new ChatPrivateSerializableDictionary();

    public int CurrentNum;
    public int HighScore;
    public int CurrentScore;
    public List<BallData> BallDatas = new List<BallData>();
    public List<int> HaveBall = new List<int> { 0 };//已拥有的小球
    public List<int> HaveTableIcon = new List<int> { 0 };//已拥有的表情
    public int SelectBall;//选中小球
    public int SelectTableIcon;//选中表情
    public List<int> HaveTable = new List<int> { 0 };//已拥有的背景
    public int SelectTable;//选中背景
    public int HintCount;//提示次数
    public int DeblockingCount;//使把次数
    public bool FirstRedPacketIsGet;//首次红包领取
    public long LastTimeTurntable;//上次转盘时间
    public int PromotePopupId;//弹框id
    public int RemainTimesTurntable;//转盘剩余次数
    public bool BeginnerGuidFirstLevel = false;
    public bool BeginnerGuidFirstDeblocking = false;
    public bool BeginnerGuidFirstError = false;
    public bool BeginnerGuidFirstAnswer = false;
    public int TurntableTimes;//总转盘次数
    public int TurntableRewardTimes;//转盘奖励次数
    public int ColorBall;//彩球 数量
    public int Boom;//炸弹数量
    public int ShowVideoCount;//看视频数量
    public int OpenRedPacketCount;//打开红包数

    public long LastGetChouJiangTime;//上次抽奖时间
    public int DefaultGuangBoInfoIndex = 0;//广播id
}

public class SystemSetting : JsonData
{
    public bool EnteredGame = false;

    [SerializeField]
    private int _lastServerId;
    /// <summary>
    /// Picks the first id in ServerIds that the server list config still contains and caches it.
    /// The list runs most recent first, since SetServerIds inserts at the front. If none match, the
    /// previous cached value stays; if that is 0, it falls back to the first configured server, or
    /// -1 when none exist.
    /// </summary>
    public int LastServerId
    {
        get
        {
            if (ServerIds != null)
            {
                foreach (var serverId in ServerIds)
                {
                    if (ManagerMediator.ConfigManager.ServerListConfig.ExistId(serverId))
                    {
                        _lastServerId = serverId;
                        break;
                    }
                }
            }

            if (_lastServerId == 0)
            {
                _lastServerId = GetDefaultServerID();
            }

            return _lastServerId;
        }
    }

    /// <summary>
    /// Upper bound on the length of ServerIds kept by SetServerIds.
    /// </summary>
    public const int MaxServerCount = 12;
    public List<int> ServerIds = null; //服务器Id

    public QualityLevel QualityLevel;//画面效果
    public bool IsMusicOn;
    public bool IsSoundEffectOn = true;
    public bool IsShakeEffectOn = true;
    public string LastAccount = string.Empty;
    public int PreLastServerId = -1;
    public AccountServerDataSerializableDictionary AccountServerInfoList = new AccountServerDataSerializableDictionary();
    public bool IsUploadLogFiles = true;

    //实名制Data Begin
    public string Name;
    public string IdCard;
    //在线时长 单位：分钟
    public int TodayOnlineTime = 0;
    public long StopTime = 0;//防沉迷下线时间
    public long EndTime = 0;//防沉迷封印解除时间
    //实名制Data End

    public void SetServerIds(int id)
    {
        if (ServerIds == null)
        {
            ServerIds = new List<int>();
        }

        if (ServerIds.Contains(id))
        {
            ServerIds.Remove(id);
        }
        else if (ServerIds.Count >= MaxServerCount)
        {
            int last = ContainerUtils.Last(ServerIds);
            ServerIds.Remove(last);
        }
        ServerIds.Insert(0, id);
        Singleton<Context.UI.UIRedPointManager>.Instance.Clear();//清除红点
    }

    public int GetDefaultServerID()
    {
        ServerListConfig.ServerInfo info = ManagerMediator.ConfigManager.ServerListConfig.GetFirstServer();
        // -1 signals that no server is configured.
        if (info == null) return -1;
        return info.Id;
    }

    /// <summary>
    /// Role name and level shown per server id, both kept as strings.
    /// </summary>
    [Serializable]
    public class AccountServerData
    {
        public string RoleName;
        public string RoleLevel;

        public AccountServerData(string roleName, string roleLevel)
        {
            RoleName = roleName;
            RoleLevel = roleLevel;
        }
    }
}
}
