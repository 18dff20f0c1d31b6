/*
 * Parses a UTF-8 text pack into named tables whose rows hold indexes into one shared list of
 * distinct strings. UnpackAll must run before TableNames, TableContents, StringCache or TableCount
 * are read. It resets all of them, so a second call rebuilds the same result from the same bytes.
 * Each "#table" line opens a new row list, and the data lines after it are appended to that list.
 * ToStringIndex gives each distinct field text one index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using com.bribevex.Common;

namespace DataPacker
{
    /// <summary>
    /// 表格数据包解包。数据包是 UTF-8 文本："#table 表名" 一行开始一张表，其后每行一条记录，字段以 Tab 分隔；
    /// 空行和其它以 # 开头的行不读。字段内容存入字符串缓存，记录里存缓存索引
    /// </summary>
    public class TableUnPacker
    {
        private const string TableLinePrefix = "#table ";

        private readonly byte[] _data;
        /// <summary>
        /// Reverse lookup of StringCache, so a repeated field text reuses its index instead of
        /// adding a new entry.
        /// </summary>
        private readonly Dictionary<string, UInt16> _stringIndexes = new Dictionary<string, UInt16>();

        public TableUnPacker(byte[] data)
        {
            _data = data;
        }

        public List<string> TableNames { get; private set; }

        public List<List<List<UInt16>>> TableContents { get; private set; }

        public List<string> StringCache { get; private set; }

        public int TableCount
        {
            // TableNames is null until UnpackAll runs, so reading this earlier throws.
            get { return TableNames.Count; }
        }

        public void UnpackAll()
        {
            TableNames = new List<string>();
            TableContents = new List<List<List<UInt16>>>();
            StringCache = new List<string>();
            _stringIndexes.Clear();

            List<List<UInt16>> rows = null;
            // The byte order mark is stripped because GetString keeps it as a character, and a
            // first "#table" line would then fail the prefix test.
            var reader = new StringReader(Encoding.UTF8.GetString(_data).TrimStart('\uFEFF'));
            for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                // Tested before the '#' skip, because a table line also starts with '#'. For
                // example, "#table Items " gives the name "Items".
                if (line.StartsWith(TableLinePrefix, StringComparison.Ordinal))
                {
                    rows = new List<List<UInt16>>();
                    TableNames.Add(line.Substring(TableLinePrefix.Length).Trim());
                    TableContents.Add(rows);
                }
                else if (line.Length == 0 || line[0] == '#')
                {
                    continue;
                }
                else if (rows == null)
                {
                    // A data line before the first table header is logged and dropped.
                    LogManager.LogError("TableUnPacker: row before any table: ", line);
                }
                else
                {
                    // Split keeps empty fields, so "a\t\tb" gives three fields, and the middle one
                    // is cached as "".
                    var fields = line.Split('\t');
                    var row = new List<UInt16>(fields.Length);
                    foreach (var field in fields)
                    {
                        row.Add(ToStringIndex(field));
                    }
                    rows.Add(row);
                }
            }
        }

        private UInt16 ToStringIndex(string value)
        {
            UInt16 index;
            if (!_stringIndexes.TryGetValue(value, out index))
            {
                // The first time a text appears, it gets the next position in StringCache. For
                // example, the third distinct text gets index 2.
                index = (UInt16)StringCache.Count;
                StringCache.Add(value);
                _stringIndexes.Add(value, index);
            }
            return index;
        }
    }
}
