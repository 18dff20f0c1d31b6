/*
 * Drives a table-selection screen that shows one table at a time from a horizontal strip of skin
 * buttons. The player can page through the tables, unlock or build the selected one with gold,
 * earn gold from a rewarded video, and return to play. InitAfterShow reads a comma-separated title
 * list, picks the starting index, paints each button's lock and fill state, then hands off to
 * PreviewTable. PreviewTable owns _selectIndex, and the paging, build, unlock and close paths all
 * read it. The 3D side learns about changes through NResponder events. Progress text and fills are
 * written after a 0.2 second delay by the SetProgress coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;
using com.bribevex.SDK;
using System;
using com.bribevex.ChannelSDK;
using com.bribevex.Context.Game3D;
using DG.Tweening;
using com.bribevex.Context.Game3D.responder;

namespace com.bribevex.Context.Game.Ball
{
    public class BallTableUIView : BallBaseUIView
    {
        [AutoUIInject("Back")] public EventTriggerListener Back;
        [AutoUIInject("prev")] public EventTriggerListener Prev;
        [AutoUIInject("next")] public EventTriggerListener Next;
        
        [AutoUIInject("SkinBar")] public GameObject SkinBar;
        [AutoUIInject("SkinBar/Buttons")] public GameObject Buttons;
        
        [AutoUIInject("SkinName")] public GameObject SkinName;
        [AutoUIInject("Desc")] public GameObject BuildingDesc;
        
        [AutoUIInject("SkinBar/Buttons/Skin?", 0, 7)] public EventTriggerListener[] SkinBtns;
        
        [AutoUIInject("ButtomButtons/Unlock")] public EventTriggerListener BtnUnlock;
        [AutoUIInject("ButtomButtons/Build")] public GameObject BuildGroup;
        [AutoUIInject("ButtomButtons/Build/buy")] public EventTriggerListener BtnBuild;
        [AutoUIInject("ButtomButtons/Build/buy/price")] public GameObject BuildPrice;
        [AutoUIInject("ButtomButtons/Build/earn")] public EventTriggerListener BtnEarn;
        [AutoUIInject("ButtomButtons/Build/Use")] public EventTriggerListener Use;
        [AutoUIInject("ButtomButtons")] public GameObject ButtomButtons;
        [AutoUIInject("BigBuildProgress")] public GameObject BigBuildProgress;
        [AutoUIInject("BigBuildProgress/Progress")] public GameObject Progress;

        [AutoUIInject("Gold/Value")] public GameObject Num;

        [AutoUIInject("BigBuildProgress/NotFinished")] public GameObject NotFinished;
        [AutoUIInject("BigBuildProgress/NotFinished/Percent")] public GameObject Percent;
        [AutoUIInject("Desc")] public GameObject Desc;
        [AutoUIInject("BigBuildProgress/Finished")] public GameObject Finished;
        
        /// <summary>
        /// Index of the table now shown. It indexes _titles, Model.TableDatas, Model.UnlockTable
        /// and the SkinN children, so those must cover every index that paging can reach.
        /// </summary>
        private int _selectIndex;
        private int _nums = 1;
        
        /// <summary>
        /// Display names split from one comma-separated text entry; for example "A,B,C" gives
        /// indexes 0 to 2. The count bounds paging in FanYe.
        /// </summary>
        private List<string> _titles;

        protected override void InitAfterShow()
        {
            base.InitAfterShow();
            _titles = ManagerMediator.TextDict.GetString(TextDictType.TableName).Split(',').ToList();
            _nums = _titles.Count;
            // The start index comes from show parameter 0, with Model.PreviewTable passed as the
            // default value.
            _selectIndex = ShowParams.GetParam(0, Model.PreviewTable);
            for (int index = 0; index < _titles.Count; index++)
            {
                // Titles that have no matching table data are skipped, so the loop never reads
                // past TableDatas and their buttons keep their prefab state.
                if (index < Model.TableDatas.Count)
                {
                    var tableData = Model.TableDatas[index];
                    var amount = tableData.ToFillAmount();

                    Buttons.transform.Find($"Skin{index}/lock").gameObject.SetActive(tableData.IsLocked());
                    // A locked table always shows an empty fill whatever its stored progress, so
                    // the lock icon and the fill agree.
                    if (tableData.IsLocked())
                    {
                        amount = 0;
                    }
                    
                    Buttons.transform.Find($"Skin{index}/Fg").GetComponent<Image>().fillAmount = amount;
                }
            }
            
            // This runs after the loop so the selected table goes through the full preview logic
            // and _selectIndex is confirmed. On this first call the event carries the same index
            // as both the old and the new value.
            PreviewTable(_selectIndex);

            Num.GetComponent<Text>().SetText(Model.Gold.ToString());
        }

        /// <summary>
        /// The price is looked up before anything changes; when gold is short, only a prompt is
        /// shown and nothing is spent. Otherwise gold is deducted first, the table is built, and
        /// then the delayed progress refresh, the part-unlock event and the gold label follow. For
        /// example, 500 gold and a price of 300 leaves 200 on the label.
        /// </summary>
        public void BuildTableWithGold()
        {
            int needMoney = GetNeedMoney(_selectIndex);

            if (Model.Gold < needMoney)
            {
                Singleton<UISignalManager>.Instance.ShowPromptSignal.Dispatch(ManagerMediator.TextDict.GetString(TextDictType.GoldNoEnough));
                return;
            }

            // tableData is fetched before BuildTable, and the coroutine and the event read its
            // progress and part after that call.
            var tableData = Model.TableDatas[_selectIndex];
            Model.AddItem((int)Game3D.AssetType.Coin, -needMoney);
            Model.BuildTable(_selectIndex);            
            StartCoroutine(SetProgress(tableData));
            Singleton<NResponder>.Instance.dispatchEvent("DounlockNewPartOfTable", new ArrayList(){tableData.GetPartFromProgress(), tableData.id} );
            
            SetMoney();
        }

        /// <summary>
        /// Picks the comma-separated price list for table indexes 1 to 6 and returns the entry at
        /// the table's current part index. For example, a list "100,200,400" with part 1 gives 200.
        /// Index 0 and any index above 6 return 999999999 without reading table data.
        /// </summary>
        private int GetNeedMoney(int index)
        {
            List<string> needMoneyTable = null;
            switch (index)
            {
                case 1:
                    needMoneyTable = ManagerMediator.ConfigManager.IdiomConstantsConfig.Table1UnlockPrice.Split(',').ToList();
                    break;
                case 2:
                    needMoneyTable = ManagerMediator.ConfigManager.IdiomConstantsConfig.Table2UnlockPrice.Split(',').ToList();
                    break;
                case 3:
                    needMoneyTable = ManagerMediator.ConfigManager.IdiomConstantsConfig.Table3UnlockPrice.Split(',').ToList();
                    break;
                case 4:
                    needMoneyTable = ManagerMediator.ConfigManager.IdiomConstantsConfig.Table4UnlockPrice.Split(',').ToList();
                    break;
                case 5:
                    needMoneyTable = ManagerMediator.ConfigManager.IdiomConstantsConfig.Table5UnlockPrice.Split(',').ToList();
                    break;
                case 6:
                    needMoneyTable = ManagerMediator.ConfigManager.IdiomConstantsConfig.Table6UnlockPrice.Split(',').ToList();
                    break;
                default:
                    return 999999999;
            }

            var tableData = Model.TableDatas[index];
            // The part index must lie inside the list, and ToInt parses that entry.
            return needMoneyTable[tableData.GetPartFromProgress()].ToInt();
        }
        
        /// <summary>
        /// If the player leaves while a locked table is shown, the view reverts to the saved
        /// selection and sets isReset. Otherwise the shown table becomes the saved selection. In
        /// both cases the 3D model is reset to Model.SelectTable and "returnToPlay" carries isReset
        /// before the UI closes.
        /// </summary>
        public void BackEvent()
        {
            var tableData = Model.TableDatas[_selectIndex];
            bool isReset = false;
            if (tableData.IsLocked())
            {
                isReset = true;
                Model.PreviewTable = _selectIndex = Model.SelectTable;
            }
            else
            {
                Model.SaveSelectTable(_selectIndex);
            }

            Singleton<Game3DModelLocator>.Instance.resetTableModel(Model.SelectTable);

            ArrayList parameter = new ArrayList(){isReset, };
            Singleton<NResponder>.Instance.dispatchEvent("returnToPlay", parameter);

            CloseUI();
        }

        /// <summary>
        /// Shared exit path for BackEvent and Close. It plays the click sound, scales the panel
        /// back to 1, closes this UI, opens BallMain and restarts the red package timer, in that
        /// order.
        /// </summary>
        private void CloseUI()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            SignalManager.ViewSignalManager.BallSetPanelScaleSignal.Dispatch(1f);
            Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);
            Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new OpenUICommand.CommandParam() { UIName = UIDefine.Name.BallMain });
            
            Model.RestartCheckRedPackageTime();
        }

        /// <summary>
        /// Hides the unlock button and the lock icon, tweens the big bar to 0.1, saves the table as
        /// owned, tweens the strip button to the table's fill, and tells the 3D side to unlock part
        /// 1 of the selected table.
        /// </summary>
        public void UnlockNewTable()
        {
            BtnUnlock.gameObject.SetActive(false);
            Buttons.transform.Find($"Skin{_selectIndex}/lock").gameObject.SetActive(false);
            Progress.GetComponent<Image>().DOFillAmount(0.1f, 0.1f);

            var tableData = Model.TableDatas[_selectIndex];
            Model.SaveHaveTable(_selectIndex);
            Buttons.transform.Find($"Skin{_selectIndex}/Fg").GetComponent<Image>().DOFillAmount(tableData.ToFillAmount(), 0.2f);
            Singleton<NResponder>.Instance.dispatchEvent("DounlockNewPartOfTable", new ArrayList(){1, _selectIndex} );
        }
        
        /// <summary>
        /// prevOrNext is an offset added to the current index. Moves that would leave the range 0
        /// to title count minus 1 are ignored; for example, at index 0 an offset of -1 does
        /// nothing.
        /// </summary>
        public void FanYe(int prevOrNext)
        {
            if (_selectIndex + prevOrNext < 0) return;
            if (_selectIndex + prevOrNext >= _titles.Count) return;
            
            PreviewTable(_selectIndex + prevOrNext);
        }
        
        /// <summary>
        /// Renders one of three states for the table at index, then slides and scales the strip and
        /// publishes the change. The first branch handles a locked table whose level requirement is
        /// met, and it offers Unlock with empty progress. Inside the else branch, an unlocked table
        /// shows either its finished state or its in-progress state with the build and earn
        /// buttons. Any table that is not unlocked, including a locked one below its level, shows
        /// the unlock-level text and hides build and earn.
        /// </summary>
        public void PreviewTable(int index)
        {
            SkinName.GetComponent<Text>().SetText(_titles[index]);
            var tableData = Model.TableDatas[index];
            int unlockLevel = Model.UnlockTable[index];

            // Model.Level at or above the requirement makes the table unlockable; for example,
            // level 5 with unlockLevel 5 shows the Unlock button.
            if (tableData.IsLocked() && Model.Level >= unlockLevel)
            {
                Buttons.transform.Find($"Skin{index}/Fg").GetComponent<Image>().fillAmount = 0;
                Buttons.transform.Find($"Skin{index}/lock").gameObject.SetActive(true);

                BuildGroup.SetActive(false);
                BtnUnlock.gameObject.SetActive(true);

                Progress.GetComponent<Image>().fillAmount = 0f;
                NotFinished.SetActive(true);
                Finished.SetActive(false);
                Percent.GetComponent<Text>().SetText("0%");
                
                Desc.GetComponent<Text>().SetText("");
            }
            else
            {
                BuildGroup.SetActive(true);
                BtnBuild.gameObject.SetActive(true);
                BtnEarn.gameObject.SetActive(true);
                
                if (tableData.IsUnLocked())
                {
                    Use.GetComponentInChildren<Text>().SetText("使用");
                    BtnUnlock.gameObject.SetActive(false);
                    BigBuildProgress.SetActive(true);
                    if (tableData.Finished())
                    {
                        Desc.GetComponent<Text>().SetText("");
                        NotFinished.SetActive(false);
                        Finished.SetActive(true);
                        BtnBuild.gameObject.SetActive(false);
                        BtnEarn.gameObject.SetActive(false);
                    }
                    else
                    {
                        Desc.GetComponent<Text>().SetText("");
                        NotFinished.SetActive(true);
                        StartCoroutine(SetProgress(tableData));
                        Finished.SetActive(false);
                        BtnBuild.gameObject.SetActive(true);
                        BtnEarn.gameObject.SetActive(true);
                    }
                }
                else
                {
                    string des = Model.UnlockTable[index] + "级解锁";
                    Desc.GetComponent<Text>().SetText(des);
                    BigBuildProgress.SetActive(false);
                    BtnBuild.gameObject.SetActive(false);
                    BtnEarn.gameObject.SetActive(false);
                    Use.GetComponentInChildren<Text>().SetText("返回");
                }
            }

            // The price label is refreshed only while the part index is below 10; otherwise it
            // keeps its earlier text.
            if (tableData.GetPartFromProgress() < 10)
            {
                int needMoney = GetNeedMoney(index);                
                BuildPrice.GetComponent<Text>().SetText(needMoney + "");
            }
            
            // Table 0 never shows the big progress bar, and this overrides what the branches above
            // set.
            if (index == 0)
            {
                BigBuildProgress.SetActive(false);
            }

            // The big bar's fill is set here for every state, after the locked branch has zeroed
            // it.
            Progress.GetComponent<Image>().fillAmount = tableData.ToFillAmount();
            
            // Slides the strip so the chosen button lines up, using steps of 133 units; for
            // example, index 2 gives -66.5 - 266 = -332.5.
            Buttons.GetComponent<RectTransform>().DOLocalMoveX(-66.5f - 133 * index, 0.1f);
            Buttons.transform.Find($"Skin{index}").DOScale(Vector3.one, 0.1f);
            // Other buttons shrink to 0.8 only when their scale is above 0.9, so buttons that are
            // already small don't restart a tween.
            for (int i = 0, imax = SkinBtns.Length; i < imax; i++)
            {
                var plate = Buttons.transform.Find($"Skin{i}");
                if (index != i)
                {
                    if (plate.localScale.x > 0.9f)
                    {
                        plate.DOScale(Vector3.one * 0.8f, 0.1f);
                    }
                }
            }

            // The event sends the previous index, the new index and the progress object before
            // _selectIndex is updated. Moving the assignment above this line would make both
            // indexes equal.
            Singleton<NResponder>.Instance.dispatchEvent("previewThisTable", new ArrayList(){_selectIndex, index, BigBuildProgress});
            _selectIndex = index;

            // This writes to the BallModel singleton, not to the injected Model.
            Singleton<BallModel>.Instance.PreviewTable = index;
        }

        /// <summary>
        /// Waits 0.2 seconds, then writes the percent text and the big bar fill and tweens the
        /// strip button. It uses tableData.id as the SkinN number, so ids must match the button
        /// order.
        /// </summary>
        private IEnumerator SetProgress(TableData tableData)
        {
            yield return new WaitForSeconds(0.2f);
            Percent.GetComponent<Text>().SetText(tableData.progress + "%");
            Progress.GetComponent<Image>().fillAmount = tableData.ToFillAmount();
            Buttons.transform.Find($"Skin{tableData.id}/Fg").GetComponent<Image>().DOFillAmount(tableData.ToFillAmount(), 0.2f);
        }

        private void SetMoney()
        {
            Num.GetComponent<Text>().SetText(Model.Gold.ToString());
        }
        
        protected override void OnHide()
        {
            base.OnHide();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            SignalManager.ViewSignalManager.PreviewTableSignal.RemoveListener(PreviewTable);
        }
        
        /// <summary>
        /// When a video is ready it is shown with the success and fail callbacks; otherwise the SDK
        /// is only asked to reload, and nothing here retries.
        /// </summary>
        public void ShowVideoEvent()
        {
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            
            if (IdiomSDKManager.isVideoReady())
            {
                IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);
            }
            else
            {
                IdiomSDKManager.reloadVideo();
            }
        }

        /// <summary>
        /// Grants 150 coins, refreshes the gold label and reports the reward.
        /// </summary>
        public void ShowVideoSuccess()
        {
            Model.AddItem((int)Game3D.AssetType.Coin, 150);
            SetMoney();
            AllSDKManager.RewardReport("rewardSuccess", "coin150");
        }

        public void ShowVideoFail()
        {
        }

        /// <summary>
        /// Unlike BackEvent, this always reverts to the saved selection without saving anything.
        /// isReset is true only when the previewed table differs; for example, with table 1 saved
        /// and table 3 previewed, isReset is true and the preview returns to 1.
        /// </summary>
        public void Close()
        {
            bool isReset = Model.SelectTable != _selectIndex;
            Model.PreviewTable = _selectIndex = Model.SelectTable;

            Singleton<Game3DModelLocator>.Instance.resetTableModel(Model.SelectTable);

            ArrayList parameter = new ArrayList(){isReset, };
            Singleton<NResponder>.Instance.dispatchEvent("returnToPlay", parameter);

            CloseUI();
        }
    }
}
