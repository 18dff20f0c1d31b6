/*
 * Template for one client broadcast row, plus a static index of all such rows. MapData reads the
 * row's content text id, channel, priority, flags and time strings. InitData later rebuilds
 * sClientGuangBoDic from the rows the data manager holds and registers default-channel rows with
 * GuangBoModel, so it must run after the tables are loaded. ClearData empties the index again.
 */
using System.Collections.Generic;
using com.bribevex.Context.Game.GuangBo;
using DataPacker;
using static com.bribevex.Context.Game.GuangBo.GuangBoDefine;

namespace com.bribevex.Common
{
    public class TableTemplateClientGuangbo : TableTemplateBase
    {
        public static readonly Dictionary<int, TableTemplateClientGuangbo> sClientGuangBoDic =
            new Dictionary<int, TableTemplateClientGuangbo>();

        public int ContentId;
        public GuangBoChannelType GuangBoChannelType;
        public int Priority;

        public bool IsClientGuangBo;

        public string[] GuangBoTimes;

        public bool IsCanControl;

        public string Content
        {
            // The text is resolved through LanguageManager on every read, not cached.
            get { return LanguageManager.ToContent(ContentId); }
        }

        public static bool IsInitedData
        {
            // This becomes true once InitData has added at least one row; an empty table leaves it
            // false.
            get { return sClientGuangBoDic.Count > 0; }
        }

        public TableTemplateClientGuangbo(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            // The first column after the base fields is skipped and never stored.
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref ContentId);
            s.Parse(LineIndex, ref GuangBoChannelType, TypeUtils.GetEnumInvalid<GuangBoChannelType>());
            s.Parse(LineIndex, ref Priority);
            s.Parse(LineIndex, ref IsClientGuangBo);
            s.Parse(LineIndex, ref GuangBoTimes);
            s.Parse(LineIndex, ref IsCanControl);
        }

        public override void PostImportData()
        {
        }

        public static void InitData()
        {
            sClientGuangBoDic.Clear();
            ManagerMediator.DataManager.TableTemplatesForeach<TableTemplateClientGuangbo>(
                tableRow =>
                {
                    // Dictionary.Add throws if the same TemplateId comes up twice.
                    sClientGuangBoDic.Add(tableRow.TemplateId, tableRow);
                    if (tableRow.GuangBoChannelType == GuangBoChannelType.TYPE_DEFAULT_CHANNEL)
                    {
                        Singleton<GuangBoModel>.Instance.DefaultChannelGuangBoInfos.Add(
                            new GuangBoInfo(
                                true, tableRow.TemplateId, tableRow.IsCanControl));
                    }
                });
        }

        public static void ClearData()
        {
            sClientGuangBoDic.Clear();
        }
    }
}
