/*
 * Holds one row of 街きょ area input as strings: site, calculation type, length and width, block
 * type, layer thicknesses, cut length, one pavement deduction, and the resulting and 自己負担 areas.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.舗装集計入力
{
    [Serializable]
    public class 舗装集計_街きょ面積DataModel
    {
        public string 施工箇所 { get; set; }

        public string 計算タイプ { get; set; }

        public string 施工延長 { get; set; }

        public string 施工幅 { get; set; }

        public string ブロックタイプ { get; set; }

        public string 前厚 { get; set; }

        public string 後厚 { get; set; }

        public string 調整Co厚 { get; set; }

        public string 砕石厚 { get; set; }

        public string ブロック施工タイプ { get; set; }

        public string 切断延長 { get; set; }

        public string 舗装控除名称 { get; set; }

        public string 舗装控除面積 { get; set; }

        public string 街きょ面積 { get; set; }

        public string 自己負担面積 { get; set; }

    }
}
