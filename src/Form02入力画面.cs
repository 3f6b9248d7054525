/*
 * Main input screen: it shows the job's header labels and a three-column list of every input
 * entry, and routes menu, button, picture and context-menu actions to 入力画面Service, the export
 * services and modal sub-forms. Most actions follow one pattern: show a modal dialog or call the
 * service, then rebuild the view. The rebuild passes the current header from BindToViewModel into
 * a 一時保存…読み込み service call and hands the result to BindToView. Each list row carries an
 * 入力ListViewTag holding the entry key, type, level, title and section index, which the edit, split
 * and context-menu handlers read back from the first selected row. Saving, closing, report buttons
 * and activation all branch on IsNewData, and a three-second timer restores the title after a save
 * message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using 精算システム_公ます.Model.ViewModel;

using 精算システム_公ます.Util.UI; //FormSize調整用
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Service.入力画面;
using 精算システム_公ます.Service.入力;

namespace 精算システム_公ます
{
    public partial class Form02入力画面 : Form
    {
        /// <summary>
        /// Used by nearly every handler here: initialisation, opening, saving, reloading temporary
        /// data, report checks, mail and the context-menu edits.
        /// </summary>
        private 入力画面Service _入力画面Service = new 入力画面Service();
        /// <summary>
        /// Export services for the calculation sheet, the completion report/breakdown and the
        /// drawing-placement CSV; each is called only from its own button handler.
        /// </summary>
        private 計算表出力Service _計算表出力Service = new 計算表出力Service();
        private 完了届内訳書出力Service _完了届内訳書出力Service = new 完了届内訳書出力Service();
        private 図面配置CSV出力Service _図面配置CSV出力Service = new 図面配置CSV出力Service();

        /// <summary>
        /// Maps from road-surface code to display name, used to label the small rows of 公ます
        /// entries; a 路面状況CODE absent from a map makes the indexer throw KeyNotFoundException while
        /// the list is being built.
        /// </summary>
        private Dictionary<int, string> dic公ます路面状況データ;
        private Dictionary<int, string> dic取付管路面状況データ;

        public Form02入力画面()
        {
            // Must run first because the size adjustment and the column setup below work on the
            // designer-created controls.
            InitializeComponent();
            FormUtil.AdjustFormSize(this); //FormSize調整用
            InitializeListView();

            // timer初期化
            timer1 = new System.Windows.Forms.Timer();
            // The constructor replaces the designer-created timer with this instance, and this is
            // the one the save handlers start; 3000 ms keeps a save message in the title for about
            // three seconds before timer1_Tick restores it.
            timer1.Interval = 3000; //3000ミリ秒（3秒）を設定
            timer1.Tick += new EventHandler(timer1_Tick); // timer1_Tickメソッドと関連づけ

            // クイックチェックフラグ
            toolStripMenuItem1.Checked = 公ますApplication.自動送信メールウィンドウ立ち上げフラグ;

            // 辞書初期化
            dic公ます路面状況データ = _入力画面Service.公ます路面状況データ取得();
            dic取付管路面状況データ = _入力画面Service.取付管路面状況データ取得();
            // Key -1 is set by hand after loading, adding or overwriting it, so a 桝 section whose
            // 路面状況CODE is -1 resolves to 舗装(歩) whatever the service returned; the 取付管 map gets no
            // such entry.
            dic公ます路面状況データ[-1] = "舗装(歩)";
        }

        private void Form入力画面_Load(object sender, EventArgs e)
        {
            StartPosition = FormStartPosition.CenterParent;
            Activate();
            // The first binding uses the service's Init result, the same call 新規作成 uses to reset
            // the screen.
            BindToView(_入力画面Service.Init());
        }

        /// <summary>
        /// Viewに表示
        /// </summary>
        private void BindToView(入力画面ViewModel ViewModel)
        {
            // Replaces the whole view: header labels are overwritten and the list is cleared and
            // refilled, so any selection in lvデータ is lost on every rebind.
            Text = ViewModel.FormTitle;
            lbバージョン.Text = ViewModel.バージョン;
            lb出張所.Text = ViewModel.出張所;
            lb日付.Text = ViewModel.日付;
            lvデータ.Items.Clear();
            lvデータ.Items.AddRange(BindToViewItemList(ViewModel.入力情報List));
        }

        private 入力画面ViewModel BindToViewModel()
        {
            // Captures only the title and the three header labels; 入力情報List stays unset, so only
            // the header is carried into the service's reload calls.
            return new 入力画面ViewModel
            {
                FormTitle = Text,
                バージョン = lbバージョン.Text,
                出張所 = lb出張所.Text,
                日付 = lb日付.Text,
            };
        }

        /// <summary>
        /// ViewModelをViewのItemListに変換
        /// </summary>
        private ListViewItem[] BindToViewItemList(Dictionary<string, 入力ListViewModel> list)
        {
            if (list == null)
            {
                // A null list yields an empty array, so BindToView ends with an empty list rather
                // than throwing.
                return new ListViewItem[0];
            }

            //1.リスト化して並び替え
            var tempList = new List<ListViewItem>();
            // Entries are shown in ascending 並び順 and numbered from 1 by position: stored orders 5,
            // 2 and 9 display in the order 2, 5, 9 as No 1, 2 and 3. The dictionary key is kept in
            // every row's tag for later lookup.
            foreach (var (value, index) in list.OrderBy(a => a.Value.並び順).Select((value, index) => (value, index)))
            {
                switch (value.Value.種別)
                {
                    case 入力画面種別.公ます:
                        tempList.AddRange(公ますListViewItem作成(value, index));
                        break;
                    case 入力画面種別.本復旧単独:
                        tempList.AddRange(本復旧単独ListViewItem作成(value, index));
                        break;
                    case 入力画面種別.舗装集計:
                        tempList.AddRange(舗装集計ListViewItem作成(value, index));
                        break;
                    default:
                        // Any other 種別 aborts the whole rebind with this exception.
                        throw new Exception("公ます・本復旧単独・舗装集計のいずれでもないデータです。");
                }
                // Writes the position back onto the entry, so after a bind 並び順 matches the
                // displayed No; in the example 2 becomes 1, 5 becomes 2 and 9 becomes 3.
                value.Value.並び順 = index + 1;
            }

            return tempList.Select(a => a).ToArray();
        }

        /// <summary>
        /// Builds the rows for one 公ます entry: a top row, then for each non-empty section list, 桝
        /// first and 取付管 second, a middle row followed by one small row per section. Small-row tags
        /// carry the section index, which the context-menu actions use to address that section.
        /// </summary>
        private List<ListViewItem> 公ますListViewItem作成(KeyValuePair<string, 入力ListViewModel> item, int index)
        {
            var list = new List<ListViewItem>();
            公ます詳細ViewModel 公ます情報 = item.Value.公ます_詳細;

            //大項目
            var listviewItem = new ListViewItem();
            // Required for the colours given to single sub-items to show; otherwise the item's own
            // style is applied to every sub-item.
            listviewItem.UseItemStyleForSubItems = false;
            // Only the top row gets a No; middle and small rows leave the first column blank.
            listviewItem.Text = (index + 1).ToString();
            // Column 2 shows the type name in red on white, column 3 the entry title.
            listviewItem.SubItems.Add("公ます", Color.Red, Color.White, Font);
            listviewItem.SubItems.Add(item.Value.タイトル);
            // Top-row tag: level 大項目 and section index 0; its title 公ます is what
            // CreateContextMenuMessage prints for this row.
            listviewItem.Tag = new 入力ListViewTag(
                item.Key
                , item.Value.種別
                , 入力ListViewTag.LevelEnum.大項目
                , "公ます"
                , 0
                , 入力ListViewTag.公ます中項目Enum.桝
            );
            list.Add(listviewItem);

            //中項目
            if (公ます情報.公ます断面List.Any())
            {
                var middleItem = new ListViewItem();
                middleItem.UseItemStyleForSubItems = false;
                middleItem.SubItems.Add("    桝", Color.Blue, Color.White, Font);
                // The 備考 column of the middle row shows the entry's 桝 remark.
                middleItem.SubItems.Add(item.Value.桝_備考);
                middleItem.Tag = new 入力ListViewTag(
                    item.Key
                    , item.Value.種別
                    , 入力ListViewTag.LevelEnum.中項目
                    , "公ます-桝"
                    , 0
                    , 入力ListViewTag.公ます中項目Enum.桝
                );
                list.Add(middleItem);

                foreach (var (桝断面Item, 桝断面Index) in 公ます情報.公ます断面List.Select((桝断面Item, 桝断面Index) => (桝断面Item, 桝断面Index)))
                {

                    //小項目
                    var 記号 = 桝断面Index + 1 == 公ます情報.公ます断面List.Count ? "      └ " : "      ├ ";
                    // The last section gets └ and the others ├, so three sections show ├, ├, └.
                    // The label is the road-surface name looked up by 路面状況CODE, and the tag title
                    // is that name prefixed with 公ます-桝- for the confirmation message.
                    var smallItem = new ListViewItem(new string[] { "", 記号 + dic公ます路面状況データ[桝断面Item.路面状況CODE], "" });
                    smallItem.Tag = new 入力ListViewTag(
                        item.Key
                        , item.Value.種別
                        , 入力ListViewTag.LevelEnum.小項目
                        , ("公ます-桝-" + dic公ます路面状況データ[桝断面Item.路面状況CODE])
                        , 桝断面Index
                        , 入力ListViewTag.公ます中項目Enum.桝
                    );
                    list.Add(smallItem);
                }
            }

            //中項目
            if (公ます情報.取付管断面List.Any())
            {
                var middleItem = new ListViewItem();
                middleItem.UseItemStyleForSubItems = false;
                middleItem.SubItems.Add("    取付管", Color.Blue, Color.White, Font);
                middleItem.SubItems.Add(item.Value.取付管_備考);
                middleItem.Tag = new 入力ListViewTag(
                    item.Key
                    , item.Value.種別
                    , 入力ListViewTag.LevelEnum.中項目
                    , "公ます-取付管"
                    , 0
                    , 入力ListViewTag.公ます中項目Enum.桝
                );
                list.Add(middleItem);

                foreach (var (取付管断面Item, 取付管断面Index) in 公ます情報.取付管断面List.Select((取付管断面Item, 取付管断面Index) => (取付管断面Item, 取付管断面Index)))
                {
                    //小項目
                    var 記号 = 取付管断面Index + 1 == 公ます情報.取付管断面List.Count ? "      └ " : "      ├ ";
                    // Same layout as the 桝 sections but looked up in the 取付管 map, and the tag's
                    // last argument is 取付管 so actions can tell the two section lists apart.
                    var smallItem = new ListViewItem(new string[] { "", 記号 + dic取付管路面状況データ[取付管断面Item.路面状況CODE], "" });
                    smallItem.Tag = new 入力ListViewTag(
                        item.Key
                        , item.Value.種別
                        , 入力ListViewTag.LevelEnum.小項目
                        , ("公ます-取付管-" + dic取付管路面状況データ[取付管断面Item.路面状況CODE])
                        , 取付管断面Index
                        , 入力ListViewTag.公ます中項目Enum.取付管
                    );
                    list.Add(smallItem);
                }
            }

            return list;
        }
        /// <summary>
        /// Top row plus one middle row per element of the entry's 舗装集計入力DataModelList; the element
        /// title goes into the 備考 column and, unprefixed, into the tag.
        /// </summary>
        private List<ListViewItem> 本復旧単独ListViewItem作成(KeyValuePair<string, 入力ListViewModel> item, int index)
        {
            var list = new List<ListViewItem>();
            舗装集計入力ViewModel 本復旧単独入力詳細 = item.Value.本復旧単独入力;

            //大項目
            var listviewItem = new ListViewItem();
            listviewItem.UseItemStyleForSubItems = false;
            listviewItem.Text = (index + 1).ToString();
            listviewItem.SubItems.Add("本復旧単独", Color.Red, Color.White, Font);
            listviewItem.SubItems.Add(item.Value.タイトル);
            listviewItem.Tag = new 入力ListViewTag(
                item.Key
                , item.Value.種別
                , 入力ListViewTag.LevelEnum.大項目
                , "本復旧単独"
                , 0
                , 入力ListViewTag.公ます中項目Enum.桝
            );
            list.Add(listviewItem);

            //中項目
            foreach (var (本復旧単独詳細Item, 本復旧単独詳細Index) in 本復旧単独入力詳細.舗装集計入力DataModelList.Select((本復旧単独詳細Item, 本復旧単独詳細Index) => (本復旧単独詳細Item, 本復旧単独詳細Index)))
            {
                var middleItem = new ListViewItem(new string[] { "", "", 本復旧単独詳細Item.タイトル });
                middleItem.Tag = new 入力ListViewTag(
                item.Key
                , item.Value.種別
                , 入力ListViewTag.LevelEnum.中項目
                , 本復旧単独詳細Item.タイトル
                , 本復旧単独詳細Index
                , 入力ListViewTag.公ます中項目Enum.桝);
                list.Add(middleItem);
            }

            return list;
        }
        /// <summary>
        /// Same shape as 本復旧単独 but reads 舗装集計入力, and the middle-row tag title is prefixed with
        /// 舗装集計.
        /// </summary>
        private List<ListViewItem> 舗装集計ListViewItem作成(KeyValuePair<string, 入力ListViewModel> item, int index)
        {
            var list = new List<ListViewItem>();
            舗装集計入力ViewModel 舗装集計入力詳細 = item.Value.舗装集計入力;

            //大項目
            var listviewItem = new ListViewItem();
            listviewItem.UseItemStyleForSubItems = false;
            listviewItem.Text = (index + 1).ToString();
            listviewItem.SubItems.Add("舗装集計", Color.Red, Color.White, Font);
            listviewItem.SubItems.Add(item.Value.タイトル);
            listviewItem.Tag = new 入力ListViewTag(
                item.Key
                , item.Value.種別
                , 入力ListViewTag.LevelEnum.大項目
                , "舗装集計"
                , 0
                , 入力ListViewTag.公ます中項目Enum.桝
            );
            list.Add(listviewItem);

            //中項目
            foreach (var (舗装集計詳細Item, 舗装集計詳細Index) in 舗装集計入力詳細.舗装集計入力DataModelList.Select((舗装集計詳細Item, 舗装集計詳細Index) => (舗装集計詳細Item, 舗装集計詳細Index)))
            {
                var middleItem = new ListViewItem(new string[] { "", "", 舗装集計詳細Item.タイトル });
                middleItem.Tag = new 入力ListViewTag(
                item.Key
                , item.Value.種別
                , 入力ListViewTag.LevelEnum.中項目
                , ("舗装集計" + 舗装集計詳細Item.タイトル)
                , 舗装集計詳細Index
                , 入力ListViewTag.公ます中項目Enum.桝
                );
                list.Add(middleItem);
            }

            return list;
        }

        // ListViewの初期化
        private void InitializeListView()
        {
            // Details view with full-row select and no sorting, so rows keep the order
            // BindToViewItemList produced; the columns are No, 項目 and 備考 at 30, 200 and 150
            // pixels.
            lvデータ.FullRowSelect = true;
            lvデータ.GridLines = true;
            lvデータ.Sorting = SortOrder.None;
            lvデータ.View = View.Details;

            ColumnHeader 列1 = new ColumnHeader();
            ColumnHeader 列2 = new ColumnHeader();
            ColumnHeader 列3 = new ColumnHeader();
            列1.Text = "No";
            列1.Width = 30;
            列2.Text = "項目";
            列2.Width = 200;
            列3.Text = "備考";
            列3.Width = 150;

            ColumnHeader[] colHeaderRegValue = { 列1, 列2, 列3 };
            lvデータ.Columns.AddRange(colHeaderRegValue);
        }

        #region メニュー

        private void tsmバージョン情報_Click(object sender, EventArgs e)
        {
            // Both informational dialogs are modal and trigger no rebind afterwards.
            var frm = new Form09バージョン情報();
            frm.ShowDialog();
        }
        private void tsm登録されている舗装構成_Click(object sender, EventArgs e)
        {
            var frm = new Form03登録されている舗装構成();
            frm.ShowDialog();
        }

        private void bt工事情報_Click(object sender, EventArgs e)
        {
            // The form is hidden while the job-information dialog is modal and shown again after
            // both reloads.
            Visible = false;
            var frm = new Form05工事情報();
            frm.ShowDialog();
            // The two reloads run in order: the first refreshes the header from job information,
            // and the second picks up, through BindToViewModel, the labels the first just set
            // before reloading the entry list.
            BindToView(_入力画面Service.一時保存工事情報読み込み(BindToViewModel()));
            BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
            Visible = true;
        }

        // データを開く
        private void tsm開く_Click(object sender, EventArgs e)
        {
            try
            {
                Text = "データを読み込んでいます。";
                // Update forces a repaint so the loading message shows before the read begins.
                Update();

                var ViewModel = _入力画面Service.データを開く();
                // A null result returns without rebinding.
                if (ViewModel == null) return;

                BindToView(_入力画面Service.一時保存工事情報読み込み(BindToViewModel()));
                BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
                Text = _入力画面Service.フォームタイトル生成();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with a message, keeping the original as the inner
                // exception.
                throw new Exception("データの読み込みでエラーが発生しました。", ex);
            }
        }

        private void tsm新規作成_Click(object sender, EventArgs e)
        {
            // The default button is No (Button2); only Yes reinitialises through Init, while No
            // and Cancel leave the data as it is.
            var dr = MessageBox.Show(
                "新規作成してもよろしいでしょうか？",
                公ますApplication.システム名,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2
            );
            switch (dr)
            {
                case DialogResult.Yes:
                    BindToView(_入力画面Service.Init());
                    return;
                default:
                    break;
            }
        }

        // データを保存
        private void tsm保存_Click(object sender, EventArgs e)
        {
            try
            {
                Text = "データを保存しています。";

                // New data needs a name: a dialog closed with an empty or null 登録工事名 returns
                // without saving; saved data is updated in place.
                if (_入力画面Service.IsNewData())
                {
                    var frm = new Form11保存選択();
                    frm.ShowDialog();
                    if (string.IsNullOrEmpty(frm.登録工事名)) return;

                    _入力画面Service.新規保存(frm.登録工事名);
                }
                else
                {
                    _入力画面Service.更新();
                }
                // Starts the three-second timer whose Tick puts back the regular title from
                // フォームタイトル生成.
                timer1.Start();
                Text = $"保存が完了しました。{DateTime.Now:yyyy/MM/dd HH:mm:ss}";
            }
            catch (Exception ex)
            {
                // The title shows the failure before the wrapped exception propagates.
                Text = "データを保存に失敗しました。";
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }

        #endregion

        #region 公ます計算パターンの追加

        private void pb境石_桝_歩道_街きょ_車道_Click(object sender, EventArgs e)
        {
            // Each picture box opens the same pattern dialog with its own 追加パターン value.
            公ます計算パターンの追加画面の呼出(公ます計算パターン.追加パターン.境石_桝_歩道_街きょ_車道);
        }

        private void pb境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道_Click(object sender, EventArgs e)
        {
            公ます計算パターンの追加画面の呼出(公ます計算パターン.追加パターン.境石_桝_歩道_植栽ブロック_植樹帯_街きょ_車道);
        }

        private void pb境石_桝_車道_Click(object sender, EventArgs e)
        {
            公ます計算パターンの追加画面の呼出(公ます計算パターン.追加パターン.境石_桝_車道);
        }

        private void pb境石_桝_歩道_植栽ブロック_植樹帯_Click(object sender, EventArgs e)
        {
            公ます計算パターンの追加画面の呼出(公ます計算パターン.追加パターン.境石_桝_歩道_植栽ブロック_植樹帯);
        }

        private void pb小L桝_車道_Click(object sender, EventArgs e)
        {
            公ます計算パターンの追加画面の呼出(公ます計算パターン.追加パターン.小L桝_車道);
        }

        private void pbL桝_車道_Click(object sender, EventArgs e)
        {
            公ます計算パターンの追加画面の呼出(公ます計算パターン.追加パターン.L桝_車道);
        }

        /// <summary>
        /// 公ます計算パターンの追加
        /// </summary>
        private void 公ます計算パターンの追加画面の呼出(公ます計算パターン.追加パターン type)
        {
            // The pattern is passed as its int value; after the modal dialog closes, the entry
            // list is reloaded from temporary data to show any added entry.
            var frm = new Form10公ます計算パターンの追加
            {
                パターン = (int)type
            };
            frm.ShowDialog();
            BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
        }

        #endregion

        // 終了
        private void tsm終了_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt計算表作成_Click(object sender, EventArgs e)
        {
            // Reports need saved data first; 帳票出力 returning false means there is nothing to
            // compute, so the export is skipped.
            if (_入力画面Service.IsNewData())
            {
                MessageBox.Show("工事データを保存してから実行してください。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }


            if (!_入力画面Service.帳票出力(入力画面出力帳票.種類.計算表))
            {
                MessageBox.Show("計算するデータがありません。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                _計算表出力Service.Export();
            }
            catch (Exception ex)
            {
                throw new Exception("計算表の作成でエラーが発生しました。", ex);
            }
        }

        private void bt集計表作成_Click(object sender, EventArgs e)
        {
            // Same two checks as the calculation sheet, but the output is then handled inside the
            // 集計表作成 dialog.
            if (_入力画面Service.IsNewData())
            {
                MessageBox.Show("工事データを保存してから実行してください。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            if (!_入力画面Service.帳票出力(入力画面出力帳票.種類.集計表))
            {
                MessageBox.Show("計算するデータがありません。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            var frm = new 集計表作成();
            frm.ShowDialog();
        }

        private void bt完了届_内訳書_Click(object sender, EventArgs e)
        {
            if (_入力画面Service.IsNewData())
            {
                MessageBox.Show("工事データを保存してから実行してください。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // 帳票出力判定
            if (!_入力画面Service.帳票出力(入力画面出力帳票.種類.完了届_内訳書))
            {
                MessageBox.Show("計算するデータがありません。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                _完了届内訳書出力Service.Export();
            }
            catch
            {
                throw;
            }
        }

        private void bt図面配置_出力_Click(object sender, EventArgs e)
        {
            if (_入力画面Service.IsNewData())
            {
                MessageBox.Show("工事データを保存してから実行してください。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // Instead of 帳票出力, this only checks that the stored input data has at least one entry
            // before the CSV is written.
            if (DataStore.入力情報_保存データ呼出().Any() == false)
            {
                MessageBox.Show("データがありません。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            _図面配置CSV出力Service.出力();
        }

        private void デフォルトメールの確認ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to the service; nothing on this form changes.
            _入力画面Service.デフォルトメール立ち上げ();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The check state is the flag kept in 公ますApplication, persisted through 設定ファイル反映; the
            // constructor reads the same flag to set the initial check.
            toolStripMenuItem1.Checked = !toolStripMenuItem1.Checked;
            公ますApplication.自動送信メールウィンドウ立ち上げフラグ = toolStripMenuItem1.Checked;
            公ますApplication.設定ファイル反映();
        }

        private void bt追加_Click(object sender, EventArgs e)
        {
            // Opens the calculation-type dialog with no selected tag, then reloads the list;
            // bt分割修正 opens the same dialog with 選択データTag set.
            var frm = new Form08計算タイプ();
            frm.ShowDialog();
            BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
        }

        private void bt自動送信_Click(object sender, EventArgs e)
        {
            // 添付ファイル作成チェック
            工事情報ViewModel 工事入力ViewModel = DataStore.工事情報_保存データ呼出();

            //着手日
            if (!_入力画面Service.添付ファイル作成チェック(
                工事入力ViewModel.工期_着手_令和年.ConvertToInt(),
                工事入力ViewModel.工期_着手_月.ConvertToInt(),
                工事入力ViewModel.工期_着手_日.ConvertToInt())
            )
            {
                MessageBox.Show("着手日エラー", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // 完了日チェック
            if (!_入力画面Service.添付ファイル作成チェック(
                工事入力ViewModel.工期_完了_令和年.ConvertToInt(),
                工事入力ViewModel.工期_完了_月.ConvertToInt(),
                工事入力ViewModel.工期_完了_日.ConvertToInt())
            )
            {
                MessageBox.Show("完了日エラー", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                // 自動送信ウィンドウを表示する前に集計表を作成しておく
                if (!_入力画面Service.帳票出力(入力画面出力帳票.種類.集計表))
                {
                    MessageBox.Show("計算するデータがありません。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                var frm = new Form24添付ファイル作成();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                throw new Exception("添付ファイルの作成でエラーが発生しました。", ex);
            }
        }

        private void bt分割修正_Click(object sender, EventArgs e)
        {
            // With no selection nothing happens; otherwise the first selected row's tag names the
            // entry and section handed to the dialog.
            if (lvデータ.SelectedItems.Count == 0) return;
            var item = (入力ListViewTag)lvデータ.SelectedItems[0].Tag;
            new Form08計算タイプ
            {
                選択データTag = item,
            }.ShowDialog();
            BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
        }

        private void btデータ修正_Click(object sender, EventArgs e)
        {
            // 項目未選択の場合
            contextMenuStrip1.Items.Clear();
            // Context-menu items are cleared here too; they are rebuilt whenever the menu opens.
            if (lvデータ.SelectedItems.Count == 0)
            {
                return;
            }

            var item = (入力ListViewTag)lvデータ.SelectedItems[0].Tag;

            // Hidden while the modal editor is open, shown again afterwards, then the list is
            // reloaded to show the edits.
            this.Visible = false;

            // Opens the editor matching the entry type; 本復旧単独 and 舗装集計 share Form07 in different
            // modes, and any other type opens nothing.
            switch (item.Type)
            {
                // 公ますボタンの場合
                case 入力画面種別.公ます:
                    var frmOpen = new Form06公ます入力(item);
                    frmOpen.ShowDialog();
                    break;

                // 本復旧単独ボタンの場合
                case 入力画面種別.本復旧単独:
                    var frmHon = new Form07舗装集計入力(item, 舗装入力画面.Mode.本復旧単独);
                    frmHon.ShowDialog();
                    break;

                // 舗装集計ボタンの場合
                case 入力画面種別.舗装集計:
                    var frmHoso = new Form07舗装集計入力(item, 舗装入力画面.Mode.舗装集計);
                    frmHoso.ShowDialog();
                    break;

                default:
                    break;
            }

            this.Visible = true;

            BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // 項目未選択の場合
            contextMenuStrip1.Items.Clear();
            if (lvデータ.SelectedItems.Count == 0)
            {
                return;
            }

            var item = (入力ListViewTag)lvデータ.SelectedItems[0].Tag;
            switch (item.Level)
            {
                // 大項目の場合
                case 入力ListViewTag.LevelEnum.大項目:
                    ContextMenu_大項目用();
                    break;

                // 中項目の場合
                case 入力ListViewTag.LevelEnum.中項目:
                    ContextMenu_小中項目用(item);
                    break;

                // 小項目の場合
                case 入力ListViewTag.LevelEnum.小項目:
                    ContextMenu_小中項目用(item);
                    break;

                default:
                    break;
            }
        }

        private void ContextMenu_大項目用()
        {
            var コピーToolStripMenuItem = new ToolStripMenuItem
            {
                Text = "コピー"
            };
            var 削除ToolStripMenuItem = new ToolStripMenuItem
            {
                Text = "削除"
            };
            コピーToolStripMenuItem.Click += new EventHandler(ContextMenuEvent_コピー);
            削除ToolStripMenuItem.Click += new EventHandler(ContextMenuEvent_削除);
            contextMenuStrip1.Items.Add(コピーToolStripMenuItem);
            contextMenuStrip1.Items.Add(削除ToolStripMenuItem);
        }
        private void ContextMenu_小中項目用(入力ListViewTag tag)
        {
            var 削除ToolStripMenuItem = new ToolStripMenuItem
            {
                Text = "削除"
            };
            // For 公ます entries 挿入 and 追加 are offered only while 桝 sections plus 取付管 sections number
            // fewer than 15: 10 + 4 = 14 offers them, 10 + 5 = 15 leaves only 削除. Other types
            // always get both.
            if (tag.Type == 入力画面種別.公ます)
            {
                // The indexer throws KeyNotFoundException if no stored entry has the tag's key.
                var v = DataStore.入力情報_保存データ呼出()[tag.Key];
                var 断面Count = v.公ます_詳細.公ます断面List.Count();
                var 取付管Count = v.公ます_詳細.取付管断面List.Count();
                if (断面Count + 取付管Count < 15)
                {
                    var 挿入ToolStripMenuItem = new ToolStripMenuItem
                    {
                        Text = "挿入"
                    };
                    var 追加ToolStripMenuItem = new ToolStripMenuItem
                    {
                        Text = "追加"
                    };
                    追加ToolStripMenuItem.Click += new EventHandler(ContextMenuEvent_追加);
                    挿入ToolStripMenuItem.Click += new EventHandler(ContextMenuEvent_挿入);
                    contextMenuStrip1.Items.Add(挿入ToolStripMenuItem);
                    contextMenuStrip1.Items.Add(追加ToolStripMenuItem);
                }
            }
            else
            {
                var 挿入ToolStripMenuItem = new ToolStripMenuItem
                {
                    Text = "挿入"
                };
                var 追加ToolStripMenuItem = new ToolStripMenuItem
                {
                    Text = "追加"
                };
                追加ToolStripMenuItem.Click += new EventHandler(ContextMenuEvent_追加);
                挿入ToolStripMenuItem.Click += new EventHandler(ContextMenuEvent_挿入);
                contextMenuStrip1.Items.Add(挿入ToolStripMenuItem);
                contextMenuStrip1.Items.Add(追加ToolStripMenuItem);
            }
            削除ToolStripMenuItem.Click += new EventHandler(ContextMenuEvent_削除);
            contextMenuStrip1.Items.Add(削除ToolStripMenuItem);
        }

        private void ContextMenuEvent_コピー(object sender, EventArgs e)
        {
            // Each context action re-reads the first selected row when clicked, asks for
            // confirmation with the text from CreateContextMenuMessage, then calls the matching
            // service method and reloads the list only on a positive answer.
            var tag = (入力ListViewTag)lvデータ.SelectedItems[0].Tag;

            var dr = MessageBox.Show(
                 CreateContextMenuMessage(tag) + System.Environment.NewLine + "コピーしてもよろしいですか？",
                 公ますApplication.システム名,
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Information,
                 MessageBoxDefaultButton.Button1
            );
            if (dr == DialogResult.Yes)
            {
                _入力画面Service.ContextMenu_コピー(tag);
                BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
            }
        }

        private void ContextMenuEvent_削除(object sender, EventArgs e)
        {
            var tag = (入力ListViewTag)lvデータ.SelectedItems[0].Tag;

            // Deletion asks with OK/Cancel, and only OK deletes.
            var dr = MessageBox.Show(
                 CreateContextMenuMessage(tag) + System.Environment.NewLine + "本当に削除してもよろしいですか？",
                 公ますApplication.システム名,
                 MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Information,
                 MessageBoxDefaultButton.Button1
            );
            if (dr == DialogResult.OK)
            {
                _入力画面Service.ContextMenu_削除(tag);
                BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
            }
        }
        private void ContextMenuEvent_挿入(object sender, EventArgs e)
        {
            var tag = (入力ListViewTag)lvデータ.SelectedItems[0].Tag;

            // 挿入 and 追加 differ here only in the question text and the service method called.
            var dr = MessageBox.Show(
                 CreateContextMenuMessage(tag) + System.Environment.NewLine + "の前に挿入してもよろしいですか？",
                 公ますApplication.システム名,
                 MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Information,
                 MessageBoxDefaultButton.Button1
            );
            if (dr == DialogResult.OK)
            {
                _入力画面Service.ContextMenu_挿入(tag);
                BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
            }
        }
        private void ContextMenuEvent_追加(object sender, EventArgs e)
        {
            var tag = (入力ListViewTag)lvデータ.SelectedItems[0].Tag;

            var dr = MessageBox.Show(
                 CreateContextMenuMessage(tag) + System.Environment.NewLine + "に追加してもよろしいですか？",
                 公ますApplication.システム名,
                 MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Information,
                 MessageBoxDefaultButton.Button1
            );
            if (dr == DialogResult.OK)
            {
                _入力画面Service.ContextMenu_追加(tag);
                BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
            }
        }

        /// <summary>
        /// Builds the text naming the target: the entry's current 並び順 in parentheses, then for 公ます
        /// the tag title, otherwise the type name followed by -title for middle rows. A 本復旧単独 top
        /// row at position 2 gives (2)本復旧単独; a 公ます small row at position 3 gives (3) then its
        /// 公ます-桝-… title.
        /// </summary>
        private string CreateContextMenuMessage(入力ListViewTag tag)
        {
            var 入力種別 = string.Empty;
            var message = string.Empty;
            var 並び順 = tag.Key;
            if (tag.Type == 入力画面種別.公ます)
            {
                入力種別 = string.Empty;
            }
            else if (tag.Type == 入力画面種別.舗装集計)
            {
                入力種別 = "舗装集計";
            }
            else
            {
                入力種別 = "本復旧単独";
            }
            // First throws InvalidOperationException if no stored entry has the tag's key.
            KeyValuePair<string, 入力ListViewModel> item = DataStore.入力情報_保存データ呼出().Where(a => a.Key.Equals(並び順)).First();
            if (tag.Type == 入力画面種別.公ます)
            {
                message = $"({item.Value.並び順}){tag.Title}";
            }
            else
            {
                if (tag.Level == 入力ListViewTag.LevelEnum.大項目)
                {
                    message = $"({item.Value.並び順}){入力種別}";
                }
                else
                {
                    message = $"({item.Value.並び順}){入力種別}-{tag.Title}";
                }
            }
            return message;
        }

        private void lbSave_Click(object sender, EventArgs e)
        {

        }

        private void tsmファイル_Click(object sender, EventArgs e)
        {

        }

        private void tsmファイル_DropDownOpening(object sender, EventArgs e)
        {
            // 別名で保存 is shown only when the data is no longer new, since it copies from an existing
            // saved name and path.
            if (_入力画面Service.IsNewData())
            {
                tsm別名保存.Visible = false;
                return;
            }
            else
            {
                tsm別名保存.Visible = true;
                return;
            }
        }

        /// <summary>
        /// 別名で保存
        /// </summary>
        private void tsm別名で保存_Click(object sender, EventArgs e)
        {
            try
            {
                // Path and name are read before the dialog, because the comparison below and the
                // Excel copy need the values from before this save.
                var パス = 公ますApplication.DataDirPath;
                var 工事名 = 公ますApplication.工事名;

                var frm = new Form11保存選択();
                frm.ShowDialog();
                if (string.IsNullOrEmpty(frm.登録工事名)) return;

                // Choosing the same name while the data directory is unchanged returns without
                // saving.
                if (工事名 == frm.登録工事名 && パス == 公ますApplication.DataDirPath) return;

                Text = "データを保存しています。";

                _入力画面Service.新規保存(frm.登録工事名);

                // Copies the Excel drawing data from the original path and name over to the new
                // save.
                _入力画面Service.Excel図化コピー(パス, 工事名); // Excel図化 コピー

                Text = _入力画面Service.フォームタイトル生成();

                // The regular title set just above is replaced by the completion message until the
                // timer fires.
                timer1.Start();
                Text = $"保存が完了しました。{DateTime.Now:yyyy/MM/dd HH:mm:ss}";
            }
            catch (Exception ex)
            {
                Text = "データを保存に失敗しました。";
                throw new Exception("データの保存に失敗しました。", ex);
            }
        }

        private void Form02入力画面_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close asks how to save, passing whether the data is new. For a new save, an
            // empty name sets e.Cancel so the form stays open; overwrite calls 更新, and closing
            // without saving lets the close go ahead.
            var frm = new Form25保存確認(_入力画面Service.IsNewData());
            frm.ShowDialog();

            try
            {
                switch (frm.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        var frm1 = new Form11保存選択();
                        frm1.ShowDialog();
                        if (string.IsNullOrEmpty(frm1.登録工事名))
                        {
                            e.Cancel = true;
                            return;
                        }

                        _入力画面Service.新規保存(frm1.登録工事名);
                        Text = _入力画面Service.フォームタイトル生成();
                        break;

                    case Form25保存確認.保存.上書き保存:
                        _入力画面Service.更新();
                        break;

                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// 保存完了メッセージの表示後にフォームタイトルを戻す
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first so the title is restored once per save.
            timer1.Stop();
            Text = _入力画面Service.フォームタイトル生成();
        }

        private void Form02入力画面_Activated(object sender, EventArgs e)
        {
            // On every activation, saved data has its header and list reloaded and its title
            // rebuilt; new data is left as it was last bound.
            if (_入力画面Service.IsNewData())
            {
                return;
            }
            else
            {
                BindToView(_入力画面Service.一時保存工事情報読み込み(BindToViewModel()));
                BindToView(_入力画面Service.一時保存入力情報読み込み(BindToViewModel()));
                Text = _入力画面Service.フォームタイトル生成();
            }
        }
    }
}
