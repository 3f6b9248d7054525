/*
 * One work-record row keyed by an int 工事番号: notice number, sites, start and finish dates, main
 * price and work categories, company and contact details, seven remark lines, integer selections
 * for backfill, soil transport, pavement breaking and excavation options, appointment details,
 * report type and timestamps.
 */
namespace 精算システム_公ます.Model.EntityDataModel.工事データ
{
    public class 工事情報EntityDataModel
    {
        public int 工事番号 { get; set; }
        public string 公ます第号 { get; set; }
        public string 施工場所1 { get; set; }
        public string 施工場所2 { get; set; }
        /// <summary>
        /// Each date is three separate strings (era-year, month, day) rather than a DateTime, so
        /// this type does not check that the combination forms a valid date.
        /// </summary>
        public string 工期_着手_令和年 { get; set; }
        public string 工期_着手_月 { get; set; }
        public string 工期_着手_日 { get; set; }
        public string 工期_完了_令和年 { get; set; }
        public string 工期_完了_月 { get; set; }
        public string 工期_完了_日 { get; set; }
        public int 主たる単価区分 { get; set; }
        public int 主たる施工区分 { get; set; }
        /// <summary>
        /// Int rather than bool, so more than two values can be stored.
        /// </summary>
        public int 共通仮設費_他企業復旧に適用を使用する { get; set; }
        public string 施工会社名 { get; set; }
        public string 会社住所1 { get; set; }
        public string 会社住所2 { get; set; }
        public string 代表者名 { get; set; }
        public string 電話番号 { get; set; }
        public string 担当者 { get; set; }
        public string 完了届備考1 { get; set; }
        public string 完了届備考2 { get; set; }
        public string 完了届備考3 { get; set; }
        public string 完了届備考4 { get; set; }
        public string 完了届備考5 { get; set; }
        public string 完了届備考6 { get; set; }
        public string 完了届備考7 { get; set; }
        public int 埋戻工の選択 { get; set; }
        public int 改良土運搬工の選択 { get; set; }
        public int 改良土運搬工の選択_小菅不可平和島使用 { get; set; }
        public int 発生土運搬工の選択 { get; set; }
        public int 発生土運搬工の選択_小菅不可平和島使用 { get; set; }
        public int 舗装版破砕工_仮復旧CODE { get; set; }
        public int 舗装版破砕工_本復旧CODE { get; set; }
        public int 舗装版破砕工_本復旧_補助工法 { get; set; }
        public int 路床掘削 { get; set; }
        public int 路盤砕石掘削 { get; set; }
        public int 路盤遮断砂掘削 { get; set; }
        public string 会社番号 { get; set; }
        public string 選任届_令和年 { get; set; }
        public string 選任届_月 { get; set; }
        public string 選任届_日 { get; set; }
        public string 下水道事務所 { get; set; }
        public string お客さまサービス課長 { get; set; }
        public string メンテ代表理事 { get; set; }
        public string 現場管理者 { get; set; }
        public string 選任届_公ます { get; set; }
        public int 報告書表示タイプ { get; set; }
        /// <summary>
        /// Timestamps are strings, as in 下水道事務所EntityDataModel and 舗装構成EntityDataModel.
        /// </summary>
        public string 作成日時 { get; set; }
        public string 更新日時 { get; set; }
    }
}
