using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game
{
    // 每帧的时间（秒）
    public class TickSignal : Signal<float>
    {
    }
}
