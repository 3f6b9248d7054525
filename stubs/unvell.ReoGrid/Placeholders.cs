// unvell.ReoGrid の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。本物のライブラリではない。
// 以下の名前空間は using されるだけで中身は使われない。名前空間を存在させるための内部クラス。

namespace unvell.ReoGrid.Utility
{
    internal static class UtilityPlaceholder { }
}

namespace unvell.ReoGrid.Rendering
{
    internal static class RenderingPlaceholder { }
}

namespace unvell.ReoGrid.Interaction
{
    internal static class InteractionPlaceholder { }
}
