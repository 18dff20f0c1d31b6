/*
 * Serializable record that pairs an integer Num with X, Y and Z float coordinates, all set
 * together by the constructor.
 */
namespace com.bribevex.Context.Game.Ball
{
    [System.Serializable]
    public class BallData
    {
        public int Num;
        public float X;
        public float Y;
        public float Z;
        public BallData(int num, float x, float y,float z)
        {
            Num = num;
            X = x;
            Y = y;
            Z = z;
        }
    }
}
