/*
 * Sets up a purchase confirmation box from the OpenMessageBoxCommand.CommandParam. RightButton
 * confirms and LeftButton cancels, the title and ContentString1 are written into LinkImageText
 * nodes, and a blurred screenshot is placed behind the box on the Quit image.
 */
namespace com.bribevex.Context.UI
{
    using Common;
    using SDK;
    using SDK.UI;
    using UnityEngine;
    using UnityEngine.UI;

    public class MessageBoxBuyUIView : UIBaseUIView
    {
        #region UINodeRegion

        [AutoUIInject("Quit")]
        public EventTriggerListener Quit;
        [AutoUIInject("Panel/LeftButton")]
        public EventTriggerListener LeftButton;
        [AutoUIInject("Panel/RightButton")]
        public EventTriggerListener RightButton;
        [AutoUIInject("Panel/Title/Text")]
        public LinkImageText Title;
        [AutoUIInject("Panel/CostValue/CurrencyIcon/SureCost1")]
        public LinkImageText SureCost1;
        [AutoUIInject("Panel/CostValue/CurrencyIcon")]
        public Image CurrencyIcon;
        [AutoUIInject("Panel/CostValue")]
        public LinkImageText CostValue;
        [AutoUIInject("Panel/CostValue/SureCost2")]
        public LinkImageText SureCost2;
        [AutoUIInject("Panel/WarningTipText")]
        public LinkImageText WarningTipText;

        #endregion
        
        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            var openParam = ShowParams.GetParam<OpenMessageBoxCommand.CommandParam>();
            // Without a param, the method returns early: no delegates, no text and no blur are
            // set.
            if (openParam==null)
            {
                return;
            }

            // RightButton maps to ConfirmAction and LeftButton to CancelAction; neither lambda
            // closes the box, so the Quit node is the only close route wired by the mediator.
            RightButton.OnClickDelegate = (_, _) =>
                                            {
                                                openParam.ConfirmAction();
                                            };

            LeftButton.OnClickDelegate = (_, _) =>
                                            {
                                                openParam.CancelAction();
                                            };

            Title.text = openParam.TitleString;
            // Only SureCost1 gets text. CurrencyIcon, CostValue, SureCost2 and WarningTipText are
            // not written here and keep their prefab or earlier state.
            SureCost1.text = openParam.ContentString1;

            // Passes the Image on the Quit node and the Canvas RectTransform to SetBlurScreenShot.
            // This runs only when a param exists, unlike the connection box, which blurs before
            // its null check.
            ImageHelper.SetBlurScreenShot(Quit.GetComponent<Image>(), Canvas.GetComponent<RectTransform>());
            
        }
        
    }
}
