/*
 * Holds the restoration calculation rows and ReoGrid cell data. It does not derive from
 * BaseViewModel, and none of its lists is initialized, so each is null until assigned.
 */
using System.Collections.Generic;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;

namespace 精算システム_公ます.Model.ViewModel.計算実行
{
    [System.Serializable]
    public class 復旧計算ViewModel
    {
        /// <summary>
        /// 仮復旧
        /// </summary>
        public List<仮復旧> 仮復旧List { get; set; }

        /// <summary>
        /// 即日復旧
        /// </summary>
        public List<即日復旧> 即日復旧List { get; set; }

        /// <summary>
        /// 材料
        /// </summary>
        public List<材料> 材料List { get; set; }

        /// <summary>
        /// ReoGridのセルに渡す用のデータ
        /// </summary>
        public object[,] SheetData { get; set; }
    }
}
