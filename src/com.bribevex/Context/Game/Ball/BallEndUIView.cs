/*
 * Drives the end-of-game panel. On show it writes the current score, calls Model.ShowNative(-240),
 * hides Restart and resets a flowing-light texture offset; Update then scrolls that offset each
 * frame and reveals Restart once it passes -1.1. Restart either calls ShowAdEnd directly or hands
 * it to an interstitial as the completion callback, and ShowAdEnd closes the panel, resets model
 * data and dispatches "restartgame". RestartVideo plays a rewarded video whose success clears the
 * saved ball list and dispatches "cleartable" instead. OnHide clears the model's end flags and, if
 * a native ad is showing, cleans and reloads it.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;
using com.bribevex.ChannelSDK;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.Context.Game.Ball
{
	public class BallEndUIView : BallBaseUIView
	{
		[AutoUIInject("Panel/Restart")]
		public EventTriggerListener Restart;

		[AutoUIInject("Panel/LevelInfo/Text/Score/Value")]
		public Text Score;

		[AutoUIInject("Panel/RestartVideo")]
		public EventTriggerListener RestartVideo;

		[AutoUIInject("Panel/RestartVideo/UIFX_Restart")]
		public GameObject UIFX_Collect;

		[AutoUIInject("Panel/RestartVideo/UIFX_Restart/UIFX")]
		public Image UIFX;

		//初始化完UI之后
		protected override void InitAfterShow()
		{
			if (IFix.WrappersManagerImpl.IsPatched(1463))
			{
				IFix.WrappersManagerImpl.GetPatch(1463).__Gen_Wrap_1(this);
			}
			else
			{
				base.InitAfterShow();
				Model.ShowNative(-240);
				Score.text = Model.CurrentScore.ToString();
				// Restart stays hidden until Update reveals it at the end of the light sweep.
				Restart.gameObject.SetActiveSilent(false);

				Vector2 offset = UIFX.material.GetTextureOffset("_FlowlightTex");
				// Keeps y but puts x back to 0, so each showing starts the sweep from the same
				// point.
				UIFX.material.SetTextureOffset("_FlowlightTex", new Vector2(0, offset.y));
			}
		}

		private void Update()
		{
			if (IFix.WrappersManagerImpl.IsPatched(1464))
			{
				IFix.WrappersManagerImpl.GetPatch(1464).__Gen_Wrap_1(this);
			}
			else
			{
				if (UIFX_Collect.activeSelf)
				{
					Vector2 offset = UIFX.material.GetTextureOffset("_FlowlightTex");
					// The step is a fixed 0.04 per frame, not scaled by time. Starting from 0, the
					// offset read on the 29th frame is about -1.12, which is the first value to
					// pass the -1.1 test.
					Vector2 _offset = new Vector2(offset.x - 0.04f, offset.y);
					UIFX.material.SetTextureOffset("_FlowlightTex", _offset);
					// The test uses the offset read before this frame's step. The activeSelf check
					// makes SetActiveSilent run once, while x keeps decreasing afterwards.
					if (offset.x <= -1.1f && !Restart.gameObject.activeSelf)
					{
						Restart.gameObject.SetActiveSilent(true);
					}
				}
			}
		}

		public void RestartEvent()
		{
			if (IFix.WrappersManagerImpl.IsPatched(1455))
			{
				IFix.WrappersManagerImpl.GetPatch(1455).__Gen_Wrap_1(this);
			}
			else
			{
				ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
				// At level 3 or lower, or when the app config reports IsNextVersion, no
				// interstitial is tried and the restart happens at once.
				if (Model.Level <= 3||ConfigManager.AppInfoConfig.IsNextVersion())
				{
					ShowAdEnd();
					return;
				}
				
				if (IdiomSDKManager.readyInterstitialAd())
				{
					AllSDKManager.FullScreenReport("show", "nextLevel");
					// ShowAdEnd is passed as the callback, so the restart runs when the ad SDK
					// calls back, not here.
					IdiomSDKManager.showInterstitialAd(ShowAdEnd);
				}
				else
				{
					LogManager.Log("====dont have interstitialAd====");
					// With no interstitial ready, the restart happens now and a load is requested
					// for a later time, with null as its callback.
					ShowAdEnd();
					IdiomSDKManager.loadInterstitialAd(null);
				}
			}
		}
		private void ShowAdEnd()
		{
			if (IFix.WrappersManagerImpl.IsPatched(1457))
			{
				IFix.WrappersManagerImpl.GetPatch(1457).__Gen_Wrap_1(this);
			}
			else
			{
				// The panel closes first, then the model is reset, and only then does the 3D
				// responder get "restartgame".
				Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);
				Model.ResetData();
				Singleton<Game3D.responder.NResponder>.Instance.dispatchEvent("restartgame");
			}
		}	

		public void RestartVideoEvent()
		{
			if (IFix.WrappersManagerImpl.IsPatched(1459))
			{
				IFix.WrappersManagerImpl.GetPatch(1459).__Gen_Wrap_1(this);
			}
			else
			{
				ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
				//看激励视频后重新开始
				if (IdiomSDKManager.isVideoReady())
				{
					IdiomSDKManager.showVideo(ShowVideoSuccess, ShowVideoFail);//视频
				}
				else
				{
					// With no video ready, this tap only triggers a reload, so the player has to
					// tap again.
					IdiomSDKManager.reloadVideo();
				}
			}
		}
		public void ShowVideoSuccess()
		{
			if (IFix.WrappersManagerImpl.IsPatched(1460))
			{
				IFix.WrappersManagerImpl.GetPatch(1460).__Gen_Wrap_1(this);
			}
			else
			{
				AllSDKManager.RewardReport("rewardSuccess", "revive");
				Singleton<UISignalManager>.Instance.CloseUISignal.Dispatch(UIName);

				// Unlike ShowAdEnd, Model.ResetData is not called. Only the ball list is emptied
				// and saved before "cleartable" is dispatched.
				Model.BallDatas.Clear();
				Model.SaveBallData();
				Singleton<Game3D.responder.NResponder>.Instance.dispatchEvent("cleartable");
			}
		}
		public void ShowVideoFail()
		{
			if (IFix.WrappersManagerImpl.IsPatched(1461))
			{
				IFix.WrappersManagerImpl.GetPatch(1461).__Gen_Wrap_1(this);
			}
			else
			{
				
			}
		}

		protected override void OnHide()
		{
			if (IFix.WrappersManagerImpl.IsPatched(1465))
			{
				IFix.WrappersManagerImpl.GetPatch(1465).__Gen_Wrap_1(this);
			}
			else
			{
				base.OnHide();
                Model.RestartCheckRedPackageTime();
				Model.IsEnd = false;
				Model.IsNeedShowNative = false;
                // A fresh native ad is loaded right after the old one is cleaned. Both steps are
                // skipped when none is showing.
                if (IdiomSDKManager.isShowNative) { IdiomSDKManager.cleanNative(); IdiomSDKManager.loadNative(); }
			}
		}
	}
}
