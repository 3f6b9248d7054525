namespace 精算システム_公ます.Model.EntityDataModel.Master
{
    /// <summary>
    /// Layer detail for one pavement composition. There are two 表層, four 基層 and four 路盤 layers.
    /// Each layer has the same four string fields: 名称CODE, 厚, 転圧回数 and 瀝青材CODE. That gives 10 × 4 =
    /// 40 layer properties, plus ID, 舗装構成ID and 種別CODE, for 43 in all. Thickness and roll counts
    /// are strings, not numbers, so they must be parsed and checked for empty text before any
    /// calculation. 舗装構成ID is an int here, but 取付管断面, 桝断面 and 舗装集計入力 rows hold 舗装構成ID as a string,
    /// so joining them needs a conversion. The layers are fixed numbered properties, not a list.
    /// Code that walks all layers must name each one, and adding a fifth 基層 or 路盤 means four new
    /// properties.
    /// </summary>
    public class 舗装構成詳細EntityDataModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 舗装構成ID
        /// </summary>
        public int 舗装構成ID { get; set; }

        /// <summary>
        /// 種別CODE
        /// </summary>
        public int 種別CODE { get; set; }

        /// <summary>
        /// 表層1_名称CODE
        /// </summary>
        public string 表層1_名称CODE { get; set; }

        /// <summary>
        /// 表層1_厚
        /// </summary>
        public string 表層1_厚 { get; set; }

        /// <summary>
        /// 表層1_転圧回数
        /// </summary>
        public string 表層1_転圧回数 { get; set; }

        /// <summary>
        /// 表層1_瀝青材CODE
        /// </summary>
        public string 表層1_瀝青材CODE { get; set; }

        /// <summary>
        /// 表層2_名称CODE
        /// </summary>
        public string 表層2_名称CODE { get; set; }

        /// <summary>
        /// 表層2_厚
        /// </summary>
        public string 表層2_厚 { get; set; }

        /// <summary>
        /// 表層2_転圧回数
        /// </summary>
        public string 表層2_転圧回数 { get; set; }

        /// <summary>
        /// 表層2_瀝青材CODE
        /// </summary>
        public string 表層2_瀝青材CODE { get; set; }

        /// <summary>
        /// 基層1_名称CODE
        /// </summary>
        public string 基層1_名称CODE { get; set; }

        /// <summary>
        /// 基層1_厚
        /// </summary>
        public string 基層1_厚 { get; set; }

        /// <summary>
        /// 基層1_転圧回数
        /// </summary>
        public string 基層1_転圧回数 { get; set; }

        /// <summary>
        /// 基層1_瀝青材CODE
        /// </summary>
        public string 基層1_瀝青材CODE { get; set; }

        /// <summary>
        /// 基層2_名称CODE
        /// </summary>
        public string 基層2_名称CODE { get; set; }

        /// <summary>
        /// 基層2_厚
        /// </summary>
        public string 基層2_厚 { get; set; }

        /// <summary>
        /// 基層2_転圧回数
        /// </summary>
        public string 基層2_転圧回数 { get; set; }

        /// <summary>
        /// 基層2_瀝青材CODE
        /// </summary>
        public string 基層2_瀝青材CODE { get; set; }

        /// <summary>
        /// 基層3_名称CODE
        /// </summary>
        public string 基層3_名称CODE { get; set; }

        /// <summary>
        /// 基層3_厚
        /// </summary>
        public string 基層3_厚 { get; set; }

        /// <summary>
        /// 基層3_転圧回数
        /// </summary>
        public string 基層3_転圧回数 { get; set; }

        /// <summary>
        /// 基層3_瀝青材CODE
        /// </summary>
        public string 基層3_瀝青材CODE { get; set; }

        /// <summary>
        /// 基層4_名称CODE
        /// </summary>
        public string 基層4_名称CODE { get; set; }

        /// <summary>
        /// 基層4_厚
        /// </summary>
        public string 基層4_厚 { get; set; }

        /// <summary>
        /// 基層4_転圧回数
        /// </summary>
        public string 基層4_転圧回数 { get; set; }

        /// <summary>
        /// 基層4_瀝青材CODE
        /// </summary>
        public string 基層4_瀝青材CODE { get; set; }

        /// <summary>
        /// 路盤1_名称CODE
        /// </summary>
        public string 路盤1_名称CODE { get; set; }

        /// <summary>
        /// 路盤1_厚
        /// </summary>
        public string 路盤1_厚 { get; set; }

        /// <summary>
        /// 路盤1_転圧回数
        /// </summary>
        public string 路盤1_転圧回数 { get; set; }

        /// <summary>
        /// 路盤1_瀝青材CODE
        /// </summary>
        public string 路盤1_瀝青材CODE { get; set; }

        /// <summary>
        /// 路盤2_名称CODE
        /// </summary>
        public string 路盤2_名称CODE { get; set; }

        /// <summary>
        /// 路盤2_厚
        /// </summary>
        public string 路盤2_厚 { get; set; }

        /// <summary>
        /// 路盤2_転圧回数
        /// </summary>
        public string 路盤2_転圧回数 { get; set; }

        /// <summary>
        /// 路盤2_瀝青材CODE
        /// </summary>
        public string 路盤2_瀝青材CODE { get; set; }

        /// <summary>
        /// 路盤3_名称CODE
        /// </summary>
        public string 路盤3_名称CODE { get; set; }

        /// <summary>
        /// 路盤3_厚
        /// </summary>
        public string 路盤3_厚 { get; set; }

        /// <summary>
        /// 路盤3_転圧回数
        /// </summary>
        public string 路盤3_転圧回数 { get; set; }

        /// <summary>
        /// 路盤3_瀝青材CODE
        /// </summary>
        public string 路盤3_瀝青材CODE { get; set; }

        /// <summary>
        /// 路盤4_名称CODE
        /// </summary>
        public string 路盤4_名称CODE { get; set; }

        /// <summary>
        /// 路盤4_厚
        /// </summary>
        public string 路盤4_厚 { get; set; }

        /// <summary>
        /// 路盤4_転圧回数
        /// </summary>
        public string 路盤4_転圧回数 { get; set; }

        /// <summary>
        /// 路盤4_瀝青材CODE
        /// </summary>
        public string 路盤4_瀝青材CODE { get; set; }
    }
}
