// unvell.ReoGrid の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。本物のライブラリではない。
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Formula;
using unvell.ReoGrid.Graphics;

namespace unvell.ReoGrid
{
    /// <summary>セル。データ・タグ・スタイル・読み取り専用・書式・数式を持つ。</summary>
    public class Cell
    {
        internal readonly Worksheet Sheet;
        internal readonly int R, C;
        internal object data;
        internal string display = "";
        internal string formula;
        internal FormulaNode formulaNode;
        internal System.Collections.Generic.List<RangePosition> references;
        internal CellBody body;
        internal bool? readOnly;
        internal readonly StyleData style = new StyleData();
        internal CellDataFormatFlag format;
        internal NumberDataFormatter.NumberFormatArgs formatArgs;

        internal Cell(Worksheet sheet, int row, int col) { Sheet = sheet; R = row; C = col; }

        /// <summary>データ（数式セルは計算結果）。設定はシートへの書き込みと同じで、読み取り専用を無視する。</summary>
        public object Data
        {
            get => data;
            set => Sheet.SetCellData(this, value, false);
        }

        public object Tag { get; set; }

        public ReferenceCellStyle Style => new ReferenceCellStyle(this);

        public bool IsReadOnly
        {
            get => readOnly ?? Sheet.defaultReadOnly;
            set => readOnly = value;
        }

        public CellPosition Position => new CellPosition(R, C);

        public int Row => R;

        public int Column => C;

        public T GetData<T>()
        {
            if (data is T t) return t;
            if (data == null) return default(T);
            try { return (T)Convert.ChangeType(data, typeof(T)); }
            catch (Exception) { return default(T); }
        }
    }

    /// <summary>セル単位のスタイル（設定のみ）。</summary>
    public class ReferenceCellStyle
    {
        private readonly Cell cell;

        internal ReferenceCellStyle(Cell cell) { this.cell = cell; }

        /// <summary>
        /// These style properties have setters only, while the real ReferenceCellStyle can also
        /// read them back.
        /// </summary>
        public SolidColor BackColor { set => Set(s => s.Back = value); }

        public SolidColor TextColor { set => Set(s => s.Fore = value); }

        public float FontSize { set => Set(s => s.FontSize = value); }

        public ReoGridHorAlign HAlign { set => Set(s => s.HAlign = value); }

        private void Set(Action<StyleData> apply) { apply(cell.style); cell.Sheet.Repaint(); }
    }

    /// <summary>範囲（Ranges[…] の戻り値）。範囲は FixRange で切り詰めて使う。</summary>
    public class ReferenceRange
    {
        internal readonly Worksheet Sheet;
        internal readonly RangePosition Raw;

        internal ReferenceRange(Worksheet sheet, RangePosition raw) { Sheet = sheet; Raw = raw; }

        internal RangePosition Fixed => Sheet.FixRange(Raw);

        internal bool IsEntire => Raw.Row == 0 && Raw.Col == 0 && Raw.Rows < 0 && Raw.Cols < 0;

        public ReferenceRangeStyle Style => new ReferenceRangeStyle(this);

        /// <summary>範囲のすべてのセルの読み取り専用。EntireRange ではシートの既定値にもなる。</summary>
        public bool IsReadonly
        {
            get => Sheet.IsRangeReadOnly(Fixed);
            set => Sheet.SetReadOnly(this, value);
        }

        /// <summary>取得: object[行,列] の生データ。設定: 配列はそのまま、スカラーは左上のセルだけに書く。</summary>
        public object Data
        {
            get => Sheet.GetRangeData(Fixed);
            set => Sheet.SetRangeData(Fixed, value);
        }

        public void Merge() => Sheet.Merge(Fixed);
    }

    /// <summary>範囲のスタイル（設定のみ）。範囲内の全セルに適用する。</summary>
    public class ReferenceRangeStyle
    {
        private readonly ReferenceRange range;

        internal ReferenceRangeStyle(ReferenceRange range) { this.range = range; }

        public SolidColor BackColor { set => range.Sheet.ApplyStyle(range, s => s.Back = value); }

        public SolidColor TextColor { set => range.Sheet.ApplyStyle(range, s => s.Fore = value); }

        public string FontName { set => range.Sheet.ApplyStyle(range, s => s.FontName = value); }

        public float FontSize { set => range.Sheet.ApplyStyle(range, s => s.FontSize = value); }

        public ReoGridHorAlign HorizontalAlign { set => range.Sheet.ApplyStyle(range, s => s.HAlign = value); }

        public ReoGridVerAlign VerticalAlign { set => range.Sheet.ApplyStyle(range, s => s.VAlign = value); }
    }

    /// <summary>スタイルの値（未設定は null でシートの既定値を使う）。</summary>
    internal sealed class StyleData
    {
        internal Color? Back, Fore;
        internal string FontName;
        internal float? FontSize;
        internal ReoGridHorAlign? HAlign;
        internal ReoGridVerAlign? VAlign;
    }

    /// <summary>セル位置（0 始まり）。</summary>
    public struct CellPosition
    {
        internal CellPosition(int row, int col) { Row = row; Col = col; }

        public int Row { get; }

        /// <summary>
        /// Col is internal here, while the real CellPosition exposes it publicly, so outside code
        /// can read only Row.
        /// </summary>
        internal int Col { get; }

        /// <summary>"B12" のような番地と同じ位置かどうか。</summary>
        public bool Equals(string address) =>
            Addr.TryParseCell(address, out int r, out int c) && r == Row && c == Col;

        public override bool Equals(object obj) => obj is CellPosition p && p.Row == Row && p.Col == Col;

