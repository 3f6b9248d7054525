/*
 * Empty Base計算諸元 subclass for this cross-section kind.
 */
namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面
{
    public class 特殊堀_計算諸元 : Base計算諸元
    {
    }
}
