/*
 * Tracks audio state only: which id was played last and which setting groups are muted. Muting a
 * group also stops playback, and playing while muted leaves the state unchanged.
 */
using System.Collections.Generic;
using com.bribevex.Common;

namespace com.bribevex.SDK.Audio
{
    /// <summary>
    /// 声音管理。引擎替身没有音频输出：只记录播放、停止与静音的状态
    /// </summary>
    public class AudioManager
    {
        /// <summary>
        /// 声音设置分组（静音、停止的单位）
        /// </summary>
        public enum AudioSetType
        {
            // 短音效
            Short,
        }

        /// <summary>
        /// 声音表（TableTemplateAudio）中每条声音使用的音源
        /// </summary>
        public class AudioTypeSource
        {
            public enum AudioType
            {
                Short,
            }
        }

        /// <summary>
        /// Kept as a set, so muting twice or unmuting a group that is not muted has no extra
        /// effect.
        /// </summary>
        private readonly HashSet<AudioSetType> _muteSets = new HashSet<AudioSetType>();

        /// <summary>
        /// 正在播放（最后一次播放）的声音；停止或静音后为无效值
        /// </summary>
        public AudioId PlayingAudioId { get; private set; } = TypeUtils.GetEnumInvalid<AudioId>();

        /// <summary>
        /// 播放声音；所在分组静音时不播放
        /// </summary>
        public void PlayAudio(AudioId audioId)
        {
            // Only the Short group is checked, the single member AudioSetType defines.
            if (_muteSets.Contains(AudioSetType.Short))
            {
                return;
            }
            PlayingAudioId = audioId;
        }

        public void StopAudio(AudioSetType setType)
        {
            // Resets the playing id to the same invalid value it starts with.
            PlayingAudioId = TypeUtils.GetEnumInvalid<AudioId>();
        }

        public void SetMute(AudioSetType setType, bool isMute)
        {
            if (isMute)
            {
                _muteSets.Add(setType);
                StopAudio(setType);
            }
            else
            {
                _muteSets.Remove(setType);
            }
        }
    }
}
