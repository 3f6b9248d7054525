// unvell.ReoGrid の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。本物のライブラリではない。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Formula;

namespace unvell.ReoGrid
{
    /// <summary>ワークシート。ハンドルや表示がなくてもデータ・数式・イベントはすべて動く。</summary>
    public class Worksheet
    {
        internal const int DefaultRowHeight = 20, DefaultColumnWidth = 70;

        internal ReoGridControl Owner;
        private Cell[,] cells = new Cell[0, 0];
        private readonly List<int> heights = new List<int>(), widths = new List<int>();
        private int[] rowTops, colLefts;
        private readonly List<Cell> formulaCells = new List<Cell>();
        private readonly HashSet<Cell> evaluating = new HashSet<Cell>();
        private bool eventsSuspended;

        internal WorksheetSettings Settings = WorksheetSettings.Edit_AutoFormatCell | WorksheetSettings.Edit_AllowAdjustRowHeight
            | WorksheetSettings.Edit_AllowAdjustColumnWidth | WorksheetSettings.Edit_DragSelectionToFillSerial
            | WorksheetSettings.Edit_DragSelectionToMoveCells | WorksheetSettings.Behavior_MouseWheelToScroll
            | WorksheetSettings.View_ShowHeaders | WorksheetSettings.View_ShowGridLine | WorksheetSettings.View_AllowShowOutlines;
        internal readonly StyleData DefaultStyle = new StyleData
        {
            Fore = Color.Black, FontName = SystemFonts.DefaultFont.Name, FontSize = 9f,
            HAlign = ReoGridHorAlign.General, VAlign = ReoGridVerAlign.General,
        };
        internal bool defaultReadOnly;
        internal readonly List<RangePosition> Merges = new List<RangePosition>();
        internal readonly List<KeyValuePair<RangePosition, Color>> Borders = new List<KeyValuePair<RangePosition, Color>>();
        internal int FreezeRows, FreezeCols, ScrollX, ScrollY;
        internal CellPosition Focus;
        internal RangePosition Selection = new RangePosition(0, 0, 1, 1);

        internal Worksheet(ReoGridControl owner, string name)
        {
            Owner = owner;
            Name = name;
            Cells = new CellCollection(this);
            Ranges = new ReoGridRangeCollection(this);
            Resize(200, 100);
        }

        #region 公開メンバー

        /// <summary>セルのデータ。設定は Cell.Data と同じ（null を入れるとドロップダウンも外れる）。</summary>
        public object this[int row, int col]
        {
            get => InSheet(row, col) ? cells[row, col]?.data : null;
            set => SetCellData(GetOrCreate(row, col), value, true);
        }

        /// <summary>
        /// This indexer can only be set here; the real worksheet indexer by address can also be
        /// read.
        /// </summary>
        public object this[string address]
        {
            set { var p = Addr.ParseCell(address); this[p.Row, p.Col] = value; }
        }

        public CellCollection Cells { get; }

        public ReoGridRangeCollection Ranges { get; }

        public string Name { get; set; }

        public int RowCount => cells.GetLength(0);

        public int Rows => RowCount;

        public int ColumnCount => cells.GetLength(1);

        /// <summary>(0,0) からデータまたは罫線のある最後の行・列まで。</summary>
        public RangePosition UsedRange
        {
            get
            {
                int maxR = -1, maxC = -1;
                foreach (var cell in ExistingCells().Where(c => c.data != null))
                {
                    maxR = Math.Max(maxR, cell.R);
                    maxC = Math.Max(maxC, cell.C);
                }
                foreach (var f in Borders.Select(b => FixRange(b.Key)))
                {
                    maxR = Math.Max(maxR, f.EndRow);
                    maxC = Math.Max(maxC, f.EndCol);
                }
                return new RangePosition(0, 0, maxR + 1, maxC + 1);
            }
        }

        public CellPosition FocusPos => Focus;

        /// <summary>その場編集中のセル（なければ null）。</summary>
        public Cell EditingCell => Owner?.EditingCellOf(this);

        /// <summary>その場編集中のテキスト。</summary>
        public string CellEditText => Owner?.EditTextOf(this);

        public event EventHandler<CellEventArgs> CellDataChanged;

        public event EventHandler<CellBeforeEditEventArgs> BeforeCellEdit;

        public event EventHandler<CellMouseEventArgs> CellMouseDown;

        public event EventHandler<BeforeRangeOperationEventArgs> BeforePaste, BeforeCopy, BeforeCut;

        public void SetSettings(WorksheetSettings settings, bool value)
        {
            Settings = value ? Settings | settings : Settings & ~settings;
            Layout();
        }

