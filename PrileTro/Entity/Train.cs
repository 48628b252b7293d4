/*
 * Defines the data classes that TrainDAO reads from the training tables: a class, its lessons, and
 * lesson videos, textbooks and datum rows. Each class is a set of private fields exposed through
 * plain get/set properties with no checks. TrainDAO gets lists of them from SqlTypeCvt<T>.ToList
 * over its query rows. Fields that are never set read as 0 for ints and null for strings. ClassId
 * and LessonId on the content classes hold the ids of a TrainClass and a TrainClassLesson, and
 * TrainDAO matches content to a lesson by lessonId.
 */
using RaltaFen.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace PrileTro.Entity
{
    #region 培训课程类

    /// <summary>
    /// One video row of a lesson, as returned by TrainDAO.GetVideos for a lessonId.
    /// </summary>
    public class TrainLessonVideo
    {
        private int id;

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        /// <summary>
        /// Carried on the row alongside LessonId, although GetVideos filters by LessonId only.
        /// </summary>
        private int classId;

        public int ClassId
        {
            set { this.classId = value; }
            get { return this.classId; }
        }

        private int lessonId;

        public int LessonId
        {
            set { this.lessonId = value; }
            get { return this.lessonId; }
        }

        /// <summary>
        /// TypeId and TypeName are separate values, and nothing here keeps them consistent with
        /// each other.
        /// </summary>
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

        private string frame;

        public string Frame
        {
            set { this.frame = value; }
            get { return this.frame; }
        }

        private string charactor;

        public string Charactor
        {
            set { this.charactor = value; }
            get { return this.charactor; }
        }

        private string content;

        public string Content
        {
            set { this.content = value; }
            get { return this.content; }
        }

        private string contentExtra;

        public string ContentExtra
        {
            set { this.contentExtra = value; }
            get { return this.contentExtra; }
        }

        /// <summary>
        /// Kept as text, not a DateTime, so any date handling has to parse it.
        /// </summary>
        private string lastModified;

        public string LastModified
        {
            set { this.lastModified = value; }
            get { return this.lastModified; }
        }
    }

    /// <summary>
    /// One training class, as read by TrainDAO.GetClasses and GetClassesByTeacherId. The latter
    /// compares TeacherId and sorts by TypeId then Id.
    /// </summary>
    public class TrainClass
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

        /// <summary>
        /// Compared with = or &lt;&gt; in GetClassesByTeacherId, depending on selfTeached.
        /// </summary>
        private int teacherId;

        public int TeacherId
        {
            set { this.teacherId = value; }
            get { return this.teacherId; }
        }

        private string teacherName;

        public string TeacherName
        {
            set { this.teacherName = value; }
            get { return this.teacherName; }
        }

        private string description;

        public string Description
        {
            set { this.description = value; }
            get { return this.description; }
        }
    }

    /// <summary>
    /// One lesson of a class, as returned by TrainDAO.GetLessons for a classId.
    /// </summary>
    public class TrainClassLesson
    {
        private int id;

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        private int classId;

        public int ClassId
        {
            set { this.classId = value; }
            get { return this.classId; }
        }

        /// <summary>
        /// GetLessons does not sort on this column or on any other, so the order of the returned
        /// list is not set by it.
        /// </summary>
        private int lessonOrder;

        public int LessonOrder
        {
            set { this.lessonOrder = value; }
            get { return this.lessonOrder; }
        }

        private string description;

        public string Description
        {
            set { this.description = value; }
            get { return this.description; }
        }
    }

    /// <summary>
    /// One textbook row of a lesson, as returned by TrainDAO.GetTextbooks.
    /// </summary>
    public class TrainLessonTextbook
    {
        private int id;

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        private int classId;

        public int ClassId
        {
            set { this.classId = value; }
            get { return this.classId; }
        }

        private int lessonId;

        public int LessonId
        {
            set { this.lessonId = value; }
            get { return this.lessonId; }
        }

        /// <summary>
        /// Held as a string, so page values are not limited to numbers.
        /// </summary>
        private string page;

        public string Page
        {
            set { this.page = value; }
            get { return this.page; }
        }

        private string content;

        public string Content
        {
            set { this.content = value; }
            get { return this.content; }
        }

        private string contentExtra;

        public string ContentExtra
        {
            set { this.contentExtra = value; }
            get { return this.contentExtra; }
        }

        private string lastModified;

        public string LastModified
        {
            set { this.lastModified = value; }
            get { return this.lastModified; }
        }
    }

    /// <summary>
    /// One datum row of a lesson, as returned by TrainDAO.GetDatums. Unlike the textbook rows, it
    /// has a name and a type.
    /// </summary>
    public class TrainLessonDatum
    {
        private int id;

        public int Id
        {
            set { this.id = value; }
            get { return this.id; }
        }

        private int classId;

        public int ClassId
        {
            set { this.classId = value; }
            get { return this.classId; }
        }

        private int lessonId;

        public int LessonId
        {
            set { this.lessonId = value; }
            get { return this.lessonId; }
        }

        private string name;

        public string Name
        {
            set { this.name = value; }
            get { return this.name; }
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

        private string content;

        public string Content
        {
            set { this.content = value; }
            get { return this.content; }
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
