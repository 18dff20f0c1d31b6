/*
 * Runs a lottery highlight that walks around a ring of Selects objects, showing only the one at
 * the current step modulo _totalCount. StartTurn turns the target index into a total step count,
 * and the coroutine advances the highlight with growing waits between steps. It then settles on
 * the target, blinks it six times, clears Spinning and calls the end action.
 */
using System;
using System.Collections;
using static com.bribevex.ManagerMediator;
using com.bribevex.SDK;
using UnityEngine;

public class LotteryControl : MonoBehaviour
{
    public GameObject[] Selects;
    public bool Spinning;

    public AnimationCurve AnimationCurve;
    int _index = 0;
    int _currentIndex = 0;
    int _totalCount = 0;
    Action<int> _endAction;

    public void Init(int totalCount, Action<int> endAction = null)
    {
        _endAction = endAction;
        _totalCount = totalCount; 
        
        _currentIndex = 0;
        for (int i = 0; i < Selects.Length; i++)
        {
            Selects[i].SetActiveSilent((_currentIndex % _totalCount) == i);
        }
    }

    public void StartTurn(int randomTime, int index)
    {
      if (Spinning)
          return;
      _index = index;
      // Worked example: _totalCount 8, randomTime 3, current 0, index 5 gives 8 + 24 + 5 = 37
      // steps. When current already equals index, the extra lap is dropped: 0 + 24 + 5 = 29.
      var maxIndex = ((_currentIndex == index)? 0: _totalCount) + _totalCount * randomTime + index;
        StartCoroutine(SpinTheWheel(randomTime, maxIndex));
    }

    IEnumerator SpinTheWheel(float randomTime, int maxIndex)
    {
        Spinning = true;
        float t = 0;
        var time = SystemTimeManager.ServerTime;
        while (t < randomTime)
        {
            // The server time since the last step must exceed t, and t grows linearly with
            // _currentIndex, so each step waits longer and the wheel slows. The loop ends once t
            // reaches randomTime, that is when _currentIndex hits maxIndex.
            if (_currentIndex <= maxIndex && (SystemTimeManager.ServerTime - time) > t)
            {
                for (int i = 0; i < Selects.Length; i++)
                {
                    Selects[i].SetActiveSilent((_currentIndex % _totalCount) == i);
                }
                _currentIndex++;
                time = SystemTimeManager.ServerTime;
            }
            t = randomTime / maxIndex * _currentIndex;
            yield return null;
        }
        
        // Resetting to the target keeps _currentIndex inside the ring, so the next StartTurn
        // compares against a real position.
        _currentIndex = _index;
        for (int i = 0; i < Selects.Length; i++)
        {
            Selects[i].SetActiveSilent((_currentIndex % _totalCount) == i);
        }

        SetSelectActive();
    }

    void SetSelectActive()
    {
        var index = 0;
        var active = true;
        TaskQueueManager.StopGroup("SelectActive");
        // active starts true and flips on every call, so the winner hides and shows three times
        // and ends visible. On the sixth call the callback frees the wheel and reports _index.
        TaskQueueManager.LoopAction(()=>
        {
            index++;
            active = !active;
            Selects[_index].SetActiveSilent(active);
            if (index == 6)
            {
                Spinning = false;
                TaskQueueManager.StopGroup("SelectActive");
                if (_endAction != null)
                {
                    _endAction(_index);
                }
            }
        }, ()=> 0.2f, false, "SelectActive", 6);
    }
}
