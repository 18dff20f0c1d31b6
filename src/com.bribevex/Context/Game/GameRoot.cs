/*
 * Persistent MonoBehaviour that starts the game and relays Unity callbacks to subscribers. Awake
 * makes it the entrance root and starts InitAsync, which initialises the common and SDK managers,
 * hooks their ticks onto the update events and creates the GameContext last. Update, FixedUpdate
 * and LateUpdate pass frame times to subscribers. On mobile, the pause and focus callbacks share
 * the _isPause and _isFocus flags to decide when to raise WhenAppActive and WhenAppInactive.
 */
using System;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using IFix;
using UnityEngine;

namespace com.bribevex.Context.Game
{
    public class GameRoot : ContextRoot<GameRoot, GameContext>
    {
        public event Action<float> UpdateEvent;
        public event Action<float> FixedUpdateEvent;
        public event Action<float> LateUpdateEvent;
        public event Action DestroyEvent;
        public event Action WhenAppActive;
        public event Action WhenAppInactive;
        /// <summary>
        /// Together with _isFocus, this forms a small state shared by OnApplicationPause and
        /// OnApplicationFocus; OnEnable clears both flags.
        /// </summary>
        private bool _isPause = false;
        private bool _isFocus = false;

        /// <summary>
        /// Static, so every reader sees the same value; it is set when quitting starts and nothing
        /// in this class resets it.
        /// </summary>
        private static bool _isApplicationQuited = false;
        public static bool IsApplicationQuited
        {
            get
            {
                return _isApplicationQuited;
            }
        }

        private void Awake()
        {
            // The instance is stored before Init, so the coroutine can reach it through s_Instance
            // when it creates the context.
            s_Instance = this;

            ContextEntranceUtils.Entrance = Entrance.Game;
            ContextEntranceUtils.EntranceRoot = this;

            // Keeps the root, and with it every event subscription, alive across scene loads.
            DontDestroyOnLoad(gameObject);
            Application.targetFrameRate = 60;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Init();
        }

        private void Update()
        {
            // An event with no subscribers is null, so without this check Invoke would throw in
            // the frames before InitAsync hooks the ticks.
            if (null == UpdateEvent)
            {
                return;
            }
            UpdateEvent.Invoke(Time.deltaTime);
        }

        private void FixedUpdate()
        {
            if (null == FixedUpdateEvent)
            {
                return;
            }
            FixedUpdateEvent.Invoke(Time.fixedDeltaTime);
        }

        private void LateUpdate()
        {
            if (null == LateUpdateEvent)
            {
                return;
            }
            LateUpdateEvent.Invoke(Time.deltaTime);
        }

        protected override void OnDestroy()
        {
            if (null != DestroyEvent)
            {
                DestroyEvent();
            }
            // Runs after the DestroyEvent handlers have had their chance to release references.
            GC.Collect();
        }

        private void OnEnable()
        {
            _isPause = false;
            _isFocus = false;
        }

        //Android Unity 切回游戏的时候OnApplicationFocus会触发一次 in IOSActivity 也是
        private void OnApplicationPause()
        {
            if (!Application.isMobilePlatform)
            {
                return;
            }
            LogManager.Log("OnApplicationPause isPause " + _isPause + " isFocus " + _isFocus);
            // The first pause after a reset raises WhenAppActive and marks the root paused; a
            // later pause while still marked paused sets _isFocus instead.
            if (!_isPause)
            {
                if (null != WhenAppActive)
                {
                    WhenAppActive();
                }
            }
            else
            {
                _isFocus = true;
            }
            _isPause = true;
        }

        private void OnApplicationFocus()
        {
            if (!Application.isMobilePlatform)
            {
                return;
            }
            LogManager.Log("OnApplicationPause isPause " + _isPause + " isFocus " + _isFocus);

            // Example: a pause raises WhenAppActive and sets _isPause true, and the next focus
            // sets _isFocus true. The focus after that sees both flags true, raises
            // WhenAppInactive and clears both, so the cycle starts again.
            if (_isFocus && _isPause)
            {
                if (null != WhenAppInactive)
                {
                    WhenAppInactive();
                }
                _isPause = false;
                _isFocus = false;
            }
            if (_isPause)
            {
                _isFocus = true;
            }
            // Runs on every mobile focus callback, whatever the flags hold.
            ChannelSDK.IOSNotificationManager.ResetNotification();
            Singleton<AntiAddictionManager>.Instance.Init();
        }

        private void OnClickEscape()
        {
            UnitySingletonPersistent<PlatformDevice>.Instance.QuitApp();
        }

        private void OnApplicationQuit()
        {
            // Only the first quit callback is logged.
            if (!_isApplicationQuited)
            {
                LogManager.LogInfo("OnApplicationQuit!");
            }
            _isApplicationQuited = true;
        }

        private void Init()
        {
            ContextEntranceUtils.StaticStartCoroutine(InitAsync());
        }

        private System.Collections.IEnumerator InitAsync()
        {
            // InjectFix runs its injection before any manager is initialised.
            Singleton<InjectFix>.Instance.Inject();
            Singleton<UIModel>.Instance.UICanvasGo = GameObject.FindWithTag(Tag.UIRoot.ToString());
            // Without the object tagged as UI root, the coroutine stops here, so no ticks are
            // hooked and no GameContext is created.
            if (null == Singleton<UIModel>.Instance.UICanvasGo)
            {
                LogManager.LogError("无法找到UICanvasGo");
                yield break;
            }
            Singleton<LogManager>.Instance.StartWatch();
            DateTime time =  DateTime.Now;
            time = time.ToUniversalTime();
            // Seeds Unity's Random from the binary form of the UTC time; the int cast keeps only
            // the low 32 bits.
            UnityEngine.Random.InitState((int)(time.ToBinary()));
            Singleton<LogManager>.Instance.PrintWatch("GameRoot:Init");
            // SDK setup and the tick subscriptions wait until CommonManager's async initialisation
            // has finished.
            yield return Singleton<CommonManager>.Instance.InitAsync();
            Singleton<LogManager>.Instance.PrintWatch("CommonManager.Instance.Init");
            // Each yield null pushes the next step to the following frame.
            yield return null;
            UnitySingletonPersistent<UnitySDKManager>.Instance.Init();
            // Ticks are subscribed only after their managers are initialised, so Update never
            // reaches an uninitialised manager.
            UpdateEvent += Singleton<CommonManager>.Instance.Tick;
            UpdateEvent += UnitySingletonPersistent<UnitySDKManager>.Instance.Tick;
            FixedUpdateEvent += UnitySingletonPersistent<UnitySDKManager>.Instance.FixedTick;
            UnitySingletonPersistent<InputDevice>.Instance.OnEscapeSignal.AddListener(OnClickEscape);
            yield return null;
            this.gameObject.TouchComponent<ClientDebug>();
            // Creating the context is the last step, so GameStartCommand runs only after the
            // managers above are ready.
            ContextRoot<GameRoot, GameContext>.s_Instance.Context = new GameContext(this);
            yield return null;
        }
    }
}
