/*
 * Adds a single 舗装控除面積 value to the shared Base計算諸元 measurements.
 */
namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面
{
    public class セットバック舗装_計算諸元 : Base計算諸元
    {
        /// <summary>
        /// 舗装控除面積
        /// </summary>
        public decimal 舗装控除面積 { get; set; }
    }
}
