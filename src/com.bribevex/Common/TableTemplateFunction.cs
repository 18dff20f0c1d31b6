/*
 * Reads one row giving an OpenLevel and an Info string, in that column order after the base
 * columns. Nothing is done after import.
 */
namespace com.bribevex.Common
{
    public class TableTemplateFunction : TableTemplateBase
    {
        public int OpenLevel;
        public string Info;

        public TableTemplateFunction(int lineIndex)
            : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref this.OpenLevel);
            s.Parse(LineIndex, ref this.Info);
        }

        public override void PostImportData()
        {
        }
    }
}
