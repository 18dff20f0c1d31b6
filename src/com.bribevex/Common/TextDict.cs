/*
 * Caches text-dictionary rows by enum key and returns them, formatted when arguments are given.
 * ReInit must run after tables load, because GetString reads only the cache.
 */
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 文字字典：text_dict 表按 TextDictType 取当前语言的文字，有参数时按 {0} {1}... 格式化
    /// </summary>
    public class TextDict : Singleton<TextDict>
    {
        private readonly Dictionary<TextDictType, string> _texts = new Dictionary<TextDictType, string>();

        public void ReInit()
        {
            _texts.Clear();
            ManagerMediator.DataManager.TableTemplatesForeach<TableTemplateTextDict>(
                row => _texts[(TextDictType)row.TemplateId] = row.GetText());
        }

        public string GetString(TextDictType type, params object[] args)
        {
            string text;
            if (!_texts.TryGetValue(type, out text))
            {
                LogManager.LogError("text_dict has no ", type);
                return string.Empty;
            }

            // Example: "{0} coins" with argument 5 gives "5 coins"; with no arguments the text is
            // returned as written, braces included.
            return args.Length == 0 ? text : string.Format(text, args);
        }
    }
}
