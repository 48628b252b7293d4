/*
 * Carries one calligraphy record as a flat set of fields, each exposed through a get/set property
 * that stores and returns the value unchanged. There is no constructor logic or validation: ints
 * default to 0 and strings to null. Whether the paired id and name fields agree depends on whoever
 * fills the object.
 */
namespace PrileTro.Entity
{
    public class CalligraphyModel
    {
        private int id;
        private string author;
        /// <summary>
        /// fontId and fontName are set independently; changing one does not update the other.
        /// </summary>
        private int fontId;
        private string fontName;
        /// <summary>
        /// Works like the font pair: typeName is not looked up from typeId.
        /// </summary>
        private int typeId;
        private string typeName;
        private string title;
        private string keyword;
        private string description;
        /// <summary>
        /// Is a plain int with no range check, so negative or repeated values are stored as given.
        /// </summary>
        private int displayNo;
        /// <summary>
        /// Holds the string exactly as assigned; nothing here checks that it is non-empty or that
        /// it refers to anything.
        /// </summary>
        private string originalImage;
        /// <summary>
        /// Is a string rather than a date, so this class does no parsing or time comparison on it.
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

        public string Author
        {
            get
            {
                return author;
            }

            set
            {
                author = value;
            }
        }

        public int FontId
        {
            get
            {
                return fontId;
            }

            set
            {
                fontId = value;
            }
        }

        public string FontName
        {
            get
            {
                return fontName;
            }

            set
            {
                fontName = value;
            }
        }

        public int TypeId
        {
            get
            {
                return typeId;
            }

            set
            {
                typeId = value;
            }
        }

        public string TypeName
        {
            get
            {
                return typeName;
            }

            set
            {
                typeName = value;
            }
        }

        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                title = value;
            }
        }

        public string Keyword
        {
            get
            {
                return keyword;
            }

            set
            {
                keyword = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        public int DisplayNo
        {
            get
            {
                return displayNo;
            }

            set
            {
                displayNo = value;
            }
        }

        public string OriginalImage
        {
            get
            {
                return originalImage;
            }

            set
            {
                originalImage = value;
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