        public override int GetHashCode() => (Row << 12) ^ Col;

        public override string ToString() => Addr.ColumnName(Col) + (Row + 1);
    }

    /// <summary>範囲の位置。rows/cols が -1 のときは末尾まで。シートの外にはみ出してよい（使う側で切り詰める）。</summary>
    public struct RangePosition
    {
        public RangePosition(int row, int col, int rows, int cols) { Row = row; Col = col; Rows = rows; Cols = cols; }

        public RangePosition(string address) { this = Addr.ParseRange(address); }

        public static readonly RangePosition EntireRange = new RangePosition(0, 0, -1, -1);

        /// <summary>
        /// Row, Col and Rows are internal here and only Cols is public, while the real
        /// RangePosition exposes all of them.
        /// </summary>
        internal int Row { get; }

        internal int Col { get; }

        internal int Rows { get; }

        public int Cols { get; }

        internal int EndRow => Rows < 0 ? int.MaxValue : Row + Rows - 1;

        internal int EndCol => Cols < 0 ? int.MaxValue : Col + Cols - 1;

        internal bool Contains(int row, int col) => row >= Row && row <= EndRow && col >= Col && col <= EndCol;

        public bool Contains(CellPosition pos) => Contains(pos.Row, pos.Col);

        internal bool Intersects(RangePosition o) => o.Row <= EndRow && Row <= o.EndRow && o.Col <= EndCol && Col <= o.EndCol;

        public override string ToString() =>
            Addr.ColumnName(Col) + (Row + 1) + ":" + Addr.ColumnName(Math.Max(Col, EndCol)) + (Math.Max(Row, EndRow) + 1);
    }

    /// <summary>罫線のスタイル。</summary>
    public struct RangeBorderStyle
    {
        public SolidColor Color { get; set; }

        public BorderLineStyle Style { get; set; }
    }

    public enum ReoGridHorAlign { General, Left, Center, Right }

    public enum ReoGridVerAlign { General, Top, Middle, Bottom }

    /// <summary>
    /// Only All exists here; the real enum also names single sides and inner lines.
    /// </summary>
    public enum BorderPositions { All }

    /// <summary>
    /// Only None and Solid exist here; the real enum has more line styles, such as dashed and
    /// dotted ones.
    /// </summary>
    public enum BorderLineStyle { None, Solid }

    /// <summary>コントロール（ブック）単位の設定。</summary>
    [Flags]
    public enum WorkbookSettings
    {
        View_ShowSheetTabControl = 1 << 0,
        View_ShowVerScroll = 1 << 1,
        View_ShowVerticalScroll = View_ShowVerScroll,
        View_ShowScrollEndSpacing = 1 << 2,
        View_SelectionColorful = 1 << 3,
        Behavior_AutoInsertNewRowWhenTabKeyPressed = 1 << 4,
    }

    /// <summary>シート単位の設定。</summary>
    [Flags]
    public enum WorksheetSettings
    {
        Edit_Readonly = 1 << 0,
        Edit_AutoFormatCell = 1 << 1,
        Edit_AllowAdjustRowHeight = 1 << 2,
        Edit_AllowAdjustColumnWidth = 1 << 3,
        Edit_DragSelectionToFillSerial = 1 << 4,
        Edit_DragSelectionToMoveCells = 1 << 5,
        Edit_SingleClickToEdit = 1 << 6,
        Behavior_MouseWheelToScroll = 1 << 7,
        View_ShowColumnHeader = 1 << 8,
        View_ShowColHeader = View_ShowColumnHeader,
        View_ShowRowHeader = 1 << 9,
        View_ShowHeaders = View_ShowColumnHeader | View_ShowRowHeader,
        View_ShowGridLine = 1 << 10,
        View_AllowShowOutlines = 1 << 11,
        View_ShowCellReferenceIndicator = 1 << 12,
    }

    /// <summary>A1 形式の番地の解析。</summary>
    internal static class Addr
    {
        private static readonly Regex CellRx = new Regex(@"^\s*\$?([A-Za-z]{1,3})\$?(\d+)\s*$");

        internal static bool TryParseCell(string s, out int row, out int col)
        {
            row = col = -1;
            var m = s == null ? null : CellRx.Match(s);
            if (m == null || !m.Success || !int.TryParse(m.Groups[2].Value, out row) || row < 1) return false;
            row--;
            col = ColumnIndex(m.Groups[1].Value);
            return true;
        }

        internal static CellPosition ParseCell(string s) =>
            TryParseCell(s, out int r, out int c) ? new CellPosition(r, c) : throw new ArgumentException("番地が不正です: " + s);

        /// <summary>"A1:B9" または "B2"（1×1）を範囲にする。</summary>
        internal static RangePosition ParseRange(string s)
        {
            var parts = (s ?? "").Split(':');
            if (parts.Length > 2) throw new ArgumentException("範囲が不正です: " + s);
            var a = ParseCell(parts[0]);
            var b = parts.Length == 2 ? ParseCell(parts[1]) : a;
            int r0 = Math.Min(a.Row, b.Row), c0 = Math.Min(a.Col, b.Col);
            return new RangePosition(r0, c0, Math.Abs(a.Row - b.Row) + 1, Math.Abs(a.Col - b.Col) + 1);
        }

        internal static int ColumnIndex(string letters)
        {
            int col = 0;
            foreach (char ch in letters.ToUpperInvariant()) col = col * 26 + (ch - 'A' + 1);
            return col - 1;
        }

        internal static string ColumnName(int col)
        {
            var name = "";
            for (col++; col > 0; col = (col - 1) / 26) name = (char)('A' + (col - 1) % 26) + name;
            return name;
        }
    }
}
