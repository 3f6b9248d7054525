/*
 * Holds the app-wide constants and the settings that other code reads statically: the data root,
 * the current 工事名 and the auto-send flag. Start must run before DataDirPath is used. It reads
 * overrides from 初期設定.txt in the program folder, creates the data root, loads CacheDataStore and
 * clears the input data. 設定ファイル反映 writes the two settings back, and データフォルダ() joins the data root
 * with 工事名.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace 精算システム_公ます
{
    /// <summary>
    /// アプリケーション全体の設定
    /// </summary>
    static class 公ますApplication
    {
        public const string システム名 = "公ます精算システム";
        public const string 工事名未設定 = "工事名未設定";

        public const string 元号 = "令和";
        public const string 元号数字 = "07";

        public const string 工事データDBName = "DB_工事データ.mdb";
        public const string 使用単価DBName = "DB_使用単価.mdb";

        public const string メール送信先デフォルト設定 = "mailto:";
        public const string 自動送信メール送信先 = "mailto:";

        /// <summary>
        /// 起動パスワード（ライセンス利用者のパスワードはこのソースにはない。どの入力とも一致しない）
        /// </summary>
        public static readonly string ソフト起動パスワード_半角 = null;

        private const string 設定キー_データフォルダ = "データフォルダ";
        private const string 設定キー_自動送信 = "自動送信メールウィンドウ立ち上げ";

        /// <summary>
        /// プログラムのフォルダ
        /// </summary>
        public static readonly string DefDirPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "\\";

        /// <summary>
        /// DefDirPath ends in exactly one backslash, since trailing slashes are trimmed before one
        /// is added, so this gives the program folder followed by Data\.
        /// </summary>
        public static readonly string DefaultDataDirPath = DefDirPath + "Data\\";

        public static readonly string BaseExcelDirPath = DefDirPath + "Excel\\";

        public static string DataDirPath { get; set; } = DefaultDataDirPath;

        public static string 工事名 { get; set; } = 工事名未設定;

        public static bool 自動送信メールウィンドウ立ち上げフラグ { get; set; }

        public static string バージョン表示 => "Ver." + typeof(公ますApplication).Assembly.GetName().Version;

        public static string 利用者名 => Environment.UserName;

        private static string 設定ファイルパス => DefDirPath + "初期設定.txt";

        /// <summary>
        /// 起動処理：設定を読み込み、マスタデータを読み込む
        /// </summary>
        public static void Start()
        {
            if (File.Exists(設定ファイルパス))
            {
                var 設定 = DataStore.デフォルトデータファイル読み込み();
                // An empty データフォルダ value keeps the default, and the auto-send flag is on only for
                // the exact value "1".
                if (設定.TryGetValue(設定キー_データフォルダ, out var dir) && dir != "") DataDirPath = dir;
                if (設定.TryGetValue(設定キー_自動送信, out var flag)) 自動送信メールウィンドウ立ち上げフラグ = flag == "1";
            }
            // The data root is created before anything is loaded. CreateDirectory does nothing
            // when the folder already exists.
            Directory.CreateDirectory(DataDirPath);
            CacheDataStore.Load();
            データ初期化();
        }

        /// <summary>
        /// データフォルダと自動送信フラグを設定ファイルに書き込む
        /// </summary>
        public static void 設定ファイル反映()
        {
            var enc = Encoding.GetEncoding("Shift_JIS");
            var lines = File.Exists(設定ファイルパス) ? File.ReadAllLines(設定ファイルパス, enc).ToList() : new List<string>();
            // Lines are a key, a tab and a value. Old lines for both keys are removed and new ones
            // appended, so other lines survive and each key appears once, at the end.
            lines.RemoveAll(a => a.StartsWith(設定キー_データフォルダ + "\t") || a.StartsWith(設定キー_自動送信 + "\t"));
            lines.Add(設定キー_データフォルダ + "\t" + DataDirPath);
            lines.Add(設定キー_自動送信 + "\t" + (自動送信メールウィンドウ立ち上げフラグ ? "1" : "0"));
            File.WriteAllLines(設定ファイルパス, lines, enc);
        }

        /// <summary>
        /// 工事のフォルダ
        /// </summary>
        public static string データフォルダ()
        {
            // No separator is added here, so DataDirPath is expected to end with one, as
            // DefaultDataDirPath does.
            return DataDirPath + 工事名;
        }

        /// <summary>
        /// 入力データを消して工事名を未設定にする
        /// </summary>
        public static void データ初期化()
        {
            DataStore.データ初期化();
            工事名 = 工事名未設定;
        }
    }
}
