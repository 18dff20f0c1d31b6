/*
 * Stores one AudioId per model row for each AudioType, read from consecutive columns in the enum's
 * declaration order. GetAudioId maps a requested AudioType to its slot and rejects values the enum
 * does not define.
 */
namespace com.bribevex.Common
{
    public class TableTemplateModelAudio : TableTemplateBase
    {
        public enum AudioType
        {
            /// <summary>
            /// 移动
            /// </summary>
            YiDong,
            /// <summary>
            /// 开火
            /// </summary>
            KaiHuo,
            /// <summary>
            /// 死亡
            /// </summary>
            SiWang,
            /// <summary>
            /// 命中
            /// </summary>
            MingZhong,
            /// <summary>
            /// 击穿
            /// </summary>
            JiChuan,
            /// <summary>
            /// 未命中
            /// </summary>
            WeiMingZhong,
            /// <summary>
            /// 跳弹
            /// </summary>
            TiaoDan,
            /// <summary>
            /// 特写开火
            /// </summary>
            TeXieKaiHuo,
            /// <summary>
            /// 杀车
            /// </summary>
            ShaChe
        }
        /// <summary>
        /// Sized by TypeUtils.GetEnumCount for AudioType. The members take default values from 0,
        /// so index i holds the column for the member whose value is i.
        /// </summary>
        private readonly AudioId[] _audioIds = new AudioId[TypeUtils.GetEnumCount<AudioType>()];

        public TableTemplateModelAudio(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);

            for (int i = 0; i < _audioIds.Length; ++i)
            {
                // Parse is called with an int here, so each column is read into a fresh local and
                // then cast to AudioId.
                int value = -1;
                s.Parse(LineIndex, ref value);
                _audioIds[i] = (AudioId)value;
            }
        }

        public AudioId GetAudioId(AudioType audioType)
        {
            // An undefined AudioType, such as an out-of-range int cast to it, logs an error and
            // returns the invalid AudioId instead of indexing the array.
            if (!TypeUtils.IsEnumDefined<AudioType>(audioType))
            {
                LogManager.LogError("Invalid audio type ", audioType);
                return TypeUtils.GetEnumInvalid<AudioId>();
            }

            return _audioIds[(int)audioType];
        }
    }
}
