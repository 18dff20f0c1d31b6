namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 可以在末尾追加数据的滚动列表内容
    /// </summary>
    public class UISmartScrollViewContent : UIScrollViewContent
    {
        /// <summary>
        /// 数据增加了 addDataCount 个：在末尾生成对应的元素
        /// </summary>
        public void AddElements(int addDataCount)
        {
            AddElementsInternal(addDataCount);
        }
    }
}
