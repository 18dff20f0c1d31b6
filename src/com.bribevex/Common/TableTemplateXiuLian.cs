/*
 * Loads one pool entry of item ID, fractional count and weight, read in column order after the
 * base columns. PostImportData adds every imported row's weight into one static total.
 */
using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 修炼池
    /// </summary>
    public class TableTemplateXiuLian : TableTemplateBase
    {
        public int ItemId;
        public float Count;
        public int Weight;
        public static int WeightTotal;

        public TableTemplateXiuLian(int lineIndex) : base(lineIndex)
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
            // For example, rows weighing 1, 2 and 7 bring WeightTotal to 10.
            WeightTotal += Weight;
        }
    }
}
