/*
 * Describes one stroke entry that can form a tree: besides its own id and descriptive fields, it
 * records a parentId and levelId and can hold child entries in a list. Every property only reads
 * or writes its backing field, and no link is kept between parentId and the children list. Keeping
 * the two consistent is left to the code that builds the tree. Clone makes a shallow copy through
 * MemberwiseClone and is the one member that does more than store a value.
 */
using System;
using System.Collections.Generic;

namespace PrileTro.Entity
{
    /// <summary>
    /// Implements ICloneable so callers can copy an entry and change the copy; Clone returns
    /// object, so the result must be cast back to CalligraphyStroke.
    /// </summary>
    public class CalligraphyStroke : ICloneable
    {
        private int id;
        /// <summary>
        /// Is only a stored number; assigning it does not move this entry into another entry's
        /// children list.
        /// </summary>
        private int parentId;
        /// <summary>
        /// Is kept apart from the tree shape; nothing here checks it against parentId or against
        /// how deep the children go.
        /// </summary>
        private int levelId;
        private string author;
        private int resourceTypeId;
        private string resourceTypeName;
        private int bizType;
        private int fontId;
        private string fontName;
        private int typeId;
        private string typeName;
        private int categoryId;
        private string title;
        private string keyword;
        private string description;
        private int displayNo;
        private string normalImage;
        private string processImage;
        private string originalImage;
        private string lastModified;
        /// <summary>
        /// Is null until a list is assigned, so a leaf may have either null or an empty list, and
        /// code that walks the tree has to handle both.
        /// </summary>
        private List<CalligraphyStroke> children;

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

        public int ParentId
        {
            get
            {
                return parentId;
            }

            set
            {
                parentId = value;
            }
        }

        public int LevelId
        {
            get
            {
                return levelId;
            }

            set
            {
                levelId = value;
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

        public int ResourceTypeId
        {
            get
            {
                return resourceTypeId;
            }

            set
            {
                resourceTypeId = value;
            }
        }

        public string ResourceTypeName
        {
            get
            {
                return resourceTypeName;
            }

            set
            {
                resourceTypeName = value;
            }
        }

        public int BizType
        {
            get
            {
                return bizType;
            }

            set
            {
                bizType = value;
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

        public string NormalImage
        {
            get
            {
                return normalImage;
            }

            set
            {
                normalImage = value;
            }
        }

        public string ProcessImage
        {
            get
            {
                return processImage;
            }

            set
            {
                processImage = value;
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

        public List<CalligraphyStroke> Children
        {
            get
            {
                return children;
            }

            // Stores the caller's list reference itself, so later changes made to that list are
            // seen through this property.
            set
            {
                children = value;
            }
        }

        /// <summary>
        /// MemberwiseClone copies each field as it is, so ints and strings end up equal, but
        /// children is the same List object in both copies. Adding or removing a child on the clone
        /// therefore also changes the original: clone.Children.Add(x) makes x appear in
        /// original.Children as well. Assign a new list to the clone first if the two must diverge.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
