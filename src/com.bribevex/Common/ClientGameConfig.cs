/*
 * Holds gameplay and UI tuning values filled from the config data. These include tank shadow
 * resource paths, arena rank layout, model head UI offsets, hall camera and tank animation
 * timings, draw-card and story timings, map zoom, and ids and VIP limits used by game features.
 * The only computed member is the hall camera's field of view, which adds a screen-ratio
 * correction to the configured value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.bribevex.Common;

namespace com.bribevex.Common
{
    /// <summary>
    /// 对应ClientGameConfig.xml
    /// </summary> 
    [Serializable]
    public class ClientGameConfig
        :JsonData
    {
        public float StageScrollViewContentExtraWidth;//移动滚动区域控制


        public float TankSpeedShaderValueRate;  //坦克速度Shader的值与坦克速度值的比例

        /// <summary>
        /// Twelve paths cover every mix of base or turret, attack or defend, and morning, noon or
        /// dusk: 2 × 2 × 3 = 12.
        /// </summary>
        public string TankBaseAttackMorningShadowResourcePath;
        public string TankTurretAttackMorningShadowResourcePath;
        public string TankBaseAttackNoonShadowResourcePath;
        public string TankTurretAttackNoonShadowResourcePath;
        public string TankBaseAttackDuskShadowResourcePath;
        public string TankTurretAttackDuskShadowResourcePath;
        public string TankBaseDefendMorningShadowResourcePath;
        public string TankTurretDefendMorningShadowResourcePath;
        public string TankBaseDefendNoonShadowResourcePath;
        public string TankTurretDefendNoonShadowResourcePath;
        public string TankBaseDefendDuskShadowResourcePath;
        public string TankTurretDefendDuskShadowResourcePath;

        /// <summary>
        /// 竞技场排名位置
        /// </summary>
        public Vector2 ArenaRankPosFirst;
        /// <summary>
        /// Width and height sit with ArenaRankPosFirst under the arena rank position summary.
        /// </summary>
        public int ArenaRankPosWidth;
        public int ArenaRankPosHight;

        /// <summary>
        /// 战报上传时最小发送时间
        /// </summary>
        public float BattleReportMinSendIntervalTime;

        public float ModelHeadHeightOffset;

        public Vector2 ModelHeadUIIgnorePositionOffset;

        public Vector2 ModelHeadUpCombatUIOffset;


        public bool EnableBeginnerGuide;//是否开启功能指引功能

        /// <summary>
        /// 对应Res\AtlasImgs\HallSystemList\LoginHall.png
        /// </summary>
        public string LoginAndHallFlagPath;
        /// <summary>
        /// 废弃
        /// </summary>
        public int[] DefaultHallTankTemplateIds;

        public List<int> DefaultZhuanJingTankTemplateIds;

        public int DefaultTankJinJieLevel;//默认坦克进阶等级

        public int DefaultShowTuZhuangTemplateId;

        public float HallCameraSwipeSpeedRate;

        public float HallCameraSwipeMoveTime;

        public float HallCameraFieldOfView;
        /// <summary>
        /// On each read, adds ten times the screen ratio difference from
        /// ManagerMediator.ScreenDevice to HallCameraFieldOfView. For example, 40 with a difference
        /// of 0.3 gives 43, and a negative difference narrows the view.
        /// </summary>
        public float HallCameraAmendFieldOfView{get{ return HallCameraFieldOfView + ManagerMediator.ScreenDevice.ScreenRatioDiff*10;}}

        public float UITankMoveSpeed;//UI坦克移动速度

        public float HallTankAppearTime;
        public float HallTankMoveTime;

        public float DrawCardTankMoveTime;

        public float DrawCardTankMoveToStopPointTime;

        public float DrawCardTankStayTime;

        public float StoryOnePlayDelayTime;//剧情动画起始播放时间（比礼花动作慢）

        public float StoryOnePlayTime;//剧情动画播放时间
        public float StoryOnePlayStayTime;//剧情动画停留时间

        public float JiaoFeiRewardShowTime;

        public float TankArrayTankRotationSpeed;//坦克队列中的坦克每帧转动的角度

        public float WorldMapZoomSensitivity;//世界地图滚轮缩放敏感度

        public int FirstBattlePlayRoundId;//第一次战斗播放Round表的ID

//------------------------------------------------------
        public int MingJiangBoxId;

        public int GlodBoxKeyId;

        public int SkipVipLimit;//VIP跳过限制

        public int ShiLianSkipVipLimit;//VIP跳过限制

        public int RequestTickTime; //请求体力时间

    }    
}
