/*
 * Maintains the categories held in the "categories" collection. The grid lists every category
 * ordered by Sort, and selecting a row copies its name, sort and Id into the form. The _id field
 * decides what Save does: an empty _id inserts a new category with a fresh Guid, and any other
 * value replaces the stored one. Delete also acts on _id. Reset clears the form and _id, and
 * SetMaxSort refills the sort box with one past the highest stored Sort. Every save and delete
 * reloads the grid, so it shows what is in the database.
 */
using Panuon.UI.Silver;
using SaaS.OfficialWebSite.Win.Domain;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MessageBox = Panuon.UI.Silver.MessageBoxX;
using DataGrid = System.Windows.Controls.DataGrid;

namespace SaaS.OfficialWebSite.Win
{
    /// <summary>
    /// CategoryWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CategoryWindow : Window
    {
        /// <summary>
        /// Id of the category being edited. It is set by row selection and cleared by Reset; while
        /// it is empty, the next save inserts a new category.
        /// </summary>
        string _id = string.Empty;
        public CategoryWindow()
        {
            InitializeComponent();
            InitializeClients();
            InitializeData();
        }
        public void InitializeClients()
        {
        }
        /// <summary>
        /// Loads the whole collection and sorts it in memory by ascending Sort before binding. It
        /// then overwrites the sort box with the next free value.
        /// </summary>
        public void InitializeData()
        {
            var categories = DbContext.GetDb().GetCollection<Domain.Category>("categories").Query().ToList();

            categories = categories.OrderBy(p => p.Sort).ToList();
            gridCategory.ItemsSource = categories;
            SetMaxSort();
        }



        private void gridCategory_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // With no selected item, the form and _id keep their current values.
            if (gridCategory.SelectedItem == null) return;
            var row = gridCategory.SelectedItem as Domain.Category;
            txtName.Text = row.Name;
            txtSort.Text = row.Sort.ToString();
            _id = row.Id;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            var name = txtName.Text;
            var sort = txtSort.Text;
            // The sort text must parse as an int, so "3" saves 3 while "3.5" or an empty box shows
            // the warning and saves nothing.
            if (!int.TryParse(sort, out int sortValue))
            {
                MessageBox.Show("排序必须是整数", "Warning", System.Windows.Application.Current.MainWindow, System.Windows.MessageBoxButton.OK, new Panuon.UI.Silver.Core.MessageBoxXConfigurations
                {
                    MessageBoxIcon = Panuon.UI.Silver.MessageBoxIcon.Warning,
                    ButtonBrush = "#F1C825".ToColor().ToBrush(),
                    OKButton = "确定"
                });
                return;
            }
            if (_id == string.Empty)
            {
                DbContext.GetDb().GetCollection<Domain.Category>("categories").Insert(
                new Domain.Category
                {
                    Id = Guid.NewGuid().ToString(),
                    Name = name,
                    Sort = sortValue,
                    CreateTime = DateTime.Now,
                    UpdateTime = DateTime.Now,
                }
               );
            }
            else
            {
                // Update replaces the whole document that has this Id, so the stored CreateTime
                // is carried over.
                DbContext.GetDb().GetCollection<Domain.Category>("categories").Update(new Domain.Category
                {
                    Id = _id,
                    Name = name,
                    Sort = sortValue,
                    CreateTime = DbContext.GetDb().GetCollection<Domain.Category>("categories").FindById(_id)?.CreateTime ?? DateTime.Now,
                    UpdateTime = DateTime.Now,
                });
            }

            // Reset runs after the reload and clears _id, so the next save starts a new category
            // instead of editing the one just saved.
            InitializeData();
            Reset();
            MessageBox.Show("保存成功", "Success", System.Windows.Application.Current.MainWindow, System.Windows.MessageBoxButton.OK, new Panuon.UI.Silver.Core.MessageBoxXConfigurations
            {
                MessageBoxIcon = Panuon.UI.Silver.MessageBoxIcon.Success,
                ButtonBrush = "#75CD43".ToColor().ToBrush(),
                OKButton = "确定"
            });
        }
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is deleted unless the user confirms with OK.
            var dr = MessageBox.Show("确认删除？", "Warning", System.Windows.Application.Current.MainWindow, System.Windows.MessageBoxButton.OKCancel, new Panuon.UI.Silver.Core.MessageBoxXConfigurations
            {
                MessageBoxIcon = Panuon.UI.Silver.MessageBoxIcon.Warning,
                ButtonBrush = "#F1C825".ToColor().ToBrush(),
                OKButton = "确定",
                CancelButton = "取消"
            });
            if (dr == System.Windows.MessageBoxResult.OK)
            {
                DbContext.GetDb().GetCollection<Domain.Category>("categories").Delete(_id);
                // Reset and InitializeData both call SetMaxSort, so after the delete the sort box
                // holds one past the highest remaining Sort.
                Reset();
                InitializeData();
            }
        }
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            Reset();
        }

        private void Reset()
        {
            txtName.Text = string.Empty;
            txtSort.Text = string.Empty;
            _id = string.Empty;
            SetMaxSort();
        }

        private void SetMaxSort()
        {
            var categories = DbContext.GetDb().GetCollection<Domain.Category>("categories").Query().ToList();
            // Stored sorts 0, 2 and 5 give 6. An empty collection gives 0, because Max would throw
            // on an empty list.
            var sort = categories.Count() == 0 ? 0 : categories.Max(p => p.Sort) + 1;
            txtSort.Text = sort.ToString();
        }
    }
}
