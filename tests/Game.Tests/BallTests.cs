/*
 * Drives the ball game through its screens and the shooter as a player would. Each test calls
 * GameStart.Ensure, presses UI paths with GameStart.Click, advances the scene with RunFrames or
 * RunUntil, and then checks BallModel, UIModel and the scene objects. The models are singletons
 * shared by all tests, so each test first sets the fields it depends on, such as Gold, Progress,
 * Level or the turntable counters. Shots go through CastAt, which fakes a mouse press and release
 * aimed at a world point. TableBalls and ABallOnTheTable find the balls on the table, and
 * FillTheLevel brings progress up to the level-up threshold.
 */
using System.Linq;
using com.bribevex;
using com.bribevex.ChannelSDK;
using com.bribevex.Common;
using com.bribevex.Context.Game.Ball;
using com.bribevex.Context.Game3D;
using com.bribevex.Context.Game3D.constants;
using com.bribevex.Context.Game3D.manager;
using com.bribevex.Context.UI;
using com.bribevex.SDK.RedPacket;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // 主界面上的玩法,从按钮点起,如玩家所做
    public class BallTests
    {
        private static BallModel Model
        {
            get { return Singleton<BallModel>.Instance; }
        }

        private static UIModel UIModel
        {
            get { return Singleton<UIModel>.Instance; }
        }

        [Fact]
        public void BuyingABallSkinSpendsItsPriceAndSelectsTheNewBall()
        {
            GameStart.Ensure();
            int owned = Model.HaveBall.Count;
            // The next skin's price is read at the index of owned balls minus one: with 3 balls
            // owned, it is UnlockBallCostGold[2], stored as a string and parsed.
            int price = int.Parse(Model.UnlockBallCostGold[owned - 1]);
            // One gold more than the price leaves exactly 1 after the purchase. The second press
            // below, with that 1 gold, is expected to buy nothing.
            Model.Gold = price + 1;
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/GeXingHua");

            GameStart.Click(UIDefine.Name.BallGeXingHua, "Panel/BallPanel/CoinButton");
            Assert.Equal(1, Model.Gold);
            Assert.Equal(owned + 1, Model.HaveBall.Count);
            // The new ball is appended at index owned, and buying it also selects it.
            Assert.Equal(Model.HaveBall[owned], Model.SelectBall);

            // 钱不够:提示,什么也不买
            GameStart.Click(UIDefine.Name.BallGeXingHua, "Panel/BallPanel/CoinButton");
            Assert.Equal(owned + 1, Model.HaveBall.Count);
            GameStart.Click(UIDefine.Name.BallGeXingHua, "Panel/Close");
            Assert.False(UIModel.IsUIActive(UIDefine.Name.BallGeXingHua));
        }

        [Fact]
        public void UnlockingAndBuildingATableSpendsGoldAndAddsAPart()
        {
            GameStart.Ensure();
            // The level is set to table 2's unlock level, so the Unlock button can be used for
            // that table.
            Model.Level = Model.UnlockTable[2];
            Model.Gold = 1000;
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/ChangeTable");
            Assert.True(UIModel.IsUIActive(UIDefine.Name.BallTable));

            GameStart.Click(UIDefine.Name.BallTable, "SkinBar/Buttons/Skin2");
            GameStart.Click(UIDefine.Name.BallTable, "ButtomButtons/Unlock");
            // The unlock is stored in TableDatas[2] straight away, before any build step.
            Assert.False(Model.TableDatas[2].IsLocked());
            // 解锁后再选一次这张桌子,才出现建造按钮
            GameStart.Click(UIDefine.Name.BallTable, "SkinBar/Buttons/Skin2");
            int progress = Model.TableDatas[2].progress;
            GameStart.Click(UIDefine.Name.BallTable, "ButtomButtons/Build/buy");
            // Each press of buy must raise the table's build progress and take gold out of the
            // 1000 set above.
            Assert.True(Model.TableDatas[2].progress > progress);
            Assert.True(Model.Gold < 1000);

            // 返回:仍用原来的桌子
            int selected = Model.SelectTable;
            GameStart.Click(UIDefine.Name.BallTable, "Back");
            // Leaving with Back keeps the table that was selected before, even though table 2 was
            // previewed, unlocked and built.
            Assert.Equal(selected, Model.SelectTable);
            Assert.True(UIModel.IsUIActive(UIDefine.Name.BallMain));
        }

        [Fact]
        public void TurntableSpinUsesADailyTimeAndGivesWhatItStopsOn()
        {
            GameStart.Ensure();
            // 每三次转盘才可能转出红包,这是第一次
            Model.TurntableTimes = 0;
            // After a spin, exactly one daily time must be gone from this count.
            int remain = Model.RemainTimesTurntable;
            // 物品 Id 1 金币、3 彩球、4 炸弹
            int[] owned = { Model.Gold, 0, Model.ColorBall, Model.Boom };
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/Turn");

            // 转盘按权重随机停下;定下种子,让它停在一个物品格上(红包格另开红包弹窗)
            UnityEngine.Random.InitState(7);
            GameStart.Click(UIDefine.Name.Turntable, "Panel/StartTurn");
            // 转动中再叫一次开始不算数:报的仍是指针停下的那一格
            ZhuanPanControl pointer = UIModel.GetActiveUI(UIDefine.Name.Turntable).Transform.Find("Panel/Pointer").GetComponent<ZhuanPanControl>();
            // StartTurn is called only once the pointer is turning, so the call lands in the
            // middle of a spin.
            GameStart.RunUntil(() => pointer.Spinning, 300);
            pointer.StartTurn(3, 4, 6);
            // 看完视频(替身 2 秒),转盘转完
            GameStart.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.BallGetSomethingSuccess), 1200);
            // The spin after the video uses up exactly one daily time.
            Assert.Equal(remain - 1, Model.RemainTimesTurntable);
            Assert.True(UIModel.IsUIActive(UIDefine.Name.BallGetSomethingSuccess));
            GameStart.Click(UIDefine.Name.BallGetSomethingSuccess, "Panel/Ok");
            // 指针停下的那一格(每格 60 度)的物品记入
            float angle = UIModel.GetActiveUI(UIDefine.Name.Turntable).Transform.Find("Panel/Pointer").eulerAngles.z;
            // The angle maps to a table row as round((360 - z) / 60) % 6 + 1. At z = 300 that is 1
            // % 6 + 1 = row 2. At z = 0 it is 6 % 6 + 1 = row 1.
            var prize = ManagerMediator.DataManager.GetTableData<TableTemplateZhuanPan>((int)System.Math.Round((360f - angle) / 60f) % 6 + 1);
            // The prize's Count is added to the slot of its item, so the expected array differs
            // from the start only by this one prize.
            owned[prize.ItemId - 1] += (int)prize.Count;
            Assert.Equal(owned, new[] { Model.Gold, 0, Model.ColorBall, Model.Boom });
            GameStart.Click(UIDefine.Name.Turntable, "Panel/Close");
            Assert.False(UIModel.IsUIActive(UIDefine.Name.Turntable));
        }

        [Fact]
        public void EveryFifthSpinOpensTheTurntableChestOnce()
        {
            GameStart.Ensure();
            // Five spins made and no chest claimed yet makes the cumulative chest claimable, which
            // shows the LingQu button.
            Model.TurntableTimes = 5;
            Model.TurntableRewardTimes = 0;
            int gold = Model.Gold;
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/Turn");
            Transform turntable = UIModel.GetActiveUI(UIDefine.Name.Turntable).Transform;
            Assert.True(turntable.Find("Panel/LeiJi/Button/LingQu").gameObject.activeSelf);

            GameStart.Click(UIDefine.Name.Turntable, "Panel/LeiJi/Button/LingQu");
            // The chest adds 500 gold and counts one claim.
            Assert.Equal(gold + 500, Model.Gold);
            Assert.Equal(1, Model.TurntableRewardTimes);
            GameStart.Click(UIDefine.Name.BallGetSomethingSuccess, "Panel/Ok");
            // After one claim for these five spins, the button hides, so the same chest cannot be
            // opened twice.
            Assert.False(turntable.Find("Panel/LeiJi/Button/LingQu").gameObject.activeSelf);
            GameStart.Click(UIDefine.Name.Turntable, "Panel/Close");
        }

        [Fact]
        public void CastBallMergesWithTheSameNumberAndAdvancesTheLevel()
        {
            GameStart.Ensure();
            // 离升级还远,合球只加进度
            Model.Progress = 0;
            int progress = Model.Progress;
            // 等着发射的球定成桌上一个球的数,对准它发射(value 是 2 的幂次)
            BallControl target = ABallOnTheTable();
            int value = target.value;
            // The waiting ball is given the same value as the ball on the table, so hitting it
            // triggers a merge.
            Singleton<Game3DModelLocator>.Instance.waitBall.GetComponent<BallControl>().setValue(value, false);
            CastAt(target.transform.position);

            // The values are powers of two, so two balls of value 3 (8 each) merge into one ball
            // of value 4 (16).
            Assert.Contains(TableBalls(), ball => ball.value == value + 1);
            // Progress was 0, so the merge is expected to add exactly one step and not reach a
            // level-up.
            Assert.Equal(progress + 1, Model.Progress);
        }

        [Fact]
        public void AColourBallFromTheItemMergesWithAnyNumber()
        {
            GameStart.Ensure();
            Model.Progress = 0;
            BallControl target = ABallOnTheTable();
            int value = target.value;
            // Exactly one colour ball is stocked, so pressing the button must use it up to 0 and
            // load it as the waiting ball.
            Model.ColorBall = 1;
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/ColorBall");
            Assert.Equal(0, Model.ColorBall);
            BallControl colour = Singleton<Game3DModelLocator>.Instance.waitBall.GetComponent<BallControl>();
            Assert.Equal(BallType.color, colour.ballType);

            CastAt(target.transform.position);
            // For Unity objects, == null is also true once the object is destroyed, so this checks
            // that the colour ball was used up by the hit.
            Assert.True(colour == null);
            // Whatever the target's number was, it goes up by one, as if it had merged with a ball
            // of its own value.
            Assert.Equal(value + 1, target.value);
        }

        [Fact]
        public void ABombFromTheItemClearsTheSmallBallsItHits()
        {
            GameStart.Ensure();
            BallControl target = ABallOnTheTable();
            // The target is set to the locator's numberFrom value before the bomb is fired at it.
            target.setValue(Singleton<Game3DModelLocator>.Instance.numberFrom, false);
            Model.Boom = 1;
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/Boom");
            Assert.Equal(0, Model.Boom);
            BallControl bomb = Singleton<Game3DModelLocator>.Instance.waitBall.GetComponent<BallControl>();
            Assert.Equal(BallType.bomb, bomb.ballType);

            CastAt(target.transform.position);
            // Both the bomb and the ball it hit are destroyed: the Unity == null check is true for
            // destroyed objects.
            Assert.True(bomb == null);
            Assert.True(target == null);
        }

        [Fact]
        public void MergingUpToTheTargetNumberOpensTheTreasureAndGoesToTheNextLevel()
        {
            GameStart.Ensure();
            Game3DModelLocator locator = Singleton<Game3DModelLocator>.Instance;
            // The locator's current level number is used as the ball number the merge has to
            // reach.
            int target = locator.level;
            int gold = Model.Gold;
            Model.Progress = 0;
            // 没有红包可领时,过关弹出金币奖励(服务器那边的红包留到测试之后)
            bool redCash = RedPacketManager.Instance.isHaveRedCash;
            // The red-packet flag is saved and cleared so passing the level shows the gold reward;
            // it is written back at the end of the test.
            RedPacketManager.Instance.isHaveRedCash = false;
            // 桌上一个球和等着的球都差一步到目标数
            BallControl onTable = ABallOnTheTable();
            // Two balls of target - 1 merge into one of the target number, which passes the level.
            onTable.setValue(target - 1, false);
            locator.waitBall.GetComponent<BallControl>().setValue(target - 1, false);
            CastAt(onTable.transform.position);
            Assert.True(Model.IsSuccess);

            // 宝箱开出 20 金币,随后进入下一关
            GameStart.RunUntil(() => locator.level == target + 1, 900);
            // The locator's level and the model's CurrentNum both move on to the next number.
            Assert.Equal(target + 1, locator.level);
            Assert.Equal(target + 1, Model.CurrentNum);
            // The treasure adds 20 gold before the reward panel is closed.
            Assert.Equal(gold + 20, Model.Gold);
            Assert.True(UIModel.IsUIActive(UIDefine.Name.BallReward));
            GameStart.Click(UIDefine.Name.BallReward, "Panel/Close");
            // Closing BallReward adds a further 20, giving 40 in all since the start of the test.
            Assert.Equal(gold + 40, Model.Gold);
            RedPacketManager.Instance.isHaveRedCash = redCash;
        }

        [Fact]
        public void TheTreasureBoxPushesTheBallsBesideItsExplodePoint()
        {
            GameStart.Ensure();
            // 爆炸点不在原点:宝箱落过它时,推开宝箱旁边的球
            BallControl ball = ABallOnTheTable();
            // The ball is placed well away from the origin, so a push worked out from the origin
            // instead of the explode point would miss it.
            Vector3 spot = new Vector3(2.5f, -0.666f, 5f);
            ball.transform.position = spot;
            // A trigger box sits halfway between the ball and the box's starting height, so the
            // falling box passes through it.
            GameObject point = new GameObject("explorePoint");
            point.AddComponent<BoxCollider>().isTrigger = true;
            point.transform.position = spot + Vector3.up * 1.5f;
            // The treasure is taken from the prefab pool, as the game does, and is dropped from 3
            // units above the ball.
            GameObject box = PrefabPool3DManager.createPrefab(Game3DConfig.prefabTreasure);
            box.transform.position = spot + Vector3.up * 3f;
            ParticleSystem smoke = box.transform.Find("ParticleSmoke").GetComponent<ParticleSystem>();
            GameStart.RunUntil(() => smoke.isPlaying, 120);
            // Two more frames after the smoke starts let the push reach the ball before its
            // position is compared.
            GameStart.RunFrames(2);
            Assert.True(smoke.isPlaying);
            Assert.NotEqual(spot, ball.transform.position);
            Object.Destroy(box);
            Object.Destroy(point);
        }

        [Fact]
        public void AnObjectBackInThePoolOutlivesItsOldParent()
        {
            GameStart.Ensure();
            GameObject parent = new GameObject("Parent");
            GameObject effect = PrefabPool3DManager.createPrefab(Game3DConfig.prefabEffectUnlock);
            // The pooled effect is put under a parent that is destroyed after the effect has gone
            // back to the pool.
            effect.transform.parent = parent.transform;
            PrefabPool3DManager.deletePrefab(Game3DConfig.prefabEffectUnlock, effect);
            Object.Destroy(parent);
            // One frame lets the deferred Object.Destroy of the parent take effect.
            GameStart.RunFrames(1);

            GameObject again = PrefabPool3DManager.createPrefab(Game3DConfig.prefabEffectUnlock);
            // The pool must hand back the very same instance, and it must still be alive, so
            // returning an object to the pool has to take it out of its old parent's hierarchy.
            Assert.Same(effect, again);
            Assert.True(again != null);
            Object.Destroy(again);
        }

        [Fact]
        public void TheBattleKeyMovesTheCameraToTheBattlePose()
        {
            GameStart.Ensure();
            Transform camera = Camera.main.transform;
            Vector3 position = camera.position;
            // The camera's pose is saved so the finally block can restore it for the tests that
            // follow.
            Quaternion rotation = camera.rotation;
            GameObject controller = new GameObject("CameraController");
            controller.AddComponent<CameraController>();
            try
            {
                // The frames before the key press let the new CameraController start and settle.
                GameStart.RunFrames(40);
                Input.SetKey(KeyCode.K, true);
                Input.SetKey(KeyCode.K, false);
                GameStart.RunFrames(40);
                // The battle pose is (0, 14.56, -8) within 0.01, with an x rotation of 63 degrees
                // checked to 2 decimal places.
                Assert.True((new Vector3(0f, 14.56f, -8f) - camera.position).magnitude < 0.01f, camera.position.ToString());
                Assert.Equal(63f, camera.eulerAngles.x, 2);
            }
            finally
            {
                Object.Destroy(controller);
                camera.position = position;
                camera.rotation = rotation;
            }
        }

        [Fact]
        public void FillingTheLevelOpensTheLevelUpGiftsAndContinuesOnTheNextLevel()
        {
            GameStart.Ensure();
            // FillTheLevel must raise the level by exactly one.
            int level = Model.Level;
            FillTheLevel();
            Assert.Equal(level + 1, Model.Level);

            int gold = Model.Gold;
            // Gift0 gives 20 gold straight away and shows the success popup.
            GameStart.Click(UIDefine.Name.BallLevelUp, "Panel/GiftInfo/Gift0");
            Assert.True(UIModel.IsUIActive(UIDefine.Name.BallGetSomethingSuccess));
            Assert.Equal(gold + 20, Model.Gold);
            GameStart.Click(UIDefine.Name.BallGetSomethingSuccess, "Panel/Ok");

            // 刚看完一个视频,下一个还没加载好:点视频礼物没有奖励,加载好后还能再点
            Transform levelUp = UIModel.GetActiveUI(UIDefine.Name.BallLevelUp).Transform;
            // Only one of Gift1 and Gift2 is expected to be active, and the video gift is
            // whichever one is.
            string videoGift = levelUp.Find("Panel/GiftInfo/Gift1").gameObject.activeSelf ? "Panel/GiftInfo/Gift1" : "Panel/GiftInfo/Gift2";
            // A video is played directly, so the next one is not yet loaded when the gift is
            // pressed.
            IdiomSDKManager.showVideo(null, null);
            GameStart.Click(UIDefine.Name.BallLevelUp, videoGift);
            Assert.False(UIModel.IsUIActive(UIDefine.Name.BallGetSomethingSuccess));
            // Once the SDK reports a video ready, the same gift can be pressed again and now gives
            // its reward.
            GameStart.RunUntil(IdiomSDKManager.isVideoReady, 300);
            GameStart.Click(UIDefine.Name.BallLevelUp, videoGift);
            GameStart.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.BallGetSomethingSuccess), 300);
            Assert.True(UIModel.IsUIActive(UIDefine.Name.BallGetSomethingSuccess));
            GameStart.Click(UIDefine.Name.BallGetSomethingSuccess, "Panel/Ok");
            GameStart.Click(UIDefine.Name.BallLevelUp, "Panel/ContinueGame");
            // ContinueGame does not close the panel in the same frame, so the test waits for it to
            // close.
            GameStart.RunUntil(() => !UIModel.IsUIActive(UIDefine.Name.BallLevelUp), 120);
            Assert.False(UIModel.IsUIActive(UIDefine.Name.BallLevelUp));
        }

        [Fact]
        public void RestartAfterItsVideoClearsTheTable()
        {
            GameStart.Ensure();
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/Restart");
            GameStart.Click(UIDefine.Name.BallRestart, "Panel/Start");
            GameStart.RunUntil(() => !UIModel.IsUIActive(UIDefine.Name.BallRestart), 300);

            Assert.False(UIModel.IsUIActive(UIDefine.Name.BallRestart));
            // The saved ball list is emptied, and every ball left on the table is marked as a new
            // ball.
            Assert.Empty(Model.BallDatas);
            Assert.All(TableBalls(), ball => Assert.True(ball.isNewBall));
        }

        [Fact]
        public void AFullTableEndsTheGameAndRestartStartsAfresh()
        {
            GameStart.Ensure();
            // 桌上的球由 Game3DControl.SetTableDatas 记下;满了就结束
            Model.CurrentScore = 12;
            // BallNumsLimit entries, each a BallData(1, 0, 0, i) with its own index, fill the
            // table to its limit.
            Model.BallDatas = Enumerable.Range(0, Model.BallNumsLimit).Select(i => new BallData(1, 0f, 0f, i)).ToList();
            // Saving the full list is what opens the end screen; no ball is shot.
            Model.SaveBallData();
            Assert.True(UIModel.IsUIActive(UIDefine.Name.BallEnd));
            // 流光走过之后才露出重新开始
            Transform end = UIModel.GetActiveUI(UIDefine.Name.BallEnd).Transform;
            GameStart.RunFrames(2);
            GameStart.RunUntil(() => end.Find("Panel/Restart").gameObject.activeSelf, 600);
            // The end screen shows the CurrentScore set above, as text.
            Assert.Equal("12", end.Find("Panel/LevelInfo/Text/Score/Value").GetComponent<UnityEngine.UI.Text>().text);

            GameStart.Click(UIDefine.Name.BallEnd, "Panel/Restart");
            GameStart.RunUntil(() => !UIModel.IsUIActive(UIDefine.Name.BallEnd), 300);
            Assert.False(UIModel.IsUIActive(UIDefine.Name.BallEnd));
            // Restart clears both the score and the saved balls.
            Assert.Equal(0, Model.CurrentScore);
            Assert.Empty(Model.BallDatas);
        }

        [Fact]
        public void SettingsToggleTheSoundAndKeepIt()
        {
            GameStart.Ensure();
            // The setting is read first, so the test passes whichever state a previous run left it
            // in.
            bool on = ManagerMediator.GameRecord.System.IsSoundEffectOn;
            GameStart.Click(UIDefine.Name.BallMain, "Panel/NoScale/Setting");

            GameStart.Click(UIDefine.Name.BallSetting, "Panel/Music");
            // One press of Music flips the sound effect flag held in the game record.
            Assert.Equal(!on, ManagerMediator.GameRecord.System.IsSoundEffectOn);
            GameStart.Click(UIDefine.Name.BallSetting, "Panel/close");
            Assert.False(UIModel.IsUIActive(UIDefine.Name.BallSetting));
        }

        [Fact]
        public void ReachingATablesLevelOpensItToUnlock()
        {
            GameStart.Ensure();
            // One level below table 3's unlock level, so the level-up from FillTheLevel reaches it
            // while the table is still locked.
            Model.Level = Model.UnlockTable[3] - 1;
            Assert.True(Model.TableDatas[3].IsLocked());
            FillTheLevel();
            GameStart.Click(UIDefine.Name.BallLevelUp, "Panel/ContinueGame");
            // 插屏广告(替身 1 秒)之后
            GameStart.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.BallTable), 300);

            Assert.True(UIModel.IsUIActive(UIDefine.Name.BallTable));
            // After the interstitial, the table screen opens on table 3 as the preview, with its
            // Unlock button shown.
            Assert.Equal(3, Model.PreviewTable);
            Transform table = UIModel.GetActiveUI(UIDefine.Name.BallTable).Transform;
            Assert.True(table.Find("ButtomButtons/Unlock").gameObject.activeSelf);
            GameStart.Click(UIDefine.Name.BallTable, "Back");
            Assert.True(UIModel.IsUIActive(UIDefine.Name.BallMain));
        }

        // 合球时 BallControl 所做的:进度加一,满了升级;有红包可领时先弹红包,关掉后才是升级界面
        private static void FillTheLevel()
        {
            // Progress is set one below the level's ball exp and then raised by one, so it equals
            // the threshold. With an exp of 10 it goes 9, then 10, and SavePrgress receives 10.
            Model.Progress = Model.GetLevelBallExp() - 1;
            Model.SavePrgress(++Model.Progress);
            Transform envelope = RedPacketManager.Instance.transform.Find("RedEnvelope");
            // The red packet, if it is waiting, has to be closed first; otherwise the level-up
            // panel never opens.
            if (envelope.Find("WaitOpen").gameObject.activeSelf)
            {
                GameStart.Click(envelope, "WaitOpen/Close");
            }
            GameStart.RunUntil(() => UIModel.IsUIActive(UIDefine.Name.BallLevelUp), 120);
        }

        // 桌上一个普通的球;没有就先发射一个
        private static BallControl ABallOnTheTable()
        {
            // Only a normal ball that is no longer new counts. If there is none, a ball is shot
            // straight ahead, and First then picks from the balls after that shot.
            if (!TableBalls().Any(ball => !ball.isNewBall && ball.ballType == BallType.normal))
            {
                CastAt(new Vector3(0f, 0f, 3f));
            }
            return TableBalls().First(ball => !ball.isNewBall && ball.ballType == BallType.normal);
        }

        // 按下时手指相对发射球的屏幕方向就是瞄准角,松开即发射
        private static void CastAt(Vector3 position)
        {
            Vector3 from = Object.FindObjectOfType<ArrowControl>().transform.position;
            Vector3 screenFrom = Camera.main.WorldToScreenPoint(from);
            // dx is the sideways offset per unit of depth from the launcher to the target: from
            // (0, 0, 0) to (1, 0, 3) it is 1/3, so the pointer goes 33.3 pixels right of and 100
            // pixels above the launcher on screen. The target must not have the launcher's z.
            float dx = (position.x - from.x) / (position.z - from.z);
            Input.SetMousePosition(new Vector3(screenFrom.x + 100f * dx, screenFrom.y + 100f, 0f));
            Input.SetMouseButton(0, true);
            // The button is held for one frame so the press registers before the release fires the
            // shot.
            GameStart.RunFrames(1);
            Input.SetMouseButton(0, false);
            // 180 frames give the ball time to fly, settle and resolve any merge before the caller
            // checks the table.
            GameStart.RunFrames(180);
        }

        private static BallControl[] TableBalls()
        {
            // Only balls whose parent is named BallContainer count as on the table.
            return Object.FindObjectsOfType<BallControl>().Where(ball => ball.transform.parent.name == "BallContainer").ToArray();
        }
    }
}
