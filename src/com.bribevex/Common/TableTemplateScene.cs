/*
 * Maps one scene row: a name, a config path, the scene and day types, two background music IDs and
 * two entrance animation paths. One column between the music IDs and the animation paths is
 * skipped. SceneName serves as both the enum name and the comment. GetFirstCombatScene scans the
 * loaded table through ManagerMediator.DataManager to find the first combat scene.
 */
namespace com.bribevex.Common
{
    public class TableTemplateScene : TableTemplateBase, ITableTemplateEnum
    {
        /// <summary>
        ///     场景名
        /// </summary>
        public string SceneName;

        /// <summary>
        ///     场景配置的指向路径
        /// </summary>
        public string SceneConfigResourcePath;

        /// <summary>
        ///     场景类型
        /// </summary>
        public SceneType SceneType;

        /// <summary>
        ///     日夜类型
        /// </summary>
        public DayType DayType;

        /// <summary>
        ///     默认场景BGM
        /// </summary>
        public AudioId NormalBgmAudioId;

        /// <summary>
        ///     特殊场景BGM，当开启剧情时播放它
        /// </summary>
        public AudioId SpecialBgmAudioId;

        /// <summary>
        /// 大车入场动画资源路径（播放入场动画时加载）
        /// </summary>
        public string BigEntranceAnimationPath;

        /// <summary>
        /// 小车入场动画资源路径（播放入场动画时加载）
        /// </summary>
        public string SmallEntranceAnimationPath;

        public TableTemplateScene(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref SceneName);
            s.Parse(LineIndex, ref SceneConfigResourcePath);
            s.Parse(LineIndex, ref SceneType, TypeUtils.GetEnumInvalid<SceneType>());
            s.Parse(LineIndex, ref DayType, TypeUtils.GetEnumInvalid<DayType>());
            s.Parse(LineIndex, ref NormalBgmAudioId, TypeUtils.GetEnumInvalid<AudioId>());
            s.Parse(LineIndex, ref SpecialBgmAudioId, TypeUtils.GetEnumInvalid<AudioId>());
            // This column sits between the special music ID and the big entrance animation path
            // and is not stored. Removing the skip would shift both animation paths by one column.
            s.SkipField(LineIndex);
            s.Parse(LineIndex, ref this.BigEntranceAnimationPath);
            s.Parse(LineIndex, ref this.SmallEntranceAnimationPath);
        }

        public string EnumString { get { return SceneName; } }
        public string Comment { get { return SceneName; } }

        /// <summary>
        /// Walks the rows by line index from 0 and returns the TemplateId, cast to SceneId, of the
        /// first row whose SceneType is Combat. If no row matches, the invalid SceneId is returned.
        /// </summary>
        public static SceneId GetFirstCombatScene()
        {
            SceneId result = TypeUtils.GetEnumInvalid<SceneId>();
            var count = ManagerMediator.DataManager.GetTableRowCount<TableTemplateScene>();
            for (int i = 0; i < count; i++)
            {
                var template =
                    ManagerMediator.DataManager.GetTableDataByLine<TableTemplateScene>(i);
                if (template.SceneType == SceneType.Combat)
                {
                    return (SceneId)template.TemplateId;
                }
            }
            return result;
        }
    }
}
