/*
 * An ActorController subclass for actors in UI that only adds a settable UIFloor transform;
 * construction passes everything to the base class.
 */
using UnityEngine;
using com.bribevex.SDK.UI;

namespace com.bribevex.SDK
{
    /// <summary>
    /// UI里的3D演员：模型放在该UI的3D摄像机下
    /// </summary>
    public class UI3DActorController : ActorController, IUI3DActorController
    {
        public Transform UIFloor { get; set; }

        public UI3DActorController(string prefabResourcePath, Transform parent, TransformHelper.TransformData transformData)
            : base(prefabResourcePath, parent, transformData)
        {
        }
    }
}
