/*
 * Template for one audio table row that reads the enum string, path, audio type, loop and fade
 * flags, and default volume. It also derives a resource path from the audio path.
 */
using com.bribevex.Context.Config;
using DataPacker;

namespace com.bribevex.Common
{
    public class TableTemplateAudio : TableTemplateBase,ITableTemplateEnum
    {
        public TableTemplateAudio(int lineIndex) : base(lineIndex)
        {
        }

        private string _audioEnumString;
        private string _audioPath;
        public SDK.Audio.AudioManager.AudioTypeSource.AudioType AudioType;
        public bool IsLoop;
        public bool IsFadeIn;
        public bool IsFadeOut;
        public float DefaultVolume;
        public string ResourcePath { get; private set; }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            // Each Parse call takes the row's next column, so the order of these calls must match
            // the table's column order.
            s.Parse(LineIndex, ref _audioEnumString);
            s.Parse(LineIndex, ref _audioPath);
            s.Parse(LineIndex, ref AudioType, TypeUtils.GetEnumInvalid<SDK.Audio.AudioManager.AudioTypeSource.AudioType>());
            s.Parse(LineIndex, ref IsLoop);
            s.Parse(LineIndex, ref IsFadeIn);
            s.Parse(LineIndex, ref IsFadeOut);
            s.Parse(LineIndex, ref DefaultVolume);
            // This line must stay after _audioPath is parsed, because the resource path is derived
            // from it.
            ResourcePath = PathUtils.GetResourcePathFromAudioPath(_audioPath);
        }

        public string EnumString
        {
            get { return _audioEnumString; }
        }

        public string Comment
        {
            get { return _audioPath; }
        }
    }
}
