/*
 * Turns unpacked table data into template objects, then runs their post-import steps. LoadTables
 * looks up each packed table name in s_TableDefines and builds one template per valid row by
 * reflection. Each template reads its own columns through MapData, and the rows are stored by
 * TemplateId under the template type in the caller's dictionary. AllTablePostImportData is a
 * coroutine that then walks that same dictionary, calls PostImportData on every row and refreshes
 * the managers that depend on the tables, one step per frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Wintellect.PowerCollections;
using TimeSpan = System.TimeSpan;
using DataPacker;
using UnityEngine;

namespace com.bribevex.Common
{
    using Wintellect.PowerCollections;
    public static class TableLoader
    {
        /// <summary>
        /// Maps table names to template types; LoadTables ignores any packed table whose name is
        /// not listed here. Each type is created with ReflectionUtils.New(type, rowIndex), so it
        /// needs a constructor that takes the row index as an int.
        /// </summary>
        public static readonly IDictionary<string, Type> s_TableDefines = new Dictionary<string, Type>()
        {
            {"animation", typeof(TableTemplateAnimation)},
            {"audio", typeof(TableTemplateAudio)},
            {"chat_emoji", typeof(TableTemplateChatEmoji)},
            {"client_guangbo", typeof(TableTemplateClientGuangbo)},
            {"dian_gu_word", typeof(TableTemplateDianGuWord)},
            {"effect", typeof(TableTemplateEffect)},
            {"god_friends", typeof(TableTemplateGodFriends)},
            {"loading", typeof(TableTemplateLoading)},
            {"loading_text", typeof(TableTemplateLoadingText)},
            {"message_box", typeof(TableTemplateMessageBox)},
            {"model", typeof(TableTemplateModel)},
            {"model_audio", typeof(TableTemplateModelAudio)},
            {"scene", typeof(TableTemplateScene)},
            {"sprite", typeof(TableTemplateSprite)},
            {"text_dict", typeof(TableTemplateTextDict)},
            {"voice", typeof(TableTemplateVoice)},
            {"phone_draw_show", typeof(TableTemplatePhoneDrawShow)},
            {"wrong_text_dict", typeof(TableTemplateWrongTextDict)},
            {"ball_level", typeof(TableTemplateBallLevel)},
            {"channel", typeof(TableTemplateChannel)},
            {"function", typeof(TableTemplateFunction)},
            {"item", typeof(TableTemplateItem)},
            {"language", typeof(TableTemplateLanguage)},
            {"zhuan_pan", typeof(TableTemplateZhuanPan)},
            {"phone_sign", typeof(TableTemplatePhoneSign)},
        };

        public static ICollection<string> AllTableNames
        {
            // Returns the dictionary's live key collection, not a snapshot.
            get { return s_TableDefines.Keys; }
        }

        public static Type TableTemplate(string tableName)
        {
            Type tableType = null;
            // An unknown name logs an error and returns null rather than throwing.
            if (!s_TableDefines.TryGetValue(tableName, out tableType))
            {
                LogManager.LogError("find table error");
            }

            return tableType;
        }

        public static void LoadTables(TableUnPacker tableUnPacker,
            IDictionary<Type, IDictionary<int, IData>> loadedTables)
        {
            LogManager.Log("Begin Load Tables");

            // A null unpacker returns before IsRegisterComplete is set, unlike the success and
            // exception paths below.
            if (tableUnPacker == null)
            {
                return;
            }

            try
            {
                tableUnPacker.UnpackAll();
                for (var index = 0; index < tableUnPacker.TableCount; index++)
                {
                    // TableNames and TableContents are read at the same index, so entry N of one
                    // must describe entry N of the other.
                    var tableName = tableUnPacker.TableNames[index];
                    if (s_TableDefines.ContainsKey(tableName))
                    {
                        var tableType = s_TableDefines[tableName];
                        // A type already present in loadedTables is left untouched, so on a second
                        // call or a repeated table name the first loaded version stays.
                        if (!loadedTables.ContainsKey(tableType))
                        {
                            var tableContent = tableUnPacker.TableContents[index];
                            var tableSerializer = new TableSerializer(tableName, tableContent, tableUnPacker.StringCache);
                            // A table with no rows is logged and skipped, so its type gets no
                            // entry in loadedTables at all.
                            if (tableSerializer.RowCount <= 0)
                            {
                                LogManager.LogError(tableName, ": invalid row count [", tableSerializer.RowCount, "]");
                                continue;
                            }

                            // PowerCollections' OrderedDictionary keeps its keys sorted, so rows
                            // enumerate by ascending TemplateId, not by row position.
                            var tableDictionary = new OrderedDictionary<int, IData>();
                            for (int i = 0, icnt = tableSerializer.RowCount; i < icnt; ++i)
                            {
                                // Rows that fail CheckRow are dropped without a log.
                                if (tableContent != null && i >= 0 && tableSerializer.CheckRow(i))
                                {
                                    if (!s_TableDefines.ContainsKey(tableName))
                                    {
                                        LogManager.LogError("没有注册表格", tableName);
                                        continue;
                                    }

                                    // Each row gets its own instance built from its row index,
                                    // which MapData then passes to the serializer as LineIndex.
                                    var table =
                                        ReflectionUtils.New(s_TableDefines[tableName], i) as ITableTemplateBase;
                                    if (table == null)
                                    {
                                        LogManager.LogError("没有注册表格", tableName);
                                        continue;
                                    }

                                    table.MapData(tableSerializer);
                                    // On a repeated TemplateId the first row wins and later ones
                                    // are logged and dropped: if rows 3 and 7 both carry id 1001,
                                    // row 3 is kept.
                                    if (tableDictionary.ContainsKey(table.TemplateId))
                                    {
                                        LogManager.LogError("表格存在相同Id table :", tableName, "  Id: ",
                                            table.TemplateId);
                                        continue;
                                    }

                                    tableDictionary.Add(new KeyValuePair<int, IData>(table.TemplateId, table));
                                }
                            }

                            loadedTables.Add(tableType, tableDictionary);
                        }
                    }
                }

                // Completion is flagged on both the normal path and the exception path. A failed
                // load therefore still reports registration as finished, and loadedTables may hold
                // only the tables handled before the exception.
                ManagerMediator.DataManager.IsRegisterComplete = true;
            }
            catch (Exception e)
            {
                ManagerMediator.DataManager.IsRegisterComplete = true;
                LogManager.LogError(e);
            }
        }

        public static IEnumerator AllTablePostImportData(IDictionary<Type, IDictionary<int, IData>> loadedTables)
        {
            // Outside play mode the coroutine ends at once and none of the steps below run.
            if (!Application.isPlaying)
            {
                yield break;
            }

            // Every row's PostImportData finishes before any of the manager refreshes below begin.
            foreach (var kv in loadedTables)
            {
                foreach (var okv in kv.Value)
                {
                    okv.Value.PostImportData();
                }
            }

            ManagerMediator.TextDict.ReInit();
            // Each yield return null waits one frame in a Unity coroutine, which spreads the
            // refresh steps over several frames.
            yield return null;
            ManagerMediator.DailyRefreshTimeManager.OnLoadTable();

            yield return null;
            ManagerMediator.CentreServerDailyRefreshTimeManager.OnLoadTable();

            yield return null;
            TableTemplateSprite.CalcSpriteIndex();

            // Copies the client config's release-build debug logging flag into the log manager
            // once the tables are in place.
            Singleton<LogManager>.Instance.DebugLogInReleaseBuild = ManagerMediator.ConfigManager.ClientConfig
                .DebugLogInReleaseBuild;
            yield return null;
        }
    }
}
