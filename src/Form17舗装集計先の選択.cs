/*
 * Lets the user send one 公ます's paved sections to pavement totals. The constructor loads the data
 * from the tag, then fills lv断面 with the paved sections and lv舗装集計 with the existing totals. Each
 * action button asks for OK/Cancel, passes the lv断面 rows (each Tag holding its section view model)
 * to the service, and closes with closeFlag set. キャンセル closes and leaves it false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Service.舗装集計先の選択;
using 精算システム_公ます.Util;
using static 精算システム_公ます.Const.公ます属性;

namespace 精算システム_公ます
{
    /// <summary>
    /// 公ますの舗装のある断面を送る舗装集計（新規・既存）を選ぶ画面
    /// </summary>
    public partial class Form17舗装集計先の選択 : Form
    {
        private readonly 舗装集計先の選択Service _舗装集計先の選択Service = new 舗装集計先の選択Service();
        private readonly 入力ListViewModel _data;

        /// <summary>
        /// true なら、呼び出し元（計算実行・公ます入力）も閉じる
        /// </summary>
        public bool closeFlag = false;

        public Form17舗装集計先の選択(入力ListViewTag tag)
        {
            InitializeComponent();
            this.Text = FormTitle.舗装集計先の選択;
            // _data must be loaded first, because both loops below read its 公ます_詳細.
            _data = _舗装集計先の選択Service.データ読み込み(tag);

            // 舗装のある断面（桝：舗装(歩)・桝・セットバック舗装、取付管：舗装(歩)・舗装(車)・街渠）
            var 桝舗装 = new[] { 公ます_路面状況.舗装_歩, 公ます_路面状況.桝, 公ます_路面状況.セットバック舗装 }.Cast<int>();
            var 管舗装 = new[] { 取付管_路面状況.舗装_歩, 取付管_路面状況.舗装_車, 取付管_路面状況.街渠 }.Cast<int>();
            // i is taken before the filter, so a label keeps the section's place in the full list.
            // If only sections 1 and 3 are paved, the rows read 桝1 and 桝3.
            foreach (var (s, i) in _data.公ます_詳細.公ます断面List.Select((s, i) => (s, i)).Where(x => x.s.舗装構成 != null && 桝舗装.Contains(x.s.路面状況CODE)))
            {
                Add断面("桝" + (i + 1), 名称Util.公ます路面状況名称の取得(s.路面状況CODE), s.舗装構成, s.復旧タイプCODE, s.桝断面ID, s);
            }
            foreach (var (s, i) in _data.公ます_詳細.取付管断面List.Select((s, i) => (s, i)).Where(x => x.s.舗装構成 != null && 管舗装.Contains(x.s.路面状況CODE)))
            {
                Add断面("取付管" + (i + 1), 名称Util.取付管路面状況名称の取得(s.路面状況CODE), s.舗装構成, s.復旧タイプCODE, s.取付管断面ID, s);
            }

            // Each row's Tag holds the whole key/value pair from DataStore, and its text is the
            // タイトル.
            foreach (var kv in DataStore.舗装集計入力一覧取得())
            {
                lv舗装集計.Items.Add(new ListViewItem(kv.Value.タイトル) { Tag = kv });
            }
        }

        private void Add断面(string 断面, string 路面状況, 舗装構成ViewModel 舗装構成, int 復旧タイプCODE, string 断面ID, object 断面vm)
        {
            // The 舗装構成 column joins 地区名 and 舗装識別番号 with no separator.
            lv断面.Items.Add(new ListViewItem(new[] {
                断面, 路面状況, 舗装構成.地区名 + 舗装構成.舗装識別番号, 名称Util.復旧タイプ名称(復旧タイプCODE), 紐付舗装集計(断面ID) })
            { Tag = 断面vm });
        }

        /// <summary>
        /// 断面が送られている舗装集計のタイトル（まだなら空）
        /// </summary>
        private static string 紐付舗装集計(string 断面ID)
        {
            // An unlinked section gets an empty title without any ID lookup.
            if (!DataStore.断面舗装集計_紐付確認_断面ID(断面ID))
            {
                return string.Empty;
            }
            var id = DataStore.断面舗装集計_断面紐付舗装集計ID取得(断面ID);
            // Finds the total whose input list holds the linked ID. If none matches, the result is
            // an empty string rather than null.
            return DataStore.舗装集計入力一覧取得().Values
                .FirstOrDefault(a => a.舗装集計入力.舗装集計入力DataModelList.Any(b => b.舗装集計入力ID == id))?.タイトル ?? string.Empty;
        }

        private bool 確認(string message)
        {
            return MessageBox.Show(message, 公ますApplication.システム名, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        private void bt新規追加_Click(object sender, EventArgs e)
        {
            if (!確認(SystemMessage.ConfirmMsgAdd舗装集計))
            {
                return;
            }
            // Every row of lv断面 is passed, whether or not it is selected.
            _舗装集計先の選択Service.新規追加(_data, lv断面.Items);
            閉じる();
        }

        private void bt既存の舗装集計に追加_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so SelectedItems[0] is the only choice.
            if (lv舗装集計.SelectedItems.Count == 0)
            {
                MessageBox.Show("追加先の舗装集計を選んでください。", 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var selected = lv舗装集計.SelectedItems[0];
            if (!確認(string.Format(SystemMessage.ConfirmMsgAdd舗装集計2, selected.Text)))
            {
                return;
            }
            _舗装集計先の選択Service.既存の舗装集計に追加(lv断面.Items, selected, _data);
            閉じる();
        }

        private void bt全て上書き_Click(object sender, EventArgs e)
        {
            if (!確認(SystemMessage.ConfirmMsgOverWrite))
            {
                return;
            }
            _舗装集計先の選択Service.全て上書き(_data, lv断面.Items);
            MessageBox.Show(SystemMessage.InfoMsg本復旧上書き完了, 公ますApplication.システム名, MessageBoxButtons.OK, MessageBoxIcon.Information);
            閉じる();
        }

        private void 閉じる()
        {
            // The flag is set before Close, so a caller can read it after the dialog closes.
            closeFlag = true;
            Close();
        }

        private void btキャンセル_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
