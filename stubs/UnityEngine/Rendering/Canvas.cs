// Stand-in for the Unity engine (UnityEngine.Canvas, CanvasGroup): nothing is drawn; a group's blocksRaycasts/interactable gate EventSystem.SimulateClick.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public string sortingLayerName = "Default";
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool blocksRaycasts = true;
        public bool interactable = true;
    }
}
