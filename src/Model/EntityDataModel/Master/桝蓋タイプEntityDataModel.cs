namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// 桝蓋控除面積 is a string, not a decimal; parse it before using it in area arithmetic.
    /// </summary>
    public class 桝蓋タイプEntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 桝タイプ名称
        /// </summary>
        public string 桝タイプ名称 { get; set; }

        /// <summary>
        /// 桝蓋控除面積
        /// </summary>
        public string 桝蓋控除面積 { get; set; }

        /// <summary>
        /// 並び順
        /// </summary>
        public int 並び順 { get; set; }

    }
}
