using System.Collections.Generic;

namespace PrileTro.Entity
{
    #region 证书考试类

    /// <summary>
    /// 证书考试（闯关）级别
    /// </summary>
    public class TestSubjectLevel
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
    }

    /// <summary>
    /// 证书考试（闯关）题目
    /// </summary>
    public class TestSubject
    {
        private int id;

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        private int levelId;

        public int LevelId
        {
            set { this.levelId = value; }
            get { return this.levelId; }
        }

        private string levelName;

        public string LevelName
        {
            set { this.levelName = value; }
            get { return this.levelName; }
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

        private string answerCode;

        public string AnswerCode
        {
            set { this.answerCode = value; }
            get { return this.answerCode; }
        }

        private string lastModified;

        public string LastModified
        {
            set { this.lastModified = value; }
            get { return this.lastModified; }
        }

        private List<TestSubjectOption> options;

        public List<TestSubjectOption> Options
        {
            set { this.options = value; }
            get { return this.options; }
        }
    }

    /// <summary>
    /// 证书考试（闯关）题目选项
    /// </summary>
    public class TestSubjectOption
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
