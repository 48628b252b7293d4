/*
 * Plain holder pairing a cache code with its display name, with no logic beyond get and set;
 * nothing here checks or links either value.
 */
namespace PrileTro
{
    /// <summary>
    /// 每一条缓存数据
    /// </summary>
    public class CacheItem
    {
        private string code;

        /// <summary>
        /// 缓存编码
        /// </summary>
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code=value;
            }
        }

        private string name;
        /// <summary>
        /// 缓存名称
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

    }
}
