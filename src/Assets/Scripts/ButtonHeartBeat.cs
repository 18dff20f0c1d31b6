/*
 * Pulses the transform like a heartbeat while the object is enabled: it scales to 1.2 and back to
 * 1 over 0.2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


using TMPro;


/// <summary>
/// 按钮心跳
/// 需要缩放按钮添加此脚本
/// </summary>
public class ButtonHeartBeat : MonoBehaviour
{
    private void Awake()
    {
    }

    public float delay = 2.0f;
    public float interval = 2.0f;

    private void Scale()
    {
        StartCoroutine(DoScale());
    }
    IEnumerator DoScale()
    {
        transform.DOScale(Vector3.one * 1.2f, 0.1f);
        yield return new WaitForSeconds(0.1f);
        transform.DOScale(Vector3.one * 1.0f, 0.1f);
    }

    private void OnDisable()
    {
        CancelInvoke("Scale");
    }

    private void OnEnable()
    {
        // The first pulse comes after delay seconds and then one every interval seconds; OnDisable
        // cancels it by the same method name.
        InvokeRepeating("Scale", delay, interval);
    }
}
