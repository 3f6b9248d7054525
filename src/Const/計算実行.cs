namespace 精算システム_公ます.Const {
	/// <summary>
	/// 計算実行画面の定数
	/// </summary>
	public class 計算実行 {
		/// <summary>
		/// Tabタイプ
		/// </summary>
		public enum TabType {
			/// <summary>
			/// Values count from 0 in listed order, so reordering members changes each tab's
			/// number.
			/// </summary>
			桝全体,
			桝断面,
			取付管全体,
			取付管断面,
			復旧
		}

		/// <summary>
		/// 桝全体タイプ
		/// </summary>
		public enum 桝全体Type {
			汚水桝設置工,
			山留工,
			材料
		}
	}
}
