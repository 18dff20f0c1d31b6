/*
 * Lets UI objects expose their transforms and receive pointer clicks with event data.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.bribevex.Common
{
    public interface IAutoInjectUI
    {
        Transform Transform { get; }
        RectTransform RectTransform { get; }
        void OnClick(GameObject go, PointerEventData eventData);
    }
}
