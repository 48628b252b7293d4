/*
 * Holds an id and a display name, plus two untyped tag slots for any data a caller wants to
 * attach; the properties read and write the fields directly.
 */
namespace PrileTro
{
    public class ListItem
    {
        private string id;
        private string name;
        private object tag;
        /// <summary>
        /// Tag2 is set only through its property; no constructor takes it.
        /// </summary>
        private object tag2;

        public ListItem()
        {

        }

        public ListItem(string id, string name)
        {
            this.id = id;
            this.name = name;
        }

        public ListItem(string id, string name, object tag)
        {
            this.id = id;
            this.name = name;
            this.tag = tag;
        }

        /// <summary>
        /// 项目编号
        /// </summary>
        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// 项目 Tag
        /// </summary>
        public object Tag
        {
            get { return this.tag; }
            set { this.tag = value; }
        }

        /// <summary>
        /// 项目 Tag 2
        /// </summary>
        public object Tag2
        {
            get { return this.tag2; }
            set { this.tag2 = value; }
        }
    }
}
