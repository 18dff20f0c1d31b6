/*
 * Runs a two-tab customization panel, with balls at index 0 and table icons at index 1, and only
 * one tab's panel active at a time. _selectIndex picks the tab and FastBrowes moves it with
 * wrap-around. ChangeGeXingHua then shows the matching panel, calls Init on its scroll view with
 * this view and sets its price label. Buying charges the price entry indexed by the owned count
 * minus one, draws a random unowned id from 1 to 5, and saves it as both owned and selected before
 * refreshing the list and price. A rewarded video adds 150 coins.
 */
using com.bribevex.Common;
using com.bribevex.Context.Game3D;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using UnityEngine;
using UnityEngine.UI;
using com.bribevex.ChannelSDK;

namespace com.bribevex.Context.Game.Ball
{
    public class BallGeXingHuaUIView : BallBaseUIView
    {
        [AutoUIInject("Panel/Close")]
        public EventTriggerListener Quit;

        [AutoUIInject("Panel/Left")]
        public EventTriggerListener Left;

        [AutoUIInject("Panel/Right")]
        public EventTriggerListener Right;

        [AutoUIInject("Panel/BallPanel")]
        public GameObject BallPanel;

        [AutoUIInject("Panel/TablePanel")]
        public GameObject TablePanel;

        #region Ball

        [AutoUIInject("Panel/BallPanel/ScrollView")]
        public BallScrollView BallView;

        [AutoUIInject("Panel/BallPanel/CoinButton")]
        public EventTriggerListener BallCoinButton;
        
        [AutoUIInject("Panel/BallPanel/CoinButton")]
        public RectTransform BallCoinButtonRect;

        [AutoUIInject("Panel/BallPanel/CoinButton/Value")]
        public Text BallCoinValue;

        #endregion

        #region TableIcon

        [AutoUIInject("Panel/TablePanel/ScrollView")]
        public TableIconScrollView TableIconView;

        [AutoUIInject("Panel/TablePanel/CoinButton")]
        public EventTriggerListener TableCoinButton;
        
        [AutoUIInject("Panel/TablePanel/CoinButton")]
        public RectTransform TableCoinButtonRect;
        
        [AutoUIInject("Panel/TablePanel/CoinButton/Value")]
        public Text TableIconCoinValue;

        #endregion
        
        [AutoUIInject("Panel/VideoButton")]
        public EventTriggerListener VideoButton;
        
        
        /// <summary>
        /// Tab count. FastBrowes wraps indexes within 0 to _nums - 1, but ChangeGeXingHua acts only
        /// on 0 and 1.
        /// </summary>
        private int _nums = 2;
        /// <summary>
        /// Reset in InitAfterShow, so the panel opens on the ball tab every time it is shown.
        /// </summary>
        private int _selectIndex = 0;

