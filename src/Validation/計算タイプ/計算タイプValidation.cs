/*
 * Checks the calculation-type view model against the current mode and returns the first error
 * message found, or an empty string when every check passes. The checks run in a fixed order, so
 * only one message comes back.
 */
using System;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Validation.計算タイプ
{
    class 計算タイプValidation : BaseValidation
    {
        public static string Validation(計算タイプViewModel viewModel, Form08計算タイプ.Mode _mode)
        {
            //タイプチェック
            var totalCount = Convert.ToInt32(viewModel.公ます選択) +
                Convert.ToInt32(viewModel.本復旧単独選択) +
                Convert.ToInt32(viewModel.舗装集計選択) +
                Convert.ToInt32(viewModel.桝_取付管_本管補修工);

            // Each boolean converts to 1 or 0, so exactly one of the four flags must be set; e.g.
            // two checked gives 2 and fails. 舗装集計 mode skips this count.
            if (_mode != Form08計算タイプ.Mode.舗装集計)
            {
                if (!totalCount.Equals(1))
                {
                    return "タイプが選択されていません";
                }
            }


            // The two division counts are added; e.g. 10 + 6 = 16 is rejected, while 15 passes.
            if (_mode == Form08計算タイプ.Mode.公ます &&
                (viewModel.公ますviewModel.公ます_分割数.ConvertToInt() + viewModel.公ますviewModel.取付管_分割数.ConvertToInt()) > 15)
            {
                return "断面の数が15を超えています。";
            }

            if (_mode == Form08計算タイプ.Mode.舗装集計)
            {
                if (viewModel.舗装集計viewModel.箇所数.ConvertToInt().Equals(0))
                {
                    return "箇所数がありません。";
                }
            }

            if (_mode == Form08計算タイプ.Mode.本復旧単独)
            {
                if (viewModel.本復旧単独viewModel.箇所数.ConvertToInt().Equals(0))
                {
                    return "箇所数がありません。";
                }
            }

            return string.Empty;
        }

        public static 計算タイプViewModel Correction(計算タイプViewModel viewModel)
        {
            return viewModel;
        }
    }
}
