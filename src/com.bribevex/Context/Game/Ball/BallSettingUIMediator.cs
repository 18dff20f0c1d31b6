/*
 * Maps the settings popup's buttons to actions. Close and the background both close the popup. The
 * shake and sound buttons each flip a flag in the saved system record, persist it, and swap the
 * open and close markers to match. Both service links open the view's single URL. The action map
 * is filled before base.OnRegister runs and is set to null after base removal.
 */
using System.Collections.Generic;
using com.bribevex.SDK;
using com.bribevex.Common;
using com.bribevex.Context.Game3D;

namespace com.bribevex.Context.Game.Ball
{
    public class BallSettingUIMediator : BallBaseUIMediator
    {
        [Inject] public BallSettingUIView View { get; set; }       

        public override void OnRegister()
        {
            View.OnClickSignal.AddListener(OnClick);

            ViewEventTriggerActions = new Dictionary<SDK.UI.EventTriggerListener, System.Action>()
            {
                {View.Quit, () => {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                } },
                {View.Bg, () => {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                        UISignalManager.CloseUISignal.Dispatch(View.UIName);
                } },
                {View.ZhenDong, () => {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);

                        // The flag is toggled and saved at once, so the stored record matches the
                        // markers set just below.
                        ManagerMediator.GameRecord.System.IsShakeEffectOn = !ManagerMediator.GameRecord.System.IsShakeEffectOn;
                        ManagerMediator.GameRecord.SaveSystem();
                        // Exactly one of the two markers is active, mirroring the saved flag. The
                        // view's InitAfterShow applies the same rule when the popup opens.
                        GameObjectHelper.SetActiveSilent(View.ZhenDongClose, !ManagerMediator.GameRecord.System.IsShakeEffectOn);
                        GameObjectHelper.SetActiveSilent(View.ZhenDongOpen, ManagerMediator.GameRecord.System.IsShakeEffectOn);
                } },
                {View.Music, () => {
                        ManagerMediator.AudioManager.PlayAudio(AudioId.Button);

                        ManagerMediator.GameRecord.System.IsSoundEffectOn = !ManagerMediator.GameRecord.System.IsSoundEffectOn;
                        ManagerMediator.GameRecord.SaveSystem();
                        GameObjectHelper.SetActiveSilent(View.MusicClose, !ManagerMediator.GameRecord.System.IsSoundEffectOn);
                        GameObjectHelper.SetActiveSilent(View.MusicOpen, ManagerMediator.GameRecord.System.IsSoundEffectOn);
                } },
                {View.Player, () => {
                        // Player and Private go through the same OpenUrl call, so both open the
                        // same address.
                        View.OpenUrl();
                } },
                {View.Private, () => {
                        View.OpenUrl();
                } },
            };

            base.OnRegister();
        }

        public override void OnRemove()
        {
            base.OnRemove();
            View.OnClickSignal.RemoveListener(OnClick);
            ViewEventTriggerActions = null;
        }
    }
}
