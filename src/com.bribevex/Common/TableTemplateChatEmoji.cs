/*
 * Template for one chat emoji row that reads an icon name and then an escape character string, in
 * that column order, after the base fields.
 */
using DataPacker;
namespace com.bribevex.Common
{
    public class TableTemplateChatEmoji : TableTemplateBase
    {
        public TableTemplateChatEmoji(int lineIndex) : base(lineIndex)
        {
        }
        public string Icon;
        public string EscapeChar;
	
        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref Icon);
            s.Parse(LineIndex, ref EscapeChar);
        }
    }
}
