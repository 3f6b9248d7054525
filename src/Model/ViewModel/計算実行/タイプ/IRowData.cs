/*
 * Describes one row of a calculation grid: selection, header and locked-row flags, a 計算Key from
 * 公ます属性, and values such as 計算値, 清算値 and 単価, all held as strings.
 */
using 精算システム_公ます.Const;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ
{
    public interface IRowData
    {
        string TypeName { get; set; }
        bool 選択フラグ { get; set; }
        bool デフォルト材料単価フラグ { get; set; }
        string デフォルト材料CIVILコード { get; set; }
        bool ヘッダー行フラグ { get; set; }
        bool 変更不可行フラグ { get; set; }
        string CIVILコード { get; set; }

        bool 計算式変更フラグ { get; set; }
        bool 単価変更フラグ { get; set; }
        bool Is原本文字式ReodOnly { get; set; }
        bool Is原本数式ReodOnly { get; set; }

        /// <summary>
        /// Text and numeric formulas each appear twice, as an 原本 value and a current value, so a
        /// row holds both side by side.
        /// </summary>
        string 計算式_文字_原本 { get; set; }
        string 計算式_数式_原本 { get; set; }
        string 計算式_文字 { get; set; }
        string 計算式_数式 { get; set; }

        Const.公ます属性.計算Key Key { get; set; }
        string タイプ { get; set; }
        string 式 { get; set; }
        string 計算値 { get; set; }
        string 清算値 { get; set; }
        string 単位 { get; set; }
        string 単価区分 { get; set; }
        string 施工区分 { get; set; }
        string 単価 { get; set; }
        string 単価名称 { get; set; }
    }
}
