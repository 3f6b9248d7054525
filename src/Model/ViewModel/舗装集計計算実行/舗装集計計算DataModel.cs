using System.Collections.Generic;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ;

namespace 精算システム_公ます.Model.ViewModel.舗装集計計算実行
{
    /// <summary>
    /// Only 試算表用計算諸元List starts as an empty list. Every other list and SheetData stay null until
    /// assigned, so check or assign them before calling Add. SheetData is the two-dimensional array
    /// handed to ReoGrid cells, and nothing here ties its size to any list length. 舗装集計計算_計算諸元,
    /// declared below, holds the totals and lists carried through a calculation. Unlike this model
    /// it has no [Serializable] attribute, so it cannot be serialized with it by a serializer that
    /// needs the attribute. Its five 計算諸元 lists start empty. Its decimal totals start at 0 and are
    /// never kept in step with those lists. For example, adding a 計算諸元 to 舗装面積 leaves 舗装_面積合計 at
    /// whatever value it already had.
    /// </summary>
    [System.Serializable]
    public class 舗装集計計算DataModel : BaseViewModel
    {
        /// <summary>
        /// 舗装集計入力ID
        /// </summary>
        public string 舗装集計入力ID { get; set; }

        /// <summary>
        /// 計算諸元List
        /// </summary>
        public List<計算諸元> 計算諸元List { get; set; }

        /// <summary>
        /// 試算表用計算諸元List
        /// </summary>
        public List<試算表用計算諸元> 試算表用計算諸元List { get; set; } = new List<試算表用計算諸元>();

        /// <summary>
        /// 舗装版切断工List
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List { get; set; }

        /// <summary>
        /// 仮復旧部_舗装版破砕工
        /// </summary>
        public List<仮復旧部_舗装版破砕工> 仮復旧部_舗装版破砕工List { get; set; }

        /// <summary>
        /// 仮復旧部_掘削工_路盤_砕石_掘削List
        /// </summary>
        public List<仮復旧部_掘削工_路盤掘削_砕石> 仮復旧部_掘削工_路盤_砕石_掘削List { get; set; }

        /// <summary>
        /// 影響範囲部_舗装版破砕工List
        /// </summary>
        public List<影響範囲部_舗装版破砕工> 影響範囲部_舗装版破砕工List { get; set; }

        /// <summary>
        /// 影響範囲部_掘削工_路盤_砕石_掘削List
        /// </summary>
        public List<影響範囲部_掘削工_路盤掘削_砕石> 影響範囲部_掘削工_路盤_砕石List { get; set; }

        /// <summary>
        /// 影響範囲部_掘削工_路盤_遮断砂掘削List
        /// </summary>
        public List<影響範囲部_掘削工_路盤掘削_遮断砂> 影響範囲部_掘削工_路盤_遮断砂List { get; set; }

        /// <summary>
        /// 街きょ_面積List
        /// </summary>
        public List<街きょ> 街きょ面積List { get; set; }

        /// <summary>
        /// 舗装復旧_面積List
        /// </summary>
        public List<舗装復旧> 舗装復旧List { get; set; }

        /// <summary>
        /// 関連補修工事_面積List
        /// </summary>
        public List<関連補修工事> 関連補修工事List { get; set; }

        /// <summary>
        /// 追加工種_面積List
        /// </summary>
        public List<追加工種> 追加工種List { get; set; }

        /// <summary>
        /// ReoGridのセルに渡す用のデータ
        /// </summary>
        public object[,] SheetData { get; set; }
    }
    /// <summary>
    /// 計算時に持ち回って利用する諸元
    /// </summary>
    public class 舗装集計計算_計算諸元
    {
        /// <summary>
        /// 舗装構成番号
        /// </summary>
        public string 舗装構成番号 { get; set; }

        /// <summary>
        /// 舗装構成地区名
        /// </summary>
        public string 舗装構成地区名 { get; set; }

        /// <summary>
        /// 舗装構成名称
        /// </summary>
        public string 舗装構成名称 { get; set; }

        /// <summary>
        /// 自己負担率
        /// </summary>
        public decimal 自己負担率 { get; set; }

        /// <summary>
        /// 仮復旧_面積合計
        /// </summary>
        public decimal 仮復旧_面積合計 { get; set; }

        /// <summary>
        /// 仮復旧_自己負担面積合計
        /// </summary>
        public decimal 仮復旧_自己負担面積合計 { get; set; }

        /// <summary>
        /// 仮復旧_他企業面積合計
        /// </summary>
        public decimal 仮復旧_他企業面積合計 { get; set; }

        /// <summary>
        /// 路盤_面積合計
        /// </summary>
        public decimal 路盤_面積合計 { get; set; }

        /// <summary>
        /// 路盤_自己負担面積合計
        /// </summary>
        public decimal 路盤_自己負担面積合計 { get; set; }

        /// <summary>
        /// 舗装_面積合計
        /// </summary>
        public decimal 舗装_面積合計 { get; set; }

        /// <summary>
        /// 舗装_自己負担面積合計
        /// </summary>
        public decimal 舗装_自己負担面積合計 { get; set; }

        /// <summary>
        /// 街きょ_面積合計
        /// </summary>
        public decimal 街きょ_面積合計 { get; set; }

        /// <summary>
        /// 街きょ_仮復旧部面積合計
        /// </summary>
        public decimal 街きょ_仮復旧部面積合計 { get; set; }

        /// <summary>
        /// 街きょ_影響範囲部面積合計
        /// </summary>
        public decimal 街きょ_影響範囲部面積合計 { get; set; }

        /// <summary>
        /// 街きょ_自己負担面積合計
        /// </summary>
        public decimal 街きょ_自己負担面積合計 { get; set; }

        /// <summary>
        /// 街きょ_仮復旧部_自己負担面積合計
        /// </summary>
        public decimal 街きょ_仮復旧部_自己負担面積合計 { get; set; }

        /// <summary>
        /// 街きょ_影響範囲部_自己負担面積合計
        /// </summary>
        public decimal 街きょ_影響範囲部_自己負担面積合計 { get; set; }

        /// <summary>
        /// 仮復旧_面積
        /// </summary>
        public List<計算諸元> 仮復旧面積 { get; set; } = new List<計算諸元>();

        /// <summary>
        /// 他企業面積
        /// </summary>
        public List<計算諸元> 他企業面積 { get; set; } = new List<計算諸元>();

        /// <summary>
        /// 街きょ_面積
        /// </summary>
        public List<計算諸元> 街きょ面積 { get; set; } = new List<計算諸元>();

        /// <summary>
        /// 舗装_面積
        /// </summary>
        public List<計算諸元> 舗装面積 { get; set; } = new List<計算諸元>();

        /// <summary>
        /// 路盤_面積
        /// </summary>
        public List<計算諸元> 路盤面積 { get; set; } = new List<計算諸元>();
    }
}
