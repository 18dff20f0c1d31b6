/*
 * Template for one loading hint row that skips one column after the base fields and reads the
 * hint's text id, which Hint resolves through LanguageManager on each read.
 */
using DataPacker;

namespace com.bribevex.Common
{
    public class TableTemplateLoadingText : TableTemplateBase
    {
        public TableTemplateLoadingText(int lineIndex) : base(lineIndex)
        {
        }

        public int HintId;

        public string Hint
        {
            get { return LanguageManager.ToContent(HintId); }
        }
        
        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref HintId);
        }

        public override void PostImportData()
        {
            
        }
    }
}
