/*
 * Template for one effect row that reads an id string and a name, then hands the rest of the row
 * to its EffectDatabase.
 */
using com.bribevex.Context.Config;
using com.bribevex.SDK;
using DataPacker;

namespace com.bribevex.Common
{
    public class TableTemplateEffect : TableTemplateBase, ITableTemplateEnum
    {
        public readonly EffectDatabase EffectDatabaseValue = new EffectDatabase();
        private string _effectIdString;
        private string _name;
        public TableTemplateEffect(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref _effectIdString);
            s.Parse(LineIndex, ref _name);
            // This call must stay after the two Parse calls, because the database reads the
            // columns that follow them.
            EffectDatabaseValue.MapData(s, LineIndex);
        }
        public string EnumString { get { return _effectIdString; } }
        public string Comment { get { return _name; } }
    }
}
