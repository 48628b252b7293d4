using System;

namespace briveria
{
    //动画方式
    [FlagsAttribute]
    public enum AnimationType
    {
        /// <summary>
        /// Each value is its own bit, so directions can be combined, e.g. 1|4 = 5.
        /// </summary>
        AW_HOR_POSITIVE = 1,//自左向右
        AW_HOR_NEGATIVE = 2, //自右向左
        AW_VER_POSITIVE = 4,//自上向下
        AW_VER_NEGATIVE = 8, //自下向上
        AW_CENTER = 16//从中间向四周
    }
}
