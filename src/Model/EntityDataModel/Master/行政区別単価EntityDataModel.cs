/*
 * Plain data holder keyed by 行政区 whose other columns are strings for 埋戻 and 発生土処分工, each split
 * into 仮置, 仮置2 and day and night 民間プラント variants.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 行政区別単価EntityDataModel
    {
        public int ID { get; set; }
        public string 行政区 { get; set; }
        public string 埋戻仮置 { get; set; }
        public string 埋戻仮置2 { get; set; }
        public string 埋戻民間プラント昼 { get; set; }
        public string 埋戻民間プラント夜 { get; set; }
        public string 発生土処分工仮置 { get; set; }
        public string 発生土処分工仮置2 { get; set; }
        public string 発生土処分工民間プラント昼 { get; set; }
        public string 発生土処分工民間プラント夜 { get; set; }
    }
}
