/*
 * Collects the Japanese texts shown to users as constants in an internal static class, grouped by
 * name prefix into error, confirmation, information and title strings. Some are composite format
 * strings whose numbered placeholders the caller fills, and several embed \r\n so the message
 * shows on two lines.
 */
namespace 精算システム_公ます.Const
{
    static class SystemMessage
    {
        /// <summary>
        /// {0} takes a label and {1} a row number, so formatting with "入力" and 3 gives "入力
        /// 3行目でエラーが発生しました。…"; fewer than two arguments makes string.Format throw FormatException.
        /// </summary>
        public const string ErrMsg = "{0} {1}行目でエラーが発生しました。入力内容を見直して下さい。";
        public const string ErrMsg2 = "{0} 路線番号：{1} 枝番：{1}でエラーが発生しました。入力内容を見直して下さい。";
        public const string ErrMsgDBUpdate = "DB更新でエラーが発生しました。";
        /// <summary>
        /// Also needs two arguments: a label in {0} and the number printed after "No" in {1}.
        /// </summary>
        public const string ErrMsgUpdate = "{0} 更新 No{1}でエラーが発生しました。";
        public const string ErrMsgSelectRow = "行が選択されていません\r\nコピーしたい行の左端をクリックして下さい。";
        public const string ErrMsgNoData = "計算するデータがありません。";
        public const string ErrMsgNoData2 = "データがありません。";
        public const string ErrMsgSelect出張所 = "出張所を選んでください。";
        public const string ErrMsgNoSaveData = "工事データを保存してから実行してください。";

        /// <summary>
        /// These two have no placeholders and can be shown as they stand.
        /// </summary>
        public const string ErrMsgValidStartDate = "着手日エラー";
        public const string ErrMsgValidEndDate = "完了日エラー";

        public const string ConfirmMsgExit = "終了してもよろしいでしょうか？";
        public const string ConfirmMsgNewData = "新規作成してもよろしいでしょうか？";
        public const string ConfirmMsgNotSave = "保存せず終了してもよろしいでしょうか？\r\n（入力した内容は削除されます。）";
        public const string ConfirmMsgDelete = "データをデータベースから削除します。\r\nよろしいでしょうか？";
        public const string ConfirmMsgAdd舗装集計 = "舗装集計を新しく追加してデータを登録します。";
        /// <summary>
        /// {0} is filled with text that appears inside the parentheses after 舗装集計.
        /// </summary>
        public const string ConfirmMsgAdd舗装集計2 = "データを舗装集計({0}) に追加します。";
        public const string ConfirmMsgOverWrite = "データを上書きします。";
        public const string ConfirmMsgOverWrite舗装構成 = "同じ識別番号があります。上書きしてもよろしいですか？";
        public const string ConfirmMsgAdd舗装構成 = "追加して保存してもよろしいですか？";
        public const string ConfirmMsgDelete舗装構成 = "このデータを削除してもよろしいですか？";

        public const string InfoMsgSave = "保存しました";
        public const string InfoMsgDelete = "削除しました";
        public const string InfoMsgSort = "データを挿入したい行を選択し、「並び替え」ボタンを押して下さい。\r\n(選択した行の上にデータが移動します。)";
        public const string InfoMsg本復旧上書き完了 = "本復旧へデータを上書きしました。";
        public const string InfoMsgSave舗装構成 = "元データに保存しました。";
        public const string InfoMsgSave今回データ = "今回データに保存しました。";

        public const string SeveAnotherName = "別名で保存しました。";

        public const string TitleMsgBoxSelectFolder = "フォルダを選択してください";
        public const string TitleMsgBoxCopy = "コピー追加";
        public const string TitleMsgBoxDelete = "削除";
        public const string TitleMsgBoxDelete2 = "選択データを削除します";
        public const string TitleMsgBoxDelete3 = "データを削除";
        public const string TitleMsgBoxSort = "並び替え";
        public const string TitleMsgBoxSave = "ファイルを保存";
    }
}
