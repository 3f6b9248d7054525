/*
 * One related repair entry: a type with its length and 自己負担 length, as strings.
 */
using System;

namespace 精算システム_公ます.Model.ViewModel.舗装集計入力
{
    [Serializable]
    public class 舗装集計_関連補修工事DataModel
    {
        public string タイプ { get; set; }

        public string 延長 { get; set; }

        public string 自己負担延長 { get; set; }
    }
}
