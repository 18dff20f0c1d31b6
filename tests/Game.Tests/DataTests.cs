/*
 * Loads the packed tables, text and configs with GameData.LoadAtStart and checks lookups against
 * known rows and config values. It then feeds a hand-written pack straight to TableLoader, with
 * console output captured, to see how a bad row is handled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using com.bribevex;
using com.bribevex.Common;
using DataPacker;
using Xunit;

namespace Game.Tests
{
    public class DataTests
    {
        [Fact]
        public void LoadingAtStartFillsTablesAndConfigs()
        {
            GameData.LoadAtStart();

            Assert.True(ManagerMediator.DataManager.IsRegisterComplete);
            Assert.Equal("x3", ManagerMediator.TextDict.GetString(TextDictType.Multiply, 3));
            Assert.Equal(7, ManagerMediator.TextDict.GetString(TextDictType.TableName).Split(',').Length);

            var slot = ManagerMediator.DataManager.GetTableData<TableTemplateZhuanPan>(4);
            Assert.Equal(1, slot.ItemId);
            Assert.Equal(500f, slot.Count);
            Assert.Equal(20, slot.Weight);
            Assert.Equal(6, ManagerMediator.DataManager.GetTableRowCount<TableTemplateZhuanPan>());
            // The six rows' weights add up to 100, and row 4 carries 20 of them.
            Assert.Equal(100, TableTemplateZhuanPan.WeightTotle);
            Assert.Equal("金币", ManagerMediator.DataManager.GetTableData<TableTemplateItem>(slot.ItemId).Name);

            Assert.Equal("http://127.0.0.1:8765/", ConfigManager.AppInfoConfig.ServerBaseURL);
            Assert.False(ConfigManager.AppInfoConfig.IsNextVersion());
            Assert.Equal(60, ConfigManager.AppInfoConfig.GetAppRedTime());
            Assert.Equal(5, ManagerMediator.ConfigManager.IdiomConstantsConfig.Extra_Box_Luck_Draw_NUM);

            // 配置里没有本包的条目:取不到值,不抛异常
            AppInfoConfig other = UnityEngine.JsonUtility.FromJson<AppInfoConfig>("{\"_appMap\":[]}");
            other.Init();
            Assert.Null(other.GetAppFValue());
            Assert.Null(other.GetAppDownloadUrl());
            Assert.Equal(0, other.GetAppRedTime());
            Assert.False(other.IsUpdateByBrowser());
        }

        [Fact]
        public void MissingIdGivesNull()
        {
            GameData.LoadAtStart();

            // An id that has no row gives null rather than an exception.
            Assert.Null(ManagerMediator.DataManager.GetTableData<TableTemplateItem>(9999));
        }

        [Fact]
        public void MalformedRowIsReportedAndSkipped()
        {
            GameData.LoadAtStart();
            // Each table starts with a #table line, and rows are tab-separated. Row 2 of zhuan_pan
            // has only three columns, so it is the malformed one; rows 1 and 3 are complete, and a
            // language row follows.
            const string pack = "#table zhuan_pan\n1\t1\t100\t30\n2\t2\t1\n3\t3\t1\t20\n#table language\n7\t好\t\t\n";
            var tables = new Dictionary<Type, IDictionary<int, IData>>();
            var log = new StringWriter();
            var console = Console.Out;
            // The loader reports bad rows on the console, so the output is redirected into log and
            // restored in finally even if loading throws.
            Console.SetOut(log);
            try
            {
                TableLoader.LoadTables(new TableUnPacker(Encoding.UTF8.GetBytes(pack)), tables);
            }
            finally
            {
                Console.SetOut(console);
            }

            var zhuanPan = tables[typeof(TableTemplateZhuanPan)];
            // Only the short row is skipped; the rows before and after it are kept.
            Assert.Equal(new[] { 1, 3 }, new List<int>(zhuanPan.Keys));
            Assert.Equal(20, ((TableTemplateZhuanPan)zhuanPan[3]).Weight);
            // The language table after the bad row is still loaded.
            Assert.True(tables.ContainsKey(typeof(TableTemplateLanguage)));
            // The report counts rows from 0, so the second zhuan_pan row appears as row[1],
            // together with its 3 columns.
            Assert.Contains("table[zhuan_pan] row[1], column count[3]", log.ToString());
        }
    }
}
