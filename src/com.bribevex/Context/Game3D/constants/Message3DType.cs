/*
 * String keys for events sent through NResponder. Each key maps to at most one listener there, so
 * every value must be distinct.
 */
namespace com.bribevex.Context.Game3D.constants
{
    public class Message3DType
    {
        public const string Init_Game = "initgame";

        public const string Cast_Ball = "castball";

        public const string Create_Ball = "createball";

        public const string Remove_Ball = "removeball";

        public const string Game_Success = "gamesuccess";

        public const string Restart_Game = "restartgame";

        public const string Clear_Table = "cleartable";

        public const string Use_Color_Ball = "usecolorball";

        public const string Use_Bomb_Ball = "usebombball";

        public const string Play_Bomb_Ball = "playbombball";

        public const string Start_End = "startend";

        public const string Up_Camera = "upcamera";

        /// <summary>
        /// Dispatched by resetBallSkin with an empty ArrayList, except during initialisation.
        /// </summary>
        public const string Update_Skin = "updateskin";

        public const string Update_Table = "updatetable";

		/// <summary>
		/// addOneClick sends the payload [BallBuffType.star, level], with level 1, 2 or 3.
		/// </summary>
		public const string Add_Buff = "addbuff";
		public const string Remove_Buff = "removebuff";

		public const string Init_Guide="initguide";

		public const string ChangeTable = "changeTable";


        //使用可解锁表面
        public const string UnlockNewPartOfTable ="unlockNewPartOfTable";

        //完成解锁工作
        public const string DoUnlockNewPartOfTable ="DounlockNewPartOfTable";

        //播放结束动画后，返回到正常模式
        public const string ReturnToPlay = "returnToPlay";


        //解锁时移动到
        public const string MoveTable = "moveTable";

        //查看超级表面时需要的预览
        public const string TablePreview = "previewThisTable";
    }

}
