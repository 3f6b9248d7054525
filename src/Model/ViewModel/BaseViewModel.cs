using System;

namespace 精算システム_公ます.Model.ViewModel {

	/// <summary>
	/// すべてのサービスで利用するViewModel
	/// </summary>
	[Serializable]
	public class BaseViewModel : ICloneable {

		/// <summary>
		/// コピー
		/// </summary>
		public object Clone() {
			return MemberwiseClone();
		}
	}
}
