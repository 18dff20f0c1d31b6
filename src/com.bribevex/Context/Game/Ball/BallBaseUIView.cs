/*
 * Abstract view base for Ball-context screens: it gives every derived UIView an injected BallModel
 * and BallSignalManager.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Ball
{
	using UnityEngine;
	using com.bribevex.Context.Game.Ball;
	using strange.extensions.mediation.impl;


	public abstract class BallBaseUIView : UIView
	{
		[Inject]
		public BallModel Model { get; set; }

		[Inject]
		public BallSignalManager SignalManager { get; set; }
	}
}
