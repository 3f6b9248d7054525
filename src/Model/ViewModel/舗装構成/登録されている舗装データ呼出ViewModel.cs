using System.Collections.Generic;

namespace 精算システム_公ます.Model.ViewModel.舗装構成
{
    /// <summary>
    /// 地区リスト, 舗装データList and 舗装構成 have no initialiser, so they stay null until assigned.
    /// </summary>
    public class 登録されている舗装データ呼出ViewModel : BaseViewModel
    {
        /// <summary>
        /// 地区リスト
        /// </summary> 
        public Dictionary<string, string> 地区リスト { get; set; }
        /// <summary>
        /// 舗装データリスト
        /// </summary>
        public List<舗装データListViewModel> 舗装データList { get; set; }
        /// <summary>
        /// 選択地区名
        /// </summary>
        public string 選択地区名 { get; set; }
        /// <summary>
        /// 選択舗装構成を取得
        /// </summary>
        public 舗装構成ViewModel 舗装構成 { get; set; }
    }

    /// <summary>
    /// ID starts at 0 until set. The string properties start null.
    /// </summary>
    public class 舗装データListViewModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; } = 0;

        /// <summary>
        /// 地区名
        /// </summary>
        public string 地区名 { get; set; }

        /// <summary>
        /// 識別番号_歩車道区分
        /// </summary>
        public string 識別番号_歩車道区分 { get; set; }

        /// <summary>
        /// 舗装名称
        /// </summary>
        public string 名称 { get; set; }

        /// <summary>
        /// 舗装識別番号
        /// </summary>
        public string 識別番号 { get; set; }
    }
}