        /// <summary>行数・列数をちょうどその数にする。</summary>
        public void Resize(int rows, int cols)
        {
            rows = Math.Max(rows, 1);
            cols = Math.Max(cols, 1);
            var old = cells;
            cells = new Cell[rows, cols];
            for (int r = Math.Min(rows, old.GetLength(0)) - 1; r >= 0; r--)
                for (int c = Math.Min(cols, old.GetLength(1)) - 1; c >= 0; c--)
                    cells[r, c] = old[r, c];
            formulaCells.RemoveAll(f => !InSheet(f.R, f.C));
            Fit(heights, rows, DefaultRowHeight);
            Fit(widths, cols, DefaultColumnWidth);
            Merges.RemoveAll(m => m.EndRow >= rows || m.EndCol >= cols);
            FreezeRows = Math.Min(FreezeRows, rows);
            FreezeCols = Math.Min(FreezeCols, cols);
            Focus = new CellPosition(Math.Min(Focus.Row, rows - 1), Math.Min(Focus.Col, cols - 1));
            Selection = new RangePosition(Focus.Row, Focus.Col, 1, 1);
            Layout();
        }

        /// <summary>列幅（ピクセル）。count はシートの範囲に切り詰める。</summary>
        public void SetColumnsWidth(int col, int count, ushort width)
        {
            var f = FixRange(new RangePosition(0, col, 1, count));
            for (int c = f.Col; c <= f.EndCol; c++) widths[c] = width;
            Layout();
        }

        /// <summary>行の高さ（ピクセル）。count はシートの範囲に切り詰める。</summary>
        public void SetRowsHeight(int row, int count, ushort height)
        {
            var f = FixRange(new RangePosition(row, 0, count, 1));
            for (int r = f.Row; r <= f.EndRow; r++) heights[r] = height;
            Layout();
        }

        /// <summary>列の中で一番広い表示文字列に幅を合わせる。</summary>
        public bool AutoFitColumnWidth(int col, bool byAction = false)
        {
            // byAction is ignored here, so no undoable action is recorded as the real method does
            // when it is true.
            if (col < 0 || col >= ColumnCount) return false;
            int max = 0;
            for (int r = 0; r < RowCount; r++)
            {
                var cell = cells[r, col];
                if (cell == null || cell.display.Length == 0 || MergeAt(r, col)?.Cols > 1) continue;
                int extra = cell.body is DropdownListCell ? ReoGridControl.DropdownButtonWidth : 0;
                max = Math.Max(max, GdiCache.Measure(cell.display, FontOf(cell)).Width + extra);
            }
            if (max == 0) return false;
            widths[col] = max + 6;
            Layout();
            return true;
        }

        /// <summary>行の中で一番高い（複数行の）表示文字列に高さを合わせる。</summary>
        public bool AutoFitRowHeight(int row, bool byAction = false)
        {
            // byAction is ignored here as well, so no undoable action is recorded.
            if (row < 0 || row >= RowCount) return false;
            int max = 0;
            for (int c = 0; c < ColumnCount; c++)
            {
                var cell = cells[row, c];
                if (cell == null || cell.display.Length == 0 || MergeAt(row, c)?.Rows > 1) continue;
                max = Math.Max(max, GdiCache.Measure(cell.display, FontOf(cell)).Height);
            }
            if (max == 0) return false;
            heights[row] = max + 6;
            Layout();
            return true;
        }

        public void SetRangeDataFormat(string address, CellDataFormatFlag format, object dataFormatArgs = null) =>
            SetRangeDataFormat(new RangePosition(address), format, dataFormatArgs);

        public void SetRangeDataFormat(int row, int col, int rows, int cols, CellDataFormatFlag format, object dataFormatArgs = null) =>
            SetRangeDataFormat(new RangePosition(row, col, rows, cols), format, dataFormatArgs);

        /// <summary>書式を付け、今あるデータもすぐ整形する（Edit_AutoFormatCell に関係なく）。</summary>
        public void SetRangeDataFormat(RangePosition range, CellDataFormatFlag format, object dataFormatArgs = null)
        {
            foreach (var cell in CellsIn(FixRange(range)))
            {
                cell.format = format;
                cell.formatArgs = dataFormatArgs as NumberDataFormatter.NumberFormatArgs;
                FormatCell(cell, true);
            }
            Repaint();
        }

