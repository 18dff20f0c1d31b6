using UnityEngine.UI;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 可带超链接和图片的文字；游戏只设它的文字，这里就是一个 Text
    /// </summary>
    public class LinkImageText : Text
    {
    }
}
