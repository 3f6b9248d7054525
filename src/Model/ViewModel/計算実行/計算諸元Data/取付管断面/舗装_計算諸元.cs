/*
 * Adds no fields to the inherited excavation depth and paving area values.
 */
namespace 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面
{
    public class 舗装_計算諸元 : 取付管断面Base
    {
    }
}
