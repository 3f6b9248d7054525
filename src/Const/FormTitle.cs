/*
 * Supplies the title texts for screens opened from the title screen, mostly as constants plus a
 * few static strings.
 */
namespace 精算システム_公ます.Const {
	/// <summary>
	/// タイトル画面から遷移した画面の表示をするクラス
	/// </summary>
	static class FormTitle {
		public const string バージョン情報 = "バージョン情報";
		public const string 計算タイプ = "計算タイプ";
		public const string 公ます計算タイプの追加 = "公ます計算タイプの追加";
		public const string 公ます入力 = "公ます入力";
		public const string 計算式の編集 = "計算式の編集";
		public const string 舗装集計入力 = "舗装集計";
		public const string 舗装集計入力計算実行 = "舗装集計";
		public const string 舗装集計先の選択 = "舗装集計先の選択";
		public const string 公ます計算パターンの追加 = "公ます計算パターンの追加";
		public const string 工事情報報 = "―工事情報";
		public const string お客様サービス課長登録 = "下水道事務所のお客さまサービス課長";
		/// <summary>
		/// The leading space is part of the value, as with 図面出力 and 添付ファイル作成 below.
		/// </summary>
		public const string お客様サービス課長変更 = " 下水道事務所";
		public const string 登録されている舗装構成 = "登録されている舗装構成";
		public const string 登録されている舗装構成データ呼出 = "登録されているデータ呼出";
		public const string 集計表作成 = "集計表作成";
		public const string 図面出力 = " 図面出力";
		public const string 添付ファイル作成 = " 添付ファイル作成";

		/// <summary>
		/// From here on the fields are static rather than const, so their texts can be reassigned
		/// at runtime and are not inlined into callers.
		/// </summary>
		public static string 保存選択 = "保存";
		public static string 計算実行 = "計算実行";
		public static string 集計 = "集計";
		public static string 単価の選択 = "単価の選択";
		public static string 数量入力 = "数量入力";
	}
}
