/*
 * Abstract mediator base for Ball-context screens: it adds an injected BallModel and
 * BallSignalManager on top of UIMediator.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.Game.Ball
{
	using com.bribevex.Context.Game.Ball;
	using UnityEngine;
	using strange.extensions.mediation.impl;
	
	public abstract class BallBaseUIMediator : UIMediator 
	{
		[Inject]
		public BallModel Model { get; set; }

		[Inject]
		public BallSignalManager SignalManager { get; set; }
	}

}
