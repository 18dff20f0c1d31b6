/*
 * Plain data holders for the ball skin and table entries defined in Game3DConfig; resetBallSkin
 * and resetTableModel match them by ID.
 */
using UnityEngine;

namespace com.bribevex.Context.Game3D.vo
{
    public class BallSkinVO
    {
        /// <summary>
        /// Only TYPE_MODEL makes resetBallSkin load textures, and every configured skin uses that
        /// type.
        /// </summary>
        public static int TYPE_DEFAULT = 1;
        public static int TYPE_MODEL = 2;

        public int ID;
        public int Type;

        public string PrefabPath;

        /// <summary>
        /// Prefix to which LoadBallTextures appends the numbers 1 to 10.
        /// </summary>
        public string TexturePath;


        public BallSkinVO(int theid, int thetype, string theprefabpath, string thetexturepath)
        {
            ID = theid;
            Type = thetype;
            PrefabPath = theprefabpath;
            TexturePath = thetexturepath;
        }
    }

    public class TableModelVO
    {
        public int ID;

        public string PrefabPath;

        public TableModelVO(int theid, string thepath)
        {
            ID = theid;
            PrefabPath = thepath;
        }
    }
}
