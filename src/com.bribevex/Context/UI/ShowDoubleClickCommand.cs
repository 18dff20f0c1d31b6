/*
 * Opens the DoubleClick dynamic effect. Once Play hands over its view, sets the view's bitmap-font
 * text to the Multiply text formatted with the injected Nums.
 */
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.UI
{
	public class ShowDoubleClickCommand : UIBaseCommand
	{
		[Inject]
		public int Nums { get; set; }
		public override void Execute()
		{
            ManagerMediator.UIDynamicEffectManager.Open(UIDynamicEffectName.DoubleClick,null)
				.Play(delegate(GameObject viewGameObject)
					{
						if (null == viewGameObject)
						{
							return;
						}

						// Only the first BmpFontText among the children is set; a missing view or
						// text component is skipped.
						var perfectIcon = viewGameObject.GetComponentInChildren<BmpFontText>();
						if (null == perfectIcon)
						{
							return;
						}

						perfectIcon.bmpText = ManagerMediator.TextDict.GetString(TextDictType.Multiply, Nums);
					});
		}
	}
}
