/*
 * On Awake, creates the ball context with this root as its view.
 */
using UnityEngine;

namespace com.bribevex.Context.Game.Ball
{
    public class BallRoot : ContextRoot<BallRoot, BallContext>
    {
        private void Awake()
        {
            Context = new BallContext(this);            
        }
    }
}
