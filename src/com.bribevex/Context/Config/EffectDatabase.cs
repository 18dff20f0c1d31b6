/*
 * Holds effect-specific table data; MapData reads no columns, so calling it leaves the serializer
 * untouched.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.Config
{
    /// <summary>
    /// 特效表（effect）中特效本身的数据。本游戏的特效行只有ID和名字两列（由 TableTemplateEffect 读取），没有更多列要读
    /// </summary>
    public class EffectDatabase
    {
        public void MapData(ITableSerializer s, int lineIndex)
        {
        }
    }
}
