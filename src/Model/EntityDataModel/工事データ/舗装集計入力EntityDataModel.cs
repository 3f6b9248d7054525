/*
 * Serializable pavement-tally input row under an input entry, with integer category codes, a
 * self-burden rate held as a string, a sort order and a string 舗装構成ID.
 */
using System;

namespace 精算システム_公ます.Model.EntityDataModel.工事データ
{
    [Serializable]
    public class 舗装集計入力EntityDataModel
    {
        public string 舗装集計入力ID {  get; set; }
        public string 入力情報ID { get; set; }
        public string 備考 { get; set; }
        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 復旧タイプCODE { get; set; }
        public string 自己負担率 { get; set; }
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }
        public int 並び順 { get; set; }
        public string 舗装構成ID { get; set; }
    }
}
