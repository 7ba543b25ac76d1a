/*
 * Lists the history entries of one record in a grid, newest first, with each entry's category id
 * swapped for that category's name, and opens a detail window for the selected row. The
 * constructor stores the record id before InitData runs, because the history query filters on it.
 */
using LiteDB;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SaaS.OfficialWebSite.Win
{
    using SaaS.OfficialWebSite.Win.Domain;

    /// <summary>
    /// HistoryWindow.xaml 的交互逻辑
    /// </summary>
    public partial class HistoryWindow : Window
    {
        private readonly string _originRecordId;
        public HistoryWindow(string originRecordId)
        {
            InitializeComponent();

            this._originRecordId = originRecordId;

            InitData();
        }

        private void InitData()
        {
            var historys = DbContext.GetDb().GetCollection<RecordHistory>("recordhistorys").Query().Where(p => p.ParentId == this._originRecordId).ToList();
            // The query returns the entries unordered, so they are sorted in memory by CreateTime,
            // latest first.
            historys = historys.OrderByDescending(p => p.CreateTime).ToList();

            var categories = DbContext.GetDb().GetCollection<Category>("categories").Query().ToList();
            // An entry whose Category equals this placeholder's empty Id shows the placeholder's
            // name.
            categories.Insert(0, new Category()
            {
                Name = "全部",
                Id = ""
            });
            foreach (var historyRecord in historys)
            {
                // Category changes from an id to a name on the loaded objects only; an unmatched
                // id becomes an empty string.
                historyRecord.Category = categories.Where(x => x.Id == historyRecord.Category).FirstOrDefault()?.Name ?? string.Empty;
            }

            this.gridHistoryRecord.ItemsSource = historys;
        }

        private void gridHistoryRecord_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // 显示详细信息
            ShowDetail();
        }

        private void ShowDetail()
        {
            var selectedItem = this.gridHistoryRecord.SelectedItem as RecordHistory;
            if (selectedItem == null)
            {
                return;
            }
            var win = new DetailWindow(selectedItem.Id, string.Empty, "history");
            // Show is non-modal, so every selection change opens another detail window.
            win.Show();
        }
    }
}
