/*
 * Static helpers that change UI state only. MakeGrey swaps an Image to a shared grey material or
 * back to its default. MakeAlpha sets CanvasGroup alpha for a node and its subtree.
 * SetBlurScreenShot just enables the backdrop image and activates its node.
 */
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 图片工具：置灰、半透明、模糊截屏底图（这里不渲染，只改图片和节点的状态）
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Created on the first MakeGrey call and shared by every greyed Image afterwards.
        /// </summary>
        private static Material s_GreyMaterial;

        /// <summary>
        /// 置灰：换上灰色材质，取消时回到默认材质
        /// </summary>
        public static void MakeGrey(Image image, bool isGrey)
        {
            if (null == image)
            {
                return;
            }
            if (null == s_GreyMaterial)
            {
                s_GreyMaterial = new Material { name = "UIGrey" };
            }
            // Assigning null makes the Image use its default material again.
            image.material = isGrey ? s_GreyMaterial : null;
        }

        /// <summary>
        /// 半透明：整个节点（含子节点）的透明度
        /// </summary>
        public static void MakeAlpha(this RectTransform rectTransform, bool isAlpha, float alpha)
        {
            if (null == rectTransform)
            {
                return;
            }
            // When isAlpha is false, alpha resets to 1 whatever the alpha argument is. With true
            // and 0.5, the node and its children render at half opacity.
            rectTransform.gameObject.TouchComponent<CanvasGroup>().alpha = isAlpha ? alpha : 1f;
        }

        /// <summary>
        /// 用模糊后的屏幕截图做弹框底图：没有画面可截，只把底图显示出来
        /// </summary>
        public static void SetBlurScreenShot(Image image, RectTransform rectTransform)
        {
            if (null == image)
            {
                return;
            }
            image.enabled = true;
            GameObjectHelper.SetActiveSilent(image.gameObject, true);
        }
    }
}
