/*
 * Two dialogs work as a pair. Form12お客様サービス課長登録 loads rows from its service's Init into a
 * two-column ListView, storing each row model in its item's Tag. The change button passes the
 * selected row's model to Form13お客様サービス課長変更, shows it modally, and then reloads the list from
 * Init. Form13 fills its text box from that row on Load. On OK it sends the row's ID and the
 * edited name to 更新, so 選択行情報 must be set before the dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.WindowsAPICodePack.Shell;
using NLog;
using 精算システム_公ます.Service.お客様サービス課長登録;
using 精算システム_公ます.Service.お客様サービス課長変更;

namespace 精算システム_公ます
{
    /// <summary>
    /// 拡張(お客様サービス課長登録).cs
    /// </summary>
    /// <remarks>
    /// コメント : 拡張機能(お客様サービス課長登録)
    /// </remarks>
    public partial class Form12お客様サービス課長登録 : Form
    {
        #region 初期化処理

        private お客様サービス課長登録Service _お客様サービス課長登録Service = new お客様サービス課長登録Service();
        public Form12お客様サービス課長登録()
        {
            InitializeComponent();
            this.Text = "下水道事務所のお客さまサービス課長";
            // Runs after InitializeComponent because it configures the designer-created ListView;
            // being in the constructor, the columns are added once per form instance.
            InitializeListView();
        }

        private void Form12お客様サービス課長登録_Load(object sender, EventArgs e)
        {
            BindToView(_お客様サービス課長登録Service.Init());
        }

        #region データバインディング

        private void BindToView(Model.ViewModel.お客様サービス課長登録.お客様サービス課長登録ViewModel viewModel)
        {
            // Clearing first keeps a reload after an edit from appending duplicate rows.
            lvお客様サービス課長.Items.Clear();
            lvお客様サービス課長.Items.AddRange(
                BindToViewItemList(viewModel.お客様サービス課長List));
        }

        /// <summary>
        /// Rebuilds the view model from the ListView's item Tags, so the list follows the displayed
        /// item order.
        /// </summary>
        private Model.ViewModel.お客様サービス課長登録.お客様サービス課長登録ViewModel BindToViewModel()
        {
            var viewModel = new Model.ViewModel.お客様サービス課長登録.お客様サービス課長登録ViewModel()
            {
                お客様サービス課長List = ListViewConvertToList(lvお客様サービス課長.Items)
            };
            return viewModel;
        }
        private List<Model.ViewModel.お客様サービス課長登録.お客様サービス課長ListViewModel> ListViewConvertToList(ListView.ListViewItemCollection items)
        {
            var list = new List<Model.ViewModel.お客様サービス課長登録.お客様サービス課長ListViewModel>();
            foreach (ListViewItem item in items)
            {
                // Every item's Tag must hold a row model, as BindToViewItemList sets it; any other
                // Tag type makes this cast throw InvalidCastException.
                list.Add((Model.ViewModel.お客様サービス課長登録.お客様サービス課長ListViewModel)item.Tag);
            }
            return list;
        }
        private ListViewItem[] BindToViewItemList(List<Model.ViewModel.お客様サービス課長登録.お客様サービス課長ListViewModel> list)
        {
            var items = new ListViewItem[list.Count];

            // The index from Select puts each item at its source position, e.g. three rows fill
            // items[0], items[1] and items[2].
            foreach (var (value, index) in list.Select((value, index) => (value, index)))
            {
                // Subitem order must match the column order set in InitializeListView: 下水道事務所
                // first, then お客様サービス課長.
                var item = new ListViewItem(new string[]
                {
                    value.下水道事務所,
                    value.お客様サービス課長
                });

                // Keeping the row model on the item lets the change button hand the full row,
                // including its ID, to the edit dialog.
                item.Tag = value;

                items[index] = item;
            }
            return items;
        }
        #endregion

        #endregion

        #region メソッド
        /// <summary>
        /// ListViewの設定
        /// </summary>
        private void InitializeListView()
        {
            lvお客様サービス課長.FullRowSelect = true;
            lvお客様サービス課長.GridLines = true;
            lvお客様サービス課長.Sorting = SortOrder.None;
            lvお客様サービス課長.View = View.Details;

            ColumnHeader column1 = new ColumnHeader();
            ColumnHeader column2 = new ColumnHeader();

            column1.Text = "下水道事務所";
            column1.Width = 200;
            column2.Text = "お客様サービス課長";
            column2.Width = 200;

            ColumnHeader[] columns = { column1, column2 };
            lvお客様サービス課長.Columns.AddRange(columns);
        }
        #endregion

        #region イベント
        /// <summary>
        /// 変更ボタンは選択行情報を、画面遷移先の画面上に表示します
        /// </summary>
        private void bt変更_Click(object sender, EventArgs e)
        {
            // With nothing selected, SelectedItems[0] below would throw, so the user is told and
            // the method returns.
            if (lvお客様サービス課長.SelectedItems.Count == 0)
            {
                MessageBox.Show("選択されていません。",
                    公ますApplication.システム名,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                return;
            }
            // ShowDialog blocks until Form13 closes; when several rows are selected, only the
            // first is used.
            new Form13お客様サービス課長変更
            {                
                選択行情報 = (Model.ViewModel.お客様サービス課長登録.
                お客様サービス課長ListViewModel)lvお客様サービス課長.SelectedItems[0].Tag
            }.ShowDialog();

            // The reload runs after both OK and cancel, so the list shows whatever 更新 stored.
            BindToView(_お客様サービス課長登録Service.Init());

        }

        /// <summary>
        /// OKボタンをクリックした場合は、画面が閉じられます
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }

    /// <summary>
    /// 拡張(お客様サービス課長変更).cs
    /// </summary>
    /// <remarks>
    /// コメント : 拡張機能(お客様サービス課長変更)
    /// </remarks>
    public partial class Form13お客様サービス課長変更 : Form
    {
        #region フィールド

        /// <summary>
        /// Load and BindToViewModel both dereference this without a null check, so it must be set
        /// before the form is shown.
        /// </summary>
        internal Model.ViewModel.お客様サービス課長登録.お客様サービス課長ListViewModel 選択行情報 { get; set; }

        #region サービス

        private お客様サービス課長変更Service _お客様サービス課長変更Service = new お客様サービス課長変更Service();
        #endregion

        #endregion

        #region 初期化処理
        public Form13お客様サービス課長変更()
        {
            InitializeComponent();
            this.Text = " 下水道事務所";
        }

        #region データバインディング

        private void BindToView(Model.ViewModel.お客様サービス課長変更.お客様サービス課長変更ViewModel viewModel)
        {
            txお客様サービス課長名.Text = viewModel.お客様サービス課長名;
        }

        private Model.ViewModel.お客様サービス課長変更.お客様サービス課長変更ViewModel BindToViewModel()
        {
            var viewModel = new Model.ViewModel.お客様サービス課長変更.お客様サービス課長変更ViewModel()
            {
                ID = 選択行情報.ID,
                お客様サービス課長名 = this.txお客様サービス課長名.Text
              
            };

            return viewModel;
        }
        #endregion
        private void Form13お客様サービス課長変更_Load(object sender, EventArgs e)
        {
            txお客様サービス課長名.Text = 選択行情報.お客様サービス課長;
        }   

        #endregion



        private void btOK_Click(object sender, EventArgs e)
        {
            // 更新 runs before Close, so if it throws, the dialog stays open with the edited text.
            _お客様サービス課長変更Service.更新(BindToViewModel());
            
            this.Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            // Closes without calling the service, so nothing is saved.
            this.Close();
        }
    }
}
