namespace com.bribevex.Common
{
    /// <summary>
    /// Starts at 1, so default(VoiceId), which is 0, is not a named member.
    /// </summary>
    public enum VoiceId
    {
        /// <summary>
        /// 金币战斗获得金币音效
        /// </summary>
        Voice_JiChuan = 1,
    }
}
