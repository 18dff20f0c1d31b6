/*
 * Scene command base that also gets the handled message by injection, as an untyped MessageContent
 * object.
 */
using com.bribevex.Common;
using com.bribevex.SDK;
using UnityEngine;

namespace com.bribevex.Context.Game.Scene
{
    public abstract class SceneBaseMessageHandleCommand : SceneBaseCommand, IMessageHandleCommand
    {
        [Inject]
        public object MessageContent { set; get; }
    }
}
