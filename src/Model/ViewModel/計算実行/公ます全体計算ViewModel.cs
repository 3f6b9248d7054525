/*
 * View model for the whole-box calculation: three typed row lists plus a two-dimensional array of
 * values for ReoGrid cells.
 */
using System.Collections.Generic;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.公ます全体;

namespace 精算システム_公ます.Model.ViewModel.計算実行
{
    [System.Serializable]
    public class 公ます全体計算ViewModel : BaseViewModel
    {
        /// <summary>
        /// 桝設置工
        /// </summary>
        public List<桝設置工> 桝設置工List { get; set; }

        /// <summary>
        /// 山留工
        /// </summary>
        public List<山留工> 山留工List { get; set; }

        /// <summary>
        /// 材料
        /// </summary>
        public List<材料> 材料List { get; set; }

        /// <summary>
        /// ReoGridのセルに渡す用のデータ
        /// </summary>
        public object[,] SheetData { get; set; }

        /// <summary>
        /// 公ます全体計算ViewModel
        /// </summary>
        public 公ます全体計算ViewModel()
        {
            // The constructor creates all three lists, so callers can add rows without a null
            // check; SheetData stays null until assigned.
            桝設置工List = new List<桝設置工>();
            山留工List = new List<山留工>();
            材料List = new List<材料>();
        }
    }
}
