/*
 * Reads one row holding a single error message string after the base columns. PostImportData is
 * empty, so nothing is derived at import.
 */
namespace com.bribevex.Common
{
    public class TableTemplateWrongTextDict : TableTemplateBase
    {
        /// <summary>
        /// 错误信息
        /// </summary>
        public string Content;

        public TableTemplateWrongTextDict(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref this.Content);
        }

        public override void PostImportData()
        {
        }
    }
}
