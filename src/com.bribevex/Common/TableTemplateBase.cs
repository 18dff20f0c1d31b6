/*
 * Base for table rows: stores the line index given at construction and reads the template ID as
 * the first field of that line. Subclasses extend MapData with later fields and PostImportData
 * with post-load work.
 */
namespace com.bribevex.Common
{
    /// <summary>
    /// 表格模版基类：每行第0列是模版ID
    /// </summary>
    public abstract class TableTemplateBase : ITableTemplateBase
    {
        private int _templateId;

        protected TableTemplateBase(int lineIndex)
        {
            LineIndex = lineIndex;
        }

        public int TemplateId
        {
            get { return _templateId; }
        }

        public int LineIndex { get; private set; }

        public virtual void MapData(ITableSerializer s)
        {
            s.Parse(LineIndex, ref _templateId);
        }

        public virtual void PostImportData()
        {
        }
    }
}
