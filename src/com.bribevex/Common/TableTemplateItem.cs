/*
 * Describes one item row. The name and description are stored as text IDs and resolved through
 * LanguageManager on every property read. The row also holds a sprite name string, a SpriteId enum
 * and an ItemType.
 */
namespace com.bribevex.Common
{
    public class TableTemplateItem : TableTemplateBase
    {
        public int NameId;
        public string Name { get { return LanguageManager.ToContent(NameId); } }
        public int DescribeId;
        public string Describe { get { return LanguageManager.ToContent(DescribeId); } }
        public string SpriteId;
        public SpriteId BigSpriteId;
        public ItemType ItemType;

        public TableTemplateItem(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            // A column before each text ID is skipped, so the IDs come from the second and fourth
            // columns after the base ones.
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref this.NameId);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref this.DescribeId);
            s.Parse(LineIndex, ref this.SpriteId);
            s.Parse(LineIndex, ref this.BigSpriteId, TypeUtils.GetEnumInvalid<SpriteId>());
            s.Parse(LineIndex, ref this.ItemType, TypeUtils.GetEnumInvalid<ItemType>());
        }

        public override void PostImportData()
        {
        }
    }
}
