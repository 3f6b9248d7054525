/*
 * Holds shared grid styling for ReoGrid sheets: named RGB colours, a number format for decimal
 * cells, and the font name and sizes.
 */
using System.Drawing;
using unvell.ReoGrid.DataFormat;

namespace 精算システム_公ます.Const {
	public class ReoGridSttings {

		public ReoGridSttings () { }

		public static readonly Color 黒 = Color.FromArgb(0, 0, 0);
		public static readonly Color 白 = Color.FromArgb(255, 255, 255);
		public static readonly Color グレー = Color.FromArgb(230, 230, 230);
		public static readonly Color 薄紫 = Color.FromArgb(204, 204, 255);
		/// <summary>
		/// These two use the same RGB values as the matching colours in ApplicationSettings.
		/// </summary>
		public static readonly Color 薄黄 = Color.FromArgb(255, 255, 204);
		public static readonly Color 薄青 = Color.FromArgb(204, 255, 255);
		public static readonly Color 赤 = Color.FromArgb(255, 0, 0);
		public static readonly Color 青 = Color.FromArgb(0, 0, 255);
		public static readonly Color 薄ピンク = Color.FromArgb(254, 226, 253);
		public static readonly Color ピンク = Color.FromArgb(255, 206, 255);
		public static readonly Color 薄緑 = Color.FromArgb(204, 255, 204);
		public static readonly Color 緑 = Color.FromArgb(0, 128, 0);
		/// <summary>
		/// Shows numbers with thousands separators and exactly three decimals, so 1234.5 appears as
		/// 1,234.500.
		/// </summary>
		public static readonly NumberDataFormatter.NumberFormatArgs 小数セル用フォーマット = new NumberDataFormatter.NumberFormatArgs() {
			UseSeparator = true,  // 3桁区切りを追加するか(true:追加する, false:追加しない)   ※ NumberDataFormatter.NumberFormatArgs参照
			DecimalPlaces = 3  // 表示する小数桁数を設定
		};
		/// <summary>
		/// Base font size in points; titles on 舗装集計入力 use the smaller 9-point size below.
		/// </summary>
		public static readonly float FontSize = 12f;
		public static readonly float 舗装集計入力TitleFontSize = 9f;
		public static readonly string FontName = "MS UI Gothic";
	}
}
