/*
 * Declares the parameterless signal that starts the game and a click signal that carries an
 * EventTriggerListener.
 */
using com.bribevex.SDK.UI;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.bribevex.Context.Game
{
    public class GameStartSignal : Signal { }
    public class ClickSignal : Signal<EventTriggerListener> { }
}