        /// <summary>範囲の全セルの周囲と間に線を引く。</summary>
        public void SetRangeBorders(RangePosition range, BorderPositions pos, RangeBorderStyle style)
        {
            // Only an entry for exactly the same range is replaced or removed, so None does not
            // clear borders set through a different but overlapping range, while the real
            // worksheet clears the borders of each cell in the range.
            Borders.RemoveAll(b => b.Key.Equals(range));
            if (style.Style != BorderLineStyle.None) Borders.Add(new KeyValuePair<RangePosition, Color>(range, style.Color));
            Repaint();
        }

        public void MergeRange(string address) => Merge(FixRange(new RangePosition(address)));

        /// <summary>指定セルより上の行と左の列を固定する。</summary>
        public void FreezeToCell(string address)
        {
            var p = Addr.ParseCell(address);
            FreezeRows = Math.Min(p.Row, RowCount);
            FreezeCols = Math.Min(p.Col, ColumnCount);
            Layout();
        }

        /// <summary>元セルの数式を、相対参照をずらしながら先の範囲へ写す。</summary>
        public void AutoFillSerial(string fromAddress, string toAddress)
        {
            var src = Addr.ParseCell(fromAddress);
            var srcCell = InSheet(src.Row, src.Col) ? cells[src.Row, src.Col] : null;
            var target = FixRange(new RangePosition(toAddress));
            for (int r = target.Row; r <= target.EndRow; r++)
                for (int c = target.Col; c <= target.EndCol; c++)
                {
                    if (r == src.Row && c == src.Col) continue;
                    // A source without a formula is copied unchanged, where the real method can
                    // continue a number series from its source range; the source must be one cell
                    // here, since ParseCell rejects a range address.
                    object value = srcCell?.formula != null
                        ? "=" + FormulaEngine.Shift(srcCell.formula, r - src.Row, c - src.Col)
                        : srcCell?.data;
                    SetCellData(GetOrCreate(r, c), value, false);
                }
        }

        /// <summary>数式セルを今すぐ計算し直す。範囲外・セルなし・数式なしなら何もしない。</summary>
        public void RecalcCell(int row, int col)
        {
            var cell = InSheet(row, col) ? cells[row, col] : null;
            if (cell?.formula != null) Recalc(cell);
        }

        /// <summary>範囲（切り詰め後）の生データ。空セルは null。</summary>
        public object[,] GetRangeData(RangePosition range)
        {
            var f = FixRange(range);
            var result = new object[f.Rows, f.Cols];
            for (int r = 0; r < f.Rows; r++)
                for (int c = 0; c < f.Cols; c++)
                    result[r, c] = cells[f.Row + r, f.Col + c]?.data;
            return result;
        }

        /// <summary>行全体を選び、フォーカスを移して見える位置までスクロールする。</summary>
        public void SelectRows(int row, int rows)
        {
            var f = FixRange(new RangePosition(row, 0, rows, -1));
            Focus = new CellPosition(f.Row, 0);
            Selection = f;
            Owner?.ScrollIntoView(this, f.Row, 0);
            Repaint();
        }

        public void SuspendDataChangedEvents() => eventsSuspended = true;

        public void ResumeDataChangedEvents() => eventsSuspended = false;

        #endregion

        #region データ・数式

        internal bool InSheet(int row, int col) => row >= 0 && col >= 0 && row < RowCount && col < ColumnCount;

        internal Cell CellAt(int row, int col) => InSheet(row, col) ? cells[row, col] : null;

        internal Cell GetOrCreate(int row, int col)
        {
            if (!InSheet(row, col))
                throw new ArgumentOutOfRangeException(nameof(row), $"セル ({row}, {col}) はシート {RowCount}×{ColumnCount} の外です");
            return cells[row, col] ?? (cells[row, col] = new Cell(this, row, col));
        }

        internal object ValueAt(int row, int col) => CellAt(row, col)?.data;

        internal IEnumerable<Cell> ExistingCells() => cells.Cast<Cell>().Where(c => c != null);

        internal IEnumerable<Cell> CellsIn(RangePosition f)
        {
            for (int r = f.Row; r <= f.EndRow; r++)
                for (int c = f.Col; c <= f.EndCol; c++)
                    yield return GetOrCreate(r, c);
        }

        /// <summary>データを書く共通の入口（インデクサー・Cell.Data・Range.Data・確定した編集・ドロップダウン）。</summary>
        internal void SetCellData(Cell cell, object value, bool viaIndexer)
        {
            if (CellAt(cell.R, cell.C) != cell) return;
            Owner?.CancelEditOf(cell);
            if (value is CellBody body)
            {
                cell.body = body;
                UpdateData(cell, cell.data);
                return;
            }
            if (value == null && viaIndexer) cell.body = null;
            SetFormula(cell, value is string s && s.StartsWith("=") ? s.Substring(1) : null);
            if (cell.formula != null) Recalc(cell);
            else UpdateData(cell, value);
        }

