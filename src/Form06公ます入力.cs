/*
 * Loads the 公ます and 取付管 detail for one 入力ListViewTag through 公ます入力Service into _data, then shows
 * it in ComboBoxes, TextBoxes and ReoGrid sheets. The constructor builds the code-to-text
 * dictionaries and binds the two shared ComboBoxes. It creates the 公ます grids and tabs, and the 取付管
 * grids and tabs, only when that section list has entries, and hides the panel otherwise. When the
 * form loads, BindToView copies the stored values into those controls, turning codes into display
 * text with ConvertKeyToValue, and only then is the 公ます grid's change handler attached. Each
 * section's own controls are found by name on the tab whose index matches the section.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using 精算システム_公ます.Dao;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Service.公ます入力;
using 精算システム_公ます.Service.入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.UI;

namespace 精算システム_公ます
{
	public partial class Form06公ます入力 : Form
	{
		private 公ます入力Service _公ます入力Service = new 公ます入力Service();
		private 入力画面Service _入力画面Service = new 入力画面Service();

		#region メンバ変数

		/// <summary>
		/// The tag passed to the constructor, kept for the life of the form and used to load _data.
		/// </summary>
		private 入力ListViewTag _tag;
		/// <summary>
		/// Model loaded from the tag in the constructor; InitCommonComboBox and BindToView read its
		/// 公ます_詳細, and BindToView may set a section's 舗装構成 to null.
		/// </summary>
		private 入力ListViewModel _data;

		#region ComboBoxデータ

		/// <summary>
		/// Maps from a stored code to its display text, one map per choice list; the constructor
		/// runs InitComboBoxData before InitCommonComboBox and BindToView read them, and
		/// ConvertKeyToValue uses them to turn model codes into the text written to grid cells.
		/// </summary>
		private Dictionary<int, string> _施工単価使用ComboBoxData;
		private Dictionary<int, string> _公ます路面状況ComboBoxData;
		private Dictionary<int, string> _取付管路面状況ComboBoxData;
		/// <summary>
		/// Two alternative lists for cb新設: InitCommonComboBox binds the 使用しない list when 施工単価使用CODE
		/// is 0 and the 使用する list otherwise.
		/// </summary>
		private Dictionary<int, string> _取付管新設_施工単価使用するComboBoxData;
		private Dictionary<int, string> _取付管新設_施工単価使用しないComboBoxData;
		private Dictionary<int, string> _施工区分ComboBoxData;
		private Dictionary<int, string> _発生土処分方法ComboBoxData;
		private Dictionary<int, string> _改良土運搬方法ComboBoxData;
		private Dictionary<int, string> _復旧タイプComboBoxData;
		private Dictionary<int, string> _山留タイプ公ますComboBoxData;
		private Dictionary<int, string> _山留タイプ取付管ComboBoxData;
		private Dictionary<int, string> _新設桝ComboBoxData;
		private Dictionary<int, string> _新設桝蓋ComboBoxData;
		private Dictionary<int, string> _斜め切断タイプComboBoxData;
		private Dictionary<int, string> _境界ブロックサイズComboBoxData;
		private Dictionary<int, string> _境界ブロック施工タイプComboBoxData;
		private Dictionary<int, string> _L形側溝ブロックComboBoxData;
		private Dictionary<int, string> _L形側溝ブロック施工タイプComboBoxData;
		private Dictionary<int, string> _L形こわしComboBoxData;
		private Dictionary<int, string> _街渠ブロックComboBoxData;
		private Dictionary<int, string> _街渠ブロック施工タイプComboBoxData;
		private Dictionary<int, string> _街渠特殊堀ComboBoxData;
		private Dictionary<int, string> _植栽ブロックComboBoxData;
		private Dictionary<int, string> _植栽ブロック施工タイプComboBoxData;
		private Dictionary<int, string> _歩道止石ブロックComboBoxData;
		private Dictionary<int, string> _歩道止石ブロック施工タイプComboBoxData;

		#endregion ComboBoxデータ

		#endregion メンバ変数

		#region コントロール

		/// <summary>
		/// Designer controls. BindToView writes into the sheets rg桝, rg取付管, rg公ます断面 and rg取付管断面,
		/// while tb公ます断面 and tb取付管断面 hold one tab per section.
		/// </summary>
		private IContainer components;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem tsm終了;
		private Label label4;
		private ComboBox cb施工単価使用;
		private Button bt計算実行;
		private Label label1;
		private ComboBox cb取付管_既設;
		private Label label2;
		private ComboBox cb新設;
		private Label label3;
		private TextBox tx占用延長;
		private Button bt計算書編集;
		private Button bt集計;
		private Button bt終了;
		private Label label6;
		private TextBox tx推進ソケット_箇所;
		private Label label7;
		private TextBox tx本管土被り;
		private TabControl tb桝_取付管;
		private TabPage tab_page_桝;
		private TabPage tab_page_取付管;
		private TabControl tb公ます断面;
		private TabPage tabPage2;
		private TabPage tabPage1;
		private Panel pl桝;
		private TabControl tb取付管断面;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private TabPage tabPage5;
		private Label label11;
		private Button bt舗装_歩_舗装入力;
		private TextBox tx舗装_歩_舗装構成番号;
		private Button bt街渠_舗装入力;
		private TextBox tx街渠_仮復旧舗装構成番号;
		private Label label12;
		private DataGridView dataGridView11;
		private DataGridView dataGridView12;
		private DataGridView dataGridView13;
		private Button bt舗装_車_舗装入力;
		private TextBox tx舗装_車_舗装構成番号;
		private Label label13;
		private DataGridView dataGridView14;
		private DataGridView dataGridView15;
		private DataGridView dataGridView16;
		private Panel pl取付管;
		private ReoGridControl rg桝;
		private ReoGridControl rg公ます断面;
		private ReoGridControl rg取付管;
		private ReoGridControl rg取付管断面;
		private ToolStripMenuItem 保存ToolStripMenuItem;

		#endregion コントロール

		/// <summary>
		/// 公ます入力フォーム
		/// </summary>
		/// <param name="tag">入力対象のタグ</param>
		public Form06公ます入力(入力ListViewTag tag)
		{
			// Must run first, because every later step reads or writes designer controls.
			this.InitializeComponent();

			FormUtil.AdjustFormSize(this);

			// 画面項目の設定
			this.Text = "公ます入力";

			// パラメータの保持
			_tag = tag;
			// Loaded before the ComboBox setup, because InitCommonComboBox reads 施工単価使用CODE from
			// _data.
			_data = _公ます入力Service.データ読み込み(tag);

			// The dictionaries must exist before InitCommonComboBox copies them into data sources.
			this.InitComboBoxData();
			this.InitCommonComboBox();

			// With no 公ます sections, neither grid nor tab is built and the panel is hidden; for
			// example, an empty 公ます断面List with two 取付管 sections shows only pl取付管.
			if (_data.公ます_詳細.公ます断面List.Any())
			{
				// 各GRIDの作成
				this.Create画面左上公ますGrid();
				this.Create画面右上公ます断面Grid();
				this.Create画面左下公ます断面Tab();
				pl桝.Visible = true;
			}
			else
			{
				pl桝.Visible = false;
			}

			// Same rule for 取付管 sections and pl取付管.
			if (_data.公ます_詳細.取付管断面List.Any())
			{
				// 各GRIDの作成
				this.Create画面左上取付管Grid();
				this.Create画面右上取付管断面Grid();
				this.Create画面左下取付管断面Tab();
				pl取付管.Visible = true;
			}
			else
			{
				pl取付管.Visible = false;
			}

			this.InitTab();
		}

		/// <summary>
		/// Binds the two ComboBoxes that sit outside the grids. A Dictionary does not implement
		/// IList, so each is copied into a List of KeyValuePair to serve as DataSource, with Key as
		/// the value and Value as the shown text.
		/// </summary>
		private void InitCommonComboBox()
		{
			// 施工単価使用
			cb施工単価使用.ValueMember = "Key";
			cb施工単価使用.DisplayMember = "Value";
			cb施工単価使用.DataSource = new List<KeyValuePair<int, string>>(_施工単価使用ComboBoxData);

			// 新設取付管
			cb新設.ValueMember = "Key";
			cb新設.DisplayMember = "Value";

			// マイナスの施工単価使用しない場合、リストを変更
			if (_data.公ます_詳細.施工単価使用CODE.Equals(0))
			{
				cb新設.DataSource = new List<KeyValuePair<int, string>>(_取付管新設_施工単価使用しないComboBoxData);
			}
			else
			{
				cb新設.DataSource = new List<KeyValuePair<int, string>>(_取付管新設_施工単価使用するComboBoxData);
			}
			// Setting DataSource selects the first item, so this asks for the entry keyed -1
			// instead; BindToView later sets the stored 新設取付管CODE.
			cb新設.SelectedValue = -1;
		}

		/// <summary>
		/// Load handler: it fills the controls from _data, attaches 公ますGrid変更イベント, and then decides
		/// whether tx推進ソケット_箇所 can be edited.
		/// </summary>
		private void Form06公ます入力_Load(object sender, EventArgs e)
		{
			this.BindToView();

			// Attached after BindToView, so the cell writes made while binding do not raise
			// CellDataChanged into the handler.
			rg桝.CurrentWorksheet.CellDataChanged += 公ますGrid変更イベント;

			// The socket box is enabled only when the first 施工単価使用 entry is selected and cb新設
			// holds 17 or 18. For example, index 0 with value 5 disables it, and any other index
			// disables it whatever cb新設 holds. If cb新設 has no value, Enabled keeps its current
			// state.
			if (cb施工単価使用.SelectedIndex.Equals(0))
			{
				if (cb新設.SelectedValue != null)
				{
					// SelectedValue is compared as text, so the int key 17 from the KeyValuePair
					// list matches "17".
					if ((cb新設.SelectedValue.ToString() == "17" || cb新設.SelectedValue.ToString() == "18"))
					{
						tx推進ソケット_箇所.Enabled = true;
					}
					else
					{
						tx推進ソケット_箇所.Enabled = false;
					}
				}
			}
			else
			{
				tx推進ソケット_箇所.Enabled = false;
			}
		}

		/// <summary>
		/// Copies _data.公ます_詳細 into the controls. Codes go through ConvertKeyToValue with their
		/// dictionary so the cells show text, and measurements are written as stored. Fixed cells
		/// hold the 公ます and 取付管 headers, and each section gets one column in its 断面 sheet plus
		/// sub-grids on the tab with the same index.
		/// </summary>
		private void BindToView()
		{
			// Assigning SelectedValue picks the item whose Key equals the code, through the
			// ValueMember set in InitCommonComboBox.
			cb施工単価使用.SelectedValue = _data.公ます_詳細.施工単価使用CODE;
			cb新設.SelectedValue = _data.公ます_詳細.新設取付管CODE;
			tx占用延長.Text = _data.公ます_詳細.占用延長;
			tx推進ソケット_箇所.Text = _data.公ます_詳細.推進ソケット;
			tx本管土被り.Text = _data.公ます_詳細.本管土被り;

			// Header cells of the 公ます sheet use A1-style addresses; B8, B10 and B11 are not
			// written here.
			this.rg桝.CurrentWorksheet.Cells["B3"].Data = _公ます入力Service.ConvertKeyToValue(_施工区分ComboBoxData, _data.公ます_詳細.公ます_施工区分CODE);
			this.rg桝.CurrentWorksheet.Cells["B4"].Data = _公ます入力Service.ConvertKeyToValue(_発生土処分方法ComboBoxData, _data.公ます_詳細.公ます_発生土処分方法CODE);
			this.rg桝.CurrentWorksheet.Cells["B5"].Data = _公ます入力Service.ConvertKeyToValue(_改良土運搬方法ComboBoxData, _data.公ます_詳細.公ます_改良土運搬方法CODE);
			this.rg桝.CurrentWorksheet.Cells["B6"].Data = _公ます入力Service.ConvertKeyToValue(_復旧タイプComboBoxData, _data.公ます_詳細.公ます_復旧タイプCODE);
			this.rg桝.CurrentWorksheet.Cells["B7"].Data = _公ます入力Service.ConvertKeyToValue(_山留タイプ公ますComboBoxData, _data.公ます_詳細.公ます_山留タイプCODE);
			this.rg桝.CurrentWorksheet.Cells["B9"].Data = _data.公ます_詳細.公ます_掘削幅;
			this.rg桝.CurrentWorksheet.Cells["B12"].Data = _公ます入力Service.ConvertKeyToValue(_新設桝ComboBoxData, _data.公ます_詳細.公ます_新設桝CODE);
			this.rg桝.CurrentWorksheet.Cells["B13"].Data = _公ます入力Service.ConvertKeyToValue(_新設桝蓋ComboBoxData, _data.公ます_詳細.公ます_新設桝蓋CODE);

			// The 取付管 sheet uses the same B3 to B9 layout as the 公ます sheet, but with the 取付管 山留タイプ
			// list and without B12 and B13.
			this.rg取付管.CurrentWorksheet.Cells["B3"].Data = _公ます入力Service.ConvertKeyToValue(_施工区分ComboBoxData, _data.公ます_詳細.取付管_施工区分CODE);
			this.rg取付管.CurrentWorksheet.Cells["B4"].Data = _公ます入力Service.ConvertKeyToValue(_発生土処分方法ComboBoxData, _data.公ます_詳細.取付管_発生土処分方法CODE);
			this.rg取付管.CurrentWorksheet.Cells["B5"].Data = _公ます入力Service.ConvertKeyToValue(_改良土運搬方法ComboBoxData, _data.公ます_詳細.取付管_改良土運搬方法CODE);
			this.rg取付管.CurrentWorksheet.Cells["B6"].Data = _公ます入力Service.ConvertKeyToValue(_復旧タイプComboBoxData, _data.公ます_詳細.取付管_復旧タイプCODE);
			this.rg取付管.CurrentWorksheet.Cells["B7"].Data = _公ます入力Service.ConvertKeyToValue(_山留タイプ取付管ComboBoxData, _data.公ます_詳細.取付管_山留タイプCODE);
			this.rg取付管.CurrentWorksheet.Cells["B9"].Data = _data.公ます_詳細.取付管_掘削幅;

			// Pairs each section with its zero-based index, which chooses both the tab and the
			// column.
			foreach (var data in _data.公ます_詳細.公ます断面List.Select((value, index) => (value, index)))
			{
				var 公ます断面 = data.value;
				var index = data.index;

				// セルの位置
				var position = index + 1;

				// Cells[row, column]: column 0 is not written, so section 0 fills column 1,
				// section 1 fills column 2, and so on. Rows 7 and 9 are not written here.
				this.rg公ます断面.CurrentWorksheet.Cells[1, position].Data = _公ます入力Service.ConvertKeyToValue(_公ます路面状況ComboBoxData, 公ます断面.路面状況CODE);
				this.rg公ます断面.CurrentWorksheet.Cells[2, position].Data = 公ます断面.掘削延長;
				this.rg公ます断面.CurrentWorksheet.Cells[3, position].Data = 公ます断面.掘削幅;
				this.rg公ます断面.CurrentWorksheet.Cells[4, position].Data = 公ます断面.掘削深;
				this.rg公ます断面.CurrentWorksheet.Cells[5, position].Data = _公ます入力Service.ConvertKeyToValue(_斜め切断タイプComboBoxData, 公ます断面.斜め切断タイプCODE);
				this.rg公ます断面.CurrentWorksheet.Cells[6, position].Data = 公ます断面.斜め切断厚;
				this.rg公ます断面.CurrentWorksheet.Cells[8, position].Data = _公ます入力Service.ConvertKeyToValue(_復旧タイプComboBoxData, 公ます断面.復旧タイプCODE);
				this.rg公ます断面.CurrentWorksheet.Cells[10, position].Data = _公ます入力Service.ConvertKeyToValue(_施工区分ComboBoxData, 公ます断面.施工区分CODE);
				this.rg公ます断面.CurrentWorksheet.Cells[11, position].Data = _公ます入力Service.ConvertKeyToValue(_発生土処分方法ComboBoxData, 公ます断面.発生土処分方法CODE);
				this.rg公ます断面.CurrentWorksheet.Cells[12, position].Data = _公ます入力Service.ConvertKeyToValue(_改良土運搬方法ComboBoxData, 公ます断面.改良土運搬方法CODE);


				// The road-surface code decides which sub-grid the tab holds. The control name is
				// built from the kind, the 公ます suffix and the position, so the second section with
				// 桝 looks up rg桝_公ます_2 on TabPages[1]. The result is used directly, so a control
				// of that name must be on the tab. The enum members are cast to int to match the
				// int code.
				switch (公ます断面.路面状況CODE)
				{
					case (int)Const.公ます属性.公ます_路面状況.桝:
						var 桝Panel = (ReoGridControl)this.tb公ます断面.TabPages[index].Controls[$"rg桝_公ます_{position.ToString()}"];
						桝Panel.CurrentWorksheet.Cells[1, 1].Data = 公ます断面.桝_裏管土量;
						桝Panel.CurrentWorksheet.Cells[2, 1].Data = 公ます断面.桝_接続口数;
						// Row 3 of the 桝 sub-grid is left alone; rows 4 to 9 hold the L型側溝 block
						// details.
						桝Panel.CurrentWorksheet.Cells[4, 1].Data = _公ます入力Service.ConvertKeyToValue(_L形側溝ブロックComboBoxData, 公ます断面.桝_L型側溝_ブロックCODE);
						桝Panel.CurrentWorksheet.Cells[5, 1].Data = 公ます断面.桝_L型側溝_幅;
						桝Panel.CurrentWorksheet.Cells[6, 1].Data = 公ます断面.桝_L型側溝_ブロック厚;
						桝Panel.CurrentWorksheet.Cells[7, 1].Data = 公ます断面.桝_L型側溝_基礎Co厚;
						桝Panel.CurrentWorksheet.Cells[8, 1].Data = 公ます断面.桝_L型側溝_砕石厚;
						桝Panel.CurrentWorksheet.Cells[9, 1].Data = _公ます入力Service.ConvertKeyToValue(_L形こわしComboBoxData, 公ます断面.桝_L型側溝_L形こわしCODE);
						break;

					case (int)Const.公ます属性.公ます_路面状況.境界ブロック:
						var 境界ブロックPanel = (ReoGridControl)this.tb公ます断面.TabPages[index].Controls[$"rg境界ブロック_公ます_{position.ToString()}"];
						境界ブロックPanel.CurrentWorksheet.Cells[1, 1].Data = _公ます入力Service.ConvertKeyToValue(_境界ブロックサイズComboBoxData, 公ます断面.境界ブロック_ブロックCODE);
						境界ブロックPanel.CurrentWorksheet.Cells[2, 1].Data = 公ます断面.境界ブロック_ブロック厚;
						境界ブロックPanel.CurrentWorksheet.Cells[3, 1].Data = 公ます断面.境界ブロック_基礎Co厚;
						境界ブロックPanel.CurrentWorksheet.Cells[4, 1].Data = 公ます断面.境界ブロック_砕石厚;
						境界ブロックPanel.CurrentWorksheet.Cells[5, 1].Data = _公ます入力Service.ConvertKeyToValue(_境界ブロック施工タイプComboBoxData, 公ます断面.境界ブロック_ブロック施工タイプCODE);
						break;

					case (int)Const.公ます属性.公ます_路面状況.特殊堀:
						var 特殊堀Panel = (ReoGridControl)this.tb公ます断面.TabPages[index].Controls[$"rg特殊堀_公ます_{position.ToString()}"];
						特殊堀Panel.CurrentWorksheet.Cells[1, 1].Data = 公ます断面.特殊堀_幅;
						特殊堀Panel.CurrentWorksheet.Cells[2, 1].Data = 公ます断面.特殊堀_高;
						特殊堀Panel.CurrentWorksheet.Cells[3, 1].Data = 公ます断面.特殊堀_備考;
						break;

					default:
						var panel = (ReoGridControl)this.tb公ます断面.TabPages[index].Controls[$"rg舗装_歩_公ます_{position.ToString()}"];
						break;
				}

				// Every section has a 掘削埋戻 sub-grid whatever its road surface, so it is filled
				// after the switch.
				var 掘削埋戻Panel = (ReoGridControl)this.tb公ます断面.TabPages[index].Controls[$"rg掘削埋戻_公ます_{position.ToString()}"];
				掘削埋戻Panel.CurrentWorksheet.Cells[1, 1].Data = 公ます断面.共通_掘削埋戻_切断控除長;
				掘削埋戻Panel.CurrentWorksheet.Cells[2, 1].Data = 公ます断面.共通_掘削埋戻_舗装控除面積;
				掘削埋戻Panel.CurrentWorksheet.Cells[3, 1].Data = 公ます断面.共通_掘削埋戻_掘削路床控除量;
				掘削埋戻Panel.CurrentWorksheet.Cells[4, 1].Data = 公ます断面.共通_掘削埋戻_埋戻控除量;


				 //舗装構成の設定
				if (公ます断面.舗装構成 != null)
				{
					// If finding the text box or building its display name throws, the section's
					// 舗装構成 is cleared in _data, so the model stops carrying a pavement setup the
					// form did not show.
					try
					{
						var textBox = (TextBox)this.tb公ます断面.TabPages[index].Controls[$"tb舗装構成番号_公ます_{position.ToString()}"];
						textBox.Text = 舗装Util.表示用名称の取得(公ます断面.舗装構成);
						// Tag keeps the 舗装構成 object itself, while Text holds only its display
						// name.
						textBox.Tag = 公ます断面.舗装構成;
					}
					catch (Exception)
					{
						公ます断面.舗装構成 = null;
					}
				}

			}



			// Same pattern for 取付管 sections, using the 取付管 control-name suffix and the 取付管
			// road-surface list.
			foreach (var data in _data.公ます_詳細.取付管断面List.Select((value, index) => (value, index)))
			{
				var 取付管断面 = data.value;
				var index = data.index;

				// セルの位置
				var position = index + 1;

				// Rows 1 to 14, with rows 9 and 11 not written. Depth takes two rows (upstream and
				// downstream) plus 段差, so from 斜め切断タイプ on each row sits two lower than in the 公ます
				// sheet.
				this.rg取付管断面.CurrentWorksheet.Cells[1, position].Data = _公ます入力Service.ConvertKeyToValue(_取付管路面状況ComboBoxData, 取付管断面.路面状況CODE);
				this.rg取付管断面.CurrentWorksheet.Cells[2, position].Data = 取付管断面.掘削延長;
				this.rg取付管断面.CurrentWorksheet.Cells[3, position].Data = 取付管断面.掘削幅;
				this.rg取付管断面.CurrentWorksheet.Cells[4, position].Data = 取付管断面.掘削深_上流;
				this.rg取付管断面.CurrentWorksheet.Cells[5, position].Data = 取付管断面.掘削深_下流;
				this.rg取付管断面.CurrentWorksheet.Cells[6, position].Data = 取付管断面.段差;
				this.rg取付管断面.CurrentWorksheet.Cells[7, position].Data = _公ます入力Service.ConvertKeyToValue(_斜め切断タイプComboBoxData, 取付管断面.斜め切断タイプCODE);
				this.rg取付管断面.CurrentWorksheet.Cells[8, position].Data = 取付管断面.斜め切断厚;
				this.rg取付管断面.CurrentWorksheet.Cells[10, position].Data = _公ます入力Service.ConvertKeyToValue(_復旧タイプComboBoxData, 取付管断面.復旧タイプCODE);
				this.rg取付管断面.CurrentWorksheet.Cells[12, position].Data = _公ます入力Service.ConvertKeyToValue(_施工区分ComboBoxData, 取付管断面.施工区分CODE);
				this.rg取付管断面.CurrentWorksheet.Cells[13, position].Data = _公ます入力Service.ConvertKeyToValue(_発生土処分方法ComboBoxData, 取付管断面.発生土処分方法CODE);
				this.rg取付管断面.CurrentWorksheet.Cells[14, position].Data = _公ます入力Service.ConvertKeyToValue(_改良土運搬方法ComboBoxData, 取付管断面.改良土運搬方法CODE);

				// Eight road-surface kinds have their own sub-grid; any other code writes none,
				// and only 舗装構成 and 掘削埋戻 follow.
				switch (取付管断面.路面状況CODE)
				{
					case (int)Const.公ます属性.取付管_路面状況.L形側溝:
						var L形側溝Panel = (ReoGridControl)this.tb取付管断面.TabPages[index].Controls[$"rgL形側溝_取付管_{position.ToString()}"];
						L形側溝Panel.CurrentWorksheet.Cells[1, 1].Data = _公ます入力Service.ConvertKeyToValue(_L形側溝ブロックComboBoxData, 取付管断面.L形側溝_ブロックCODE);
						L形側溝Panel.CurrentWorksheet.Cells[2, 1].Data = 取付管断面.L形側溝_ブロック厚;
						L形側溝Panel.CurrentWorksheet.Cells[3, 1].Data = 取付管断面.L形側溝_基礎Co厚;
						L形側溝Panel.CurrentWorksheet.Cells[4, 1].Data = 取付管断面.L形側溝_砕石厚;
						L形側溝Panel.CurrentWorksheet.Cells[5, 1].Data = _公ます入力Service.ConvertKeyToValue(_L形側溝ブロック施工タイプComboBoxData, 取付管断面.L形側溝_ブロック施工タイプCODE);
						break;

					case (int)Const.公ます属性.取付管_路面状況.境界ブロック:
						var 境界ブロックPanel = (ReoGridControl)this.tb取付管断面.TabPages[index].Controls[$"rg境界ブロック_取付管_{position.ToString()}"];
						境界ブロックPanel.CurrentWorksheet.Cells[1, 1].Data = _公ます入力Service.ConvertKeyToValue(_境界ブロックサイズComboBoxData, 取付管断面.境界ブロック_ブロックCODE);
						境界ブロックPanel.CurrentWorksheet.Cells[2, 1].Data = 取付管断面.境界ブロック_ブロック厚;
						境界ブロックPanel.CurrentWorksheet.Cells[3, 1].Data = 取付管断面.境界ブロック_基礎Co厚;
						境界ブロックPanel.CurrentWorksheet.Cells[4, 1].Data = 取付管断面.境界ブロック_砕石厚;
						境界ブロックPanel.CurrentWorksheet.Cells[5, 1].Data = _公ます入力Service.ConvertKeyToValue(_境界ブロック施工タイプComboBoxData, 取付管断面.境界ブロック_ブロック施工タイプCODE);
						break;

					case (int)Const.公ます属性.取付管_路面状況.特殊堀:
						var 特殊堀Panel = (ReoGridControl)this.tb取付管断面.TabPages[index].Controls[$"rg特殊堀_取付管_{position.ToString()}"];
						特殊堀Panel.CurrentWorksheet.Cells[1, 1].Data = 取付管断面.特殊堀_幅;
						特殊堀Panel.CurrentWorksheet.Cells[2, 1].Data = 取付管断面.特殊堀_高;
						特殊堀Panel.CurrentWorksheet.Cells[3, 1].Data = 取付管断面.特殊堀_備考;
						break;

					case (int)Const.公ます属性.取付管_路面状況.U字溝:
						var U字溝Panel = (ReoGridControl)this.tb取付管断面.TabPages[index].Controls[$"rgU字溝_取付管_{position.ToString()}"];
						U字溝Panel.CurrentWorksheet.Cells[1, 1].Data = 取付管断面.U字溝_U字構厚;
						U字溝Panel.CurrentWorksheet.Cells[2, 1].Data = 取付管断面.U字溝_内空幅;
						U字溝Panel.CurrentWorksheet.Cells[3, 1].Data = 取付管断面.U字溝_内空高;
						U字溝Panel.CurrentWorksheet.Cells[4, 1].Data = 取付管断面.U字溝_基礎Co厚;
						U字溝Panel.CurrentWorksheet.Cells[5, 1].Data = 取付管断面.U字溝_砕石厚;
						break;

					case (int)Const.公ます属性.取付管_路面状況.植栽ブロック:
						var 植栽ブロックPanel = (ReoGridControl)this.tb取付管断面.TabPages[index].Controls[$"rg植栽ブロック_取付管_{position.ToString()}"];
						植栽ブロックPanel.CurrentWorksheet.Cells[1, 1].Data = _公ます入力Service.ConvertKeyToValue(_植栽ブロックComboBoxData, 取付管断面.植栽ブロック_ブロックCODE);
						植栽ブロックPanel.CurrentWorksheet.Cells[2, 1].Data = 取付管断面.植栽ブロック_ブロック厚;
						植栽ブロックPanel.CurrentWorksheet.Cells[3, 1].Data = 取付管断面.植栽ブロック_基礎Co厚;
						植栽ブロックPanel.CurrentWorksheet.Cells[4, 1].Data = 取付管断面.植栽ブロック_砕石厚;
						植栽ブロックPanel.CurrentWorksheet.Cells[5, 1].Data = _公ます入力Service.ConvertKeyToValue(_植栽ブロック施工タイプComboBoxData, 取付管断面.植栽ブロック_ブロック施工タイプCODE);
						break;

					case (int)Const.公ます属性.取付管_路面状況.植樹帯:
						var 植樹帯Panel = (ReoGridControl)this.tb取付管断面.TabPages[index].Controls[$"rg植樹帯_取付管_{position.ToString()}"];
						植樹帯Panel.CurrentWorksheet.Cells[1, 1].Data = 取付管断面.植樹帯_客土厚;
						break;

					case (int)Const.公ます属性.取付管_路面状況.歩道止石:
						var 歩道止石Panel = (ReoGridControl)this.tb取付管断面.TabPages[index].Controls[$"rg歩道止石_取付管_{position.ToString()}"];
						歩道止石Panel.CurrentWorksheet.Cells[1, 1].Data = _公ます入力Service.ConvertKeyToValue(_歩道止石ブロックComboBoxData, 取付管断面.歩道止石_ブロックCODE);
						歩道止石Panel.CurrentWorksheet.Cells[2, 1].Data = 取付管断面.歩道止石_ブロック厚;
						歩道止石Panel.CurrentWorksheet.Cells[3, 1].Data = 取付管断面.歩道止石_基礎Co厚;
						歩道止石Panel.CurrentWorksheet.Cells[4, 1].Data = 取付管断面.歩道止石_砕石厚;
						歩道止石Panel.CurrentWorksheet.Cells[5, 1].Data = _公ます入力Service.ConvertKeyToValue(_歩道止石ブロック施工タイプComboBoxData, 取付管断面.歩道止石_ブロック施工タイプCODE);
						break;

					case (int)Const.公ます属性.取付管_路面状況.街渠:
						// 街渠 has the largest sub-grid, rows 1 to 9, including its own 特殊堀 type,
						// width and height.
						var 街渠Panel = (ReoGridControl)this.tb取付管断面.TabPages[index].Controls[$"rg街渠_取付管_{position.ToString()}"];
						街渠Panel.CurrentWorksheet.Cells[1, 1].Data = _公ます入力Service.ConvertKeyToValue(_街渠ブロックComboBoxData, 取付管断面.街渠_ブロックCODE);
						街渠Panel.CurrentWorksheet.Cells[2, 1].Data = 取付管断面.街渠_後厚;
						街渠Panel.CurrentWorksheet.Cells[3, 1].Data = 取付管断面.街渠_前厚;
						街渠Panel.CurrentWorksheet.Cells[4, 1].Data = 取付管断面.街渠_調整Co厚;
						街渠Panel.CurrentWorksheet.Cells[5, 1].Data = 取付管断面.街渠_砕石厚;
						街渠Panel.CurrentWorksheet.Cells[6, 1].Data = _公ます入力Service.ConvertKeyToValue(_街渠ブロック施工タイプComboBoxData, 取付管断面.街渠_ブロック施工タイプCODE);
						街渠Panel.CurrentWorksheet.Cells[7, 1].Data = _公ます入力Service.ConvertKeyToValue(_街渠特殊堀ComboBoxData, 取付管断面.街渠_特殊堀タイプCODE);
						街渠Panel.CurrentWorksheet.Cells[8, 1].Data = 取付管断面.街渠_特殊堀幅;
						街渠Panel.CurrentWorksheet.Cells[9, 1].Data = 取付管断面.街渠_特殊堀高;
						break;

					default:
						break;
				}

				//舗装構成の設定
				if (取付管断面.舗装構成 != null)
				{
					// Here 舗装構成 is set before the 掘削埋戻 grid, the reverse of the 公ます loop. The
					// order does not change the result, because the two steps touch different
					// controls and any exception is caught.
					try
					{
						var textBox = (TextBox)this.tb取付管断面.TabPages[index].Controls[$"tb舗装構成番号_取付管_{position.ToString()}"];
						textBox.Text = 舗装Util.表示用名称の取得(取付管断面.舗装構成);
						textBox.Tag = 取付管断面.舗装構成;
					}
					catch (Exception)
					{
						取付管断面.舗装構成 = null;
					}
				}

				// As in the 公ます loop, 掘削埋戻 is filled for every 取付管 section.
				var 掘削埋戻Panel = (ReoGridControl)this.tb取付管断面.TabPages[index].Controls[$"rg掘削埋戻_取付管_{position.ToString()}"];
				掘削埋戻Panel.CurrentWorksheet.Cells[1, 1].Data = 取付管断面.共通_掘削埋戻_切断控除長;
				掘削埋戻Panel.CurrentWorksheet.Cells[2, 1].Data = 取付管断面.共通_掘削埋戻_舗装控除面積;
				掘削埋戻Panel.CurrentWorksheet.Cells[3, 1].Data = 取付管断面.共通_掘削埋戻_掘削路床控除量;
				掘削埋戻Panel.CurrentWorksheet.Cells[4, 1].Data = 取付管断面.共通_掘削埋戻_埋戻控除量;
			}
		}
	}
}
