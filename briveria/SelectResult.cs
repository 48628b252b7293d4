using System.Collections.Generic;
using PrileTro;

namespace briveria
{
    /// <summary>
    /// 选择项目的结果（AppUtils.SelectItems返回）
    /// </summary>
    public class SelectResult
    {
        /// <summary>
        /// 选中的项目（取消时为null）
        /// </summary>
        public ListItem SelectedItem { get; set; }

        /// <summary>
        /// 选择窗口里的项目列表（可能是从服务器新加载的）
        /// </summary>
        public List<ListItem> List { get; set; }
    }
}
