/*
 * Shows a red packet button in one of two states: a cash-out button when the manager reports no
 * red cash, or a wobbling ad icon when it does. Init must run before Refresh, because it hides
 * every part, builds the paused wobble sequence and wires both click handlers. Refresh does
 * nothing until RedPacketManager reports a successful init. After that, RedPacketButtonParameter
 * decides whether it flashes the packet animation for 1.3 seconds and whether it swaps the
 * buttons, copies the cash text and plays or pauses the wobble.
 */
using com.bribevex.SDK.RedPacket;
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using DG.Tweening;
using com.bribevex.Common;

namespace com.bribevex.Context.Game.Ball
{
    /// <summary>
    /// Both flags default to false, and with neither set Refresh returns after the init check
    /// without changing anything.
    /// </summary>
    public class RedPacketButtonParameter
    {
        public bool IsCanPlayRedPacketAnimation = false;
        public bool IsRefreshButton = false;
    }
    public class RedPacketButtonElementView : UIElementView
    {
        [AutoUIInject("GetCash")]
        public EventTriggerListener GetCash;
        [AutoUIInject("GetAD/Icon")]
        public EventTriggerListener GetAD;
        [AutoUIInject("GetAD/Icon")]
        public Image GetADIcon;
        [AutoUIInject("GetCash/Text")]
        public Text GetCashText;
        [AutoUIInject("RedPacketAnimation")]
        public GameObject RedPacketAnimation;

        /// <summary>
        /// This sequence is created in Init, and Refresh calls Play or Pause on it, so Init has to
        /// run first.
        /// </summary>
        private Sequence getADAnim;

        /// <summary>
        /// Rotation amplitude in degrees; each step of the wobble lasts animTime seconds.
        /// </summary>
        private const float animEuler = 30.0f;
        private const float animTime = 0.05f;

        public RedPacketButtonElementView(Transform elementViewTransform,EventTriggerListener.PointerDelegate onClickDelegate)
            :  base(elementViewTransform, onClickDelegate)
        {
        }

        public void Refresh(RedPacketButtonParameter parameter)
        {
            if (RedPacketManager.IsInitSuccess == false) return;

            if (parameter.IsCanPlayRedPacketAnimation)
            {
                // The flash plays only when red cash is available, and the delayed action hides it
                // again after 1.3 seconds.
                if (RedPacketManager.Instance.isHaveRedCash)
                {
                    GameObjectHelper.SetActiveSilent(RedPacketAnimation, true);
                    ManagerMediator.TaskQueueManager.DelayAction(()=>{
                        GameObjectHelper.SetActiveSilent(RedPacketAnimation, false);
                    }, 1.3f);
                }
            }
            if (parameter.IsRefreshButton == false) return;

            bool isCanCash = RedPacketManager.Instance.isHaveRedCash;

            // The cash button and the ad icon's parent are shown mutually exclusively from the
            // same isHaveRedCash value.
            GameObjectHelper.SetActiveSilent(GetCash.gameObject, !isCanCash);
            GameObjectHelper.SetActiveSilent(GetAD.transform.parent.gameObject, isCanCash);

            GetCashText.text = RedPacketManager.Instance.cashNum.text;
            
            if(RedPacketManager.Instance.isHaveRedCash)
            {
                getADAnim.Play();
            }
            else
            {
                getADAnim.Pause ();
            }
                
        }

        public void Init()
        {
            // The whole element is hidden when AppInfoConfig.IsNextVersion() returns true.
            GameObjectHelper.SetActiveSilent(this.Transform.gameObject, !ConfigManager.AppInfoConfig.IsNextVersion());
            GameObjectHelper.SetActiveSilent(GetCash.gameObject, false);
            GameObjectHelper.SetActiveSilent(GetAD.transform.parent.gameObject, false);
            GameObjectHelper.SetActiveSilent(RedPacketAnimation, false);
            this.getADAnim = DOTween.Sequence();
            // The icon swings to -30, +15, -30, +15, -30 and +15 degrees, then settles at -11,
            // which makes seven 0.05 second steps (0.35 seconds) followed by a 1 second pause.
            // Yoyo looping with -1 repeats forever and reverses every other cycle. The sequence
            // starts paused until Refresh plays it.
            this.getADAnim.Append(GetADIcon.transform.DORotate(new Vector3(0, 0, -animEuler), animTime));
            this.getADAnim.Append(GetADIcon.transform.DORotate(new Vector3(0, 0, animEuler/2), animTime));
            this.getADAnim.Append(GetADIcon.transform.DORotate(new Vector3(0, 0, -animEuler), animTime));
            this.getADAnim.Append(GetADIcon.transform.DORotate(new Vector3(0, 0, animEuler/2), animTime));
            this.getADAnim.Append(GetADIcon.transform.DORotate(new Vector3(0, 0, -animEuler), animTime));
            this.getADAnim.Append(GetADIcon.transform.DORotate(new Vector3(0, 0, animEuler/2), animTime));
            this.getADAnim.Append(GetADIcon.transform.DORotate(new Vector3(0, 0, -11f), animTime));
            this.getADAnim.AppendInterval(1f);
            this.getADAnim.SetLoops(-1, LoopType.Yoyo);
            getADAnim.Pause ();

            // A cash click plays the button sound and opens the RedPacketTiXian UI.
            GetCash.OnClickDelegate = (go, data) =>
            {
                ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam()
                    {UIName = UIDefine.Name.RedPacketTiXian});
            };
            
            // An ad click calls GetADHandler with true.
            GetAD.OnClickDelegate = (go, data) =>
            {
                RedPacketManager.Instance.GetADHandler(true);
            };
            
        }
    }
}
