/*
 * Row holding a decimal 消費税 value with its ID.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 消費税EntityDataModel
    {
        public int ID {  get; set; }
        public decimal 消費税 { get; set; }
    }
}
