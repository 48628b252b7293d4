namespace briveria.train
{
    /// <summary>
    /// 课次内容项（列表项的Tag）：内容类型、在同类内容列表里的序号、对应的数据
    /// </summary>
    public class TrainLessonContent
    {
        /// <summary>
        /// 内容类型
        /// </summary>
        public TrainLessonContentType ContentType { get; set; }

        /// <summary>
        /// 在同类内容列表里的序号
        /// </summary>
        public int ContentIndex { get; set; }

        /// <summary>
        /// 讲解视频在全部视频列表里的序号
        /// </summary>
        public int ContentIndex2 { get; set; }

        /// <summary>
        /// 对应的数据（课本、练习册、视频、资料、文章实体，或者本地文件名）
        /// </summary>
        public object DataEntity { get; set; }
    }
}
