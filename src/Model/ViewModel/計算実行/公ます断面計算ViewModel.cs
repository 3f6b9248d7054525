using System.Collections.Generic;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;

namespace 精算システム_公ます.Model.ViewModel.計算実行
{
    /// <summary>
    /// Calculation input and output for one 桝 section. Every list starts empty, so callers can Add
    /// without a null check. SheetData and 路面状況 have no default, so SheetData starts null and has
    /// to be built before it is handed to the sheet.
    /// </summary>
    [System.Serializable]
    public class 公ます断面計算ViewModel : BaseViewModel
    {
        /// <summary>
        /// 桝断面ID
        /// </summary>
        public string 桝断面ID { get; set; }

        /// <summary>
        /// 路面
        /// </summary>
        public 公ます_路面状況 路面状況 { get; set; }

        /// <summary>
        /// ReoGridのセルに渡す用のデータ
        /// </summary>
        public object[,] SheetData { get; set; }

        /// <summary>
        /// 計算諸元格納用リスト
        /// </summary>
        public List<計算諸元> 計算諸元List { get; set; } = new List<計算諸元>();

        /// <summary>
        /// L桝用計算諸元格納用リスト
        /// </summary>
        public List<L桝用計算諸元> L桝用計算諸元List { get; set; } = new List<L桝用計算諸元>();

        /// <summary>
        /// 桝接続工
        /// </summary>
        public List<桝接続工> 桝接続工List { get; set; } = new List<桝接続工>();

        /// <summary>
        /// 掘削工_路盤掘削_砕石
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List { get; set; } = new List<掘削工_路盤掘削_砕石>();

        /// <summary>
        /// 掘削工_路盤掘削_遮断砂
        /// </summary>
        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List { get; set; } = new List<掘削工_路盤掘削_遮断砂>();

        /// <summary>
        /// 掘削工_路床掘削
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List { get; set; } = new List<掘削工_路床掘削>();

        /// <summary>
        /// 復旧
        /// </summary>
        public List<復旧> 復旧List { get; set; } = new List<復旧>();

        /// <summary>
        /// 舗装版切断工
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List { get; set; } = new List<舗装版切断工>();

        /// <summary>
        /// 舗装版切断工_斜め切断
        /// </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断工List { get; set; } = new List<舗装版切断工_斜め切断>();

        /// <summary>
        /// 舗装版破砕工
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List { get; set; } = new List<舗装版破砕工>();

        /// <summary>
        /// 埋戻工
        /// </summary>
        public List<埋戻工> 埋戻工List { get; set; } = new List<埋戻工>();

        /// <summary>
        /// 管布設工
        /// </summary>
        public List<管布設工> 管布設工List { get; set; } = new List<管布設工>();
    }
}
