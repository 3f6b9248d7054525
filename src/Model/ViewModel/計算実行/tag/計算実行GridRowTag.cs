/*
 * Tag for one grid row: a header flag, the row's IRowData, and a background colour that defaults
 * to ReoGridSttings.薄青.
 */
using System;
using System.Drawing;
using 精算システム_公ます.Const;

using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_公ます.Model.ViewModel.計算実行.tag
{
    [Serializable]
    public class 計算実行GridRowTag
    {
        /// <summary>
        /// ヘッダ場合true
        /// </summary>
        public bool IsHeader { get; set; }

        /// <summary>
        /// データ
        /// </summary>
        public IRowData Data { get; set; }

        /// <summary>
        /// 背景色
        /// </summary>
        public Color HeaderColor { get; set; } = ReoGridSttings.薄青;
    }
}
