// unvell.ReoGrid の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。本物のライブラリではない。
using System.Drawing;

namespace unvell.ReoGrid.Graphics
{
    /// <summary>単色。System.Drawing.Color と相互に暗黙変換できる。</summary>
    public struct SolidColor
    {
        /// <summary>
        /// Stores only packed ARGB, whereas ReoGrid's SolidColor exposes public A, R, G and B
        /// bytes.
        /// </summary>
        private readonly int argb;
        private readonly bool isSet;

        private SolidColor(Color c) { argb = c.ToArgb(); isSet = !c.IsEmpty; }

        public static readonly SolidColor LightGray = new SolidColor(Color.FromArgb(211, 211, 211));

        public static implicit operator SolidColor(Color c) => new SolidColor(c);

        public static implicit operator Color(SolidColor c) => c.isSet ? Color.FromArgb(c.argb) : Color.Empty;
    }
}
