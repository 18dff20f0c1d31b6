/*
 * Holds the after-login notice pictures from the config data and a flag for showing them, and
 * serves the pictures one per call through a cursor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 对应AfficheAfterLoginConfig.xml
    /// </summary> 
    [Serializable]
    public class AfficheAfterLoginConfig
        :JsonData
    {
        #region member var
        [Serializable]
        public class NoticePictrues
        {
            public int Index;
            public string SpriteName;
        }
        public bool IsShowAferLogin;
        [SerializeField]
        private List<NoticePictrues>  _loginNoticePictures;
        private int _currentIndex;
        #endregion


        public List<NoticePictrues> GetNoticePictrues
        {
            get
            {
                return _loginNoticePictures;
            }
        }

        /// <summary>
        /// Returns the picture at the cursor and advances it. Past the end it resets to 0 and
        /// returns null, so two pictures give first, second, null, first. An empty list gives null.
        /// </summary>
        public NoticePictrues GetNoticePictrue()
        {
            if (_currentIndex >= GetNoticePictrues.Count)
            {
                _currentIndex = 0;
                return null;
            }
            return GetNoticePictrues[_currentIndex++];
        }
    }    
}
