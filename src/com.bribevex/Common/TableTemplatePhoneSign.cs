/*
 * Reads one row of a number, a day string, a description and a SpriteId icon, in that column order
 * after the base columns. The icon is parsed against SpriteId's invalid value. PostImportData does
 * nothing.
 */
namespace com.bribevex.Common
{
    public class TableTemplatePhoneSign : TableTemplateBase
    {
        public int Num;
        public string Day;
        public string Desc;
        public SpriteId Icon;

        public TableTemplatePhoneSign(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref this.Num);
            s.Parse(LineIndex, ref this.Day);
            s.Parse(LineIndex, ref this.Desc);
            s.Parse(LineIndex, ref this.Icon, TypeUtils.GetEnumInvalid<SpriteId>());
        }

        public override void PostImportData()
        {
        }
    }
}
