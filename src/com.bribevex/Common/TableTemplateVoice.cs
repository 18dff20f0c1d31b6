/*
 * Maps one voice row: a name, the VoiceId that serves as both enum name and comment, a delay and
 * an array of audio IDs. One column is skipped before the delay.
 */
namespace com.bribevex.Common
{
    public class TableTemplateVoice : TableTemplateBase, ITableTemplateEnum
    {
        /// <summary>
        /// 配音表头(策划)
        /// </summary>
        public string VoiceName;

        /// <summary>
        /// 配音ID(策划)
        /// </summary>
        public string VoiceId;

        /// <summary>
        /// 延迟时间
        /// </summary>
        public int DelayTimes;

        /// <summary>
        /// 配音资源拆分[10001, 10002, 10003, 10004]
        /// </summary>
        public int[] AudioIds;

        public TableTemplateVoice(int lineIndex)
            : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref this.VoiceName);
            s.Parse(LineIndex, ref this.VoiceId);
            // Skips the column between VoiceId and DelayTimes. Without this step, the delay and
            // the audio IDs would each be read from the column before their own.
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref this.DelayTimes);
            s.Parse(LineIndex, ref this.AudioIds);
        }

        public string EnumString { get { return VoiceId; } }
        public string Comment { get { return VoiceId; } }
    }
}
