namespace briveria.train {
    public enum TrainLessonContentType {
        /// <summary>
        /// Unknow is 0, so an unset value reads as it.
        /// </summary>
        Unknow,
        /// <summary>
        /// 课本
        /// </summary>
        Textbook,
        /// <summary>
        /// 练习册
        /// </summary>
        Copybook,
        /// <summary>
        /// 视频练习册
        /// </summary>
        VideoWrite,
        /// <summary>
        /// 视频课本
        /// </summary>
        VideoTeach,
        /// <summary>
        /// Numbering continues after VideoTeach (4): DatumImage is 5, ArticleDoc is 13.
        /// </summary>
        DatumImage,
        DatumVideo,
        DatumDoc,
        FileImage,
        FileVideo,
        FileDoc,
        ArticleImage,
        ArticleVideo,
        ArticleDoc
    }
}
