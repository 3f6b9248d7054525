namespace 精算システム_公ます.Service.保存 {

	/// <summary>
	/// このクラスを提供します。
	/// </summary>
	public class 保存Service : BaseService {
	}
}
