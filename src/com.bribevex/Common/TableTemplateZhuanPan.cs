/*
 * Turntable row that reads an item, a count and a weight after the template ID, and adds its
 * weight to a static total shared by all rows once imported.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 转盘奖池：模版ID-1 是转盘格子序号
    /// </summary>
    public class TableTemplateZhuanPan : TableTemplateBase
    {
        public int ItemId;
        public float Count;
        public int Weight;
        /// <summary>
        /// Shared by every row; each PostImportData call adds that row's Weight to it.
        /// </summary>
        public static int WeightTotle;

        public TableTemplateZhuanPan(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref this.ItemId);
            s.Parse(LineIndex, ref this.Count);
            s.Parse(LineIndex, ref this.Weight);
        }

        public override void PostImportData()
        {
            WeightTotle += Weight;
        }
    }
}
