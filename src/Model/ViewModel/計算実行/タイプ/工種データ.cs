using System;
using static 精算システム_公ます.Const.公ます属性;

namespace 精算システム_公ます.Model.ViewModel.計算実行.タイプ
{
    /// <summary>
    /// One row of a calculation sheet. The two formula setters keep the first value they receive as
    /// 原本. Later edits change only the current formula, so the 原本 stays available to compare
    /// against or to restore.
    /// </summary>
    [Serializable]
    public class 工種データ : IRowData
    {
        private string _計算式_文字;

        private string _計算式_数式;

        /// <summary>
        /// クラス名を取得 
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 選択
        /// </summary>
        public bool 選択フラグ { get; set; } = false;

        /// <summary>
        /// デフォルトの単価情報と紐づいているフラグ
        /// </summary>
        public bool デフォルト材料単価フラグ { get; set; } = false;

        /// <summary>
        /// デフォルトのCIVILコード(SheetのD列関数用)
        /// </summary>
        public string デフォルト材料CIVILコード { get; set; }

        /// <summary>
        /// ヘッダー行フラグ
        /// </summary>
        public bool ヘッダー行フラグ { get; set; } = false;

        /// <summary>
        /// 変更不可行フラグ
        /// </summary>
        public bool 変更不可行フラグ { get; set; } = false;

        /// <summary>
        /// 計算式変更フラグ
        /// </summary>
        public bool 計算式変更フラグ { get; set; } = false;

        /// <summary>
        /// 単価変更フラグ
        /// </summary>
        public bool 単価変更フラグ { get; set; } = false;

        /// <summary>
        /// 計算式_文字列式_編集用原本
        /// </summary>
        public string 計算式_文字_原本 { get; set; }

        /// <summary>
        /// 計算式_数値式_編集用原本
        /// </summary>
        public string 計算式_数式_原本 { get; set; }

        /// <summary>
        /// 計算式_文字列式_原本 ReadOnlyターゲットになっているか
        /// </summary>
        public bool Is原本文字式ReodOnly { get; set; } = false;

        /// <summary>
        /// 計算式_数値式_原本 ReadOnlyターゲットになっているか
        /// </summary>
        public bool Is原本数式ReodOnly { get; set; } = false;

        /// <summary>
        /// 計算式_文字列式
        /// </summary>
        public string 計算式_文字 {
            // Returns the current formula. The 原本 is read through 計算式_文字_原本.
            get { return _計算式_文字; }
            // The first assignment also fills 計算式_文字_原本 and sets Is原本文字式ReodOnly. Later
            // assignments change only the current value. Example: setting "A" and then "B" leaves
            // 原本 = "A" and current = "B". A null first assignment still counts and locks 原本 as
            // null. Setting the flag back to false lets the next assignment replace 原本.
            set
            {
                if (!Is原本文字式ReodOnly)
                {
                    計算式_文字_原本 = value;
                    Is原本文字式ReodOnly = true;
                }
                _計算式_文字 = value;
            }
        }

        /// <summary>
        /// 計算式_数値式
        /// </summary>
        public string 計算式_数式 {
            get { return _計算式_数式; }
            set
            {
                // Same rule as 計算式_文字. Writing the field before the capture gives the same result
                // as writing it after.
                _計算式_数式 = value;
                if (!Is原本数式ReodOnly)
                {
                    計算式_数式_原本 = value;
                    Is原本数式ReodOnly = true;
                }
            }
        }

        /// <summary>
        /// CIVILコード
        /// </summary>
        public string CIVILコード { get; set; }

        /// <summary>
        /// 計算Key
        /// </summary>
        public 計算Key Key { get; set; }

        /// <summary>
        /// タイプ
        /// </summary>
        public string タイプ { get; set; }

        /// <summary>
        /// 式
        /// </summary>
        public string 式 { get; set; }

        /// <summary>
        /// 計算値
        /// </summary>
        public string 計算値 { get; set; }

        /// <summary>
        /// 計算値
        /// </summary>
        public string 計算諸元用_計算値 { get; set; }

        /// <summary>
        /// 清算値
        /// </summary>
        public string 清算値 { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string 単位 { get; set; }

        /// <summary>
        /// 単価区分
        /// </summary>
        public string 単価区分 { get; set; }

        /// <summary>
        /// 施工区分
        /// </summary>
        public string 施工区分 { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        public string 単価 { get; set; }

        /// <summary>
        /// 単価名称
        /// </summary>
        public string 単価名称 { get; set; }

        /// <summary>
        /// GetType reports the runtime type, so a derived class gets its own name in TypeName, not
        /// "工種データ".
        /// </summary>
        public 工種データ()
        {
            //クラスの名前を変数に格納しておく
            TypeName = GetType().Name;
        }
    }
}
