/*
 * Fills a two-button message box with a warning line from the OpenMessageBoxCommand.CommandParam
 * found in its show parameters, then sends Confirm and Cancel clicks to that param's actions.
 */
using com.bribevex.Common;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.UI
{
    public class MessageBox1UIView : UIBaseUIView
    {
        #region UINodeRegion

        [AutoUIInject("Panel/Title/Text")]
        public UnityEngine.UI.Text Title;
        [AutoUIInject("Panel/Content")]
        public UnityEngine.UI.Text Content;
        [AutoUIInject("Panel/WarningContent")]
        public UnityEngine.UI.Text WarningContent;
        [AutoUIInject("Panel/Confirm/Text")]
        public UnityEngine.UI.Text ConfirmText;
        [AutoUIInject("Panel/Cancel/Text")]
        public UnityEngine.UI.Text CancelText;
        [AutoUIInject("Panel/Confirm")]
        public EventTriggerListener Confirm;
        [AutoUIInject("Panel/Cancel")]
        public EventTriggerListener Cancel;

        #endregion
        
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            var openParam = ShowParams.GetParam<OpenMessageBoxCommand.CommandParam>();
            // When no command param was passed, the method returns before touching any text or
            // click delegate, so the nodes keep whatever they held before.
            if (openParam==null)
            {
                return;
            }

            Title.text = openParam.TitleString;
            Content.text = openParam.ContentString1;
            WarningContent.text = openParam.WarningContentString;
            ConfirmText.text = openParam.ConfirmString;
            CancelText.text = openParam.CancelString;

            // Both lambdas capture this show's openParam, and assigning with = replaces any
            // delegate from an earlier show; neither lambda closes the box itself.
            Confirm.OnClickDelegate = (_, _) =>
            {
                openParam.ConfirmAction();
            };

            Cancel.OnClickDelegate = (_, _) =>
            {
                openParam.CancelAction();
            };
            
        }
        
        
    }
}
