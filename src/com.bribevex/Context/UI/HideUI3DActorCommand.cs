/*
 * Detaches the 3D actor's transform, resets it with TransformHelper, destroys the UI floor object
 * and clears the reference to it. It returns early when there is no floor, so repeated calls do
 * nothing.
 */
using UnityEngine;
using com.bribevex.SDK;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.UI
{
	/// <summary>
	/// 隐藏UI 3D
	/// （调用）
	/// </summary>
	public class HideUI3DActorCommand : UIBaseCommand
	{
		[Inject]
		public IUI3DActorController IUI3DActorController { get; set; }

		public override void Execute()
		{
			if (null == IUI3DActorController.UIFloor)
			{
				return;
			}

			var transform = IUI3DActorController.Transform;
			// Detaching first keeps the actor from being destroyed along with the floor if it is
			// parented there.
			transform.parent = null;
			TransformHelper.Reset(transform);

			GameObject.Destroy(IUI3DActorController.UIFloor.gameObject);
			IUI3DActorController.UIFloor = null;
		}
	}
}
