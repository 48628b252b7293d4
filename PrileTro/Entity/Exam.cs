namespace PrileTro.Entity
{
    #region 技能测试类

    /// <summary>
    /// 技能测试（评测）主题
    /// </summary>
    public class ExamTopic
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

        private int orgId;

        public int OrgId
        {
            set { this.orgId = value; }
            get { return this.orgId; }
        }

        private string orgName;

        public string OrgName
        {
            set { this.orgName = value; }
            get { return this.orgName; }
        }

        private string modeName;

        public string ModeName
        {
            set { this.modeName = value; }
            get { return this.modeName; }
        }

        private string patternName;

        public string PatternName
        {
            set { this.patternName = value; }
            get { return this.patternName; }
        }
    }

    /// <summary>
    /// 技能测试（评测）题目
    /// </summary>
    public class ExamSubject
    {
        private int id;

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        private int topicId;

        public int TopicId
        {
            set { this.topicId = value; }
            get { return this.topicId; }
        }

        private string topicName;

        public string TopicName
        {
            set { this.topicName = value; }
            get { return this.topicName; }
        }

        private string code;

        public string Code
        {
            set { this.code = value; }
            get { return this.code; }
        }

        private string title;

        public string Title
        {
            set { this.title = value; }
            get { return this.title; }
        }

        private int typeId;

        public int TypeId
        {
            set { this.typeId = value; }
            get { return this.typeId; }
        }

        private string typeName;

        public string TypeName
        {
            set { this.typeName = value; }
            get { return this.typeName; }
        }

        private string description;

        public string Description
        {
            set { this.description = value; }
            get { return this.description; }
        }

        private string answerCode;

        public string AnswerCode
        {
            set { this.answerCode = value; }
            get { return this.answerCode; }
        }

        private string srcImage;

        public string SrcImage
        {
            set { this.srcImage = value; }
            get { return this.srcImage; }
        }

        private string lastModified;

        public string LastModified
        {
            set { this.lastModified = value; }
            get { return this.lastModified; }
        }
    }

    /// <summary>
    /// 技能测试（评测）题目选项
    /// </summary>
    public class ExamSubjectOption
    {
        private int id;

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        private int subjectId;

        public int SubjectId
        {
            set { this.subjectId = value; }
            get { return this.subjectId; }
        }

        private string code;

        public string Code
        {
            set { this.code = value; }
            get { return this.code; }
        }

        private string title;

        public string Title
        {
            set { this.title = value; }
            get { return this.title; }
        }

        private string description;

        public string Description
        {
            set { this.description = value; }
            get { return this.description; }
        }

        private int displayNo;

        public int DisplayNo
        {
            set { this.displayNo = value; }
            get { return this.displayNo; }
        }

        private string srcImage;

        public string SrcImage
        {
            set { this.srcImage = value; }
            get { return this.srcImage; }
        }

        private string lastModified;

        public string LastModified
        {
            set { this.lastModified = value; }
            get { return this.lastModified; }
        }
    }

    #endregion
}
