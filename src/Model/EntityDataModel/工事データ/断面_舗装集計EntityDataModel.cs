/*
 * Link row pairing a section ID with a pavement-tally ID.
 */
namespace 精算システム_公ます.Model.EntityDataModel.工事データ
{
    public class 断面_舗装集計EntityDataModel
    {
        public string 断面ID { get; set; }
        public string 舗装集計ID { get; set; }
    }
}
