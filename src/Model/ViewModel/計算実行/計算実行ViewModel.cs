/*
 * Gathers the results of one calculation run: a single overall view model each for boxes, pipes
 * and restoration, plus per-section lists for boxes and pipes.
 */
using System;
using System.Collections.Generic;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_公ます.Model.ViewModel.計算実行
{
    /// <summary>
    /// Only the two dictionaries start out empty; the other properties are null until assigned.
    /// Both dictionaries use value-tuple keys, which compare by their parts, so Add throws on a
    /// repeated key while the indexer overwrites it.
    /// </summary>
    [System.Serializable]
    public class 計算実行ViewModel : BaseViewModel
    {
        /// <summary>
        /// 公ます全体計算ViewModel
        /// </summary>
        public 公ます全体計算ViewModel ます全体計算vm { get; set; }

        /// <summary>
        /// 公ます断面計算ViewModel
        /// </summary>
        public List<公ます断面計算ViewModel> 公ます断面計算vmList { get; set; }

        /// <summary>
        /// 取付管全体計算ViewModel
        /// </summary>
        public 取付管全体計算ViewModel 取付管全体計算vm { get; set; }

        /// <summary>
        /// 取付管断面計算ViewModel
        /// </summary>
        public List<取付管断面計算ViewModel> 取付管断面計算vmList { get; set; }

        /// <summary>
        /// 復旧計算ViewModel
        /// </summary>
        public 復旧計算ViewModel 復旧計算vm { get; set; }

        /// <summary>
        /// 清算値
        /// </summary>
        public Dictionary<(string, 計算Key, string), 工種データ> 清算値 { get; set; } = new Dictionary<(string, 計算Key, string), 工種データ>();

        /// <summary>
        /// 復旧_清算値
        /// </summary>
        public Dictionary<(string, string, int), 工種データ> 復旧_清算値 { get; set; } = new Dictionary<(string, string, int), 工種データ>();
    }
}
