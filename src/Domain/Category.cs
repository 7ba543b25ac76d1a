/*
 * A category as LiteDB stores it, keyed by its string Id, which a record names in its Category
 * field.
 */
using System;

namespace SaaS.OfficialWebSite.Win.Domain
{
    /// <summary>
    /// 分类
    /// </summary>
    public class Category
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public int Sort { get; set; }

        public DateTime CreateTime { get; set; }

        public DateTime UpdateTime { get; set; }
    }
}
