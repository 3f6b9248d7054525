// unvell.ReoGrid の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。本物のライブラリではない。
using System;

namespace unvell.ReoGrid.Events
{
    /// <summary>セル単位のイベント引数（CellDataChanged など）。</summary>
    public class CellEventArgs : EventArgs
    {
        internal CellEventArgs(Cell cell) { Cell = cell; }

        public Cell Cell { get; }
    }

    /// <summary>セル編集開始前（BeforeCellEdit）の引数。</summary>
    public class CellBeforeEditEventArgs : CellEventArgs
    {
        internal CellBeforeEditEventArgs(Cell cell) : base(cell) { }
    }

    /// <summary>セル上のマウス操作（CellMouseDown）の引数。Cell は null にならない。</summary>
    public class CellMouseEventArgs : EventArgs
    {
        internal CellMouseEventArgs(Cell cell) { Cell = cell; }

        public Cell Cell { get; }
    }

    /// <summary>コピー・切り取り・貼り付けの前の引数。IsCancelled で中止できる。</summary>
    public class BeforeRangeOperationEventArgs : EventArgs
    {
        /// <summary>
        /// Carries no range here, whereas ReoGrid's version also exposes the affected Range.
        /// </summary>
        internal BeforeRangeOperationEventArgs() { }

        public bool IsCancelled { get; set; }
    }
}
