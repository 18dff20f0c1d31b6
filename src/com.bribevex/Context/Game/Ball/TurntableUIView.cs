using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using static com.bribevex.Context.UI.OpenUICommand;
using com.bribevex.SDK;
using com.bribevex.SDK.RedPacket;
using com.bribevex.SDK.UI;
using DG.Tweening;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Ball
{
    public class TurntableUIView : BallBaseUIView
    {
        /// <summary>
        /// 返回按钮
        /// </summary>
        [AutoUIInject("Panel/Close")] public EventTriggerListener Quit = null;

        /// <summary>
        /// 关闭遮罩
        /// </summary>
        [AutoUIInject("Mask")] public EventTriggerListener Close = null;

        /// <summary>
        /// 抽奖灯光
        /// </summary>
        [AutoUIInject("Panel/Bg/Light")] public GameObject Light = null;

        /// <summary>
        /// 金币值
        /// </summary>
        [AutoUIInject("Panel/Gold/Value")] public Text Gold = null;

        /// <summary>
        /// 宝箱灯光2
        /// </summary>
        [AutoUIInject("Panel/Bg/Light/Light1")] public GameObject Light2 = null;

        /// <summary>
        /// 转盘size UI
        /// </summary>
        [AutoUIInject("Panel/Matters/MatterIconView?/Icon", 0, 6)] public Image[] Icons = null;

        /// <summary>
        /// 转盘size UI
        /// </summary>
        [AutoUIInject("Panel/Matters/MatterIconView?/Name", 0, 6)] public Text[] Names = null;

        /// <summary>
        /// 转盘
        /// </summary>
        [AutoUIInject("Panel/Pointer")] public ZhuanPanControl Pointer = null;

        /// <summary>
        /// 开始转按钮
        /// </summary>
        [AutoUIInject("Panel/StartTurn")] public EventTriggerListener StartTurn = null;

        /// <summary>
        /// 转盘图标
        /// </summary>
        [AutoUIInject("Panel/StartTurn")] public Image StartTurnIcon = null;

        /// <summary>
        /// 免费
        /// </summary>
        [AutoUIInject("Panel/StartTurn/Free")] public GameObject Free = null;

        /// <summary>
        /// 视频
        /// </summary>
        [AutoUIInject("Panel/StartTurn/Video")] public GameObject Video = null;

        /// <summary>
        /// 进度条size
        /// </summary>
        [AutoUIInject("Panel/LeiJi/Progress/Value")] public Image Progress = null;

        /// <summary>
        /// 宝箱再转次数提示
        /// </summary>
        [AutoUIInject("Panel/LeiJi/Progress/Tip")] public Text Tip = null;

        /// <summary>
        /// 宝箱领取按钮
        /// </summary>
        [AutoUIInject("Panel/LeiJi/Button/LingQu")] public EventTriggerListener LingQu = null;

        /// <summary>
        /// 宝箱未达到领取条件不能点击的按钮
        /// </summary>
        [AutoUIInject("Panel/LeiJi/Button/UnLingQu")] public EventTriggerListener UnLingQu = null;

        /// <summary>
        /// 转盘剩余次数
        /// </summary>
        [AutoUIInject("Panel/TurntableRemainTimes")] public Text TurntableRemainTimes = null;

        /// <summary>
        /// 转盘光
        /// </summary>
        private int isShineRotate = 0;

        //数值配置
        private IdiomConstantsConfig _config = null;

        //红包卡余额
        private float _money = 0;

        //红包卡总额
        private float _total = 0;

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void InitAfterShow()
        {
            base.InitAfterShow();

            _config = ManagerMediator.ConfigManager.IdiomConstantsConfig;

            TurntableEvent(true);

            LightAni();
            SetGold();

            ManagerMediator.DataManager.TableTemplatesForeach<TableTemplateZhuanPan>(
            delegate (TableTemplateZhuanPan tableRow)
            {
                int index = tableRow.TemplateId - 1;
                TableTemplateItem item = ManagerMediator.DataManager.GetTableData<TableTemplateItem>(tableRow.ItemId);
                if (item == null) return;
                RSpriteLoader.SetSprite(Icons[index], index == 1 ? SpriteId.Image_ZhuanPan_DaHongBao : (SpriteId)item.BigSpriteId);
                LanguageManager.SetText(Names[index], tableRow.Count.ToString());
            });
        }

        /// <summary>
        /// 设置金币
        /// </summary>
        public void SetGold()
        {
            Gold.text = Model.Gold.ToString();
        }

        /// <summary>
        /// 灯光动画
        /// </summary>
        private void LightAni()
        {
            ManagerMediator.TaskQueueManager.LoopAction(() =>
            {
                RotateLight(isShineRotate * 15);
                isShineRotate++;
                if (isShineRotate >= 4)
                {
                    isShineRotate = 0;
                }
            }, 0.5f, false, "LightAni");
        }

        /// <summary>
        /// 关闭
        /// </summary>
        protected override void OnHide()
        {
            base.OnHide();

            ManagerMediator.TaskQueueManager.StopGroup("LightAni");
        }

        /// <summary>
        /// 旋转灯光
        /// </summary>
        /// <param name="angle"></param>
        private void RotateLight(float angle)
        {
            Light.transform.localEulerAngles = new Vector3(0, 0, angle);
        }

        /// <summary>
        /// 转盘事件
        /// </summary>
        /// <param name="isShow"></param>
        public void TurntableEvent(bool isShow)
        {
            //如果正在转动中，点击返回见面条件判断
            if (Pointer.Spinning)
            {
                return;
            }

            //打开界面初始化逻辑
            if (isShow)
            {
                //绑定转盘转动停止事件
                Pointer.Init((index) =>
                {
                    //表格配置行
                    TableTemplateZhuanPan zhuan = ManagerMediator.DataManager.GetTableData<TableTemplateZhuanPan>(index + 1);
                    if (zhuan == null) return;

                    //如果是大红包
                    if (zhuan.ItemId == 2)
                    {
                        //设置红包总额
                        RedPacketManager.Instance.SetPlayerMoney(_total);
                        //弹出弹框
                        RedPacketManager.Instance.ShowHaveOpen(_money);
                    }
                    else
                    {
                        //打开获得界面
                        Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam()
                        {
                            UIName = UIDefine.Name.BallGetSomethingSuccess,
                            ShowParams = new object[]
                            {
                            zhuan.ItemId,                //道具Id
                            zhuan.Count                  //数量
                            }
                        });
                    }

                    //刷新界面显示
                    RefreshTruntableState(true);
                });

                //刷新转盘状态
                RefreshTruntableState(true);
            }
            //关闭界面退出动画
            else
            {
                Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);
                Model.RestartCheckRedPackageTime();
            }
        }

        /// <summary>
        /// 开始转盘事件
        /// </summary>
        public void StartTurntableEvent()
        {
            //音效
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);

            if (Debug.isDebugBuild)
            {
                Reward();
                return;
            }

