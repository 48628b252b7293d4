/*
 * Holds one content entry's title, keyword and file name, plus the network locations and
 * last-modified stamps of its video and images. Every property simply reads or writes its private
 * field with no checks. Unset values therefore stay null, and callers must handle that.
 */
namespace briveria
{
    //内容条目
    public class ContentItem
    {
        private string title;                      //标题
        private string keyword;                    //关键字
        private string fileName;                   //文件名

        /// <summary>
        /// The video URL and its stamp are independent fields, so setting one never updates the
        /// other.
        /// </summary>
        private string videoUrl;                   //视频下载地址
        /// <summary>
        /// Kept as a string exactly as assigned; no date parsing happens in this class.
        /// </summary>
        private string videoLastModified;          //最后修改时间

        /// <summary>
        /// Three separate image addresses are kept: plain, original and layout. None is derived
        /// from another, so each must be assigned on its own.
        /// </summary>
        private string imageUrl;                   //图片地址
        private string imageUrlOrigin;             //原图地址
        private string imageUrlLayout;             //版面地址
        /// <summary>
        /// This is a single stamp shared by all three image addresses, not one per address.
        /// </summary>
        private string imageLastModified;          //最后修改时间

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

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public string ImageUrl
        {
            get
            {
                return imageUrl;
            }
            set
            {
                imageUrl = value;
            }
        }

        public string ImageUrlOrigin
        {
            get
            {
                return imageUrlOrigin;
            }
            set
            {
                imageUrlOrigin = value;
            }
        }

        public string ImageUrlLayout
        {
            get
            {
                return imageUrlLayout;
            }
            set
            {
                imageUrlLayout = value;
            }
        }

        public string ImageLastModified
        {
            get
            {
                return imageLastModified;
            }
            set
            {
                imageLastModified = value;
            }
        }

        public string VideoUrl
        {
            get
            {
                return videoUrl;
            }
            set
            {
                videoUrl = value;
            }
        }

        public string VideoLastModified
        {
            get
            {
                return videoLastModified;
            }
            set
            {
                videoLastModified = value;
            }
        }
    }
}
