/*
 * Shows a reward popup and grants the reward as it opens. Show parameter 0 is a table item id and
 * parameter 1 is a count, defaulting to -1 and -1f when absent. The item's big sprite and a
 * Multiply text with the count are displayed, and then Model.AddItem credits the count under that
 * id.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Ball
{
    public class BallGetSomethingSuccessUIView : BallBaseUIView
    {
        [AutoUIInject("Panel/Ok")]
        public EventTriggerListener Ok;

        [AutoUIInject("Panel/Icon")]
        public Image Icon;

        [AutoUIInject("Panel/Value")]
        public Text Value;

        //初始化完UI之后
        protected override void InitAfterShow()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1472))
            {
                IFix.WrappersManagerImpl.GetPatch(1472).__Gen_Wrap_1(this);
            }
            else
            {
                base.InitAfterShow();
                int id = ShowParams.GetParam(0, -1);
                float count = ShowParams.GetParam(1, -1f);
                TableTemplateItem item = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(id);
                // If no table item matches the id, the method returns before setting the icon or
                // text, and no reward is added.
                if (item == null) return;
                RSpriteLoader.SetSprite(Icon, item.BigSpriteId);
                LanguageManager.SetText(Value, ManagerMediator.TextDict.GetString(TextDictType.Multiply, count));
                Model.AddItem(id, count); //奖励
            }
        }
    }
}
