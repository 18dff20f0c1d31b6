/*
 * On execution, loads the prefab at IdiomRedEnvelopeElementViewResourcePath under the UITop canvas
 * transform, then calls RedPckageInit on the shared BallModel.
 */
using com.bribevex.Common;
using com.bribevex.SDK;

namespace com.bribevex.Context.Game.Ball
{
    public class BallStartCommand : CommandBase
    {
        public override void Execute()
        {
            RInstancePrefabLoader.Load(PathUtils.IdiomRedEnvelopeElementViewResourcePath, true, UIModel.GetCanvas(SortingLayerType.UITop).transform);
            Singleton<BallModel>.Instance.RedPckageInit();
        }
    }
}