        private void SetFormula(Cell cell, string formula)
        {
            formulaCells.Remove(cell);
            cell.formula = formula;
            cell.formulaNode = null;
            cell.references = new List<RangePosition>();
            if (formula == null) return;
            formulaCells.Add(cell);
            try
            {
                cell.formulaNode = FormulaEngine.Parse(formula);
                FormulaEngine.CollectReferences(cell.formulaNode, cell.references);
            }
            catch (Exception)
            {
                cell.formulaNode = null; // 解釈できない数式の結果は null
            }
        }

        private void Recalc(Cell cell)
        {
            if (!evaluating.Contains(cell)) UpdateData(cell, FormulaEngine.Evaluate(cell.formulaNode, this, cell));
        }

        /// <summary>値を入れて整形し、依存する数式を（連鎖的に）計算し直してから CellDataChanged を起こす。</summary>
        private void UpdateData(Cell cell, object value)
        {
            cell.data = value;
            FormatCell(cell, (Settings & WorksheetSettings.Edit_AutoFormatCell) != 0);
            Repaint();
            if (evaluating.Add(cell))
            {
                try
                {
                    var dependents = formulaCells.Where(f => f != cell && f.references.Any(r => r.Contains(cell.R, cell.C))).ToList();
                    dependents.ForEach(Recalc);
                }
                finally { evaluating.Remove(cell); }
            }
            if (!eventsSuspended) CellDataChanged?.Invoke(this, new CellEventArgs(cell));
        }

        /// <summary>表示文字列を作る。数値書式のセルでは数値文字列を double に変える。</summary>
        internal void FormatCell(Cell cell, bool autoFormat)
        {
            var d = cell.data;
            if (cell.format == CellDataFormatFlag.Number && autoFormat)
            {
                if (d is string s && NumberDataFormatter.TryGetNumber(s, out double v)) cell.data = d = v;
                if (NumberDataFormatter.IsNumeric(d))
                {
                    cell.display = NumberDataFormatter.Format(d, cell.formatArgs);
                    return;
                }
            }
            cell.display = Convert.ToString(d, CultureInfo.CurrentCulture) ?? "";
        }

        internal void SetRangeData(RangePosition f, object value)
        {
            if (value is object[,] array)
            {
                for (int r = 0; r < Math.Min(f.Rows, array.GetLength(0)); r++)
                    for (int c = 0; c < Math.Min(f.Cols, array.GetLength(1)); c++)
                        SetCellData(GetOrCreate(f.Row + r, f.Col + c), array[r, c], false);
            }
            else SetCellData(GetOrCreate(f.Row, f.Col), value, false);
        }

        internal bool BeforeClipboard(char operation)
        {
            var handler = operation == 'C' ? BeforeCopy : operation == 'X' ? BeforeCut : BeforePaste;
            var e = new BeforeRangeOperationEventArgs();
            handler?.Invoke(this, e);
            return e.IsCancelled;
        }

        internal void RaiseBeforeCellEdit(Cell cell) => BeforeCellEdit?.Invoke(this, new CellBeforeEditEventArgs(cell));

        internal void RaiseCellMouseDown(Cell cell) => CellMouseDown?.Invoke(this, new CellMouseEventArgs(cell));

        #endregion

        #region 範囲・スタイル・レイアウト

        /// <summary>FixRange: 開始位置は 0 〜 最終行・列に、-1 は末尾まで、終端は最終行・列までに切り詰める。</summary>
        internal RangePosition FixRange(RangePosition p)
        {
            int r0 = Clamp(p.Row, 0, RowCount - 1), c0 = Clamp(p.Col, 0, ColumnCount - 1);
            int r1 = p.Rows < 0 ? RowCount - 1 : Clamp(p.Row + p.Rows - 1, r0, RowCount - 1);
            int c1 = p.Cols < 0 ? ColumnCount - 1 : Clamp(p.Col + p.Cols - 1, c0, ColumnCount - 1);
            return new RangePosition(r0, c0, r1 - r0 + 1, c1 - c0 + 1);
        }

        private static int Clamp(int v, int lo, int hi) => Math.Max(lo, Math.Min(v, hi));

        internal void ApplyStyle(ReferenceRange range, Action<StyleData> apply)
        {
            if (range.IsEntire) apply(DefaultStyle);
            foreach (var cell in range.IsEntire ? ExistingCells() : CellsIn(range.Fixed)) apply(cell.style);
            Repaint();
        }

