/*
 * Runs a cash red-packet feature in a Unity scene through one MonoBehaviour. Awake wires the
 * prefab buttons and builds the icon animation. Init then sends signed JSON requests through
 * NetworkManager, and Update polls the buffered replies one per frame. Each reply type updates
 * shared state (isHaveRedCash, playerMoney, lastCashRecord, the rolling interval), refreshes the
 * buttons and panels, and dispatches game-side signals and buffs. The nested CG classes build
 * request bodies whose sign is an MD5 hex of chosen fields plus a key. Awake must run before
 * anything else, because the nested requests and CheckRedPacket reach the manager only through
 * Instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.Game.Ball;
using com.bribevex.Context.Game3D.constants;
using com.bribevex.Context.Game3D.responder;
using com.bribevex.Context.UI;
using com.bribevex.SDK.Http;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

using Application = UnityEngine.Application;

namespace com.bribevex.SDK.RedPacket
{
    /// <summary>
    /// 红包管理器
    /// </summary>
    public class RedPacketManager : MonoBehaviour
    {
        /// <summary>
        /// Set by the first Awake; later copies return early from Awake, so this keeps pointing at
        /// the first instance.
        /// </summary>
        public static RedPacketManager Instance;
        /// <summary>
        /// Becomes true once the first redPackInfo reply is handled in Update; nothing here sets it
        /// back to false.
        /// </summary>
        public static bool IsInitSuccess;
        //默认的伪装报名
        private string fakerPackName = null;


        #region 红包元素的UI绑定
        //红包按钮 点击可以重刷新红包状态 转到红包界面
        [SerializeField] public GameObject getAD;

        // 红包键的点击事件
        [SerializeField] private Button getAdButton;
        //提现按钮 点击转到红包界面
        [SerializeField] private GameObject getCash;

        //提现键的点击事件
        [SerializeField] private Button getCashButton;

        //红包界面的遮罩
        [SerializeField] private GameObject mask;
        //未开界面
        [SerializeField] private GameObject waitOpen;


        //未开界面红包键的点击事件
        [SerializeField] private Button waitOpenClickButton;

        //未开界面关闭按钮
        [SerializeField] private Button waitOpenCloseButton;

        //获得红包提示语句
        [SerializeField] private Text getRedPacketTip1;

        /// <summary>
        /// Second label that SetGetRedPacketTips fills with the same text as getRedPacketTip1.
        /// </summary>
        [SerializeField] private Text getRedPacketTip2;


        //开了界面
        [SerializeField] private GameObject haveOpen;
        //开了界面关闭按钮
        [SerializeField] private Button haveOpenCloseButton;

        //打开提现记录的键
        [SerializeField] private Button getCashRecordButton;
        //提现审核中提示
        [SerializeField] private GameObject CashRecordShenHeZhong;

        //提现按钮的 点击开启 去提现
        [SerializeField] private Button haveOpenGetCashButton;

        //右上角的红包
        [SerializeField] private GameObject haveOne;
        #endregion



        //提现符合要求界面GameObject
        [SerializeField] private GameObject cashTips;


        //积分
        [SerializeField] private Text currRedNum;
        //积分
        [SerializeField] public Text cashNum;

        //积分
        [SerializeField] private Text waitOpenDesc;
        //积分
        [SerializeField] private Text allRedNum;

        //右上角红包图片按钮
        [SerializeField] private GameObject cashRecordBtn;

        /// <summary>
        /// Root object that Show and Hide toggle; Awake ends by hiding it.
        /// </summary>
        [SerializeField] private GameObject RedEnvelope;


        //两个动画
        private Sequence haveOneAnim;
        /// <summary>
        /// Built once in Awake; later code only plays or pauses this sequence and never rebuilds
        /// it.
        /// </summary>
        private Sequence getADAnim;

        //补充信息界面
        [SerializeField] private GameObject fillInfo;
        //补充信息menu
        [SerializeField] private Button subFillInfoButton;
        [SerializeField] private Button closeFillInfoButton;
        /// <summary>
        /// Read by OnSubInfoHandle, which rejects an empty value; on success the same text is
        /// echoed on the completion panel.
        /// </summary>
        [SerializeField] private InputField nameInput;
        [SerializeField] private InputField acountInput;
        /// <summary>
        /// OnSubInfoHandle sends only when this holds exactly 11 characters; the characters
        /// themselves are not checked.
        /// </summary>
        [SerializeField] private InputField phoneInput;
        //补充信息完成界面
        [SerializeField] private GameObject SubInfo;

        [SerializeField] private Button closeSubInfoButton;
        /// <summary>
        /// Filled by ReceiveSubResult on success with the account input plus a bound suffix.
        /// </summary>
        [SerializeField] private Text acountText;
        /// <summary>
        /// Filled with the first eight characters of the order id followed by playerId.
        /// </summary>
        [SerializeField] private Text idText;


        //获取进度记录界面
        [SerializeField] private GameObject cashRecord;

        [SerializeField] private Button closeCashRecordButton;
        /// <summary>
        /// Needs at least three entries: SetMaxCashLimit returns early with fewer, and OpenCashTips
        /// rewrites index 2 with the limit it is given.
        /// </summary>
        [SerializeField] private Text[] cashMaxNumTexts;
        /// <summary>
        /// These three labels are filled from lastCashRecord each time OpenCashRecord runs.
        /// </summary>
        [SerializeField] private Text recordID;
        [SerializeField] private Text recordDate;
        [SerializeField] private Text recordCashNum;


        /// <summary>
        /// Wired in Awake to CloseCashTips, which shrinks the inner child before hiding the root.
        /// </summary>
        [SerializeField] private Button closeCashTipsButton;


        //右上角红包的广告图标
        private GameObject getADIcon;
        /// <summary>
        /// Rotation amplitude in degrees for getADAnim; the sequence swings to -30 and +15 in turn.
        /// </summary>
        private const float animEuler = 30f;
        /// <summary>
        /// Duration of each rotation step in seconds, so the seven steps take 0.35 s before the 1 s
        /// pause.
        /// </summary>
        private const float animTime = 0.05f;

        //The Date of Last Cash
        private DateTime LastCashADTime;
        
        /// <summary>
        /// Server-assigned id from the redPackInfo reply, also stored under the PlayerId pref that
        /// prefixes the cached money key. While it is null, isConnectServer reports false.
        /// </summary>
        public string playerId;
        
        
        /// <summary>
        /// Blocks repeated Init calls, and keeps CheckRedPacket, RefreshState and Update idle until
        /// Init has run.
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// Base server address read in Init; CGBase.SendMessage appends redPack.htm?action= and the
        /// request path to it.
        /// </summary>
        public string url;
        /// <summary>
        /// When true, Update logs each reply, CGBase logs each request body and CheckRedPacket logs
        /// its entry.
        /// </summary>
        public bool isOpenLog = false;
        
        public void IsOpenLog(bool state)
        {
            isOpenLog = state;
        }
        
        /// <summary>
        /// 获取伪装报名
        /// </summary>
        public string GetFakerPackName()
        {
            // Falls back to the bundle identifier when nothing or an empty string was set, and
            // caches that fallback.
            if (string.IsNullOrEmpty(fakerPackName))
            {
                fakerPackName = Application.identifier;
            }

            return fakerPackName;
        }
        
        /// <summary>
        /// 指定伪装报名
        /// </summary>
        /// <param name="name"></param>
        public void SetFakerPackName(string name)
        {
            // Read each time a CGRedPackRand is built, where it becomes redPackStrategy and part
            // of the signed string; passing null or empty restores the identifier fallback.
            fakerPackName = name;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="listener">初始化监听</param>
        /// <param name="_successRedPacketInterval">成功触发</param>
        /// <param name="_failedRedPacketInterval">失败触发</param>
        public void Init(RedPacketListener listener = null,float _successRedPacketInterval = 50f,float _failedRedPacketInterval = 30f)
        {
            // Second and later calls are ignored entirely, including their listener and interval
            // arguments.
            if (isInit)
            {
                return;
            }

            // The success interval applies after a roll finds a packet, and the failed interval
            // after a miss and right after the info reply. CheckRedPacket compares the seconds
            // since the last roll against whichever one is current.
            successRedPacketInterval = _successRedPacketInterval;
            failedRedPacketInterval = _failedRedPacketInterval;

            redPacketListener = listener;
            print(SingletonMonoBehaviour<UnityMainThreadDispatcher>.Instance.name);
            // NetworkManager is initialised before isInit is set, so Update never polls an
            // uninitialised queue.
            NetworkManager.Init();
            isInit = true;
            
            // On any network error a prompt is shown and the submit lock is released, so the
            // withdraw form can be sent again. Because Init runs only once, this handler is added
            // once.
            NetworkManager.errorHandlerAction += () =>
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("网络连接失败!");
                if (isHaveSub)
                {
                    isHaveSub = false;
                }
            };
            
            // Only redPackDraw replies go through msgHandleDic; Update handles the other known
            // reply types inline.
            AddListener("redPackDraw",ReceiveSubResult);
            url = ConfigManager.AppInfoConfig.ServerBaseURL;
            LogManager.LogError("url->"+url);
            // First request; its reply sets playerId, the balance and IsInitSuccess, then runs a
            // first CheckRedPacket.
            SendGetRedPackInfoMsg();
        }
        
        /// <summary>
        /// Each call chooses between reminding the player of a pending packet and asking the server
        /// to roll a new one. With a packet pending, the wait flow reruns and the red buff is
        /// re-added at most once per waitOpenTriggerInterval seconds, and not while an open click
        /// awaits its reply. Without one, a roll is sent once currRedPacketInterval seconds have
        /// passed, e.g. with a 30 s interval, a call 20 s after the last roll returns at once.
        /// </summary>
        public void CheckRedPacket()
        {
            if (!isInit)
            {
                return;
            }

            if (isOpenLog)
            {
                Debug.Log("CheckRedEnvelope");
            }
            if (isHaveRedCash)
            {
                Debug.Log("isHaveRedCash");
                if ((DateTime.Now - currRedTriggerTimer).TotalSeconds > waitOpenTriggerInterval)
                {
                    if (!Instance.IsClickOpen)
                    {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.HongBaoLaiLa);
                        GetADHandler();
                        // Restarting the timer here spaces the reminders: the next one needs
                        // another full waitOpenTriggerInterval.
                        currRedTriggerTimer = DateTime.Now;
                        LogManager.LogError("CheckRedPacket add buff");
                        ArrayList param = new ArrayList();
                        param.Add(BallBuffType.red);
                        Singleton<NResponder>.Instance.dispatchEvent("addbuff", param);
                    }
                }
            }
            else
            {
                Debug.Log("is not HaveRedCash");
                // LastCashADTime starts at the default DateTime, so the first check after init
                // always passes this test.
                if ((DateTime.Now - LastCashADTime).TotalSeconds < currRedPacketInterval)
                {
                    return;
                }

                // Both timers restart, so a packet found by this roll waits a full reminder
                // interval before its first reminder.
                currRedTriggerTimer = DateTime.Now;
                LastCashADTime = DateTime.Now;
                
                RequestAD();
            }
        }

        /// <summary>
        /// Asks the server to credit the pending packet. Stamping the request time lets
        /// WaitOpenHandler see whether a gain request is still newer than the last gain reply.
        /// </summary>
        public void OpenRedPacket()
        {
            CGRedPackGain msg = new CGRedPackGain();
            msg.SendMessage();
            
            lastQequestRedTime = DateTime.Now;
        }

        public void Show()
        {
            RedEnvelope.SetActive(true);
        }

        /// <summary>
        /// 注销抽红包
        /// </summary>
        public void Hide()
        {
            RedEnvelope.SetActive(false);
        }
        
        #region 以下方法必须初始化结束调用

        /// <summary>
        /// 设置打开红包的需要时间
        /// </summary>
        /// <param name="_waitOpenTriggerInterval"></param>
        public void SetWaitOpenTriggerInterval(float _waitOpenTriggerInterval)
        {
            // Seconds between reminders in CheckRedPacket while a packet is pending; the default
            // is 30.
            waitOpenTriggerInterval = _waitOpenTriggerInterval;
        }

        /// <summary>
        /// 设置最大提现金额限制
        /// </summary>
        /// <param name="num"></param>
        public void SetMaxCashLimit(int num)
        {
            // The limit is stored before the label check, so OpenCashTips uses it even when the
            // labels are not bound.
            canGetCashLimit = num;
            if (cashMaxNumTexts.Length < 3)
            {
                Debug.LogError("Prefab未绑定");
                return;
            }

            // The number is inserted as an integer; the third line appends .00 itself, so 30 reads
            // as 30.00.
            cashMaxNumTexts[0].text = $"满{num}元可以提现";
            cashMaxNumTexts[1].text = $"提现金额：{num}元";
            cashMaxNumTexts[2].text = $"红包金额达到{num}.00元方可提现";
        }

        /// <summary>
        /// 获得红包描述
        /// </summary>
        /// <param name="desc"></param>
        public void SetGetRedPacketTips(string desc)
        {
            if (getRedPacketTip1 == null)
            {
                Debug.LogError("Prefab未绑定");
                return;
            }
            // Both labels receive the same text.
            getRedPacketTip1.text = desc;
            getRedPacketTip2.text = desc;
        }
        
        public float GetPlayerMoney()
        {
            // Reads the balance cached under the stored PlayerId, or under playerId when none is
            // stored; the key is the id followed by PlayerMoney.
            return PlayerPrefs.GetFloat(PlayerPrefs.GetString("PlayerId", playerId.ToString()) + "PlayerMoney", 0f);
        }
        
        
        /// <summary>
        /// 设置余额
        /// </summary>
        /// <param name="_num"></param>
        public void SetPlayerMoney(float _num)
        {
            // Falls back to an empty prefix, so a balance saved before any id arrives lives under
            // the bare PlayerMoney key.
            string currId = PlayerPrefs.GetString("PlayerId", "");
            // A negative value means: show and keep the cached balance, then zero the cache. E.g.
            // with 12.5 cached, SetPlayerMoney(-1) shows 12.5元, sets playerMoney to 12.5 and
            // stores 0.
            if (_num < 0)
            {
                cashNum.text = PlayerPrefs.GetFloat(currId + "PlayerMoney", 0f) + "元";
                playerMoney = PlayerPrefs.GetFloat(currId + "PlayerMoney", 0f);
                PlayerPrefs.SetFloat(currId + "PlayerMoney", 0f);
            }
            else
            {
                // Otherwise the value is shown, held in playerMoney and cached; Awake uses this
                // path with 0.
                cashNum.text = _num + "元";
                playerMoney = _num;
                PlayerPrefs.SetFloat(currId + "PlayerMoney", _num);
            }
        }

        #endregion


        void Awake()
        {
            // A duplicate instance skips all wiring and setup and leaves Instance on the first
            // one.
            if (Instance != null)
            {
                return;
            }
            
            waitOpenClickButton.onClick.AddListener(WaitOpenHandler);
            waitOpenCloseButton.onClick.AddListener(CloseRedEnvelope);
            haveOpenCloseButton.onClick.AddListener(CloseRedEnvelope);
            getCashRecordButton.onClick.AddListener(OpenCashRecord);
            subFillInfoButton.onClick.AddListener(OnSubInfoHandle);
            closeFillInfoButton.onClick.AddListener(CloseInfo);
            closeSubInfoButton.onClick.AddListener(CloseInfo);
            closeCashRecordButton.onClick.AddListener(CloseCashRecord);
            closeCashTipsButton.onClick.AddListener(CloseCashTips);
            haveOpenGetCashButton.onClick.AddListener(OpenCashView);
            
            // Assigned after the buttons are wired. getAD needs a child named Icon and cashTips
            // needs a first child, or the lookups below fail.
            Instance = this;
            deviceInfo = DeviceInfo.Instance;
            fillInfo.SetActive(false);
            SubInfo.SetActive(false);
            
            
            getADIcon = getAD.transform.Find("Icon").gameObject;

            cashTips.SetActive(false);
            // cashTips is the root that gets toggled, and this child is the part that OpenCashTips
            // and CloseCashTips scale.
            cashTipsObj = cashTips.transform.GetChild(0);
            haveOne.SetActive(false);
            mask.SetActive(false);
            waitOpen.SetActive(false);
            haveOpen.SetActive(false);
            
            getAD.SetActive(false);
            getCash.SetActive(false);
            cashRecord.SetActive(false);
            getCashRecordButton.gameObject.SetActive(false);
            
            
            // Six swings between -30 and +15 degrees, a settle at -11, then a 1 s pause. Yoyo
            // looping plays it forward and back forever, and it stays paused until RefreshState or
            // ShowWaitOpen plays it.
            getADAnim = DOTween.Sequence();
            getADAnim.Append(getADIcon.transform.DORotate(new Vector3(0,0,-animEuler), animTime));
            getADAnim.Append(getADIcon.transform.DORotate(new Vector3(0,0,animEuler/2f),animTime));
            getADAnim.Append(getADIcon.transform.DORotate(new Vector3(0,0,-animEuler),animTime));
            getADAnim.Append(getADIcon.transform.DORotate(new Vector3(0,0,animEuler/2f),animTime));
            getADAnim.Append(getADIcon.transform.DORotate(new Vector3(0,0,-animEuler),animTime));
            getADAnim.Append(getADIcon.transform.DORotate(new Vector3(0,0,animEuler/2f),animTime));
            getADAnim.Append(getADIcon.transform.DORotate(new Vector3(0,0,-11f),animTime));
            getADAnim.AppendInterval(1f);
            getADAnim.SetLoops(-1, LoopType.Yoyo);
            getADAnim.Pause();
            
            // Shows and caches a zero balance until the server total arrives.
            SetPlayerMoney(0);
            
            Hide();
        }
        
        
        private void SendGetRedPackInfoMsg()
        {
            CGRedPackInfo msg = new CGRedPackInfo();
            msg.SendMessage();
        }

        /// <summary>
        /// 接受消息
        /// </summary>
        void Update()
        {
            if (!isInit)
            {
                return;
            }

            // At most one buffered message is handled per frame.
            if (NetworkManager.HasBufferedMessage())
            {
                Message msg = NetworkManager.GetBufferedMessage();
                string result = Encoding.Default.GetString(msg.Payload);
                if (isOpenLog)
                {
                    Debug.Log("收到服务器消息->" + msg.Type);
                    Debug.Log("收到服务器消息->" + result);
                }

                if (msg.Type == "redPackInfo")
                {
                    // Amounts arrive in cents and are divided by 100, e.g. a redPackTotal of 1250
                    // becomes 12.5. The failed interval becomes the first rolling interval.
                    GCRedPackInfo msgRedPackInfo = JsonUtility.FromJson<GCRedPackInfo>(result);
                    
                    IsInitSuccess = true;
                    isHaveRedCash = msgRedPackInfo.redPackExist;
                    currRedPacketInterval = failedRedPacketInterval;
                    SetPlayerMoney(msgRedPackInfo.redPackTotal / 100f);
                    playerId = msgRedPackInfo.id;
                    if (isOpenLog)
                    {
                        Debug.Log("用户ID:"+playerId);
                    }
                    
                
                    // Stored so GetPlayerMoney and SetPlayerMoney key the cached balance by this
                    // id.
                    PlayerPrefs.SetString("PlayerId", playerId.ToString());
                    
                    // Fetches the withdrawal record, updates the buttons, notifies the listener,
                    // then runs a first check that may roll at once.
                    RequestCashRecord();
                    RefreshState(true, true);
                    
                    
                    if (redPacketListener != null)
                    {
                        redPacketListener.onInitSuccess();
                    }
                    
                    CheckRedPacket();
                }
                else if (msg.Type == "redPackRand") //点击提示是否有红包
                {
                    // A hit switches to the success interval, plays the sound and adds the red
                    // buff. ShowWaitOpen(false) then only refreshes the buttons and does not open
                    // the panel. A miss restores the failed interval and notifies BallModel.
                    GCRedPackRand msgRedpackRand = JsonUtility.FromJson<GCRedPackRand>(result);
                    isHaveRedCash = msgRedpackRand.redPackExist;
                    if (msgRedpackRand.redPackExist)
                    {
                        currRedPacketInterval = successRedPacketInterval;
                        ManagerMediator.AudioManager.PlayAudio(AudioId.HongBaoLaiLa);
                        LogManager.LogError("server redPackRand back add buff");
                        ArrayList param = new ArrayList();
                        param.Add(BallBuffType.red);
                        Singleton<NResponder>.Instance.dispatchEvent("addbuff", param);
                        ShowWaitOpen(false);
                    }
                    else
                    {
                        currRedPacketInterval = failedRedPacketInterval;
                        Singleton<BallModel>.Instance.NoRedPackCheck();
                    }
                }
                else if (msg.Type == "redPackGain")
                {
                    // Clears IsClickOpen and stamps lastReceiveRedTime, so the next open click
                    // goes through the listener again. When BallModel has flagged a turn gain, the
                    // amounts go to the lottery signal instead of the result panel. In both cases
                    // the red buff is removed.
                    GCRedPackGain msgGainRedPack = JsonUtility.FromJson<GCRedPackGain>(result);
                    isHaveRedCash = msgGainRedPack.redPackExist;
                    SetPlayerMoney(msgGainRedPack.redPackTotal / 100f);
                    
                    LogManager.LogWarning("redPackGain,", msgGainRedPack.amount);
                    lastReceiveRedTime = DateTime.Now;
                    IsClickOpen = false;
                    if (Singleton<BallModel>.Instance.IsTurnGetRed)
                    {
                        Singleton<UIModel>.Instance.IsShowWaitServerResponse = false;
                        Singleton<BallModel>.Instance.IsTurnGetRed = false;
                        Singleton<BallSignalManager>.Instance.ViewSignalManager.BallTurnStartLotterySignal.Dispatch(msgGainRedPack.amount / 100f, msgGainRedPack.redPackTotal / 100f);
                    }
                    else
                    {
                        SetPlayerMoney(msgGainRedPack.redPackTotal / 100f);
                        ShowHaveOpen(msgGainRedPack.amount/100f);
                    }
                    Singleton<BallSignalManager>.Instance.ViewSignalManager.BallRedPackGainSignal.Dispatch();
                    ArrayList currParam = new ArrayList();
                    currParam.Add(BallBuffType.red);
                    Singleton<NResponder>.Instance.dispatchEvent("removebuff", currParam);
                    
                    
                    
                }
                else if (msg.Type == "redPackDraw")
                {
                    // The balance is updated before the registered handler (ReceiveSubResult,
                    // added in Init) runs, so that handler reads the new playerMoney.
                    GCRedPackDraw msgRedPackDraw = JsonUtility.FromJson<GCRedPackDraw>(result);
                    SetPlayerMoney(msgRedPackDraw.redPackTotal / 100f);
                    
                    if (msgHandleDic.ContainsKey(msg.Type))
                    {
                        msgHandleDic[msg.Type](msgRedPackDraw);
                    }
                    Singleton<BallSignalManager>.Instance.ViewSignalManager.BallRedPackGainSignal.Dispatch();

                }
                else if (msg.Type == "redPackDrawRecord")
                {
                    // createTime is read as milliseconds from the Unix epoch shifted by eight
                    // hours. amount stays in cents until OpenCashRecord divides it. The record
                    // view opens only when RequestCashRecord was called with isCashView true; with
                    // no record, that case opens the RedPacketTiXianJiLu UI instead.
                    GCRedPackDrawRecord msgRedPackDrawRecord = JsonUtility.FromJson<GCRedPackDrawRecord>(result);

                    isHaveDrawRecord = msgRedPackDrawRecord.recordExist;

                    if (msgRedPackDrawRecord.recordExist)
                    {
                        if (lastCashRecord == null)
                        {
                            lastCashRecord = new CashRecord();
                        }

                        lastCashRecord.cashDate = ( new DateTime(1970, 1, 1, 8, 0, 0)).AddMilliseconds(msgRedPackDrawRecord.createTime).ToString();
                        lastCashRecord.cashNum = msgRedPackDrawRecord.amount;
                        lastCashRecord.cashID = msgRedPackDrawRecord.orderId;
                        // completed is stored as isShenHe; OpenCashRecord shows the pending marker
                        // when it is false.
                        lastCashRecord.isShenHe = msgRedPackDrawRecord.completed;
                        
                        RefreshState(true, true);
                        
                        if (isDrawCashView)
                        {
                            OpenCashRecord();
                        }
                    }
                    else
                    {
                        if (isDrawCashView)
                        {
                            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam{UIName = UIDefine.Name.RedPacketTiXianJiLu});
                        }
                    }
                }
                else
                {
                    // All other reply types are handed to MessageManager.
                    MessageManager.Instance.DispatchMessage(msg);
                }
            }
        }


        
        /// <summary>
        /// 请求提现记录
        /// </summary>
        /// <param name="isCashView">是否打开查看提现记录界面</param>
        public void RequestCashRecord(bool isCashView = false)
        {
            // The flag stays set until the next call, so it decides how the next redPackDrawRecord
            // reply is shown.
            isDrawCashView = isCashView;
            CGRedPackDrawRecord msg = new CGRedPackDrawRecord();
            msg.SendMessage();
        } 

        //添加监听
        private void AddListener(string msgPath, Action<GCBase> action)
        {
            // Registering a path again replaces its handler, so each path keeps exactly one
            // handler.
            if (!msgHandleDic.ContainsKey(msgPath))
            {
                msgHandleDic.Add(msgPath, action);
            }
            else
            {
                msgHandleDic[msgPath] = action;
            }
        }


        //删除监听
        private void RemoveListener(string msgPath)
        {
            // Removing a path that was never added does nothing.
            if (msgHandleDic.ContainsKey(msgPath))
            {
                msgHandleDic.Remove(msgPath);
            }
        }



        
        
        /// <summary>
        /// Base for requests: each subclass sets path and public fields, and JsonUtility serialises
        /// those public fields as the body. Protected members such as path and the key stay out of
        /// the JSON.
        /// </summary>
        protected abstract class CGBase
        {
            protected string path;
            
            
            /// <summary>
            /// Appended as the last part of each signed string before hashing.
            /// </summary>
            protected string Md5Key = "YOUR_SIGN_KEY";
            public void SendMessage(int timeout = 5000)
            {
                // For any path other than login, a null playerId causes a redPackInfo request to
                // be sent first.
                if (!Instance.isConnectServer() && path != "login")
                {
                    Instance.SendGetRedPackInfoMsg();
                }

                
                if (Instance.isOpenLog)
                {
                    Debug.Log("向服务器发送" + path + " " + JsonUtility.ToJson(this));
                }
                
                // The path is used both in the query string and as a separate argument to
                // NetworkManager.SendMessage; the body is UTF-8 JSON.
                NetworkManager.SendMessage(Instance.url + "redPack.htm?action=" + path, path,
                    System.Text.Encoding.UTF8.GetBytes(JsonUtility.ToJson(this)), timeout);
            }
        }

        /// <summary>
        /// 红包是否存在
        /// </summary>
        protected class CGRedPackInfo : CGBase
        {
            /// <summary>
            /// id joins the device UDID and the bundle identifier with a hyphen, as in every
            /// request class. The signed string is gamePackage, id, timestamp and the key,
            /// concatenated without separators.
            /// </summary>
            public string id;
            public string gamePackage;
            public long timestamp;
            public string sign;

            public CGRedPackInfo()
            {
                path = "redPackInfo";
                id = NetworkManager.GetUDID() + "-" + Application.identifier;
                gamePackage = Application.identifier;
                timestamp = GetTimeStamp();
                string src = gamePackage + id + timestamp+ Md5Key;
                sign = GetMd5Sign(src);
                LogManager.LogError("md5:", sign);
            }
        }

        /// <summary>
        /// 发起红包随机触发
        /// </summary>
        /// redPackStrategy客户端针对需要屏蔽的伪装功能或审核服进行上报
        protected class CGRedPackRand : CGBase
        {
            /// <summary>
            /// Built like CGRedPackInfo, with redPackStrategy added to the signed string between id
            /// and timestamp.
            /// </summary>
            public string id;
            public string gamePackage;
            public long timestamp;
            public string sign;
            public string redPackStrategy;
            public CGRedPackRand()
            {
                path = "redPackRand";
                id = NetworkManager.GetUDID() + "-" + Application.identifier;
                gamePackage = Application.identifier;
                timestamp = GetTimeStamp();
                redPackStrategy = Instance.GetFakerPackName();
                string src = gamePackage + id + redPackStrategy + timestamp + Md5Key;
                sign = GetMd5Sign(src);
                

            }
        }

        /// <summary>
        /// 获得红包（打开红包之后发）
        /// </summary>
        protected class CGRedPackGain : CGBase
        {
            /// <summary>
            /// Carries the same fields and signed string layout as CGRedPackInfo; only path
            /// differs.
            /// </summary>
            public string id;
            public string gamePackage;
            public long timestamp;
            public string sign;
            public CGRedPackGain()
            {
                path = "redPackGain";
                id = NetworkManager.GetUDID() + "-" + Application.identifier;
                gamePackage = Application.identifier;
                timestamp = GetTimeStamp();
                string src = gamePackage + id + timestamp + Md5Key;
                sign = GetMd5Sign(src);

            }
        }

        /// <summary>
        /// 提现
        /// </summary>
        /// id,alipayAccount,amount,gamePackage,mobilePhone,realName,timestamp
        protected class CGRedPackDraw : CGBase
        {
            /// <summary>
            /// amount is in cents. The signed string concatenates account, amount, gamePackage, id,
            /// mobilePhone, realName, timestamp and the key, i.e. the field names in alphabetical
            /// order.
            /// </summary>
            public string id;
            public string gamePackage;
            public int amount;
            public string alipayAccount;
            public string realName;
            public string mobilePhone;
            public long timestamp;
            public string sign;
            public CGRedPackDraw(int _amount, string _alipayAccount, string _realName, string _mobilePhone)
            {
                path = "redPackDraw";
                id = NetworkManager.GetUDID() + "-" + Application.identifier;
                gamePackage = Application.identifier;
                amount = _amount;
                alipayAccount = _alipayAccount;
                realName = _realName;
                mobilePhone = _mobilePhone;
                timestamp = GetTimeStamp();
                string src = alipayAccount + amount + gamePackage + id + mobilePhone + realName +  timestamp + Md5Key;
                sign = GetMd5Sign(src);

            }
        }

        /// <summary>
        /// 领取历史记录查询
        /// </summary>
        protected class CGRedPackDrawRecord : CGBase
        {
            /// <summary>
            /// Carries the same fields and signed string layout as CGRedPackInfo; the reply lands
            /// in the redPackDrawRecord branch of Update.
            /// </summary>
            public string id;
            public string gamePackage;
            public long timestamp;
            public string sign;
            public CGRedPackDrawRecord()
            {
                path = "redPackDrawRecord";
                id = NetworkManager.GetUDID() + "-" + Application.identifier;
                gamePackage = Application.identifier;
                timestamp = GetTimeStamp();
                string src = gamePackage + id + timestamp + Md5Key ;
                sign = GetMd5Sign(src);
            }
        }



        #region TimeStamp.md5
        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static long GetTimeStamp()
        {
            // Milliseconds since the Unix epoch in UTC, truncated from the double
            // TotalMilliseconds.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds);
        }
        
        /// <summary>
        /// 获取md5
        /// </summary>
        /// <param name="_str"></param>
        /// <returns></returns>
        public static string GetMd5Sign(string sourceStr)
        {

            // Builds lowercase hex with two characters per byte, giving 32 characters for MD5's 16
            // bytes.
            StringBuilder builder = new StringBuilder();

            byte[] result = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sourceStr));

            for (int i = 0; i < result.Length; i++)
            {
                builder.Append(result[i].ToString("x2")); 
            }
            return builder.ToString();
        }

        #endregion
        
        
        #region  广告key

        #region 请求广告
        
        /// <summary>
        /// 请求广告信息
        /// </summary>
        private void RequestAD()
        {
            // Sends the random roll; Update handles the reply in its redPackRand branch.
            CGRedPackRand msg = new CGRedPackRand();
            msg.SendMessage();
        }

        #endregion

        #endregion

        #region 界面及处理方法


        #region 红包事件处理

        /// <summary>
        /// Treats the session as connected once the info reply has supplied playerId.
        /// </summary>
        private bool isConnectServer()
        {
            return playerId != null;
        }
        
        //监听返回消息
        private Dictionary<string, Action<GCBase>> msgHandleDic = new Dictionary<string, Action<GCBase>>();
        /// <summary>
        /// Withdraw threshold in yuan; SetMaxCashLimit replaces it, and OpenCashTips uses it when
        /// called with 0.
        /// </summary>
        private int canGetCashLimit = 30;
        
        private int getCashLimit = 30;



        /// <summary>
        /// 开屏广告的间隔
        /// </summary>
        private float waitOpenTriggerInterval = 30f;

        /// <summary>
        /// 刷新红包的状态
        /// </summary>
        public void RefreshState(bool isRefreshButton = true, bool isCanPlayRedPacketAnimation = true)
        {
            // Shows exactly one of getAD and getCash, chosen by isHaveRedCash. The record button
            // shows once any withdrawal record is stored, and BallModel's big-packet popup flag is
            // cleared on every refresh.
            if (!isInit)
            {
                return;
            }

            getAD.SetActive(false);
            getCash.SetActive(false);
            if (isHaveRedCash)
            {
                getAD.SetActive(true);
                getADAnim.Play();
            }
            else
            {
                getCash.SetActive(true);
            }
            
            getCashRecordButton.gameObject.SetActive(false);
            cashRecordBtn.gameObject.SetActive(lastCashRecord != null);
            
            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallMainUIRedPacketRefreshSignal.Dispatch(new RedPacketButtonParameter{IsCanPlayRedPacketAnimation = isCanPlayRedPacketAnimation, IsRefreshButton = true});
            Singleton<BallModel>.Instance.IsPopupBigRedPacket = false;
        }


        /// <summary>
        /// 显示开屏广告界面
        /// </summary>
        private void ShowWaitOpen(bool isClick = false)
        {
            
            // Only a click opens the wait panel, stamps the click time and resets the native ad.
            // With false, this just refreshes, and the refresh's animation flag is the inverse of
            // isClick.
            if (isClick)
            {
                Singleton<BallModel>.Instance.LastGetRedPacketTime = ManagerMediator.SystemTimeManager.ServerTime;
                Singleton<BallModel>.Instance.OpenRedPackageRestartTime();
                mask.SetActive(true);
                ObjShowAnim(waitOpen.transform, true);
                haveOpen.SetActive(false);
                getADAnim.Play();
                // Clears any earlier open click so WaitOpenHandler accepts the next tap.
                Instance.IsClickOpen = false;
                LogManager.LogWarning("ShowWaitOpen");
                Singleton<BallModel>.Instance.IsNeedShowNative = false;
                IdiomSDKManager.cleanNative();
                IdiomSDKManager.loadNative();
                IdiomSDKManager.isShowNative = false;
            }
            
            RefreshState(false, !isClick);
        }

        /// <summary>
        /// 显示领取结果界面
        /// </summary>
        public void ShowHaveOpen(float moneyNum)
        {
            // Clearing the flag lets ShowHaveOneAnim run again for this packet.
            isHaveOneAnimHavePlay = false;
            getADAnim.Pause();
            
            mask.SetActive(true);
            // Shrinks the wait panel and deactivates it when done, while the result panel scales
            // in.
            ObjShowAnim(waitOpen.transform, false).OnComplete(() =>
            {
                waitOpen.SetActive(false);
                Singleton<BallModel>.Instance.ShowNative(10);
            });
            ObjShowAnim(haveOpen.transform, true);
            
            // Shows this packet's amount and the balance held in playerMoney, which Update has
            // already updated from the reply.
            currRedNum.text = $"{moneyNum}元";
            allRedNum.text = $"余额：{playerMoney}元";
            currRedNum.gameObject.SetActive(true);

            RefreshState(true, true);
        }


        /// <summary>
        ///关闭红包按钮
        /// </summary>
        private void CloseRedEnvelope()
        {
            // Handles either panel: the result panel closes at once, and the wait panel closes
            // after its shrink. CloseRedEnvelopeAction runs at most once and is then cleared.
            ManagerMediator.AudioManager.PlayAudio(AudioId.Close);
            if (haveOpen.activeSelf)
            {
                haveOpen.SetActive(false);
                mask.SetActive(false);
                if (CloseRedEnvelopeAction != null)
                {
                    CloseRedEnvelopeAction();
                    CloseRedEnvelopeAction = null;
                }
                Singleton<BallModel>.Instance.IsNeedShowNative = false;
                IdiomSDKManager.cleanNative();
                IdiomSDKManager.loadNative();
                IdiomSDKManager.isShowNative = false;
            }

            if (waitOpen.activeSelf)
            {
                // Only closing an unopened packet is counted and reported.
                Singleton<BallModel>.Instance.AddCloseOpenTime();
                AllSDKManager.CloseRedReport();
                ObjShowAnim(waitOpen.transform, false).OnComplete(() =>
                {
                    waitOpen.SetActive(false);
                    mask.SetActive(false);
                    if (CloseRedEnvelopeAction != null)
                    {
                        CloseRedEnvelopeAction();
                        CloseRedEnvelopeAction = null;
                    }
                });
            }

            RefreshState(true, false);

            // BallModel's red packet timer restarts only while the BallMain UI is active.
            if (Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallMain))
            {
                Singleton<BallModel>.Instance.RestartCheckRedPackageTime();
            }
        }

        /// <summary>
        /// 获取红包提现事件
        /// </summary>
        public void GetCashHandler()
        {
            // Reuses the result panel as a balance view: the packet amount is hidden and the
            // balance label is moved to y 200.
            mask.SetActive(true);
            ObjShowAnim(haveOpen.transform, true).OnComplete((() =>
            {
                Singleton<BallModel>.Instance.ShowNative(10);
            }));
            currRedNum.gameObject.SetActive(false);
            allRedNum.text = $"余额：{playerMoney}元";
            allRedNum.transform.localPosition = new Vector3(0, 200, 0);
        }

        /// <summary>
        /// 获取广告
        /// </summary>
        public void GetADHandler(bool isClick = false)
        {
            // CheckRedPacket passes false, which only refreshes; passing true opens the wait
            // panel.
            ShowWaitOpen(isClick);
        }

        private bool isHaveOneAnimHavePlay;
        /// <summary>
        /// 领取红包获得动画
        /// </summary>
        private void ShowHaveOneAnim()
        {
            // Plays once per ShowHaveOpen, which clears the flag. The top-corner packet drops,
            // waits 0.5 s, then shrinks to 0.3 while flying to getAD; on completion it hides
            // itself and the mask and resumes the icon wobble.
            if (isHaveOneAnimHavePlay)
            {
                return;
            }
            haveOne.transform.localPosition = new Vector3(0, 452, 0);
            haveOne.transform.localScale = Vector3.one;
            haveOneAnim = DOTween.Sequence();
            // localPosition.y is read after being set to 452, so the drop ends at y 252.
            haveOneAnim.Append(haveOne.transform.DOLocalMoveY(haveOne.transform.localPosition.y - 200, 0.5f, false));
            haveOneAnim.AppendInterval(0.5f);
            haveOneAnim.Append(haveOne.transform.DOScale(Vector3.one * 0.3f, 0.5f));
            haveOneAnim.Join(haveOne.transform.DOMove(getAD.transform.position, 0.5f));
            haveOneAnim.OnComplete(() =>
            {
                haveOne.gameObject.SetActive(false);
                mask.gameObject.SetActive(false);
                getADAnim.Play();
            });
            haveOne.SetActive(true);
            haveOneAnim.Play();
            isHaveOneAnimHavePlay = true;
        }

        /// <summary>
        /// 控制物体展示动画
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="state"></param>
        private DG.Tweening.Tween ObjShowAnim(Transform obj, bool state)
        {
            // Showing activates the object and scales it from 0.5 to 1 in 0.5 s with overshoot.
            // Hiding scales it from 1 to 0.1 in 0.2 s but leaves it active, so callers deactivate
            // it in OnComplete.
            if (state)
            {
                obj.gameObject.SetActive(true);
                obj.localScale = Vector3.one * 0.5f;
                return obj.DOScale(Vector3.one, 0.5f).SetEase(Ease.OutBack);
            }
            else
            {
                obj.localScale = Vector3.one * 1f;
                return obj.DOScale(Vector3.one * 0.1f, 0.2f).SetEase(Ease.InBack);
            }
        }

        //点击开启红包
        private void WaitOpenHandler()
        {
            // Once ServerTime is more than 15000 past BallModel's LastClickRedOpenTime, an earlier
            // click lock is dropped so a lost reply cannot block opening.
            if (ManagerMediator.SystemTimeManager.ServerTime -
                Singleton<BallModel>.Instance.LastClickRedOpenTime > 15 * 1000)
            {
                IsClickOpen = false;
            }
            if (IsClickOpen)
            {
                return;
            }
            
            LogManager.LogError("click open");
            
            
            IsClickOpen = true;
            // If the latest gain request is newer than the latest gain reply, the request is
            // simply sent again. Otherwise the listener's onOpen decides how to continue. Both
            // times start at the default, so the first click goes to the listener.
            if ((lastQequestRedTime - lastReceiveRedTime).TotalSeconds > 0)
            {
                OpenRedPacket();
                return;
            }

            if (redPacketListener != null)
            {
                redPacketListener.onOpen();
            }
        }
        #endregion

        #region  界面控制

        //打开提现界面
        private void OpenCashView()
        {
            CloseRedEnvelope();
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam {UIName = UIDefine.Name.RedPacketTiXian});
        }

        //打开提交认证界面
        public void OpenCashTips(int cashLimit = 0)
        {
            // 0 means use canGetCashLimit. A balance at or above the limit opens the form, and a
            // lower one shows the tips panel with that limit; e.g. a limit of 30 with a balance of
            // 12.5 shows the tips.
            if (cashLimit == 0)
                cashLimit = canGetCashLimit;
            if (playerMoney >= cashLimit)
            {
                ShowFillInfo();
            }
            else
            {
                cashMaxNumTexts[2].text = $"红包金额达到{cashLimit}.00元方可提现";
                cashTips.SetActive(true);
                ObjShowAnim(cashTipsObj, true);
            }
        }

        //关闭提交认证提示界面
        private Transform cashTipsObj;

        
        private void CloseCashTips()
        {
            ObjShowAnim(cashTipsObj, false).OnComplete(() => { cashTips.SetActive(false); });
        }

        //打开提交信息界面
        private void ShowFillInfo()
        {
            // The native ad is only reset when one is currently showing.
            Singleton<BallModel>.Instance.IsNeedShowNative = false;
            if (IdiomSDKManager.isShowNative)
            {
                IdiomSDKManager.cleanNative();
                IdiomSDKManager.loadNative();
            }
            mask.SetActive(true);
            ObjShowAnim(fillInfo.transform, true);
        }

        //打开提现成功界面
        private void ShowSubInfo()
        {
            mask.SetActive(true);
            ObjShowAnim(SubInfo.transform, true);
        }

        //提交信息
        private void ReceiveSubResult(GCBase msg)
        {
            // Releases the submit lock set by OnSubInfoHandle. The cast holds because only
            // redPackDraw is registered to this handler.
            isHaveSub = false;
            GCRedPackDraw msgDraw = msg as GCRedPackDraw;
            //成功，关闭
            if (msgDraw.success)
            {
                ShowSubInfo();
                acountText.text = acountInput.text + "（已绑定）";
                // orderId needs at least eight characters for Substring.
                idText.text = msgDraw.orderId.Substring(0, 8) + ""+playerId;
                
                if (Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.RedPacketTiXian))//如果是在余额界面
                {
                    Singleton<BallSignalManager>.Instance.ViewSignalManager.BallMoenyRefreshSignal.Dispatch(msgDraw.redPackTotal / 100f);
                    Singleton<BallSignalManager>.Instance.ViewSignalManager.BallRedPackGainSignal.Dispatch();
                }
                
            }
            else
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("提交失败！");
            }
            
            // After either outcome, the buttons and balance labels are refreshed from playerMoney,
            // which Update has already set from the reply.
            RefreshState();
            allRedNum.text = $"余额：{playerMoney}元";
            cashNum.text = $"{playerMoney}元";
            
            if (msgDraw.success)
            {
                // Refetches the record so the record button and details reflect the new
                // withdrawal.
                RequestCashRecord();
            }
        }

        //关闭信息界面
        private void CloseInfo()
        {
            // Hides the mask at once and shrinks whichever of the form, the success panel and the
            // record view are open.
            mask.SetActive(false);
            if (fillInfo.activeSelf)
            {
                ObjShowAnim(fillInfo.transform, false).OnComplete(() => { fillInfo.SetActive(false); });
            }

            if (SubInfo.activeSelf)
            {
                ObjShowAnim(SubInfo.transform, false).OnComplete(() => { SubInfo.SetActive(false); });
            }

            if (cashRecord.activeSelf)
            {
                CloseCashRecord();
            }
        }

        /// <summary>
        /// Set when a withdraw request is sent, and cleared by ReceiveSubResult or the network
        /// error handler. While it is set, further submits are ignored.
        /// </summary>
        private bool isHaveSub = false;
        //信息提交按钮的点击
        private void OnSubInfoHandle()
        {
            
            if (isHaveSub)
            {
                return;
            }

            // The fields are checked in order (name, account, phone, phone length), and only the
            // first failure is prompted.
            if (nameInput.text == "")
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("请输入姓名");
                return;
            }

            if (acountInput.text == "")
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("请输入支付宝账号");
                return;
            }

            if (phoneInput.text == "")
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("请输入手机号");
                return;
            }
            
            if (phoneInput.text.Length != 11)
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch("请输入正确的手机号");
                return;
            }

            isHaveSub = true;

            // Requests the whole balance rounded to cents, e.g. 12.5 becomes 1250.
            CGRedPackDraw msg =
                new CGRedPackDraw((int) Math.Round(playerMoney * 100), acountInput.text, nameInput.text, phoneInput.text);
            msg.SendMessage();
        }

        //打开兑换记录界面
        private void OpenCashRecord()
        {
            // Does nothing until a record reply has stored lastCashRecord.
            if (lastCashRecord == null)
            {
                return;
            }

            mask.SetActive(true);
            ObjShowAnim(cashRecord.transform, true);
            recordID.text = "订单号:"+lastCashRecord.cashID;
            recordDate.text = "日期:"+lastCashRecord.cashDate;
            recordCashNum.text = $"金额:{lastCashRecord.cashNum / 100f}元";
            CashRecordShenHeZhong.gameObject.SetActive(!lastCashRecord.isShenHe);
        }
        //关闭兑换记录界面
        private void CloseCashRecord()
        {
            // Hides the mask at once, then deactivates the view after it shrinks.
            mask.SetActive(false);
            
            ObjShowAnim(cashRecord.transform, false).OnComplete(() => { cashRecord.SetActive(false); });
        }

        #endregion

        #endregion

        #region 数据缓存
        //余额
        public float playerMoney;
        //积分    true 表示有广告 false 表示无广告
        public bool isHaveRedCash;

        //积分是否有提现记录
        public bool isHaveDrawRecord;
        #endregion


        #region  布尔判断

        /// <summary>
        /// Set by RequestCashRecord; read when the record reply arrives.
        /// </summary>
        private bool isDrawCashView;
        //上次请求积分的时间
        private DateTime lastQequestRedTime;
        
        //上次获得红包的时间
        private DateTime lastReceiveRedTime;

        private DeviceInfo deviceInfo;

        //触发积分的时间 CheckRedPacket
        private float currRedPacketInterval;
        //当不是第一次弹出页面时候间隔
        private float successRedPacketInterval;
        //第一次弹出页面间隔
        private float failedRedPacketInterval;

        //回调接口
        private RedPacketListener redPacketListener;

        /// <summary>
        /// Created by the first record reply that has a record, and overwritten by later ones;
        /// nothing here clears it.
        /// </summary>
        private CashRecord lastCashRecord;
        #endregion

        /// <summary>
        /// Set by an open click and cleared by the gain reply, by a clicked ShowWaitOpen and by the
        /// 15 s check in WaitOpenHandler. While it is set, CheckRedPacket skips reminders.
        /// </summary>
        public bool IsClickOpen;
        /// <summary>
        /// Time of the last roll or reminder; CheckRedPacket spaces reminders from it.
        /// </summary>
        private DateTime currRedTriggerTimer;
        /// <summary>
        /// One-shot callback for the next panel close; CloseRedEnvelope calls it and then clears
        /// it.
        /// </summary>
        public Action CloseRedEnvelopeAction;
    }

}
