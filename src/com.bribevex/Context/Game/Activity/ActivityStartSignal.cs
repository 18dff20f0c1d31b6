/*
 * Parameterless signal type with no members of its own.
 */
using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game.Activity
{
    public class ActivityStartSignal : Signal
    {
    }
}