#if UNITY_ANDROID
            if (ConfigManager.AppInfoConfig.IsAndroidNextVersion())
            {
                ShowVideoSuccess();
                return;
            }
#endif
            //有广告,显示广告
            if (IdiomSDKManager.isVideoReady())
            {
                IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);
            }
            //没广告，重新加载广告
            else
            {
                IdiomSDKManager.reloadVideo();
            }
        }

        /// <summary>
        /// 播放广告成功
        /// </summary>
        private void ShowVideoSuccess()
        {
            AllSDKManager.RewardReport("rewardSuccess", "zhuanpan");
            Reward();
        }

        /// <summary>
        /// 奖励
        /// </summary>
        private void Reward()
        {
            Model.RemainTimesTurntable--;
            //转盘次数加1
            Model.TurntableTimes++;
            Model.SaveData();
            //刷新转盘次数
            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallTurnTableNumRefreshSignal.Dispatch(Model.RemainTimesTurntable);

            //隔几次触发红包系统
            if (Model.TurntableTimes % 3 == 0 && RedPacketManager.Instance != null && RedPacketManager.Instance.isHaveRedCash)
            {
                Singleton<UIModel>.Instance.IsShowWaitServerResponse = true;

                Singleton<BallModel>.Instance.IsTurnGetRed = true;
                //打开红包界面
                RedPacketManager.Instance.OpenRedPacket();
            }
            else
            {
                StartLottery();
            }
        }

        /// <summary>
        /// 开始转动指针
        /// </summary>
        public void StartLottery(float moeny = 0, float total = 0)
        {
            //旋转圈数
            int circleNum = 3;
            //旋转结果
            int result = 0;

            if (moeny == 0)
            {
                result = Model.GetTurntableIndex();
            }
            else
            {
                _money = moeny;
                _total = total;

                if (moeny >= 0.5f)
                {
                    //红包可提现
                    result = 1;
                }
                else
                {
                    //红包不具备提现，展示15元
                    result = 5;
                }
            }

            int count = ManagerMediator.DataManager.GetTableRowCount<TableTemplateZhuanPan>();

            Pointer.StartTurn(circleNum, result, count);
            RefreshTruntableState(false);
        }

        /// <summary>
        /// 播放广告失败回调
        /// </summary>
        private void ShowVideoFail()
        {
        }

        /// <summary>
        /// 刷新转盘状态
        /// </summary>
        /// <param name="isCanClick">转盘是否允许被点击</param>
        private void RefreshTruntableState(bool isCanClick)
        {
            //判断是否已领取
            GameObjectHelper.SetActiveSilent(Free, false);
            GameObjectHelper.SetActiveSilent(Video, true);
            RSpriteLoader.SetSprite(StartTurnIcon, isCanClick && Model.RemainTimesTurntable > 0 ? SpriteId.Image_ZhuanPan_ZhiJinZhuan : SpriteId.Image_ZhuanPan_HuiZhuan, false);
            StartTurnIcon.raycastTarget = isCanClick && Model.RemainTimesTurntable > 0;
            //判断领取条件
            bool have = Model.TurntableTimes / _config.Extra_Box_Luck_Draw_NUM > Model.TurntableRewardTimes;

            //领取需要转发次数
            int turnsInCycle = Model.TurntableTimes % _config.Extra_Box_Luck_Draw_NUM;
            //置隐
            GameObjectHelper.SetActiveSilent(Tip.gameObject, !have);
            if (have)
            {
                Progress.fillAmount = 1;
            }
            else
            {
                Tip.text = ManagerMediator.TextDict.GetString(TextDictType.TurnTip, _config.Extra_Box_Luck_Draw_NUM - turnsInCycle);
                Progress.fillAmount = (float)(Model.TurntableTimes % _config.Extra_Box_Luck_Draw_NUM) / _config.Extra_Box_Luck_Draw_NUM;
            }

            //剩余次数
            LanguageManager.SetText(TurntableRemainTimes, ManagerMediator.TextDict.GetString(TextDictType.RemainTimes, ManagerMediator.TextDict.GetString(TextDictType.Percent, Model.RemainTimesTurntable, ManagerMediator.ConfigManager.IdiomConstantsConfig.MaxTimesTurntableEveryDay)));
            GameObjectHelper.SetActiveSilent(LingQu.gameObject, have);
            GameObjectHelper.SetActiveSilent(UnLingQu.gameObject, !have);
        }

        /// <summary>
        /// 打开宝箱领取点击
        /// </summary>
        public void LingQuEvent()
        {
            //音效
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);

            //打开获得界面
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam()
            {
                UIName = UIDefine.Name.BallGetSomethingSuccess,
                ShowParams = new object[]
                {
                            (int)Game3D.AssetType.Coin,     //道具Id
                            (float)_config.Extra_Box_Reward_Gold     //数量
                }
            });
            Model.TurntableRewardTimes++;
            RefreshTruntableState(true);

            //领取完宝箱刷新金币
            SetGold();
        }
    }
}
