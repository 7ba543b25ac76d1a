/*
 * Lists the records in the "recorddeleteds" collection, newest first, with each category Id
 * swapped for its category name. Each row's Recover button and title label carry the record Id in
 * their Tag. Recovering copies the record into "records" under a new Id and deletes it from the
 * recycle bin. Clicking a title opens the note's content in a DetailWindow.
 */
using Panuon.UI.Silver;
using SaaS.OfficialWebSite.Win.Domain;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataGrid = System.Windows.Controls.DataGrid;
using MessageBox = Panuon.UI.Silver.MessageBoxX;

namespace SaaS.OfficialWebSite.Win
{
    /// <summary>
    /// RecycleWindow.xaml 的交互逻辑
    /// </summary>
    public partial class RecycleWindow : Window
    {
        public RecycleWindow()
        {
            InitializeComponent();
            InitData();
        }


        private void InitData()
        {
            var recycleRecords = DbContext.GetDb().GetCollection<RecordHistory>("recorddeleteds").Query().ToList();
            recycleRecords = recycleRecords.OrderByDescending(p => p.CreateTime).ToList();

            List<Domain.Category> categories = DbContext.GetDb().GetCollection<Domain.Category>("categories").Query().ToList();
            // A record whose Category equals this extra entry's Id shows its name. A Category that
            // matches no entry shows as empty.
            categories.Insert(0, new Domain.Category { Name = "全部", Id = "" });
            //分类处理
            foreach (var recycleRecord in recycleRecords)
            {
                // Only the in-memory list is changed; the stored records keep their category Id.
                recycleRecord.Category = categories.Where(x => x.Id == recycleRecord.Category).FirstOrDefault()?.Name ?? string.Empty;
            }
            gridRecycleRecord.ItemsSource = recycleRecords;
        }


        private void bntRecover_Click(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            // The button's Tag holds the Id of the deleted record in that row.
            string id = button.Tag.ToString();
            System.Windows.MessageBoxResult dr = MessageBox.Show("确认恢复？", "Info", System.Windows.Application.Current.MainWindow, System.Windows.MessageBoxButton.OKCancel, new Panuon.UI.Silver.Core.MessageBoxXConfigurations
            {
                MessageBoxIcon = Panuon.UI.Silver.MessageBoxIcon.Info,
                ButtonBrush = "#F1C825".ToColor().ToBrush(),
                OKButton = "确定",
                CancelButton = "取消"
            });
            if (dr == System.Windows.MessageBoxResult.OK)
            {
                // First throws if no record has this Id, for example when another window has
                // already recovered it.
                var recovered = DbContext.GetDb().GetCollection<RecordHistory>("recorddeleteds").Query().Where(p => p.Id == id).First();
                // The record gets a new Guid, and only these five fields are copied from the
                // deleted one; the others are not set here.
                DbContext.GetDb().GetCollection<Record>("records").Insert(new Record()
                {
                    Id = System.Guid.NewGuid().ToString(),
                    Title = recovered.Title,
                    Content = recovered.Content,
                    ContentSearch = recovered.ContentSearch,
                    Category = recovered.Category,
                    Sort = recovered.Sort
                });
                // The recovered record leaves the recycle bin, so it cannot be recovered twice.
                DbContext.GetDb().GetCollection<RecordHistory>("recorddeleteds").Delete(id);
                MessageBox.Show("恢复成功", "Infomation", System.Windows.Application.Current.MainWindow, System.Windows.MessageBoxButton.OK, new Panuon.UI.Silver.Core.MessageBoxXConfigurations
                {
                    MessageBoxIcon = Panuon.UI.Silver.MessageBoxIcon.Info,
                    OKButton = "OK",
                });
            }
            // The grid reloads whether or not the user confirmed.
            InitData();
        }

        private void lbTitle_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Label label = (Label)sender;
            string id = label.Tag.ToString();
            // The "recycle" tag makes DetailWindow read the content from "recorddeleteds".
            DetailWindow window = new DetailWindow(id, string.Empty, "recycle");
            window.Show();
        }
    }
}
