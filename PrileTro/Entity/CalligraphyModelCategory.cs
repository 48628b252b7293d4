namespace PrileTro.Entity
{
    /// <summary>
    /// 字帖模板分类
    /// </summary>
    public class CalligraphyModelCategory
    {
        private int id;

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        private string name;

        public string Name
        {
            set { this.name = value; }
            get { return this.name; }
        }

        private int parentId;

        public int ParentId
        {
            set { this.parentId = value; }
            get { return this.parentId; }
        }
    }
}
