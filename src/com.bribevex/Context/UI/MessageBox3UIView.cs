/*
 * Shows a single-confirm message box from the OpenMessageBoxCommand.CommandParam, setting the
 * title, the content and the confirm label. Confirm clicks go to ConfirmAction, while the Cancel
 * node gets no delegate here and is handled by MessageBox3UIMediator's close action.
 */
namespace com.bribevex.Context.UI
{
    using Common;
    using SDK.UI;

    public class MessageBox3UIView : UIBaseUIView
    {
        #region UINodeRegion

        [AutoUIInject("Panel/Title/Text")]
        public UnityEngine.UI.Text Title;
        [AutoUIInject("Panel/Content")]
        public UnityEngine.UI.Text Content;
        [AutoUIInject("Panel/Confirm/Text")]
        public UnityEngine.UI.Text ConfirmText;
        [AutoUIInject("Panel/Confirm")]
        public EventTriggerListener Confirm;
        [AutoUIInject("Panel/Cancel")]
        public EventTriggerListener Cancel;

        #endregion
        
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            var openParam = ShowParams.GetParam<OpenMessageBoxCommand.CommandParam>();
            // A missing param leaves the text and the Confirm delegate unchanged.
            if (openParam==null)
            {
                return;
            }

            Title.text = openParam.TitleString;
            Content.text = openParam.ContentString1;
            ConfirmText.text = openParam.ConfirmString;

            // Assigning replaces any earlier delegate, so clicks use the openParam of the latest
            // show.
            Confirm.OnClickDelegate = (_, _) =>
            {
                openParam.ConfirmAction();
            };
        }
        
    }
}
