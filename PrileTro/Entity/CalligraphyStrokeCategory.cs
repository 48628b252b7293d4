namespace PrileTro.Entity
{
    /// <summary>
    /// 笔画/集字分类
    /// </summary>
    public class CalligraphyStrokeCategory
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

        private string resourceTypeName;

        public string ResourceTypeName
        {
            set { this.resourceTypeName = value; }
            get { return this.resourceTypeName; }
        }
    }
}
