/*
 * Holds a list of unit-price category records, plus a transfer object that pairs a unit price with
 * its category.
 */
using System.Collections.Generic;
using 精算システム_公ます.Model.EntityDataModel.Master;

namespace 精算システム_公ます.Model.ViewModel.単価の選択
{
    public class 単価の選択ViewModel : BaseViewModel
    {
        public List<単価区分EntityDataModel> 単価区分List { get; set; }
    }


    public class 単価選択DTO
    {
        public 単価EntityDataModel 単価edm{ get; set; }

        public 単価区分EntityDataModel 単価区分edm { get; set; }

        public string 施工区分{ get; set; }

        public string 単価区分 { get; set; }

        /// <summary>
        /// The quantity is carried as text, so callers must parse it before doing any arithmetic.
        /// </summary>
        public string 数量 { get; set; }
    }
}
