namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// 取付管施工単価エンティティ
    /// </summary>
    public class 取付管施工単価EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// ComboBoxコード
        /// </summary>
        public int ComboBoxCode { get; set; }

        /// <summary>
        /// CIVILコード
        /// </summary>
        public string コード { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string 名称 { get; set; }

        /// <summary>
        /// 呼び径
        /// </summary>
        public int 呼び径 { get; set; }

        /// <summary>
        /// 内径
        /// </summary>
        public decimal 内径 { get; set; }

        /// <summary>
        /// 外径
        /// </summary>
        public decimal 外径 { get; set; }

        /// <summary>
        /// 外径断面積
        /// </summary>
        public decimal 外径断面積 { get; set; }

        /// <summary>
        /// m当たり掘削_埋戻控除量
        /// </summary>
        public decimal m当たり掘削_埋戻控除m3 { get; set; }

        /// <summary>
        /// Co殻処分計算
        /// </summary>
        public decimal Coこわし計算 { get; set; }

        /// <summary>
        /// Co殻処分量m3
        /// </summary>
        public decimal Coこわし量m3 { get; set; }

        /// <summary>
        /// 取付管布設工1_単価コード
        /// </summary>
        public string 取付管布設工1 { get; set; }

        /// <summary>
        /// 取付管布設工2_単価コード
        /// </summary>
        public string 取付管布設工2 { get; set; }

        /// <summary>
        /// 取付管布設工3_単価コード
        /// </summary>
        public string 取付管布設工3 { get; set; }
    }
}
