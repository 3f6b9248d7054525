/*
 * Adds a string 舗装構成ID to the inherited 舗装構成EntityDataModel fields.
 */
namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    public class 桝_取付管_舗装構成EntityDataModel: 舗装構成EntityDataModel
    {
        public string 舗装構成ID { get; set; }
    }
}
