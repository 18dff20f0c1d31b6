using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// 从MainRoot开始
    /// </summary>
    public class GuangBoStartSignal : Signal
    {
    }
}
