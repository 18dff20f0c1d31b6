/*
 * Reads a purchase row of item ID, count and price. During import, rows are indexed by item ID in
 * the static ItemIds map, which gives the row's TemplateId.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    public class TableTemplateItemBuy : TableTemplateBase
    {
        public static Dictionary<int, int> ItemIds = new Dictionary<int, int>();
        public int ItemId;
        public int Count;
        public int Price;

        public TableTemplateItemBuy(int lineIndex)
            : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref this.ItemId);
            s.Parse(LineIndex, ref this.Count);
            s.Parse(LineIndex, ref this.Price);
        }

        public override void PostImportData()
        {
            // Only the first row imported for an ItemId is kept. If the row with TemplateId 5 is
            // imported before the row with TemplateId 9 and both sell item 100, then ItemIds[100]
            // stays 5.
            if (!ItemIds.ContainsKey(ItemId))
            {
                ItemIds.Add(ItemId, TemplateId);
            }
        }
    }
}
