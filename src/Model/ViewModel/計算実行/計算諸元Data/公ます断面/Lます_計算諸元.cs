namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面
{
    /// <summary>
    /// This is a plain store of values with no calculation of its own. The 破砕, 掘削, 埋戻 and 復旧 areas
    /// are held separately for 舗装部, L桝部 and L形部, and nothing adds them up into the inherited 掘削面積,
    /// 埋戻面積 or 復旧面積. L形側溝総厚 is stored on its own and does not follow changes to ブロック厚, 基礎Co厚 or
    /// 基礎砕石厚. 取付管掘削幅 is a separate value from the inherited 掘削幅.
    /// </summary>
    public class Lます_計算諸元 : Base計算諸元
    {
        /// <summary>
        /// L形幅
        /// </summary>
        public decimal L形幅 { get; set; }

        /// <summary>
        /// 舗装控除面積
        /// </summary>
        public decimal 舗装控除面積 { get; set; }

        /// <summary>
        /// 舗装部延長
        /// </summary>
        public decimal 舗装部延長 { get; set; }

        /// <summary>
        /// L桝蓋幅
        /// </summary>
        public decimal L桝蓋幅 { get; set; }

        /// <summary>
        /// L桝蓋長
        /// </summary>
        public decimal L桝蓋長 { get; set; }

        /// <summary>
        /// 桝本体面積
        /// </summary>
        public decimal 桝本体面積 { get; set; }

        /// <summary>
        /// L桝蓋面積
        /// </summary>
        public decimal L桝蓋面積 { get; set; }

        /// <summary>
        /// L形面積_L桝部
        /// </summary>
        public decimal L形面積_L桝部 { get; set; }

        /// <summary>
        /// L形面積_側溝部
        /// </summary>
        public decimal L形面積_側溝部 { get; set; }

        /// <summary>
        /// 舗装版破砕面積
        /// </summary>
        public decimal 舗装版破砕面積 { get; set; }

        /// <summary>
        /// 舗装部掘削面積
        /// </summary>
        public decimal 舗装部掘削面積 { get; set; }

        /// <summary>
        /// 舗装部埋戻面積
        /// </summary>
        public decimal 舗装部埋戻面積 { get; set; }

        /// <summary>
        /// 舗装部復旧面積
        /// </summary>
        public decimal 舗装部復旧面積 { get; set; }

        /// <summary>
        /// L桝部破砕面積
        /// </summary>
        public decimal L桝部破砕面積 { get; set; }

        /// <summary>
        /// L桝部掘削面積
        /// </summary>
        public decimal L桝部掘削面積 { get; set; }

        /// <summary>
        /// L桝部埋戻面積
        /// </summary>
        public decimal L桝部埋戻面積 { get; set; }

        /// <summary>
        /// L桝部復旧面積
        /// </summary>
        public decimal L桝部復旧面積 { get; set; }

        /// <summary>
        /// L形部破砕面積
        /// </summary>
        public decimal L形部破砕面積 { get; set; }

        /// <summary>
        /// L形部掘削面積
        /// </summary>
        public decimal L形部掘削面積 { get; set; }

        /// <summary>
        /// L形部埋戻面積
        /// </summary>
        public decimal L形部埋戻面積 { get; set; }

        /// <summary>
        /// L形部復旧面積
        /// </summary>
        public decimal L形部復旧面積 { get; set; }

        /// <summary>
        /// L形側溝_ブロック厚
        /// </summary>
        public decimal L形側溝_ブロック厚 { get; set; }

        /// <summary>
        /// L形側溝_基礎Co厚
        /// </summary>
        public decimal L形側溝_基礎Co厚 { get; set; }

        /// <summary>
        /// L形側溝_基礎砕石厚
        /// </summary>
        public decimal L形側溝_基礎砕石厚 { get; set; }

        /// <summary>
        /// L形側溝総厚
        /// </summary>
        public decimal L形側溝総厚 { get; set; }

        /// <summary>
        /// 取付管掘削幅
        /// </summary>
        public decimal 取付管掘削幅 { get; set; }
    }
}
