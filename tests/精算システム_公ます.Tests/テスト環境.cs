/*
 * Runs the application start-up and default-data check only on the first 起動 call in the process,
 * and clears in-memory data on every call. Tests run one at a time because every test class shares
 * this static state. 新しい工事名 returns テスト工事_ followed by the first 8 hex digits of a new GUID.
 */
using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 精算システム_公ます.Tests
{
    /// <summary>
    /// Program.Main がパスワードの後に行う起動処理（公ますApplication.Start、デフォルトデータチェック）を一度だけ行う
    /// </summary>
    static class テスト環境
    {
        private static bool _起動済み;

        public static void 起動()
        {
            if (!_起動済み)
            {
                公ますApplication.Start();
                DataStore.デフォルトデータチェック();
                _起動済み = true;
            }
            公ますApplication.データ初期化();
        }

        public static string 新しい工事名() => "テスト工事_" + Guid.NewGuid().ToString("N").Substring(0, 8);
    }
}
