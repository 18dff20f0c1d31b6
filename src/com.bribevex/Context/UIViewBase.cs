/*
 * Base view giving subclasses the UISignalManager read from the same
 * Singleton<UISignalManager>.Instance that UIMediator uses.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using strange.extensions.mediation.impl;

namespace com.bribevex.Context
{
    public abstract class UIViewBase : View
    {
        public UISignalManager UISignalManager
        {
            get { return Singleton<UISignalManager>.Instance; }
        }
    }
}
