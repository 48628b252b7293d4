using System.Collections.Generic;
using System.Windows.Forms;

namespace briveria
{
    /// <summary>
    /// 单选按钮组工具：按配置项（SysConfig 的键）填入该配置的可选值
    /// </summary>
    public class RadioButtonUtils
    {
        //配置项 -> 可选值（值，文字），值即代码里比较的字符串
        private static readonly Dictionary<string, string[][]> ITEMS = new Dictionary<string, string[][]>
        {
            //培训班学习模式
            { "TrainLearnMode", new string[][] { new[] { "normal", "普通" }, new[] { "teacher", "老师" }, new[] { "student", "学生" } } },
            //视频图片浏览：左侧视图
            { "TrainLearnView", new string[][] { new[] { "video", "视频" }, new[] { "imageMiddle", "范字图" }, new[] { "imageOrigin", "原图" }, new[] { "imageLayout", "章法图" } } },
            //视频图片浏览：右侧格子
            { "TrainLearnSpace", new string[][] { new[] { "mi", "米字格" }, new[] { "nine", "九宫格" }, new[] { "zuan1", "格一" }, new[] { "zuan2", "格二" }, new[] { "image", "范字" } } },
            //视频图片浏览：格子大小
            { "TrainLearnSize", new string[][] { new[] { "small", "小" }, new[] { "middle", "中" }, new[] { "large", "大" }, new[] { "middlelarge", "较大" }, new[] { "extraLarge", "最大" } } },
            //视频大小模式（OmcsPrefer）
            { "OmcsPreferVideoSizeMode", new string[][] { new[] { "Fix", "固定" }, new[] { "Max", "最大" }, new[] { "Min", "最小" } } },
        };

        /// <summary>
        /// 填入配置项的可选值
        /// </summary>
        public static void SetItems(UCRadioButtonList rbtns, string configKey, FlowDirection flowDirection)
        {
            rbtns.ClearItems();
            rbtns.FlowDirection = flowDirection;
            string[][] items;
            if (ITEMS.TryGetValue(configKey, out items))
            {
                foreach (string[] item in items)
                {
                    rbtns.AddItem(item[0], item[1]);
                }
            }
        }
    }
}
