/*
 * Template for one ball level row, holding a single BallExp value read after the base fields; its
 * post-import step does nothing.
 */
using DataPacker;

namespace com.bribevex.Common
{
    public class TableTemplateBallLevel : TableTemplateBase
    {
        public TableTemplateBallLevel(int lineIndex) : base(lineIndex)
        {
        }

        public int BallExp;

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref BallExp);
        }

        public override void PostImportData()
        {
        }
    }
}
