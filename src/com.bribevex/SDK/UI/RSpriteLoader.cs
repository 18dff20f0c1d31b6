/*
 * Assigns sprites to Images by looking up a TableTemplateSprite row, either by SpriteId or by
 * sprite name. The sprite is loaded from Resources at the row's atlas path combined with its
 * sprite name. Both public overloads lead into one private SetSprite, which handles null images
 * and missing rows.
 */
using System;
using com.bribevex.Common;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 按精灵表（sprite）给图片设置精灵：图集路径/精灵名；没有美术资源时图片留空
    /// </summary>
    public static class RSpriteLoader
    {
        public static void SetSprite(Image image, SpriteId spriteId, bool isSetNativeSize = false, Action<Sprite> callback = null)
        {
            SetSprite(image, ManagerMediator.DataManager.GetTableData<TableTemplateSprite>((int)spriteId), spriteId, callback);
        }

        public static void SetSprite(Image image, string spriteName, bool isSetNativeSize = false, Action<Sprite> callback = null)
        {
            int spriteId;
            // An unknown name leaves spriteId at 0, so row 0 is looked up. If that row is missing,
            // the error log shows the original name.
            TableTemplateSprite.SpriteNameIds.TryGetValue(spriteName, out spriteId);
            SetSprite(image, ManagerMediator.DataManager.GetTableData<TableTemplateSprite>(spriteId), spriteName, callback);
        }

        private static void SetSprite(Image image, TableTemplateSprite template, object key, Action<Sprite> callback)
        {
            if (null == image)
            {
                return;
            }
            // A missing row logs the id or name, leaves the current sprite in place and skips the
            // callback.
            if (null == template)
            {
                LogManager.LogError("No sprite ", key);
                return;
            }
            // If Resources.Load finds nothing, the Image gets a null sprite and the callback still
            // runs with null.
            image.sprite = Resources.Load<Sprite>(PathUtils.CombinePath(template.AtlasResourcePath, template.SpriteName));
            if (null != callback)
            {
                callback(image.sprite);
            }
        }

        /// <summary>
        /// 释放 transform 下所有图片引用的精灵
        /// </summary>
        public static void ReleaseAllSprites(Transform transform)
        {
            // Clears the sprite on every Image in the subtree, inactive ones included, so these
            // Images no longer hold references to their sprites.
            foreach (var image in transform.GetComponentsInChildren<Image>(true))
            {
                image.sprite = null;
            }
        }
    }
}
