/*
 * Reads one display row of a name, an icon string and an ItemType, in that column order. The
 * ItemType parse receives the type's invalid value as an extra argument. Nothing runs after
 * import.
 */
namespace com.bribevex.Common
{
    public class TableTemplatePhoneDrawShow : TableTemplateBase
    {
        public string Name;
        public string Icon;
        public ItemType ItemType;

        public TableTemplatePhoneDrawShow(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref this.Name);
            s.Parse(LineIndex, ref this.Icon);
            s.Parse(LineIndex, ref this.ItemType, TypeUtils.GetEnumInvalid<ItemType>());
        }

        public override void PostImportData()
        {
        }
    }
}
