namespace com.bribevex.SDK
{
    /// <summary>
    /// 场景子配置（本游戏只用到 CombatPointType，作为 TableTemplateMovieBehaviour 的字段类型；表中没有这一列的值）
    /// </summary>
    public static class SceneSubConfig
    {
        // 身上的站位
        public enum CombatPointType
        {
        }
    }
}
