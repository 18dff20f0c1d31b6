/*
 * Parameterless start signal that the login context dispatches in Start.
 */
using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game.Login
{
    public class LoginStartSignal : Signal
    {
    }
}
