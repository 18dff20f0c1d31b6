// Stand-in for the Unity engine (UnityEngine.Camera): nothing is drawn; a perspective camera projects points to the screen.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderTexture targetTexture;

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Camera camera in Object.FindObjectsOfType<Camera>())
                {
                    if (camera.enabled && camera.gameObject.activeInHierarchy && camera.tag == "MainCamera")
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        // Half the height of the view at depth 1 (fieldOfView is the vertical angle).
        private float HalfHeight
        {
            get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); }
        }

        private static float Aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }

        // Pixels from the bottom left; z is the depth in front of the camera in world units.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight * p.z;
            return new Vector3((p.x / (h * Aspect) + 1f) * 0.5f * Screen.width, (p.y / h + 1f) * 0.5f * Screen.height, p.z);
        }
    }
}
