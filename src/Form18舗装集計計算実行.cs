/*
 * Loads the saved paving-total input for `_tag.Key` from `DataStore`, in the store chosen by
 * `_mode`. It then builds a calculation view model, or reuses the saved one, and creates one tab
 * per input item, each holding a ReoGrid sheet. Each sheet is filled with the calculation rows of
 * one item that has a paving composition. Every row keeps its data in a `計算実行GridRowTag` on the
 * column-A cell. Cell edits and clicks update that tag and also update the matching entry in the
 * selected tab's additional-work list. Closing the form, the 集計 button and the save menu each
 * first read all sheets back into `_data` and write it to `DataStore`.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Const = 精算システム_公ます.Const.舗装入力画面;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using data = 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Util.UI;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using System.Windows.Forms;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Util;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_公ます
{
	public partial class Form18舗装集計計算実行 : Form
	{
		/// <summary>
		/// Supplies `Key`, the `DataStore` key used both to load and to save; it is also passed to
		/// the aggregation dialog.
		/// </summary>
		入力ListViewTag _tag;
		/// <summary>
		/// Loaded in the constructor. From then on it also holds the calculation view model, so
		/// saving works on the same object.
		/// </summary>
		data.舗装集計入力ViewModel _data;
		/// <summary>
		/// Only `舗装集計` uses the paving-total store; every other mode loads from and saves to the
		/// 本復旧単独 store.
		/// </summary>
		Const.舗装入力画面.Mode _mode;

		Service.舗装集計計算実行.舗装集計計算実行Service _舗装集計計算実行Service = new Service.舗装集計計算実行.舗装集計計算実行Service();
		Service.入力.入力画面Service _入力画面Service = new Service.入力.入力画面Service();
		ViewHelper.Form20舗装集計計算実行.舗装集計計算実行ReoGridHelper _舗装集計計算実行ReoGridHelper =
			new ViewHelper.Form20舗装集計計算実行.舗装集計計算実行ReoGridHelper();


		/// <summary>
		/// The order here matters. `_data` must be loaded before `InitTab` creates the tabs, and
		/// the tabs and grids must exist before `BindToView` looks them up by name. A saved
		/// calculation model is reused only when `isEdit` is true; otherwise a fresh one is built
		/// from the input.
		/// </summary>
		public Form18舗装集計計算実行(入力ListViewTag tag, Const.舗装入力画面.Mode mode, bool isEdit = false)
		{
			InitializeComponent();
			this.Text = "舗装集計";
			_tag = tag;
			_mode = mode;
			_data = 保存データ呼出();
			舗装集計計算実行ViewModel vm;
			int maxRow;
			if (isEdit)
			{
				if (_data.舗装集計計算実行vm == null)
				{
					vm = _舗装集計計算実行Service.CreateViewModel(_data, _mode == Const.舗装入力画面.Mode.本復旧単独);
				}
				else
				{
					// 計算データは舗装構成のある箇所だけ（CreateViewModel と同じ順）
					foreach (var (value, index) in _data.舗装集計入力DataModelList.Where(a => a.舗装構成 != null).Take(_data.舗装集計計算実行vm.計算DataList.Count).Select((value, index) => (value, index)))
					{
						// Saved calculation entries match input items that have a composition, by
						// position, so their IDs are restamped from the current input. Example:
						// for items A, B (no composition) and C, entry 0 gets A's ID and entry 1
						// gets C's ID. `Take` keeps the index within the saved list.
						_data.舗装集計計算実行vm.計算DataList[index].舗装集計入力ID = value.舗装集計入力ID;
					}
					vm = _data.舗装集計計算実行vm;
				}
			}
			else
			{
				vm = _舗装集計計算実行Service.CreateViewModel(_data, _mode == Const.舗装入力画面.Mode.本復旧単独);
			}

			// Each sheet gets 100 spare rows beyond the calculated count, so 250 rows gives
			// 350-row sheets. All tabs share this size.
			maxRow = _舗装集計計算実行Service.RowCount(vm) + 100;
			InitTab(_data, maxRow);

			_data.舗装集計計算実行vm = vm;
			BindToView(vm);
		}

		/// <summary>
		/// Adds one tab per input item, including items without a composition. Such a tab is titled
		/// from `タイトル`; otherwise the title is "地区名 : 舗装名称". Its grid is named "rg_計算実行_" plus the
		/// list index, which `BindToView` and `BindToViewModel` use to find it.
		/// </summary>
		private void InitTab(data.舗装集計入力ViewModel vm, int maxRow)
		{
			foreach (var (value, index) in vm.舗装集計入力DataModelList.Select((value, index) => (value, index)))
			{
				var title = value.舗装構成 == null ? value.タイトル : value.舗装構成.地区名 + " : " + value.舗装構成.舗装名称;

				tbメイン.TabPages.Add(new TabPage(title)
				{
					Name = title,
					Size = new Size(2117, 854),
					AutoScroll = true,
				});

				// The tab index equals the list index because the designer adds no tab pages and
				// tabs are added only here, in list order.
				tbメイン.TabPages[index].Controls.Add(Create計算実行表("rg_計算実行_" + index.ToString(), maxRow));
			}
		}

		/// <summary>
		/// Builds a sheet with a header row and row numbers in column A. Column indexes used
		/// elsewhere: 2 formula, 4 清算値, 5 unit, 6 単価区分, 7 施工区分, 8 unit price, 9 price name.
		/// </summary>
		private unvell.ReoGrid.ReoGridControl Create計算実行表(string name, int rowCount = 300)
		{
			unvell.ReoGrid.ReoGridControl rgc = new unvell.ReoGrid.ReoGridControl()
			{
				Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right,
				BackColor = System.Drawing.Color.FromArgb(255, 255, 255),
				ColumnHeaderContextMenuStrip = null,
				LeadHeaderContextMenuStrip = null,
				Location = new System.Drawing.Point(7, 4),
				Name = name,
				RowHeaderContextMenuStrip = null,
				Script = null,
				SheetTabContextMenuStrip = null,
				SheetTabNewButtonVisible = true,
				SheetTabVisible = true,
				SheetTabWidth = 60,
				ShowScrollEndSpacing = true,
				Size = new System.Drawing.Size(2097, 834),
				TabIndex = 0,
				Text = "reoGridControl1",
			};

			ReoGridUtil.DefaultSettings(rgc, rowCount, 10);
			ReoGridUtil.計算実行表DefaultSettings(rgc);
			Worksheet w = rgc.CurrentWorksheet;

			w["A1"] = string.Empty;
			w["B1"] = "タイプ";
			w["C1"] = "式";
			w["D1"] = "計算値";
			w["E1"] = "清算値";
			w["F1"] = "単位";
			w["G1"] = "単価区分";
			w["H1"] = "施工区分";
			w["I1"] = "単価";
			w["J1"] = "単価名称";

			w.Ranges["A1:J1"].Style.BackColor = ReoGridSttings.グレー;
			// Greys column A from row 0 through row `rowCount - 1`, matching the numbered rows.
			w.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;

			w.Ranges["A1:J1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
			w.Ranges["A1:J1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
			w.Ranges["A1:C1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
			w.Ranges["J1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
			w.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

			w.SetRowsHeight(0, 1, 40);
			// Numbering starts at sheet row 1, so each displayed number equals the row index; row
			// 0 is the header.
			for (var temp_row = 1; temp_row < rowCount; temp_row++)
			{
				w[temp_row, 0] = temp_row;
			}

			w.SetColumnsWidth(0, 1, 80);
			w.SetColumnsWidth(1, 1, 200);
			w.SetColumnsWidth(2, 1, 500);
			w.SetColumnsWidth(9, 1, 800);



			// Locks the whole sheet; only cells that later code unlocks, such as the category
			// cells in `TagToRow_単価変更`, accept typing.
			w.Ranges[RangePosition.EntireRange].IsReadonly = true;

			w.FreezeToCell("B2");

			// Only the mouse handler is attached here. The data-changed handler is attached in
			// `BindToView` after filling, so the initial writes never reach it.
			w.CellMouseDown += 計算実行Gridイベント;

			return rgc;
		}

		/// <summary>
		/// Calculation entry `index` belongs to the `index`-th input item that has a composition.
		/// For items A, B (no composition) and C, entry 1 goes to tab 2. Each helper call returns
		/// the next free row, so the sections stack in this fixed order from row 1.
		/// </summary>
		private void BindToView(舗装集計計算実行ViewModel vm)
		{
			foreach (var (value, index) in vm.計算DataList.Select((value, index) => (value, index)))
			{
				// 計算データは舗装構成のある箇所だけなので、対応するタブ位置を求める
				var tabIndex = _data.舗装集計入力DataModelList.Select((a, i) => (a, i)).Where(x => x.a.舗装構成 != null).ElementAt(index).i;
				unvell.ReoGrid.Worksheet w = ((unvell.ReoGrid.ReoGridControl)tbメイン.TabPages[tabIndex].Controls["rg_計算実行_" + tabIndex.ToString()]).CurrentWorksheet;

				var row = 1;
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.計算諸元List, w, "計算諸元", row, is公ます: false);
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.舗装版切断工List, w, "舗装版切断工", row, is公ます: false);

				row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("仮復旧部", w, row);
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.仮復旧部_舗装版破砕工List, w, "舗装版破砕工", row, is公ます: false);
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.仮復旧部_掘削工_路盤_砕石_掘削List, w, "路盤(砕石)掘削", row, is公ます: false);

				row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("影響範囲部", w, row);
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.影響範囲部_舗装版破砕工List, w, "舗装版破砕工", row, is公ます: false);
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.影響範囲部_掘削工_路盤_砕石List, w, "路盤(砕石)掘削", row, is公ます: false);
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.影響範囲部_掘削工_路盤_遮断砂List, w, "路盤(遮断砂)掘削", row, is公ます: false);

				row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("舗装復旧", w, row);
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.舗装復旧List, w, "", row, is公ます: false);

				// The 街きょ header and section are written only when there are rows for them.
				if (value.街きょ面積List.Any())
				{
					row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("街きょ", w, row);
					row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.街きょ面積List, w, "", row, is公ます: false);
				}

				row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("関連補修工事", w, row);
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.関連補修工事List, w, "", row, is公ます: false);

				row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("追加工種", w, row);
				row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(value.追加工種List, w, "", row, is公ます: false);

				// Each entry maps to a different tab, so each sheet gets the handler once. Tabs
				// without a composition get no handler.
				w.CellDataChanged += 計算実行Grid変更イベント;
			}
		}


		/// <summary>
		/// Copies every sheet, including those of items without a composition, into its item's
		/// `SheetData`, then runs the conversion into lists. An exception from the conversion ends
		/// the loop, and `_data` is returned as it stands.
		/// </summary>
		private data.舗装集計入力ViewModel BindToViewModel()
		{
			foreach (var (value, index) in _data.舗装集計入力DataModelList.Select((value, index) => (value, index)))
			{
				unvell.ReoGrid.Worksheet w = ((unvell.ReoGrid.ReoGridControl)tbメイン.TabPages[index].Controls["rg_計算実行_" + index.ToString()]).CurrentWorksheet;
				_data.舗装集計入力DataModelList[index].SheetData = ReoGridConvertToArray(w);
			}
			
			foreach (var (value, index) in _data.舗装集計入力DataModelList.Select((value, index) => (value, index)))
			{
				try
				{
					_舗装集計計算実行Service.舗装集計計算SheetDataConvertToList(_data);
				}
				catch (Exception)
				{
					return _data;
				}
			}
			return _data;
		}

		/// <summary>
		/// Reads a block starting at row 1, column 1, ten columns wide. For each result row `i`,
		/// column 0 is replaced by the tag on sheet row `i`, column A. When that tag has data, the
		/// text in row `i`, column 4 is first stored in it as `清算値`.
		/// </summary>
		private object[,] ReoGridConvertToArray(unvell.ReoGrid.Worksheet sheet)
		{
			RangePosition rp = new RangePosition(1, 1, sheet.Rows, 10);
			object[,] temp = sheet.GetRangeData(rp);
			for (int i = 0; i < temp.GetLength(0); i++)
			{
				if (sheet.Cells[i, 0].Tag != null)
				{
					if (((計算実行GridRowTag)sheet.Cells[i, 0].Tag).Data != null)
					{
						((計算実行GridRowTag)sheet.Cells[i, 0].Tag).Data.清算値
						= sheet.Cells[i, 4].Data.ConvertToString();
						temp[i, 0] = (計算実行GridRowTag)sheet.Cells[i, 0].Tag;
					}
					else
					{
						temp[i, 0] = sheet.Cells[i, 0].Tag;
					}
				}
				else
				{
					temp[i, 0] = sheet.Cells[i, 0].Tag;
				}
			}
			return temp;
		}

		private void データ保存()
		{
			// Commits any cell still being edited so its value is included when the sheets are
			// read.
			ReoGridUtil.ForceEditEnd(this);

			if (_mode.Equals(Const.舗装入力画面.Mode.舗装集計))
			{
				//画面表示中のデータを取得
				var vm = BindToViewModel();

				//SheetDataからListを作成する
				_舗装集計計算実行Service.清算値保存データ作成(vm);

				//保存
				DataStore.舗装集計入力_保存(_tag.Key, vm);
			}
			else
			{
				//画面表示中のデータを取得
				var vm = BindToViewModel();
				//SheetDataからListを作成する
				_舗装集計計算実行Service.清算値保存データ作成(vm);
				//保存
				DataStore.本復旧単独入力_保存(_tag.Key, vm);
			}
		}

		private data.舗装集計入力ViewModel 保存データ呼出()
		{
			if (_mode.Equals(Const.舗装入力画面.Mode.舗装集計))
			{
				return DataStore.舗装集計入力_保存データ呼出(_tag.Key);
			}
			else
			{
				return DataStore.本復旧単独入力_保存データ呼出(_tag.Key);
			}
		}

		/// <summary>
		/// Closing the form always saves to `DataStore`, whichever way it was closed.
		/// </summary>
		private void Form18舗装集計計算実行_FormClosed(object sender, FormClosedEventArgs e)
		{
			データ保存();
			Close();
		}

		/// <summary>
		/// Stores the data before opening the aggregation dialog with the same tag.
		/// </summary>
		private void bt集計_Click(object sender, EventArgs e)
		{
			//保存
			データ保存();

			Form20舗装集計入力集計 form20 = new Form20舗装集計入力集計(_tag);
			form20.ShowDialog();
		}

		private void bt編集終了_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Rows without a tag, without data, or flagged as unchangeable are ignored.
		/// </summary>
		private void 計算実行Grid変更イベント(object sender, CellEventArgs e)
		{
			var cell = e.Cell;
			var sheet = (unvell.ReoGrid.Worksheet)sender;

			if (sheet.Cells[cell.Row, 0].Tag == null) return;
			var tag = (計算実行GridRowTag)sheet.Cells[cell.Row, 0].Tag;
			if (tag.Data == null) return;
			if (tag.Data.変更不可行フラグ) return;

			if (cell.Column.Equals(4))
			{
				var stre清算値 = sheet.Cells[cell.Row, 4].Data.ConvertToString();
				// Only numeric text is normalised and stored in the tag. The cell is rewritten
				// with events suspended so the write does not re-enter this handler. Non-numeric
				// text stays in the cell, and the tag is left as it was.
				if (decimal.TryParse(stre清算値, out var _intValue))
				{
					tag.Data.清算値 = stre清算値.StrConvertTo3DP_Str_清算値();
					sheet.SuspendDataChangedEvents();
					sheet.Cells[cell.Row, 4].Data = stre清算値.StrConvertTo3DP_Str_清算値();
					sheet.ResumeDataChangedEvents();
				}
			}

			// A change to either category looks up the unit price for the new combination. For
			// CIVIL-03 codes both categories become null. Above the additional-work section the
			// new name goes to `単価名称`; from that row on it goes to `式`.
			if (cell.Column.Equals(7) || cell.Column.Equals(6))
			{
				var firstAdditionalWorkKindFlg = 追加工種開始行番号取得(sheet);
				var senkosagyo_card = sheet.Cells[cell.Row, 7].Data.ConvertToString();
				var tanka_kubun = sheet.Cells[cell.Row, 6].Data.ConvertToString();
				string valCivilCode = tag.Data.CIVILコード;
				(string, string, 単価EntityDataModel) BOU = Util.単価Util.計算実行用_区分の変更(valCivilCode, tanka_kubun, senkosagyo_card);
				tag.Data.CIVILコード = BOU.Item3.CIVILコード;
				tag.Data.単価 = BOU.Item3.単価コード;

				tag.Data.単価区分 = BOU.Item3.CIVILコード.StartsWith("CIVIL-03") ? null : BOU.Item1;
				tag.Data.施工区分 = BOU.Item3.CIVILコード.StartsWith("CIVIL-03") ? null : BOU.Item2;

				if (firstAdditionalWorkKindFlg > cell.Row)
				{
					tag.Data.単価名称 = Util.単価Util.単価名称の取得(BOU.Item3.CIVILコード);
				}
				else
				{
					tag.Data.式 = Util.単価Util.単価名称の取得(BOU.Item3.CIVILコード);
				}

				sheet.SuspendDataChangedEvents();

				TagToRow_単価変更(tag, sheet, cell.Row);

				var index = tbメイン.SelectedIndex;
				// Only the first additional-work entry with the old CIVIL code in the selected tab
				// is updated. The tab index is also the input-list index.
				var addSength = _data.舗装集計入力DataModelList[index].舗装集計_追加工種DataModelList.FirstOrDefault(a => a.CIVILコード == valCivilCode);

				if (addSength != null)
				{
					addSength.CIVILコード = BOU.Item3.CIVILコード;
					addSength.単価コード = BOU.Item3.単価コード;
				}
				sheet.ResumeDataChangedEvents();
			}
		}

		private void 計算実行Gridイベント(object sender, CellMouseEventArgs e)
		{
			var cell = e.Cell;
			var sheet = (unvell.ReoGrid.Worksheet)sender;

			if (sheet.Cells[cell.Row, 0].Tag == null) return;
			var tag = (計算実行GridRowTag)sheet.Cells[cell.Row, 0].Tag;
			if (tag.Data == null) return;
			if (tag.Data.変更不可行フラグ) return;

			var firstAdditionalWorkKindFlg = 追加工種開始行番号取得(sheet);

			// The formula dialog opens only for rows above the additional-work section. The cell
			// then shows the text alone, or the text and the formula on two lines. It is red with
			// a fitted height when the formula was changed.
			if (cell.Column.Equals(2) && cell.Row < firstAdditionalWorkKindFlg)
			{
				Form21計算式の編集 form21 = new Form21計算式の編集(tag);
				form21.ShowDialog();

				sheet.Cells[cell.Row, 0].Tag = form21.編集対象Tag;
				if (String.IsNullOrWhiteSpace(tag.Data.計算式_数式))
				{
					sheet.Cells[cell.Row, 2].Data = $"{tag.Data.計算式_文字}";
				}
				else
				{
					sheet.Cells[cell.Row, 2].Data = $"{tag.Data.計算式_文字}" + Environment.NewLine + $"{tag.Data.計算式_数式}";
				}

				if (tag.Data.計算式変更フラグ)
				{
					sheet.Cells[cell.Row, 2].Style.TextColor = ReoGridSttings.赤;
					sheet.AutoFitRowHeight(cell.Row);
				}
				else
				{
					sheet.Cells[cell.Row, 2].Style.TextColor = ReoGridSttings.黒;
				}
			}



			// A click on the unit price opens the price picker. Column 7 gives 昼, 夜 or empty, and
			// column 6 gives 本復旧 for 舗, otherwise 公ます. A cancelled picker (null selection) leaves
			// the row unchanged.
			if (cell.Column.Equals(8))
			{
				string workKyujitsu;
				if (sheet.Cells[cell.Row, 7].Data.ConvertToString().Equals("昼"))
				{
					workKyujitsu = "昼";
				}
				else if (sheet.Cells[cell.Row, 7].Data.ConvertToString().Equals("夜"))
				{
					workKyujitsu = "夜";
				}
				else
				{
					workKyujitsu = String.Empty;
				}

				string workTateKo;
				if (sheet.Cells[cell.Row, 6].Data.ConvertToString().Equals("舗"))
				{
					workTateKo = "本復旧";
				}
				else
				{
					workTateKo = "公ます";
				}


				if (tag == null) return;

				IRowData editRow = tag.Data;

				string oldDataCivilCode = editRow.CIVILコード;



				Form16単価の選択 form16 = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, editRow.CIVILコード, workKyujitsu, workTateKo);
				form16.ShowDialog();

				if (form16._選択単価dto == null)
				{
					return;
				}

				if (firstAdditionalWorkKindFlg > cell.Row)
				{
					editRow.単価名称 = Util.単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード);
				}
				else
				{
					editRow.式 = Util.単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード);
				}

				editRow.CIVILコード = form16._選択単価dto.単価edm.CIVILコード;
				editRow.単価 = form16._選択単価dto.単価edm.単価コード;
				editRow.単位 = form16._選択単価dto.単価edm.単位;

				editRow.単価区分 = editRow.CIVILコード.StartsWith("CIVIL-03") ? null : form16._選択単価dto.単価区分;
				// For CIVIL-03 codes `単価区分` becomes null but `施工区分` becomes an empty string.
				editRow.施工区分 = editRow.CIVILコード.StartsWith("CIVIL-03") ? string.Empty : form16._選択単価dto.施工区分;

				tag.Data = editRow;

				var index = tbメイン.SelectedIndex;
				var tempEdt = _data.舗装集計入力DataModelList[index].舗装集計_追加工種DataModelList.FirstOrDefault(a => a.CIVILコード == oldDataCivilCode);

				if (tempEdt != null)
				{
					tempEdt.CIVILコード = form16._選択単価dto.単価edm.CIVILコード;
					tempEdt.単価コード = form16._選択単価dto.単価edm.単価コード;
				}

				sheet.SuspendDataChangedEvents();
				TagToRow_単価変更(tag, sheet, cell.Row);
				sheet.ResumeDataChangedEvents();

			}
		}

		//追加工種開始行
		private int 追加工種開始行番号取得(Worksheet currentWorksheet)
		{
			// Returns the row after the first column-B cell reading 追加工種. A label at row 40 gives
			// 41, and rows from 41 count as additional work. With no label, 9999 is returned, so
			// every row counts as before that section.
			for (int row = 0; row < currentWorksheet.Rows; row++)
			{
				if (currentWorksheet.Cells[row, 1].Data.ConvertToString() == "追加工種")
				{
					return row + 1;
				}
			}
			//最大9999行
			return 9999;
		}

		/// <summary>
		/// Marks the row as changed, stores the tag and writes the unit and unit price. Callers
		/// suspend data-changed events around it so these writes do not re-enter the change
		/// handler.
		/// </summary>
		private void TagToRow_単価変更(計算実行GridRowTag tag, Worksheet ws, int row)
		{
			var firstAdditionalWorkKindFlg = 追加工種開始行番号取得(ws);

			tag.Data.単価変更フラグ = true;
			ws.Cells[row, 0].Tag = tag;
			ws.Cells[row, 5].Data = tag.Data.単位;
			ws.Cells[row, 8].Data = tag.Data.単価;

			var 施工区分 = tag.Data.施工区分;
			var 単価区分 = tag.Data.単価区分;

			// CIVIL-03 rows get empty, locked category cells. Other rows get fresh dropdowns, are
			// refilled from the tag and are unlocked.
			if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
			{
				ws.Cells[row, 6].Data = string.Empty;
				ws.Cells[row, 7].Data = string.Empty;
				ws.Ranges[row, 6, 1, 1].IsReadonly = true;
				ws.Ranges[row, 7, 1, 1].IsReadonly = true;
				ws[row, 7] = null;
				ws[row, 6] = null;

			}
			else
			{
				ws[row, 7] = _舗装集計計算実行ReoGridHelper.Create施工区分DropdownListCell();
				ws[row, 6] = _舗装集計計算実行ReoGridHelper.Create単価区分DropdownListCell();
				ws.Cells[row, 6].Data = 単価区分;
				ws.Cells[row, 7].Data = 施工区分;

				ws.Ranges[row, 6, 1, 1].IsReadonly = false;
				ws.Ranges[row, 7, 1, 1].IsReadonly = false;
			}

			// Additional-work rows show the name in the formula column; earlier rows show it in
			// column 9.
			if (firstAdditionalWorkKindFlg <= row)
			{
				ws.Cells[row, 2].Data = tag.Data.式;
				return;
			}
			else
			{
				ws.Cells[row, 9].Data = tag.Data.単価名称;
				return;
			}
		}

		private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void tbメイン_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Stores to `DataStore` first, then asks how to save, using `IsNewData`. A new save with
		/// an empty name returns without saving, and 保存せずに閉じる does nothing further here. Any error
		/// is rethrown wrapped with a Japanese message.
		/// </summary>
		private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			データ保存();
			var form25 = new Form25保存確認(_入力画面Service.IsNewData());
			form25.ShowDialog();

			try
			{
				switch (form25.選択保存タイプ)
				{
					case Form25保存確認.保存.新規保存:
						Form11保存選択 form11 = new Form11保存選択();
						form11.ShowDialog();
						if (string.IsNullOrEmpty(form11.登録工事名)) return;
						_入力画面Service.新規保存(form11.登録工事名);
						this.Text = _入力画面Service.フォームタイトル生成();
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
	}
}
