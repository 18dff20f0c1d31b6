/*
 * Describes one movie behaviour row. It holds a name used as the enum name, a note used as the
 * comment, a special type, terrain and movement flags, a combat point type, two display IDs and a
 * head sprite ID. MapData reads all twelve fields in their declaration order after the base
 * columns, so reordering the fields here must match the column order.
 */
using com.bribevex.SDK;
using UnityEngine;

namespace com.bribevex.Common
{
    public class TableTemplateMovieBehaviour : TableTemplateBase, ITableTemplateEnum
    {
        public enum MovieBehaviourSpecialType
        {
            Death,
            Entrance,
        }

        public string MovieBehaviourName;
        public string Note;
        // 是否为特殊类型 0：死亡动画 1：入场动画
        public MovieBehaviourSpecialType SpecialType;
        // 拓展环境地块个数，主角坦克用
        public int ExtendedTerrainCount;
        // 表现血条时，是否需要随机跑动 
        public bool IsRandomTerrain;
        // 表现血条时，是否需要离开树林
        public bool IsLeaveForest;
        // 表现血条时，是否需要离开防壁(抖动)
        public bool IsLeaveBlindage;
        // 身上的站位, 用于计算入战时的移动
        public SceneSubConfig.CombatPointType StandCombatPointType;
        // 血条显示类型，用于定义血条表现
        // Tank 液压版常驻血条
        // nontank 老血条
        public int TankUIShowId;
        /// <summary>
        /// Read immediately after TankUIShowId, so the two IDs must sit in adjacent columns.
        /// </summary>
        public int NonTankUIShowId;
        public string TankHeadShowSpriteId;
        // 表现血条时，是否需要移动(机架)
        public bool IsUseRigidbody;

        public TableTemplateMovieBehaviour(int lineIndex) : base(lineIndex)
        {
        }

        public override void MapData(ITableSerializer s)
        {
            base.MapData(s);
            s.Parse(LineIndex, ref this.MovieBehaviourName);
            s.Parse(LineIndex, ref this.Note);
            // The enum columns, here and for StandCombatPointType, are parsed with their type's
            // value from TypeUtils.GetEnumInvalid as an extra argument.
            s.Parse(LineIndex, ref this.SpecialType, TypeUtils.GetEnumInvalid<MovieBehaviourSpecialType>());
            s.Parse(LineIndex, ref this.ExtendedTerrainCount);
            s.Parse(LineIndex, ref this.IsRandomTerrain);
            s.Parse(LineIndex, ref this.IsLeaveForest);
            s.Parse(LineIndex, ref this.IsLeaveBlindage);
            s.Parse(LineIndex, ref this.StandCombatPointType, TypeUtils.GetEnumInvalid<SceneSubConfig.CombatPointType>());
            s.Parse(LineIndex, ref this.TankUIShowId);
            s.Parse(LineIndex, ref this.NonTankUIShowId);
            s.Parse(LineIndex, ref this.TankHeadShowSpriteId);
            s.Parse(LineIndex, ref this.IsUseRigidbody);
        }

        /// <summary>
        /// Unlike the channel, scene and sprite tables, the comment text comes from its own Note
        /// column rather than repeating the name.
        /// </summary>
        public string EnumString { get { return MovieBehaviourName; } }
        public string Comment { get { return Note; } }
    }
}
