namespace SaaS.OfficialWebSite.Win.Domain
{
    /// <summary>
    /// 记录
    /// </summary>
    public class Record
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public string ContentSearch { get; set; }

        /// <summary>
        /// The id of the record's category.
        /// </summary>
        public string Category { get; set; }

        public int Sort { get; set; }
    }
}
