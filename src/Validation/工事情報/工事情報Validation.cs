/*
 * Checks the start date, the completion date and the 選任届 date in that order. It returns the
 * message for the first date that is not a real calendar date, or an empty string when all three
 * pass.
 */
using System;
using System.Linq;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.工事情報;

namespace 精算システム_公ます.Validation.工事情報
{
    class 工事情報Validation : BaseValidation
    {
        /// <summary>
        /// 工期（着手・完了）と選任届の日付を調べる。未入力（年・月・日がすべて空か 0）は通す
        /// </summary>
        /// <returns>エラーのメッセージ（なければ空）</returns>
        public static string Validation(工事情報ViewModel viewModel)
        {
            if (!日付(viewModel.工期_着手_令和年, viewModel.工期_着手_月, viewModel.工期_着手_日))
            {
                return SystemMessage.ErrMsgValidStartDate;
            }

            if (!日付(viewModel.工期_完了_令和年, viewModel.工期_完了_月, viewModel.工期_完了_日))
            {
                return SystemMessage.ErrMsgValidEndDate;
            }

            if (!日付(viewModel.選任届_令和年, viewModel.選任届_月, viewModel.選任届_日))
            {
                return "選任届日エラー";
            }

            return string.Empty;
        }

        private static bool 日付(string 令和年, string 月, string 日)
        {
            // A date counts as not entered when each of 年, 月 and 日 is blank or "0". A partly
            // filled date, such as year 7 with a blank month, fails. Example: 年 6, 月 2, 日 29
            // passes, because 6 + 2018 gives 2024, a leap year.
            if (new[] { 令和年, 月, 日 }.All(a => string.IsNullOrWhiteSpace(a) || a.Trim() == "0"))
            {
                return true;
            }

            // 令和の年は 入力画面Service.添付ファイル作成チェック と同じく +2018 で西暦にする
            return int.TryParse(令和年, out int 年) && int.TryParse(月, out int 月数) && int.TryParse(日, out int 日数)
                && 年 >= 1 && 月数 >= 1 && 月数 <= 12 && 日数 >= 1 && 日数 <= DateTime.DaysInMonth(年 + 2018, 月数);
        }
    }
}
