/*
 * Template for one message box row. It holds an enum string, the UI it targets, a close flag, and
 * text ids for the title, two content lines, the warning, and the confirm and cancel buttons. Each
 * text property resolves its id through LanguageManager on every read.
 */
using com.bribevex.Context.UI;
using DataPacker;
using UIName = com.bribevex.Context.UI.UIDefine.Name;

namespace com.bribevex.Common
{
	public class TableTemplateMessageBox : TableTemplateBase, ITableTemplateEnum
	{
		private string _enumString;
		public com.bribevex.Context.UI.UIDefine.Name UIName;
		public int TitleId;
		public int Content1Id;
		public int Content2Id;
		public int WarningContentId;
		public int ConfirmTextId;
		public int CancelTextId;
		public bool IsClose;
		public string Title
		{
			get { return LanguageManager.ToContent(TitleId); }
		}

		public string Content1
		{
			get { return LanguageManager.ToContent(Content1Id); }
		}

		public string Content2
		{
			get { return LanguageManager.ToContent(Content2Id); }
		}

		public string WarningContent
		{
			get { return LanguageManager.ToContent(WarningContentId); }
		}

		public string ConfirmText
		{
			get { return LanguageManager.ToContent(ConfirmTextId); }
		}

		public string CancelText
		{
			get { return LanguageManager.ToContent(CancelTextId); }
		}

		public TableTemplateMessageBox(int lineIndex) : base(lineIndex)
		{
		}

		public override void MapData(ITableSerializer s)
		{
			base.MapData(s);
				s.Parse(LineIndex, ref _enumString);
			s.Parse(LineIndex, ref UIName, TypeUtils.GetEnumInvalid<UIName>());
			// Skipped columns are interleaved with the text ids, and Content2 is preceded by two
			// of them. Parse and SkipField calls follow column order, so this sequence must mirror
			// the table layout exactly.
			s.SkipField(LineIndex);
				s.Parse(LineIndex, ref TitleId);
			s.SkipField(LineIndex);
				s.Parse(LineIndex, ref Content1Id);
			s.SkipField(LineIndex);
			s.SkipField(LineIndex);
				s.Parse(LineIndex, ref Content2Id);
			s.SkipField(LineIndex);
				s.Parse(LineIndex, ref WarningContentId);
			s.SkipField(LineIndex);
				s.Parse(LineIndex, ref ConfirmTextId);
			s.SkipField(LineIndex);
				s.Parse(LineIndex, ref CancelTextId);
				s.Parse(LineIndex, ref IsClose);
		}

	    public string EnumString { get { return _enumString; } }

	    /// <summary>
	    /// Unlike EnumString, this returns text from LanguageManager, looked up each time it is
	    /// read.
	    /// </summary>
	    public string Comment { get { return Content1; } }
	}
}
