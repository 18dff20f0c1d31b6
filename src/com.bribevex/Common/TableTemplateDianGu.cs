/*
 * Loads one weighted pool entry of item ID, fractional count and weight, read in column order
 * after the base columns. PostImportData sums the weights into one static total for all rows.
 */
using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 点数池
    /// </summary>
    public class TableTemplateDianGu : TableTemplateBase
    {
        public int ItemId;
        public float Count;
        public int Weight;
        public static int WeightTotal;

        public TableTemplateDianGu(int lineIndex) : base(lineIndex)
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
            // For example, rows with weights 5, 15 and 80 bring WeightTotal to 100.
            WeightTotal += Weight;
        }
    }
}
