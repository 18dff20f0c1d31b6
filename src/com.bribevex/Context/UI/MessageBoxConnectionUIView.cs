/*
 * Shows the connection message box: it applies a blurred backdrop, wires the confirm button to the
 * command param's ConfirmAction, and picks one of two content objects depending on which screens
 * are active.
 */
namespace com.bribevex.Context.UI
{
    using Common;
    using SDK;
    using SDK.UI;
    using UnityEngine;
    using UnityEngine.UI;

    public class MessageBoxConnectionUIView : UIBaseUIView
    {
        #region UINodeRegion

        [AutoUIInject()]
        public Image Quit;
        [AutoUIInject("Panel/Confirm")]
        public EventTriggerListener Confirm;
        [AutoUIInject("Panel/Confirm/Text")]
        public Text ConfirmContent;
        [AutoUIInject("Panel/Content")]
        public GameObject Content;
        [AutoUIInject("Panel/Content1")]
        public GameObject Content1;

        #endregion
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            
            // The blur is applied before the param check, so it happens even when no
            // OpenMessageBoxCommand.CommandParam was passed.
            ImageHelper.SetBlurScreenShot(Quit, RectTransform);
            
            var openParam = ShowParams.GetParam<OpenMessageBoxCommand.CommandParam>();
            if (openParam==null)
            {
                return;
            }
            
            ConfirmContent.text = openParam.ConfirmString;
            Confirm.OnClickDelegate = (_, _) =>
            {
                openParam.ConfirmAction();
            };
            // needContent1 is true only while Login is active and CreateHuman is not. For example,
            // with Login and CreateHuman both active it is false, so Content is shown and Content1
            // hidden; exactly one of the two objects ends up active.
            var needContent1 = Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.Login) && !Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.CreateHuman);
            GameObjectHelper.SetActiveSilent(Content, !needContent1);
            GameObjectHelper.SetActiveSilent(Content1, needContent1);
        }
        
    }
}
