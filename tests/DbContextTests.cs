/*
 * These tests share the one data.db that DbContext opens and do not clear it, so each uses fresh
 * Guid ids to stay apart from documents left by other runs. They cover the shared instance,
 * category writes by id, history lookup by ParentId and reading deleted records back as Record.
 */
using SaaS.OfficialWebSite.Win.Domain;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Record = SaaS.OfficialWebSite.Win.Domain.Record;

namespace SaaS.OfficialWebSite.Win.Tests
{
    public class DbContextTests
    {
        [Fact]
        public async Task GetDb_GivesTheOneOpenDatabase_OnEveryThread()
        {
            var db = DbContext.GetDb();

            // Assert.Same compares references, so a second database object would fail here.
            Assert.Same(db, DbContext.GetDb());
            // DetailWindow reads from a thread-pool thread.
            Assert.Same(db, await Task.Run(() => DbContext.GetDb()));
        }

        [Fact]
        public void Category_IsInsertedUpdatedAndDeletedByItsStringId()
        {
            var categories = DbContext.GetDb().GetCollection<Category>("categories");
            var id = Guid.NewGuid().ToString();

            categories.Insert(new Category { Id = id, Name = "新闻", Sort = 3, CreateTime = DateTime.Now, UpdateTime = DateTime.Now });
            // Update finds the document by Id and gives true only when one with that key exists.
            Assert.True(categories.Update(new Category { Id = id, Name = "公告", Sort = 4, CreateTime = DateTime.Now, UpdateTime = DateTime.Now }));
            var saved = categories.Query().ToList().Single(p => p.Id == id);
            Assert.Equal("公告", saved.Name);
            Assert.Equal(4, saved.Sort);

            Assert.True(categories.Delete(id));
            Assert.DoesNotContain(categories.Query().ToList(), p => p.Id == id);
        }

        [Fact]
        public void History_IsListedByTheRecordItBelongsTo()
        {
            // The name alone selects the collection, so a different name would read an empty one
            // rather than fail.
            var historys = DbContext.GetDb().GetCollection<RecordHistory>("recordhistorys");
            var parentId = Guid.NewGuid().ToString();
            historys.Insert(new RecordHistory { Id = Guid.NewGuid().ToString(), ParentId = parentId, Title = "v1", CreateTime = DateTime.Now });
            // This one belongs to another record, so the filter must drop it.
            historys.Insert(new RecordHistory { Id = Guid.NewGuid().ToString(), ParentId = Guid.NewGuid().ToString(), Title = "other", CreateTime = DateTime.Now });

            var list = historys.Query().Where(p => p.ParentId == parentId).ToList();

            Assert.Equal("v1", Assert.Single(list).Title);
        }

        [Fact]
        public void DeletedRecord_ListedAsRecordHistory_IsReadBackAsRecordById()
        {
            var id = Guid.NewGuid().ToString();
            // Written as RecordHistory and read below as Record from the same collection, so
            // fields match by name and ParentId and CreateTime are dropped.
            DbContext.GetDb().GetCollection<RecordHistory>("recorddeleteds").Insert(new RecordHistory
            {
                Id = id,
                Title = "标题",
                Content = "<p>a\"b</p>",
                Category = "c1",
                ParentId = Guid.NewGuid().ToString(),
                CreateTime = DateTime.Now
            });

            var record = DbContext.GetDb().GetCollection<Record>("recorddeleteds").Query().Where(p => p.Id == id).FirstOrDefault();

            // The null check turns a missing document into a failed assertion rather than an
            // exception.
            Assert.Equal("<p>a\"b</p>", record?.Content);
            Assert.Equal("c1", record.Category);
        }
    }
}
