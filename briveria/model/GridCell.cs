using System.Drawing;

namespace briveria.model
{
    /// <summary>
    /// 网格里的一个格子（UCModelDesignCanvas计算网格布局时用）：格子的矩形、中心点、方向，
    /// 以及格子是否可用（椭圆网格里落在椭圆外的格子不可用，不放字）
    /// </summary>
    public class GridCell
    {
        /// <summary>
        /// 格子的矩形
        /// </summary>
        public RectangleF Rect { get; set; }

        /// <summary>
        /// 格子是否可用
        /// </summary>
        public bool Valid { get; set; }

        /// <summary>
        /// 格子的方向（度，270为正向；弧形网格按所在位置旋转）
        /// </summary>
        public double Angle { get; set; }

        /// <summary>
        /// 格子中心X
        /// </summary>
        public float CenterX { get; set; }

        /// <summary>
        /// 格子中心Y
        /// </summary>
        public float CenterY { get; set; }
    }
}
