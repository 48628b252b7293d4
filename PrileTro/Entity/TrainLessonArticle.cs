/*
 * Records one link between a class, a lesson, an article and a user as plain ints, plus a mark
 * time held as a string; each property just reads or writes its field, with no checks.
 */
namespace PrileTro.Entity
{
    public class TrainLessonArticle
    {
        private int id;
        private int classId;
        private int lessonId;
        /// <summary>
        /// Is set independently of the other ids, is 0 until assigned, and is not checked against
        /// classId or lessonId.
        /// </summary>
        private int artcileId;
        private int userId;
        /// <summary>
        /// Is kept as a string, so this class does no date parsing or ordering.
        /// </summary>
        private string markTime;

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public int ClassId
        {
            get
            {
                return classId;
            }

            set
            {
                classId = value;
            }
        }

        public int LessonId
        {
            get
            {
                return lessonId;
            }

            set
            {
                lessonId = value;
            }
        }

        public int ArtcileId
        {
            get
            {
                return artcileId;
            }

            set
            {
                artcileId = value;
            }
        }

        public int UserId
        {
            get
            {
                return userId;
            }

            set
            {
                userId = value;
            }
        }

        public string MarkTime
        {
            get
            {
                return markTime;
            }

            set
            {
                markTime = value;
            }
        }
    }
}
