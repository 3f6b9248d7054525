/*
 * Bundles a unit-price category record with CIVIL and unit-price codes and a 施工区分 code, all set
 * through the constructor.
 */
using 精算システム_公ます.Model.EntityDataModel.Master;

namespace 精算システム_公ます.Model.ViewModel.単価の選択.Tag
{
    public class 単価選択Tag
    {
        public 単価区分EntityDataModel data { get; set; }
        public string CIVILコード { get; set; }

        public string 単価コード { get; set; }

        public int 施工区分コード { get; set; }


        /// <summary>
        /// When the caller omits 施工区分コード it becomes 99; other arguments are stored as passed,
        /// including null.
        /// </summary>
        public 単価選択Tag(
            単価区分EntityDataModel _data,
            string _CIVILコード,
            string _単価コード,
            int _施工区分コード=99
            )
        {
            data = _data;
            CIVILコード = _CIVILコード;
            単価コード = _単価コード;
            施工区分コード= _施工区分コード;
        }
    }
}
