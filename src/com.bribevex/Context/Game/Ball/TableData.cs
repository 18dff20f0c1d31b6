/*
 * Tracks a table's lock state and build progress on a scale where 100 means finished. A separate
 * record holds a table id, the part whose unlock is waiting to be shown, and a flag cleared after
 * showing. Unlock sets progress to 10, Build adds 10 by default, and Finished is true at 100 or
 * more. Both classes turn progress into a part by integer division by ten.
 */
using System;
using com.bribevex.SDK;
using UnityEngine;

namespace com.bribevex.Context.Game.Ball
{
    [Serializable]
    public class TableData
    {
        public int id;
        public bool Lock;
        public int progress;

        public TableData(int id, bool bLock = true, int progress = 0)
        {
            this.id = id;
            Lock = bLock;
            this.progress = progress;
        }

        public void Unlock()
        {
            // Unlocking sets progress to 10, replacing any earlier value rather than adding to it.
            progress = 10;
            Lock = false;
        }

        public void Build(int add = 10)
        {
            progress += add;
        }

        public bool Finished()
        {
            return progress >= 100;
        }

        public float ToFillAmount()
        {
            // For example, progress 40 gives a fill of 0.4, and progress above 100 gives more than
            // 1.
            return progress / 100f;
        }

        public bool IsLocked()
        {
            return Lock;
        }

        public bool IsUnLocked()
        {
            return !IsLocked();
        }

        public int GetPartFromProgress()
        {
            // Integer division: 35 gives part 3, and 100 gives part 10.
            return progress / 10;
        }
    }
    
    [Serializable]
    public class TableUnlockingData
    {
        public int tableId;
        public int unlockPart;
        public bool bShow;
        public void SetData(int tableId, int progress)
        {
            this.tableId = tableId;
            // bShow then stays true until AfterShown, so NeedShowUnlock keeps reporting the
            // pending part until then.
            unlockPart = progress / 10;
            bShow = true;
        }

        public bool NeedShowUnlock()
        {
            return bShow;
        }
        
        public int GetPart()
        {
            return unlockPart;
        }

        public void AfterShown()
        {
            bShow = false;
        }
    }
}
