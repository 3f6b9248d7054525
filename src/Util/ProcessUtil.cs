using System;
using System.Diagnostics;

namespace 精算システム_公ます.Util
{
    /// <summary>
    /// 書いたファイルを既定のプログラム（Excel など）で開く
    /// </summary>
    public static class ProcessUtil
    {
        /// <summary>
        /// Windows では Process.Start(path)。Mono（6.8）の Process.Start(path) は xdg-open を見つけても呼ばずに
        /// Win32Exception になるので、Windows 以外では xdg-open に（\ を / にした）パスを渡す
        /// </summary>
        public static void 開く(string path)
        {
            // Win32NT covers every NT-family Windows; all other platforms go through xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start(path);
            }
            else
            {
                // The quotes keep a path with spaces as one argument.
                Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
            }
        }
    }
}
