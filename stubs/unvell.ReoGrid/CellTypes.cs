// unvell.ReoGrid の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。本物のライブラリではない。
using System;
using System.Collections.Generic;
using System.Linq;

namespace unvell.ReoGrid.CellTypes
{
    /// <summary>セルの本体（表示・操作の種類）。素のセルはこれ。</summary>
    public class CellBody
    {
        /// <summary>
        /// This class is empty here, whereas ReoGrid's CellBody carries virtual paint and mouse
        /// handlers.
        /// </summary>
        public CellBody() { }
    }

    /// <summary>ドロップダウンリスト付きセル。ユーザーが選ぶとデータが変わり、SelectedItemChanged が起きる。</summary>
    public class DropdownListCell : CellBody
    {
        internal readonly List<object> Items;

        public DropdownListCell(IEnumerable<object> candidates)
        {
            Items = (candidates ?? Enumerable.Empty<object>()).ToList();
        }

        public DropdownListCell(params object[] candidates) : this((IEnumerable<object>)candidates) { }

        /// <summary>ユーザーが一覧から選んだとき（データ更新の後）にだけ起きる。</summary>
        public event EventHandler SelectedItemChanged;

        internal void RaiseSelectedItemChanged() => SelectedItemChanged?.Invoke(this, EventArgs.Empty);
    }
}