        //初始化完UI之后
        protected override void InitAfterShow()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1495))
            {
                IFix.WrappersManagerImpl.GetPatch(1495).__Gen_Wrap_1(this);
            }
            else
            {
                base.InitAfterShow();
                // The index must be reset before ChangeGeXingHua reads it.
                _selectIndex = 0;
                ChangeGeXingHua();
            }
        }

        #region BallCoin

        public void CostCoinToBall()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1485))
            {
                IFix.WrappersManagerImpl.GetPatch(1485).__Gen_Wrap_1(this);
            }
            else
            {
                ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                // Price entries are strings converted with ToInt, indexed by the owned count minus
                // one. For example, with one ball owned entry 0 is charged, and with two owned
                // entry 1.
                int needGold = Model.UnlockBallCostGold[Model.HaveBall.Count-1].ToInt();
                // When gold is short, the GoldNoEnough prompt is shown and the method returns
                // before anything is charged.
                if (Model.Gold < needGold)
                {
                    Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.GoldNoEnough));
                    return;
                }

                // Gold is spent by adding a negative amount of the Coin asset.
                Model.AddItem((int)Game3D.AssetType.Coin, -needGold);
                // Int Random.Range excludes its upper bound, so draws are 1 to 5. The loop redraws
                // until it finds an id not in HaveBall.
                int ballId = Random.Range(1, 6); //id 可为(1-5)
                while (Model.HaveBall.Contains(ballId))
                {
                    ballId = Random.Range(1, 6);
                }

                // The new skin is applied to the 3D scene before it is saved as owned and
                // selected.
                Singleton<Game3DModelLocator>.Instance.resetBallSkin(ballId, false); //用上
                Model.SaveHaveBall(ballId);
                Model.SaveSelectBall(ballId);
                //刷新
                RefreshBall();
                // SetBallCoin re-reads the owned count, so the label moves on to the next price,
                // or the button is disabled once the list runs out.
                SetBallCoin();
            }
        }

        #endregion

        #region TableCoin

        public void CostCoinToTableIcon()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1488))
            {
                IFix.WrappersManagerImpl.GetPatch(1488).__Gen_Wrap_1(this);
            }
            else
            {
                ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                // Table icons are priced from the same UnlockBallCostGold list, indexed by the
                // owned table-icon count minus one.
                int needGold = Model.UnlockBallCostGold[Model.HaveTableIcon.Count-1].ToInt();
                if (Model.Gold < needGold)
                {
                    Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.GoldNoEnough));
                    return;
                }

                Model.AddItem((int)Game3D.AssetType.Coin, -needGold);
                int tableIconId = Random.Range(1, 6); //id 可为(1-5)
                while (Model.HaveTableIcon.Contains(tableIconId))
                {
                    tableIconId = Random.Range(1, 6);
                }

                // Only the model's owned and selected table-icon ids are saved here. The scroll
                // view and price label are then refreshed.
                Model.SaveHaveTableIcon(tableIconId);
                Model.SaveSelectTableIcon(tableIconId);
                //刷新
                RefreshTableIcon();
                SetTableIconCoin();
            }
        }

        #endregion
        
        public void ShowVideoEvent()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1491))
            {
                IFix.WrappersManagerImpl.GetPatch(1491).__Gen_Wrap_1(this);
            }
            else
            {
                ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                if (IdiomSDKManager.isVideoReady())
                {
                    // The result comes back through the two callbacks, and on success
                    // ShowVideoSuccess adds the coins.
                    IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);//视频
                }
                else
                {
                    // With no video ready, only a reload is requested and nothing is granted.
                    IdiomSDKManager.reloadVideo();
                }
            }
        }
        public void ShowVideoSuccess()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1492))
            {
                IFix.WrappersManagerImpl.GetPatch(1492).__Gen_Wrap_1(this);
            }
            else
            {
                Model.AddItem((int)Game3D.AssetType.Coin, 150f);
                AllSDKManager.RewardReport("rewardSuccess", "coin150");
            }
        }
        public void ShowVideoFail()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1493))
            {
                IFix.WrappersManagerImpl.GetPatch(1493).__Gen_Wrap_1(this);
            }
            else
            {
                
            }
        }

        public void RefreshBall()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1486))
            {
                IFix.WrappersManagerImpl.GetPatch(1486).__Gen_Wrap_1(this);
            }
            else
            {
                BallView.RefreshAll();
            }
        }

        public void RefreshTableIcon()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1489))
            {
                IFix.WrappersManagerImpl.GetPatch(1489).__Gen_Wrap_1(this);
            }
            else
            {
                TableIconView.RefreshAll();
            }
        }
        
        public void FastBrowes(bool isNext)
        {
            if (IFix.WrappersManagerImpl.IsPatched(1477))
            {
                IFix.WrappersManagerImpl.GetPatch(1477).__Gen_Wrap_20(this, isNext);
            }
            else
            {
                ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
                if (isNext)
                {
                    // Forward wrap: with _nums at 2, index 0 goes to 1, and 1 goes back to 0.
                    if (_selectIndex + 1 < _nums)
                    {
                        _selectIndex++;
                    }
                    else
                    {
                        _selectIndex = 0;
                    }
                }
                else
                {
                    // Backward wrap: index 0 goes to _nums - 1, which is 1.
                    if (_selectIndex - 1 >= 0)
                    {
                        _selectIndex--;
                    }
                    else
                    {
                        _selectIndex = _nums - 1;
                    }
                }

                ChangeGeXingHua();
            }
        }

        private void ChangeGeXingHua()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1478))
            {
                IFix.WrappersManagerImpl.GetPatch(1478).__Gen_Wrap_1(this);
            }
            else
            {
                // Any index other than 0 or 1 leaves both panels as they are.
                switch (_selectIndex)
                {
                    case 0:
                        BallPanel.SetActiveSilent(true);
                        TablePanel.SetActiveSilent(false);
                        // Init runs on every switch to this tab, not only the first time.
                        BallView.Init(this);
                        SetBallCoin();
                        break;
                    case 1:
                        BallPanel.SetActiveSilent(false);
                        TablePanel.SetActiveSilent(true);
                        TableIconView.Init(this);
                        SetTableIconCoin();
                        break;
                }
            }
        }

        #region Coin

        private void SetBallCoin()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1480))
            {
                IFix.WrappersManagerImpl.GetPatch(1480).__Gen_Wrap_1(this);
            }
            else
            {
                // Once the owned count exceeds the number of prices, the label shows the last
                // price and SetEventEnabled(false, null, "#D1D1D1") and MakeAlpha(true, 0.7f) are
                // applied to the button. For example, with four price entries, owning five reaches
                // this branch.
                if (Model.HaveBall.Count > Model.UnlockBallCostGold.Count)
                {
                    BallCoinValue.text = Model.UnlockBallCostGold.Last();
                    BallCoinButton.SetEventEnabled(false,  null,"#D1D1D1");
                    BallCoinButtonRect.MakeAlpha(true, 0.7f);
                }
                else
                {
                    // Shows the same entry that CostCoinToBall will charge next.
                    BallCoinValue.text = Model.UnlockBallCostGold[Model.HaveBall.Count - 1];
                }
            }
        }

        private void SetTableIconCoin()
        {
            if (IFix.WrappersManagerImpl.IsPatched(1482))
            {
                IFix.WrappersManagerImpl.GetPatch(1482).__Gen_Wrap_1(this);
            }
            else
            {
                // Same rule for table icons, checked against the shared ball price list.
                if (Model.HaveTableIcon.Count > Model.UnlockBallCostGold.Count)
                {
                    TableIconCoinValue.text = Model.UnlockBallCostGold.Last();
                    TableCoinButton.SetEventEnabled(false,  null,"#D1D1D1");
                    TableCoinButtonRect.MakeAlpha(true, 0.7f);
                }
                else
                {
                    TableIconCoinValue.text = Model.UnlockBallCostGold[Model.HaveTableIcon.Count - 1];
                }
            }
        }

        #endregion
    }
}
