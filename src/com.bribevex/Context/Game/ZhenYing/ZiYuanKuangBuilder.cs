/*
 * Persistent Unity singleton component that offers a parameterless Init.
 */
using com.bribevex.Common;

namespace com.bribevex.Context.Game.ZhenYing
{
    public class ZiYuanKuangBuilder : UnitySingletonPersistent<ZiYuanKuangBuilder>
    {
        public void Init()
        {

        }
    }
}
