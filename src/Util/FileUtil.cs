/*
 * Saves and loads calculation view models with BinaryFormatter, one file per input ID and kind,
 * named <ID>_<kind>.dat, in the current construction folder. Each public pair fixes the kind
 * string and the cast, so a file must be read through the same pair that saved it.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;

namespace 精算システム_公ます.Util
{
    /// <summary>
    /// 計算結果のファイル（工事データと同じフォルダに入力情報IDごとに置く）
    /// </summary>
    public static class FileUtil
    {
        public static 計算実行ViewModel Read計算実行(string 入力情報ID) => (計算実行ViewModel)読込(入力情報ID, "計算実行");

        public static void Save計算実行(string 入力情報ID, 計算実行ViewModel vm) => 保存(入力情報ID, "計算実行", vm);

        public static 舗装集計計算実行ViewModel Read舗装集計計算実行(string 入力情報ID) => (舗装集計計算実行ViewModel)読込(入力情報ID, "舗装集計計算実行");

        public static void Save舗装集計計算実行(string 入力情報ID, 舗装集計計算実行ViewModel vm) => 保存(入力情報ID, "舗装集計計算実行", vm);

        public static 舗装集計計算実行ViewModel Read本復旧単独計算実行(string 入力情報ID) => (舗装集計計算実行ViewModel)読込(入力情報ID, "本復旧単独計算実行");

        public static void Save本復旧単独計算実行(string 入力情報ID, 舗装集計計算実行ViewModel vm) => 保存(入力情報ID, "本復旧単独計算実行", vm);

        /// <summary>
        /// The folder comes from 公ますApplication.データフォルダ(), so the current 工事名 decides where the
        /// files are read and written.
        /// </summary>
        private static string ファイルパス(string 入力情報ID, string 種類) => 公ますApplication.データフォルダ() + "\\" + 入力情報ID + "_" + 種類 + ".dat";

        private static void 保存(string 入力情報ID, string 種類, object vm)
        {
            // File.Create overwrites any earlier file for the same ID and kind.
            using (var stream = File.Create(ファイルパス(入力情報ID, 種類)))
            {
                new BinaryFormatter().Serialize(stream, vm);
            }
        }

        private static object 読込(string 入力情報ID, string 種類)
        {
            var path = ファイルパス(入力情報ID, 種類);
            // A missing file gives null, so callers get null rather than an exception for an input
            // with no saved result.
            if (!File.Exists(path)) { return null; }
            using (var stream = File.OpenRead(path))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
