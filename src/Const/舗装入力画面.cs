namespace 精算システム_公ます.Const {

	/// <summary>
	/// 舗装入力画面
	/// </summary>
	public class 舗装入力画面 {
		/// <summary>
		/// With default numbering, 舗装集計 is 0 and 本復旧単独 is 1.
		/// </summary>
		public enum Mode {
			舗装集計,
			本復旧単独
		}

	}
}
