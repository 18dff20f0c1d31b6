/*
 * Opens the prompt dynamic effect and, in the callback passed to Play, writes the injected text
 * into a Text component under the GameObject it receives. A null object or a missing Text leaves
 * the prompt as it is.
 */
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 飘字提示：在顶层画布上显示一段文字，过一会儿消失
    /// </summary>
    public class ShowPromptCommand : UIBaseCommand
    {
        [Inject]
        public string Content { get; set; }

        public override void Execute()
        {
            ManagerMediator.UIDynamicEffectManager.Open(UIDynamicEffectName.Prompt, null).Play(
                (GameObject viewGameObject) =>
                {
                    if (null == viewGameObject)
                    {
                        return;
                    }
                    // Unity searches the object itself first and then its active children, and
                    // takes the first Text it finds.
                    Text text = viewGameObject.GetComponentInChildren<Text>();
                    if (null == text)
                    {
                        return;
                    }
                    text.text = Content;
                });
        }
    }
}
