/*
 * Holds app-wide settings: a choice of rounding at the fourth decimal place and two light
 * background colours.
 */
using System.Drawing;

namespace 精算システム_公ます.Const {

	/// <summary>
	/// アプリケーション全体の設定情報の記載
	/// </summary>
	public class ApplicationSettings {

		public enum 小数の扱い {
			小数点第4位四捨五入, // = 0
			小数点第4位以下切り捨て, // = 1
			小数点第4位以下切上げ // = 2
		}

		public ApplicationSettings () {
		}

		public static readonly Color 薄黄 = Color.FromArgb(255, 255, 204);
		public static readonly Color 薄青 = Color.FromArgb(204, 255, 255);
	}
}