        internal void SetReadOnly(ReferenceRange range, bool value)
        {
            if (range.IsEntire)
            {
                defaultReadOnly = value;
                foreach (var cell in ExistingCells()) cell.readOnly = null;
            }
            else foreach (var cell in CellsIn(range.Fixed)) cell.readOnly = value;
        }

        internal bool IsRangeReadOnly(RangePosition f)
        {
            for (int r = f.Row; r <= f.EndRow; r++)
                for (int c = f.Col; c <= f.EndCol; c++)
                    if (!(CellAt(r, c)?.IsReadOnly ?? defaultReadOnly)) return false;
            return true;
        }

        internal bool IsEditable(Cell cell) => (Settings & WorksheetSettings.Edit_Readonly) == 0 && !cell.IsReadOnly;

        internal void Merge(RangePosition f)
        {
            if (f.Rows == 1 && f.Cols == 1) return;
            Merges.RemoveAll(m => m.Intersects(f));
            Merges.Add(f);
            Repaint();
        }

        internal RangePosition? MergeAt(int row, int col)
        {
            foreach (var m in Merges) if (m.Contains(row, col)) return m;
            return null;
        }

        internal Color? BackOf(Cell c) => c?.style.Back ?? DefaultStyle.Back;

        internal Color ForeOf(Cell c) => c?.style.Fore ?? DefaultStyle.Fore ?? Color.Black;

        internal Font FontOf(Cell c) =>
            GdiCache.GetFont(c?.style.FontName ?? DefaultStyle.FontName, c?.style.FontSize ?? DefaultStyle.FontSize ?? 9f);

        internal ReoGridHorAlign HAlignOf(Cell c) => c?.style.HAlign ?? DefaultStyle.HAlign ?? ReoGridHorAlign.General;

        internal ReoGridVerAlign VAlignOf(Cell c) => c?.style.VAlign ?? DefaultStyle.VAlign ?? ReoGridVerAlign.General;

        internal bool Has(WorksheetSettings s) => (Settings & s) == s;

        internal int RowHeight(int row) => heights[row];

        internal int ColumnWidth(int col) => widths[col];

        /// <summary>行 row の上端（シート先頭から）。row == RowCount で全体の高さ。</summary>
        internal int RowTop(int row) => (rowTops ?? (rowTops = Prefix(heights)))[row];

        internal int ColumnLeft(int col) => (colLefts ?? (colLefts = Prefix(widths)))[col];

        private static int[] Prefix(List<int> sizes)
        {
            var sums = new int[sizes.Count + 1];
            for (int i = 0; i < sizes.Count; i++) sums[i + 1] = sums[i] + sizes[i];
            return sums;
        }

        private static void Fit(List<int> sizes, int count, int size)
        {
            if (sizes.Count > count) sizes.RemoveRange(count, sizes.Count - count);
            while (sizes.Count < count) sizes.Add(size);
        }

        private void Layout()
        {
            rowTops = colLefts = null;
            Owner?.SheetLayoutChanged(this);
        }

        internal void Repaint() => Owner?.SheetRepaint(this);

        #endregion

        /// <summary>Cells の型。存在しないセルは作って返す（null にならない）。シートの外は ArgumentOutOfRangeException。</summary>
        public class CellCollection
        {
            private readonly Worksheet sheet;

            internal CellCollection(Worksheet sheet) { this.sheet = sheet; }

            public Cell this[int row, int col] => sheet.GetOrCreate(row, col);

            public Cell this[string address] => this[Addr.ParseCell(address)];

            public Cell this[CellPosition pos] => sheet.GetOrCreate(pos.Row, pos.Col);
        }

        /// <summary>Ranges の型。</summary>
        public class ReoGridRangeCollection
        {
            private readonly Worksheet sheet;

            internal ReoGridRangeCollection(Worksheet sheet) { this.sheet = sheet; }

            public ReferenceRange this[string address] => new ReferenceRange(sheet, new RangePosition(address));

            public ReferenceRange this[int row, int col, int rows, int cols] =>
                new ReferenceRange(sheet, new RangePosition(row, col, rows, cols));

            public ReferenceRange this[RangePosition range] => new ReferenceRange(sheet, range);
        }
    }

    /// <summary>コントロールが持つワークシートの一覧（順序どおり）。</summary>
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        /// <summary>
        /// Only indexing by position and enumeration are offered here; the real collection also has
        /// Count and members to add and remove sheets.
        /// </summary>
        private readonly List<Worksheet> list;

        internal WorksheetCollection(List<Worksheet> list) { this.list = list; }

        public Worksheet this[int index] => list[index];

        public IEnumerator<Worksheet> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
