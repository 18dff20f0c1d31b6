/*
 * Splits one SpriteId across a two-image scene background: the left image gets the id itself and
 * the right image gets the next enum value.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.UI
{
    public class SceneBackgroundElementView : AutoInjectUI
    {
		[AutoUIInject]
		public Image BackgroundLeft;
		[AutoUIInject]
		public Image BackgroundRight;

		public void SetBackground(SpriteId spriteId)
		{
			// Add 1 是为了替换两个图片，由一张变成两张
			SpriteId leftSpriteId = spriteId;
			SpriteId rightSpriteId = spriteId + 1;

			// Each half is skipped when its id is not a defined SpriteId.
			if (TypeUtils.IsEnumDefined(leftSpriteId))
			{
				RSpriteLoader.SetSprite(BackgroundLeft,leftSpriteId);
			}
			if (TypeUtils.IsEnumDefined(rightSpriteId))
			{
				RSpriteLoader.SetSprite(BackgroundRight,rightSpriteId);
			}
		}
    }
}
