using System;

namespace SaaS.OfficialWebSite.Win.Domain
{
    /// <summary>
    /// 记录的历史版本或已删除的记录。It shares Record's field names, so the same documents also read
    /// as Record.
    /// </summary>
    public class RecordHistory : Record
    {
        /// <summary>
        /// The id of the record that this version belongs to.
        /// </summary>
        public string ParentId { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
