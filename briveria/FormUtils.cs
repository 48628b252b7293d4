using System.Collections.Generic;
using briveria.train;

namespace briveria
{
    /// <summary>
    /// 浏览窗体工具：用视频图片浏览窗体（FormVideoImage）显示一组或一个图片、视频条目
    /// </summary>
    public class FormUtils
    {
        public const string LEARN_MODE_IMAGE = "teacher";   //看图片：右侧为可缩放的图片
        public const string LEARN_MODE_VIDEO = "student";   //看视频：右侧为练字格

        #region 图片
        /// <summary>
        /// 浏览一组图片，从第 index 个开始
        /// </summary>
        public static FormContentBrowse ShowImage(FormBase owner, List<ContentItem> items, int index, bool isDialog, UCTrainClassLearnBase ucTrainClassLearn)
        {
            return show(owner, items, index, LEARN_MODE_IMAGE, isDialog, ucTrainClassLearn);
        }

        /// <summary>
        /// 浏览一个图片
        /// </summary>
        public static FormContentBrowse ShowImage(FormBase owner, string title, string imageUrl, string lastModified, bool isDialog, UCTrainClassLearnBase ucTrainClassLearn)
        {
            ContentItem item = new ContentItem();
            item.Title = title;
            item.ImageUrl = imageUrl;
            item.ImageLastModified = lastModified;
            return show(owner, new List<ContentItem> { item }, 0, LEARN_MODE_IMAGE, isDialog, ucTrainClassLearn);
        }
        #endregion

        #region 视频
        /// <summary>
        /// 浏览一组视频，从第 index 个开始
        /// </summary>
        public static FormContentBrowse ShowVideo(FormBase owner, List<ContentItem> items, int index, bool isDialog, UCTrainClassLearnBase ucTrainClassLearn)
        {
            return show(owner, items, index, LEARN_MODE_VIDEO, isDialog, ucTrainClassLearn);
        }

        /// <summary>
        /// 播放一个视频
        /// </summary>
        public static FormContentBrowse ShowVideo(FormBase owner, string title, string videoUrl, string lastModified, bool isDialog, UCTrainClassLearnBase ucTrainClassLearn)
        {
            ContentItem item = new ContentItem();
            item.Title = title;
            item.VideoUrl = videoUrl;
            item.VideoLastModified = lastModified;
            return show(owner, new List<ContentItem> { item }, 0, LEARN_MODE_VIDEO, isDialog, ucTrainClassLearn);
        }
        #endregion

        /// <summary>
        /// 视频与图片对照浏览（学习模式决定右侧显示）
        /// </summary>
        public static FormContentBrowse ShowVideoImage(FormBase owner, List<ContentItem> items, int index, string learnMode, bool isDialog, UCTrainClassLearnBase ucTrainClassLearn)
        {
            return show(owner, items, index, learnMode, isDialog, ucTrainClassLearn);
        }

        private static FormContentBrowse show(FormBase owner, List<ContentItem> items, int index, string learnMode, bool isDialog, UCTrainClassLearnBase ucTrainClassLearn)
        {
            FormVideoImage form = new FormVideoImage();
            form.learnMode = learnMode;
            form.contentItems = items;
            form.contentIndex = index;
            form.ucTrainClassLearn = ucTrainClassLearn;
            AppUtils.Show(owner, form, isDialog);
            return form;
        }
    }
}
