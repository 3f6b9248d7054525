/*
 * Holds one row of 舗装復旧 input as strings: site, length and width, a 桝 lid deduction and five fixed
 * name and area deduction slots, followed by the restored area, the 自己負担 area and the cutting
 * lengths.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.舗装集計入力
{
    [Serializable]
    public class 舗装集計_舗装復旧DataModel
    {
        public string 施工箇所 { get; set; }

        public string 延長 { get; set; }

        public string 幅 { get; set; }

        public string 桝タイプ { get; set; }

        public string 桝蓋控除_面積 { get; set; }

        public string 舗装控除_名称1 { get; set; }

        public string 舗装控除_面積1 { get; set; }

        public string 舗装控除_名称2 { get; set; }

        public string 舗装控除_面積2 { get; set; }

        public string 舗装控除_名称3 { get; set; }

        public string 舗装控除_面積3 { get; set; }

        public string 舗装控除_名称4 { get; set; }

        public string 舗装控除_面積4 { get; set; }

        public string 舗装控除_名称5 { get; set; }

        public string 舗装控除_面積5 { get; set; }

        public string 舗装復旧_面積 { get; set; }

        /// <summary>
        /// Each 自己負担 value sits beside its total: here for the area, and further down for straight
        /// and oblique cut lengths.
        /// </summary>
        public string 自己負担_面積 { get; set; }

        public string 切断延長 { get; set; }

        public string 斜め切断タイプ { get; set; }

        public string 斜め切断延長 { get; set; }

        public string 斜め切断厚 { get; set; }

        public string 自己負担切断延長 { get; set; }

        public string 自己負担斜め切断延長 { get; set; }
    }
}
