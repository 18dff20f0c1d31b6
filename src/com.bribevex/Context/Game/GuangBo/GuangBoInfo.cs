/*
 * Immutable record of one broadcast, with its flags and template id fixed at construction.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// 一条广播：客户端广播的内容来自表格 client_guangbo
    /// </summary>
    public class GuangBoInfo
    {
        public readonly bool IsClientGuangBo;
        public readonly int TemplateId;
        // 是否受控（未登录进入游戏时不播）
        public readonly bool IsCanControl;

        public GuangBoInfo(bool isClientGuangBo, int templateId, bool isCanControl)
        {
            IsClientGuangBo = isClientGuangBo;
            TemplateId = templateId;
            IsCanControl = isCanControl;
        }

        public string Content
        {
            // The text is looked up in the client broadcast table on every read, not stored at
            // construction.
            get { return TableTemplateClientGuangbo.sClientGuangBoDic[TemplateId].Content; }
        }
    }
}
