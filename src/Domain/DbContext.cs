using LiteDB;
using System;
using System.IO;

namespace SaaS.OfficialWebSite.Win.Domain
{
    /// <summary>
    /// The one LiteDB database of the process, on data.db beside the program.
    /// </summary>
    public static class DbContext
    {
        // LiteDB keeps its file open, so the database is opened once and shared by every window
        // and thread.
        private static readonly Lazy<LiteDatabase> db = new Lazy<LiteDatabase>(() => new LiteDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.db")));

        public static LiteDatabase GetDb()
        {
            return db.Value;
        }
    }
}
