namespace com.bribevex.Context.Game3D.constants
{
    public enum BallType
    {
        normal,//普通球
        color,//颜色球
        bomb,//炸弹球
        destination,//终点

    }


    //有属性的球：星星，红包
    public enum BallBuffType
    {
        /// <summary>
        /// Values come from position, so empty is 2, not the default 0.
        /// </summary>
        star, //拥有星星球
        red,//拥有红包
        empty//没有特征属性
    }


}
