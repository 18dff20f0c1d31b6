/*
 * Template for one idiom story row, holding text ids for the idiom, author, explanation, source
 * and story, plus a pinyin string and an icon. Each text property resolves its id through
 * LanguageManager when read. PostImportData appends the row to the static IdiomDianGuList, so that
 * list fills up as TableLoader's post-import pass walks the table.
 */
using System.Collections.Generic;
using DataPacker;

namespace com.bribevex.Common
{
    public class TableTemplateDianGuWord : TableTemplateBase
    {
        public static readonly List<TableTemplateDianGuWord> IdiomDianGuList = new List<TableTemplateDianGuWord>();

        public int IdiomId;
        public string PinYin;
        public int AuthorId;
        public int ExplainId;
        public int SourceId;
        public int DianGuId;
        public string Icon;

        public string Idiom
        {
            get { return LanguageManager.ToContent(IdiomId); }
        }

        public string Author
        {
            get { return LanguageManager.ToContent(AuthorId); }
        }

        public string Explain
        {
            get { return LanguageManager.ToContent(ExplainId); }
        }

        public string Source
        {
            get { return LanguageManager.ToContent(SourceId); }
        }

        public string DianGu
        {
            get { return LanguageManager.ToContent(DianGuId); }
        }

        public TableTemplateDianGuWord(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            // A skipped column sits before most of the text ids, so removing or reordering a skip
            // shifts every later field.
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref IdiomId);
            s.Parse(LineIndex, ref PinYin);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref AuthorId);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref ExplainId);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref SourceId);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref DianGuId);
            s.Parse(LineIndex, ref Icon);
        }

        public override void PostImportData()
        {
            // Each call appends one row, so the list holds rows in the order the post-import pass
            // visits them.
            IdiomDianGuList.Add(this);
        }
    }
}
