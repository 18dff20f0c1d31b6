/*
 * Holds one row of this table: two time strings, three integers and two text IDs. The text IDs are
 * turned into display strings through LanguageManager each time TimeFrameName or
 * NotificationContent is read. MapData reads the columns in call order.
 */
namespace com.bribevex.Common
{
    public class TableTemplateChiji : TableTemplateBase
    {
        public string StartTime;
        public string EndTime;
        public int BonusWeight;
        public int GainTiLi;
        public int BonusTemplateId;
        public string TimeFrameName { get { return LanguageManager.ToContent(TimeFrameNameId); } }
        public int TimeFrameNameId;
        public string NotificationContent { get { return LanguageManager.ToContent(NotificationContentId); } }
        public int NotificationContentId;

        public TableTemplateChiji(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref this.StartTime);
            s.Parse(LineIndex, ref this.EndTime);
            s.Parse(LineIndex, ref this.BonusWeight);
            s.Parse(LineIndex, ref this.GainTiLi);
            s.Parse(LineIndex, ref this.BonusTemplateId);
            // A column is skipped before each text ID, so TimeFrameNameId comes from the sixth
            // column after the base ones and NotificationContentId from the eighth.
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref this.TimeFrameNameId);
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref this.NotificationContentId);
        }

        public override void PostImportData()
        {
        }
    }
}
