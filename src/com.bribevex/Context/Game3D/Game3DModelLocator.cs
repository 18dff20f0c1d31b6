/*
 * Holds the shared state of the 3D ball game: the current level and the range that new ball values
 * are drawn from, the chosen ball skin and table, and a counter for rapid clicks. initData must
 * run before getNameByValue, because unitList is first created there. initData sets the level
 * either from BallModel's current number or from Game3DConfig.LevelFrom. resetBallSkin and
 * resetTableModel pick entries from the Game3DConfig arrays by ID, and resetBallSkin also loads
 * textures and broadcasts Update_Skin through NResponder. addOneClick turns rapid clicks into
 * Add_Buff events and a ShowDoubleClickSignal dispatch.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.Game3D.constants;
using com.bribevex.Context.Game.Ball;
using com.bribevex.Context.Game3D.vo;
using com.bribevex.Context.Game3D.responder;
using System.Collections;

namespace com.bribevex.Context.Game3D
{
    public class Game3DModelLocator : Singleton<Game3DModelLocator>
    {
        /// <summary>
        /// Current level; setLevel derives numberFrom and numberTo from it.
        /// </summary>
        public int level;

        public int numberFrom;

        public int numberTo;

        public bool isSuccess;

        public Color newBallColor;

        public GameObject waitBall;

        public List<string> unitList;

        public BallSkinVO currentBallSkin;

        public TableModelVO currentTableModel;

        public int ClickCount;

        private DateTime clickTime;

        public void initData()
        {
            if (null == unitList)
            {
                unitList = new List<string>();

                foreach (var unit in Game3DConfig.unitListBase)
                {
                    unitList.Add(unit);
                }
            }

            // Above LevelFrom the range comes from setLevel. At or below it, the level starts at 6
            // with range 1..4, which is the same range setLevel(7) would give.
            if (BallModel.Instance.CurrentNum > Game3DConfig.LevelFrom)
            {
                setLevel(BallModel.Instance.CurrentNum);
            }
            else
            {
                level = Game3DConfig.LevelFrom;
                this.numberFrom = 1;
                this.numberTo = this.level - 2;
            }

            // Seeding clickTime here means the first addOneClick measures its interval from
            // initialisation.
            clickTime = System.DateTime.Now;
        }

        /// <summary>
        /// isinit suppresses the Update_Skin event. The clamped ID is written to
        /// BallModel.SelectBall before the lookup, so the stored selection is never out of range.
        /// </summary>
        public void resetBallSkin(int ballskinid, bool isinit = false)
        {
            var oldid = BallModel.Instance.SelectBall;

            if (ballskinid < 0 || ballskinid >= Game3DConfig.ballSkins.Length)
            {
                ballskinid = 0;
            }
            BallModel.Instance.SelectBall = ballskinid;

            // Skins are matched by ID, not by index, and if no ID matches, currentBallSkin keeps
            // its old value. Only TYPE_MODEL skins reload Game3DConfig.ballTextures.
            foreach (var skin in Game3DConfig.ballSkins)
            {
                if (skin.ID == BallModel.Instance.SelectBall)
                {
                    currentBallSkin = skin;
                    if (currentBallSkin.Type == BallSkinVO.TYPE_MODEL)
                    {
                        Game3DConfig.LoadBallTextures(currentBallSkin.TexturePath);
                    }
                    break;
                }
            }

            if (!isinit)
            {
                NResponder.Instance.dispatchEvent(Message3DType.Update_Skin, new ArrayList());
            }
        }

        /// <summary>
        /// Clamps the ID the same way resetBallSkin does and returns early when that table is
        /// already current. Unlike skins, no event is dispatched.
        /// </summary>
        public void resetTableModel(int tableid)
        {
            if (tableid < 0 || tableid >= Game3DConfig.tableModels.Length)
            {
                tableid = 0;
            }

            if (currentTableModel != null && tableid == currentTableModel.ID) return;
            
            foreach (var model in Game3DConfig.tableModels)
            {
                if (model.ID == tableid)
                {
                    currentTableModel = model;
                    return;
                }
            }
        }

		/// <summary>
		/// The last decimal digit of value indexes numberList and the remaining tens index
		/// unitList. unitList grows by the whole loopListBase (20 entries) until the index fits.
		/// Example: 13 gives digit 3, so "8", and unit index 1, so "K", making "8K". 10 gives "1K",
		/// which becomes "1024", and 11 gives "2K", which becomes "2048".
		/// </summary>
		public string getNameByValue(int value)
		{
			int digit = value % 10;
			string digitName = Game3DConfig.numberList [digit];
			int unitIndex = (value - digit) / 10;
            while (unitIndex >= Singleton<Game3DModelLocator>.Instance.unitList.Count)
			{
	            foreach (var unit in Game3DConfig.loopListBase)
	            {
	                Singleton<Game3DModelLocator>.Instance.unitList.Add(unit);
	            }  
	        }

            string unitName = Singleton<Game3DModelLocator>.Instance.unitList[unitIndex];
			
            string colName = digitName + unitName;
			if (colName == "1K")
			{
				colName = "1024";
			}
			else if (colName.Equals("2K"))
			{
				colName = "2048";
			}
            return colName;
		}


        /// <summary>
        /// Random.Range with int arguments excludes its upper bound, so the +1 makes numberTo
        /// inclusive.
        /// </summary>
        public int getNewValue()
        {
            return UnityEngine.Random.Range(numberFrom, numberTo + 1);
        }

		/// <summary>
		/// The range spans up to seven values, ending three below the level and floored at 1.
		/// Example: level 15 gives 6..12, and level 8 gives 1..5.
		/// </summary>
		public void setLevel(int value)
		{
			this.level = value;
			int firstNumber = level - 9;
			if (firstNumber < 1)
			{
				firstNumber = 1;
			}
			this.numberFrom = firstNumber;
			this.numberTo = this.level - 3;
		}

		/// <summary>
		/// The argument is ignored; the wait ball always sits at this fixed position.
		/// </summary>
		public Vector3 getWaitBallPos(GameObject thewaitBall)
		{
			return new Vector3(0f, -0.666f, -4.9f);
		}

        /// <summary>
        /// A click within 150 ms of the previous one increments the count. A slower click resets
        /// the count to 1 and returns with no buff, log or signal. Counts of 2 and 3 add a star
        /// buff at level 1 and 2, and any count of 4 or more adds level 3.
        /// </summary>
        public void addOneClick()
        {
            DateTime currentnow  = System.DateTime.Now;

            // Duration keeps the span non-negative even if the clock steps backwards.
            TimeSpan span = currentnow.Subtract(clickTime).Duration();

            clickTime = currentnow;

			if (span.TotalMilliseconds < 150f)
			{
				++ClickCount;
			}
			else
			{
                ClickCount = 1;
                return;
			}
			
			switch (ClickCount)
            {
            
                case 2:
				{
					ArrayList buff = new ArrayList();
                    buff.Add(BallBuffType.star);
                    buff.Add(1);
                    NResponder.Instance.dispatchEvent(Message3DType.Add_Buff, buff);
                }
                	break;
                case 3:
				{
					ArrayList buff = new ArrayList();
                    buff.Add(BallBuffType.star);
                    buff.Add(2);
                    NResponder.Instance.dispatchEvent(Message3DType.Add_Buff, buff);
                }
                	break;
                case 1:
                    break;
                default:
				{
					ArrayList buff = new ArrayList();
                    buff.Add(BallBuffType.star);
                    buff.Add(3);
                    NResponder.Instance.dispatchEvent(Message3DType.Add_Buff, buff);
                }
                	break;
            }

            LogManager.Log(new object[] { "连击：" + ClickCount });

            // This return is reached when ClickCount is still below 2, for example on the first
            // fast click after initData, which moves the count from 0 to 1.
            if (ClickCount < 2) return;
            BallSignalManager.Instance.ShowDoubleClickSignal.Dispatch(ClickCount);
        }

        /// <summary>
        /// Indexes cameraColors by table ID, so resetTableModel must have set currentTableModel
        /// first, and each table needs a colour.
        /// </summary>
        public Color GetCameraColor()
        {
            return Game3DConfig.cameraColors[currentTableModel.ID];
        }
    }
}
