/*
 * Keeps a tree of red-dot flags keyed by integer id, where each node knows its parent id and its
 * child ids. InitRedPoint builds the tree. SetRedPoint changes one node and then walks upward:
 * when showing, it turns every ancestor on; when hiding, it recomputes ancestors from their
 * leaves. Reads return the stored IsShow flag. SetRedPoint and the read and check calls log
 * unknown ids as errors.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using Object = UnityEngine.Object;

namespace com.bribevex.Context.UI
{
    public class UIRedPointManager : Singleton<UIRedPointManager>
    {
        /// <summary>
        /// Holds one node per id; InitRedPoint is the only place entries are added, and nothing
        /// removes them.
        /// </summary>
        private readonly Dictionary<int, RedPoint>   RedPointsDictionary = new Dictionary<int, RedPoint>();

        /// <summary>
        /// Upward walks stop at a LastId of zero or below; an empty NodeIdList marks a leaf for
        /// GetRedPointStateById.
        /// </summary>
        private class RedPoint
        {
            public           int        LastId;              //上级id
            public           int        SelfId;              //自身id
            public           bool       IsShow;              //自身是否要显示或者隐藏
            public           List<int>  NodeIdList;          //最后一层的子节点id
        }
  
        public void SetRedPoint(RedPointNameDefine.RedPointNameType id, bool show)
        {
            SetRedPoint((int)id,show);
        }
        
        public void SetRedPoint(int id, bool show)
        {
            RedPoint redPointObj ;
            RedPointsDictionary.TryGetValue(id, out redPointObj);
            if (redPointObj != null)
            {
                // Setting the same value again returns before any ancestor is touched.
                if (redPointObj.IsShow == show)
                {
                    return;
                }
            
                redPointObj.IsShow = show;
                
                // Showing marks this node and every ancestor up the chain true; hiding starts the
                // recompute at the parent. For example, leaf 2 under node 1 going false makes 1
                // false unless another child of 1 is still shown.
                if (show)
                {
                    SetRedPointShow(redPointObj.SelfId);
                }
                else
                {
                    SetRedPointFalse(redPointObj.LastId);
                }

            }
            else
            {
                LogManager.LogError("找不到红点Id = " + id);
            }
        }
        
        //--------直接把子节点都减掉所有红点状态------
        public void SetAllRedPointFalseFromSelfId(int id)
        {
            RedPoint redPointObj;
            RedPointsDictionary.TryGetValue(id, out redPointObj);
            if (redPointObj != null)
            {
                // A node that is already hidden ends the walk, so its children keep their flags;
                // ancestors are not recomputed, and an unknown id is ignored without logging.
                if (!redPointObj.IsShow)
                {
                    return;
                }
                
                redPointObj.IsShow = false;
                
                for (var index = 0; index < redPointObj.NodeIdList.Count; index++)
                {
                    SetAllRedPointFalseFromSelfId(redPointObj.NodeIdList[index]);
                }
            }
        }


        //--------初始化红点服务-------
        public void InitRedPoint(int id, int nodeId, int lastNode)
        {
            // The first call for an id registers it with parent lastNode, and each call appends
            // nodeId as a child when it is positive and not already listed; later calls never
            // change LastId. For example, InitRedPoint(1,2,0) then InitRedPoint(2,0,1) yields node
            // 1 with child 2 and leaf 2 with parent 1.
            RedPoint redPointObj;
            RedPointsDictionary.TryGetValue(id, out redPointObj);
            if (redPointObj != null)
            {
                if (nodeId > 0 && !redPointObj.NodeIdList.Contains(nodeId))
                {
                    redPointObj.NodeIdList.Add(nodeId);
                }
            }
            else
            {
                RedPoint redPoint = new RedPoint
                {
                    LastId = lastNode,
                    SelfId = id,
                    IsShow = false,
                    NodeIdList = new List<int>(),
                };
                
                if (nodeId > 0)
                {
                    redPoint.NodeIdList.Add(nodeId);
                }
                RedPointsDictionary.Add(id, redPoint);
            }
        }
        
        public void Clear()
        {
            // Resets every flag but keeps all nodes and links.
            foreach (var kv in RedPointsDictionary)
            {
                kv.Value.IsShow = false;
            }
        }
        
        //---------上层节点开启显示--------
        private void SetRedPointShow(int selfId)
        {
            // Sets flags true up the parent chain until LastId is not positive; an unknown id logs
            // an error and stops the walk.
            RedPoint redPointObj;
            RedPointsDictionary.TryGetValue(selfId, out redPointObj);
            if (redPointObj != null)
            {
                redPointObj.IsShow = true;
                if (redPointObj.LastId > 0)
                {
                    SetRedPointShow(redPointObj.LastId);
                }
            }
            else
            {
               LogManager.LogError("找不到红点Id = " + selfId);
            }
        }
        
        //------------自动检查或者关闭所有显示-------------
        private void SetRedPointFalse(int selfId)
        {
            //开始更新所有
            RedPoint redPointObj;
            // Each parent's flag is rebuilt from its descendants rather than from its own previous
            // value, and the walk ends without logging at an unknown id.
            RedPointsDictionary.TryGetValue(selfId, out redPointObj);
            if (redPointObj != null)
            {
                redPointObj.IsShow = GetRedPointStateById(redPointObj.SelfId);
                
                if (redPointObj.LastId > 0)
                {
                    SetRedPointFalse(redPointObj.LastId);
                }
            }
        }

        private bool GetRedPointStateById(int id)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(id, out redPoint);
            if (redPoint != null)
            {
                // A leaf reports its own flag; an inner node is true when any descendant leaf is,
                // regardless of its own IsShow, and an unknown id counts as false.
                if (redPoint.NodeIdList.Count > 0)
                {
                    for (var index = 0; index < redPoint.NodeIdList.Count; index++)
                    {
                        if (GetRedPointStateById(redPoint.NodeIdList[index]))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return redPoint.IsShow;
                }
            }
            
            return false;
        }
        
        public bool GetShowOrHideRedPointByRedId(RedPointNameDefine.RedPointNameType selfId)
        {
            return GetShowOrHideRedPointByRedId((int) selfId);
        }
        
        public bool GetShowOrHideRedPointByRedId(int selfId)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(selfId, out redPoint);

            if (redPoint == null)
            {
                LogManager.LogError("找不到红点Id = " + selfId);
                return false;
            }

            // Returns the stored flag without recomputing it from the children.
            return redPoint.IsShow;
        }
        
        public void CheckRedPointIsTrueId(int selfId)
        {
            RedPoint redPoint;
            RedPointsDictionary.TryGetValue(selfId, out redPoint);

            if (redPoint == null)
            {
                LogManager.LogError("找不到红点Id = " + selfId);
                return;
            }
            
            // Logs, at error level, each shown id in the subtree, depth first.
            if(redPoint.IsShow)
                LogManager.LogError("显示true的Id = " + selfId);
            
            for (var index = 0; index < redPoint.NodeIdList.Count; index++)
            {
                CheckRedPointIsTrueId(redPoint.NodeIdList[index]);
            }
        }
     
    }
}
