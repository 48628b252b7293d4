/*
 * Holds one article record as a plain mutable bag of values. Each private field is read and
 * written through a property with no validation, conversion or change tracking, so whatever a
 * caller assigns comes back unchanged, including null strings and any int. Int fields start at 0
 * and string fields at null until they are set.
 */
namespace PrileTro.Entity
{
    public class Article
    {
        /// <summary>
        /// Is 0 until assigned, so a fresh instance looks the same as one given id 0.
        /// </summary>
        private int id;
        private int typeId;
        /// <summary>
        /// Is stored separately from typeId and never derived from it; the two agree only if the
        /// code that fills the object sets both.
        /// </summary>
        private string typeName;
        private int categoryId;
        private string title;
        private string keyword;
        private string description;
        /// <summary>
        /// Is stored as given; nothing here sorts by it or checks it, so any ordering by it is left
        /// to callers.
        /// </summary>
        private int displayNo;
        private string icon;
        private string content;
        private string contentExtra;
        /// <summary>
        /// Is kept as a string rather than a date, so it is never parsed or compared as a time
        /// here, and whatever format the caller supplies is kept.
        /// </summary>
        private string lastModified;
        private int bizId;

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

        public int CategoryId
        {
            get
            {
                return categoryId;
            }

            set
            {
                categoryId = value;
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

        public string Icon
        {
            get
            {
                return icon;
            }

            set
            {
                icon = value;
            }
        }

        public string Content
        {
            get
            {
                return content;
            }

            set
            {
                content = value;
            }
        }

        public string ContentExtra
        {
            get
            {
                return contentExtra;
            }

            set
            {
                contentExtra = value;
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

        public int BizId
        {
            get
            {
                return bizId;
            }

            set
            {
                bizId = value;
            }
        }
    }
}
