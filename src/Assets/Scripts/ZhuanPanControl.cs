/*
 * Spins a wheel on its z axis in fixed sectors of 360/count degrees. StartTurn turns the target
 * sector and lap count into a final angle. The coroutine then snaps the wheel forward one sector
 * at a time, eased by AnimationCurve, before setting the exact final angle and reporting the
 * index.
 */
using System;
using System.Collections;
using static com.bribevex.ManagerMediator;
using UnityEngine;

public class ZhuanPanControl : MonoBehaviour
{
    public bool Spinning;

    public AnimationCurve AnimationCurve;
    int _index = 0;
    int _count = 0;
    float _everyAngle = 0;
    float _currentIndex = 0;
    Action<int> _endAction;

    public void Init(Action<int> endAction = null)
    {
        _endAction = endAction;

        transform.eulerAngles = Vector3.zero;
        _currentIndex = 0;
    }

    public void StartTurn(int randomTime, int index, int count)
    {
        if (Spinning)
            return;
        _index = index;
        _count = count;
        _everyAngle = 360f / count;

        // Worked example: count 8 gives 45-degree sectors, and randomTime 3 with index 2 gives
        // -1080 - 90 = -1170, which rests at sector 2.
        var maxAngle = -360 * randomTime - index * (_everyAngle);
        StartCoroutine(SpinTheWheel(randomTime, maxAngle));
    }

    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        Spinning = true;
        float t = 0;
        var angle = transform.eulerAngles.z;
        float curAngle = angle;
        while (t < time)
        {
            // The wheel steps one sector whenever the curve-scaled target angle has moved at least
            // one sector away from the shown angle.
            if (System.Math.Abs(((maxAngle - (angle)) * AnimationCurve.Evaluate(t / time)) - curAngle) >= _everyAngle)
            {
                curAngle = -(_currentIndex * _everyAngle);
                transform.eulerAngles = new Vector3(0, 0, curAngle);
                _currentIndex++;
                if (_currentIndex >= _count)
                {
                    _currentIndex = 0;
                }
            }

            // Scaling by 1.2 makes a spin last time/1.2 seconds, so 3 gives 2.5 s.
            t += Time.deltaTime * 1.2f;
            yield return null;
        }
        
        _currentIndex = _index;
        transform.eulerAngles = new Vector3(0, 0, maxAngle);
        Spinning = false;
        if (_endAction != null)
        {
            _endAction(_index);
        }
    }
}
