/*
 * Lists the kinds of files output from the input screen.
 */
namespace 精算システム_公ます.Const {
	/// <summary>
	/// 入力画面出力ファイルの種類定数
	/// </summary>
	public class 入力画面出力帳票 {
		public enum 種類 {
			計算表,
			集計表,
			完了届_内訳書,
			図化計算,
			図面配置,
			分配用
		};

	}
}
