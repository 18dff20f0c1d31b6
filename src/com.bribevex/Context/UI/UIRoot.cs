/*
 * On Awake, stores itself as the instance, creates its UIContext and persists across scene loads.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    public class UIRoot : ContextRoot<UIRoot, UIContext>
    {
        private void Awake()
        {
            s_Instance = this;
            Context = new UIContext(this);
            DontDestroyOnLoad(this);
        }
    }
}
