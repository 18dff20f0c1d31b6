/*
 * Base for game UI views that adds the injected GameSignalManager to UIView.
 */
using com.bribevex.Context.UI;
using UnityEngine;

namespace com.bribevex.Context.Game
{
    public abstract class GameBaseUIView : UIView
    {
        [Inject]
        public GameSignalManager SignalManager { set; get; }
    }
}
