/*
 * Static configuration for the 3D game: the name tables used by getNameByValue, resource paths for
 * prefabs, skins and tables, and colour tables. ballTextures is the only field filled at runtime,
 * and each LoadBallTextures call replaces it. In ballSkins and tableModels each ID equals the
 * array index, which the range clamps in Game3DModelLocator rely on. cameraColors is indexed by
 * table ID, so it must keep one colour per table; both arrays have seven entries.
 */
using UnityEngine;

using com.bribevex.Common;
using com.bribevex.Context.Game3D.vo;

namespace com.bribevex.Context.Game3D.constants
{
    public class Game3DConfig
    {
        /// <summary>
        /// Ten powers of two from 1 to 512, indexed by the last decimal digit of a value.
        /// </summary>
        public static string[] numberList =
        {
            "1", "2", "4", "8", "16", "32", "64", "128", "256", "512"
        };

        /// <summary>
        /// Copied into unitList by initData. Index 0 is empty, so values 0 to 9 get no suffix.
        /// </summary>
        public static string[] unitListBase =
        {
            "", "K", "M", "G", "T", "P", "E", "Y", "Z"
        };

        /// <summary>
        /// Appended whole, again and again, once unitListBase is used up. Some letters appear
        /// twice, so different values can share a suffix.
        /// </summary>
        public static string[] loopListBase =
        {
            "R", "U", "B", "S", "C", "W", "Q",
            "W", "X", "A", "F", "H", "N", "O",
            "B", "I", "D", "J", "L", "V"
        };

        /// <summary>
        /// Eleven scales from 1 to 1.5 in steps of 0.05.
        /// </summary>
        public static float[] ballScales =
        {
            1f,1.05f,1.1f,1.15f,1.2f,
            1.25f,1.3f,1.35f,
            1.4f,1.45f,1.5f
        };
        
        public static string prefabRandomBallPath = "Prefabs/Game3D/CylinderRandom";

        public static string prefabBombBallPath = "Prefabs/Game3D/BombBall";

        public static string prefabShadowPath = "Prefabs/Game3D/SphereShadow";

        public static string prefabCombineEffectPath = "Prefabs/Game3D/ParticleCombine";

        public static string arrowSpherePath = "Prefabs/Game3D/SphereArrow";
        public static string prefabEffectRed = "Prefabs/Game3D/ParticleRed";

        public static string prefabEffectStar = "Prefabs/Game3D/ParticleStar";
        public static string prefabEffectUnlock = "Prefabs/Game3D/ParticleUnlock";

        public static string prefabTreasure = "Prefabs/Game3D/treasure";

        public static string blendAbleBg = "unlock/Bg";

        public static float destPosZ = 7.38f;

        public static string[] bgColors = new string[] { "#3B70A4", "#366998", "#7A437E", "#458E53", "#5E77D2", "#BE7255" };

//方块颜色
        public static Color[] colors = new Color[]{new Color(150,150,150),new Color(51,208,109),new Color(51,158,208),new Color(226,44,168),new Color(226,143,44),new Color(224,43,92),new Color(233,183,35),new Color(121,22,171),new Color(47,88,212),new Color(194,5,29)};

        /// <summary>
        /// Stays null until a TYPE_MODEL skin is selected through resetBallSkin.
        /// </summary>
        public static Texture[] ballTextures;

        /// <summary>
        /// Each ID equals its index; resetBallSkin clamps to Length, so IDs must stay within
        /// 0..Length-1 to be found.
        /// </summary>
        public static BallSkinVO[] ballSkins =
        {
            new BallSkinVO(0, BallSkinVO.TYPE_MODEL, "Prefabs/Game3D/CylinderBall","Models/bingqiu/ball1/ball_"),
            new BallSkinVO(1, BallSkinVO.TYPE_MODEL, "Prefabs/Game3D/CylinderBall","Models/bingqiu/ball2/ball_"),
            new BallSkinVO(2, BallSkinVO.TYPE_MODEL, "Prefabs/Game3D/CylinderBall","Models/bingqiu/ball3/ball_"),
            new BallSkinVO(3, BallSkinVO.TYPE_MODEL, "Prefabs/Game3D/CylinderBall","Models/bingqiu/ball4/ball_"),
            new BallSkinVO(4, BallSkinVO.TYPE_MODEL, "Prefabs/Game3D/CylinderBall","Models/bingqiu/ball5/ball_"),
            new BallSkinVO(5, BallSkinVO.TYPE_MODEL, "Prefabs/Game3D/CylinderBall","Models/bingqiu/ball6/ball_")
        };

        public static TableModelVO[] tableModels = new TableModelVO[]
        {
            new TableModelVO(0, "Prefabs/Game3D/Table0"),
            new TableModelVO(1, "Prefabs/Game3D/Table1"),
            new TableModelVO(2, "Prefabs/Game3D/Table2"),
            new TableModelVO(3, "Prefabs/Game3D/Table3"),
			new TableModelVO(4, "Prefabs/Game3D/Table4"),
			new TableModelVO(5, "Prefabs/Game3D/Table5"),
			new TableModelVO(6, "Prefabs/Game3D/Table6")

        };

        /// <summary>
        /// One colour per table, read by GetCameraColor using the table ID.
        /// </summary>
        public static Color[] cameraColors = new Color[]
        {
            new Color(0.22352941f, 0.87058824f, 1f),
            new Color(0.1882353f, 0.5137255f, 0.78039217f),
            new Color(0.9882353f, 0.81960785f, 0.44313726f),
            new Color(0.101960786f, 0.43529412f, 0.28627452f),
            new Color(0.45490196f, 0.9098039f, 1f),
            new Color(0.15294118f, 0.15294118f, 0.15294118f),
            new Color(0.0627451f, 0.08235294f, 0.19215687f)
        };

        /// <summary>
        /// Table IDs start at 0 but resource folders start at 1: table 0 maps to
        /// "Models/table1/TableBG1Material".
        /// </summary>
        public static string getBGMaterialPath(int tableid)
        {
            int id = tableid + 1;

            return "Models/table" + id + "/TableBG" + id + "Material";
        }

        /// <summary>
        /// Starting level used by initData when BallModel's number is not above it.
        /// </summary>
        public const int LevelFrom = 6;

        private static Color getColor(Color col)
        {
            return new Color(col.r * 255, col.g * 255, col.b * 255);
        }


        /// <summary>
        /// Loads ten textures by appending 1..10 to the path, for example
        /// "Models/bingqiu/ball1/ball_1" through "ball_10". Any resource that does not load as a
        /// Texture leaves its slot null.
        /// </summary>
        public static void LoadBallTextures(string skinpath)
        {
            ballTextures = new Texture[10];

            for (int i = 0; i < ballTextures.Length; i++)
            {
                ballTextures[i] = Resources.Load(skinpath + (i + 1)) as Texture;
            }
        }
        

        /// <summary>
        /// Example: part 3 gives "unlock/Bg/3".
        /// </summary>
        public static string GetPartNameOfBlendableBg(int part)
        {
            return blendAbleBg + "/" + part;
        }
    }
}
