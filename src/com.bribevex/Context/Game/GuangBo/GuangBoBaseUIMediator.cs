/*
 * Abstract mediator base that injects the GuangBo model and signal manager into every mediator
 * derived from it.
 */
using strange.extensions.mediation.impl;

namespace com.bribevex.Context.Game.GuangBo
{
    public abstract class GuangBoBaseUIMediator : UIMediator
    {
        [Inject]
        public GuangBoModel Model { get; set; }

        [Inject]
        public GuangBoSignalManager SignalManager { get; set; }
    }
}
