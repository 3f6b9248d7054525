/*
 * Gives unit label strings for length, area, volume, people, pieces and percent.
 */
namespace 精算システム_公ます.Const {

	/// <summary>
	/// 単位名称
	/// </summary>
	public class 単位 {
		public 単位 () { }
		public static readonly string 長さmm = "mm";
		public static readonly string 長さcm = "cm";
		public static readonly string 長さm = "m";
		/// <summary>
		/// Area and volume use plain ASCII digits, not superscripts.
		/// </summary>
		public static readonly string 面積 = "m2";
		public static readonly string 体積 = "m3";
		public static readonly string 人 = "人";
		public static readonly string 個 = "個";
		public static readonly string 率 = "%";
	}
}
