/*
 * Looks up language-table rows by ID and returns the text for one fixed language, plus a helper
 * that assigns a string to a UI Text.
 */
using UnityEngine.UI;

namespace com.bribevex.Common
{
    /// <summary>
    /// 多语言：language 表按ID取当前语言的文字
    /// </summary>
    public static class LanguageManager
    {
        /// <summary>
        /// Counted once when the type initializes, from the enum's values.
        /// </summary>
        public static readonly int LanguageTypeCount = TypeUtils.GetEnumCount<LanguageType>();

        public static readonly LanguageType LanguageType = LanguageType.SimplifiedChinese;

        public static string ToContent(int id)
        {
            var row = ManagerMediator.DataManager.GetTableData<TableTemplateLanguage>(id);
            if (row == null)
            {
                LogManager.LogError("language has no id ", id);
                // A missing ID is logged and gives an empty string, so the UI shows blank text
                // instead of failing.
                return string.Empty;
            }

            return row.GetContent(LanguageType);
        }

        public static void SetText(Text text, string content)
        {
            text.text = content;
        }
    }
}
