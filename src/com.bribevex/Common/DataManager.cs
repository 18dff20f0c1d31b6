/*
 * Loads config and three packed table resources into one map keyed by row type, runs post-import
 * processing, and then answers row lookups by type and ID. A missing table is logged, and lookups
 * on it return null, zero or nothing. InitAsync must finish before any lookup, since every
 * accessor reads _tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataPacker;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 数据管理：启动时读配置和表格数据包，按模版类型提供表格数据
    /// </summary>
    public class DataManager : Singleton<DataManager>
    {
        /// <summary>
        /// Row type mapped to a dictionary from template ID to row; filled by
        /// TableLoader.LoadTables and read by every accessor.
        /// </summary>
        private readonly IDictionary<Type, IDictionary<int, IData>> _tables = new Dictionary<Type, IDictionary<int, IData>>();

        public bool IsRegisterComplete { get; set; }

        public ConfigManager ConfigManager
        {
            get { return Singleton<ConfigManager>.Instance; }
        }

        /// <summary>
        /// 读配置，读公共、客户端、多语言三个表格数据包（先读到的表不被后面的替换），再做导入后处理
        /// </summary>
        public IEnumerator InitAsync()
        {
            // 表只加载一次(再次加载会重复累加转盘权重等静态数据)
            if (IsRegisterComplete)
            {
                yield break;
            }
            ConfigManager.Load();
            LoadTableFile(PathUtils.PublicTableFileResourcePath);
            LoadTableFile(PathUtils.ClientTableFileResourcePath);
            LoadTableFile(PathUtils.LanguageTableFileResourcePath);
            // The coroutine waits here until post-import processing of all three loaded files
            // ends.
            yield return TableLoader.AllTablePostImportData(_tables);
            LogManager.Log("DataManager: configs and ", _tables.Count, " tables loaded");
        }

        private void LoadTableFile(string resourcePath)
        {
            var asset = Resources.Load<TextAsset>(resourcePath);
            // A missing resource is logged and skipped, so the remaining files still load and
            // later lookups on its tables find nothing.
            if (asset == null)
            {
                LogManager.LogError("table file not found: ", resourcePath);
                return;
            }

            TableLoader.LoadTables(new TableUnPacker(asset.bytes), _tables);
        }

        private IDictionary<int, IData> GetTable<T>()
        {
            IDictionary<int, IData> table;
            // An unloaded type is logged on every lookup and null is returned; the callers below
            // turn that into a null row, no iteration or a count of 0.
            if (!_tables.TryGetValue(typeof(T), out table))
            {
                LogManager.LogError("table not loaded: ", typeof(T).Name);
            }
            return table;
        }

        /// <summary>
        /// 按ID取一行，没有时为 null
        /// </summary>
        public T GetTableData<T>(int id) where T : class, ITableTemplateBase
        {
            IData data = null;
            var table = GetTable<T>();
            // Example: an absent id 5 gives null, while a present one gives the stored row cast to
            // T.
            return table != null && table.TryGetValue(id, out data) ? (T)data : null;
        }

        /// <summary>
        /// 按ID顺序遍历每一行；filter 不为 null 时只遍历满足条件的行
        /// </summary>
        public void TableTemplatesForeach<T>(Action<T> action, Func<T, bool> filter = null) where T : class, ITableTemplateBase
        {
            var table = GetTable<T>();
            if (table == null)
            {
                return;
            }

            // Rows come in the dictionary's enumeration order of Values.
            foreach (var data in table.Values)
            {
                var row = (T)data;
                if (filter == null || filter(row))
                {
                    action(row);
                }
            }
        }

        public int GetTableRowCount<T>() where T : class, ITableTemplateBase
        {
            var table = GetTable<T>();
            return table == null ? 0 : table.Count;
        }

        /// <summary>
        /// 按ID顺序的第 index 行
        /// </summary>
        public T GetTableDataByLine<T>(int index) where T : class, ITableTemplateBase
        {
            // ElementAt walks Values up to index on each call, so cost grows with index. An
            // out-of-range index, or an unloaded table whose lookup returned null, throws.
            return (T)GetTable<T>().Values.ElementAt(index);
        }
    }
}
