using SaaS.OfficialWebSite.Win.Domain;
using System;
using System.Windows;

namespace SaaS.OfficialWebSite.Win
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Reloaded each time the window comes back, so a record restored in the recycle bin
            // shows up.
            gridRecord.ItemsSource = DbContext.GetDb().GetCollection<Record>("records").Query().ToList();
        }

        private void btnCategory_Click(object sender, RoutedEventArgs e)
        {
            new CategoryWindow().Show();
        }

        private void btnRecycle_Click(object sender, RoutedEventArgs e)
        {
            new RecycleWindow().Show();
        }

        private void btnHistory_Click(object sender, RoutedEventArgs e)
        {
            var row = gridRecord.SelectedItem as Record;
            if (row == null) return;
            new HistoryWindow(row.Id).Show();
        }
    }
}
