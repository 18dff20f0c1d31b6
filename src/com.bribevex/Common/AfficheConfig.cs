/*
 * Holds every notice entry from the config data plus a flag for showing notices before login. It
 * splits the entries into before-login and after-login lists by their IsBeforeLogin value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 对应config.xml
    /// </summary> 
    [Serializable]
    public class AfficheConfig
        :JsonData
    {
        #region member var
        [Serializable]
        public class NoticeInfo
        {
            public int Index;
            public string Name;
            public string Content;
            public int IsGongHao;
            public int IsBeforeLogin;
        }
        public bool IsShowBeforeLogin;
        [SerializeField]
        private List<NoticeInfo> _loginNoticeinfos;

        #endregion


        /// <summary>
        /// Builds a new list on each read, holding in source order the entries whose IsBeforeLogin
        /// is 1.
        /// </summary>
        public List<NoticeInfo> GetBeforeLoginNoticeInfos
        {
            get
            {
                List<NoticeInfo> tmpList = new List<NoticeInfo>();
                for (int i = 0; i < _loginNoticeinfos.Count; ++i)
                {
                    if (_loginNoticeinfos[i].IsBeforeLogin == 1)
                    {
                        tmpList.Add(_loginNoticeinfos[i]);
                    }
                }
                return tmpList;
            }
        }

        /// <summary>
        /// Takes only entries whose IsBeforeLogin is 0, so an entry with any other value, such as
        /// 2, is in neither list.
        /// </summary>
        public List<NoticeInfo> GetAferLoginNoticeInfos
        {
            get
            {
                List<NoticeInfo> tmpList = new List<NoticeInfo>();
                for (int i = 0; i < _loginNoticeinfos.Count; ++i)
                {
                    if (_loginNoticeinfos[i].IsBeforeLogin == 0)
                    {
                        tmpList.Add(_loginNoticeinfos[i]);
                    }
                }
                return tmpList;
            }
        }
    }    
}
