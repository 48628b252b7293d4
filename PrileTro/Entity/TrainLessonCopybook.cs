/*
 * Holds one copybook entry for a lesson: the class and lesson ids, a page, a character, a separate
 * string for each of several sizes, and a layout variant. All values are stored and returned
 * through plain get/set properties. The size strings are independent of each other and of the
 * character, and nothing here derives one from another.
 */
namespace PrileTro.Entity
{
    public class TrainLessonCopybook
    {
        private int id;
        /// <summary>
        /// classId and lessonId are separate ints, with no check that the lesson belongs to the
        /// class.
        /// </summary>
        private int classId;
        private int lessonId;
        /// <summary>
        /// Is a string rather than an int, so any numbering or ordering of pages is done by
        /// callers, not here.
        /// </summary>
        private string page;
        private string charactor;
        /// <summary>
        /// Each size field is assigned on its own; setting one leaves the others unchanged,
        /// including any still at null.
        /// </summary>
        private string smallChar;
        private string mediumChar;
        private string largeChar;
        private string extraLargeChar;
        private string layoutChar;
        /// <summary>
        /// Is a string timestamp with no parsing, and it is not updated automatically when other
        /// properties change.
        /// </summary>
        private string lastModified;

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

        public string Page
        {
            get
            {
                return page;
            }

            set
            {
                page = value;
            }
        }

        public string Charactor
        {
            get
            {
                return charactor;
            }

            set
            {
                charactor = value;
            }
        }

        public string SmallChar
        {
            get
            {
                return smallChar;
            }

            set
            {
                smallChar = value;
            }
        }

        public string MediumChar
        {
            get
            {
                return mediumChar;
            }

            set
            {
                mediumChar = value;
            }
        }

        public string LargeChar
        {
            get
            {
                return largeChar;
            }

            set
            {
                largeChar = value;
            }
        }

        public string ExtraLargeChar
        {
            get
            {
                return extraLargeChar;
            }

            set
            {
                extraLargeChar = value;
            }
        }

        public string LayoutChar
        {
            get
            {
                return layoutChar;
            }

            set
            {
                layoutChar = value;
            }
        }

        public string LastModified
        {
            get
            {
                return lastModified;
            }

            set
            {
                lastModified = value;
            }
        }
    }
}
