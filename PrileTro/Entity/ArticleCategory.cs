namespace PrileTro.Entity
{
    /// <summary>
    /// 文章分类
    /// </summary>
    public class ArticleCategory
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
