// unvell.ReoGrid の代替（スタンドイン）: このプロジェクトの呼び出しから書いたもの。本物のライブラリではない。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using unvell.ReoGrid.DataFormat;

namespace unvell.ReoGrid.Formula
{
    /// <summary>数式の独自関数の登録先（全シート・全コントロールで共有）。</summary>
    public static class FormulaExtension
    {
        private static Dictionary<string, Func<Cell, object[], object>> customFunctions;

        public static Dictionary<string, Func<Cell, object[], object>> CustomFunctions =>
            customFunctions ?? (customFunctions = new Dictionary<string, Func<Cell, object[], object>>());
    }

    /// <summary>数式の構文木の節。関数呼び出し・セル参照・範囲・数値／文字列リテラルだけを扱う。</summary>
    internal sealed class FormulaNode
    {
        internal string Function;
        internal List<FormulaNode> Args;
        internal RangePosition? Reference;
        internal object Literal;
    }

    /// <summary>数式の解析と評価。</summary>
    internal static class FormulaEngine
    {
        private static readonly Regex RefRx =
            new Regex(@"(?<![A-Za-z0-9_$])(\$?)([A-Za-z]{1,3})(\$?)(\d+)(?![A-Za-z0-9_(])", RegexOptions.Compiled);

        /// <summary>数式文字列（先頭の "=" なし）を解析する。書式の誤りは FormatException。</summary>
        internal static FormulaNode Parse(string text)
        {
            int i = 0;
            var node = ParseExpr(text, ref i);
            SkipSpace(text, ref i);
            if (i != text.Length) throw new FormatException("数式の末尾が不正です: " + text);
            return node;
        }

        private static void SkipSpace(string s, ref int i) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; }

        /// <summary>
        /// No operators are parsed here. A formula such as A1+B1, or a minus before a reference,
        /// throws FormatException, which SetFormula turns into a null result, while the real engine
        /// evaluates such expressions.
        /// </summary>
        private static FormulaNode ParseExpr(string s, ref int i)
        {
            SkipSpace(s, ref i);
            if (i >= s.Length) throw new FormatException("数式が途中で終わっています");
            char ch = s[i];
            if (ch == '"')
            {
                int end = s.IndexOf('"', i + 1);
                if (end < 0) throw new FormatException("文字列が閉じていません");
                var lit = s.Substring(i + 1, end - i - 1);
                i = end + 1;
                return new FormulaNode { Literal = lit };
            }
            if (char.IsDigit(ch) || ch == '-' || ch == '+' || ch == '.')
            {
                int start = i++;
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                return new FormulaNode { Literal = double.Parse(s.Substring(start, i - start), CultureInfo.InvariantCulture) };
            }
            int st = i;
            while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '.')) i++;
            var name = s.Substring(st, i - st);
            if (name.Length == 0) throw new FormatException("不正な文字: " + ch);
            SkipSpace(s, ref i);
            if (i < s.Length && s[i] == '(')
            {
                i++;
                var node = new FormulaNode { Function = name, Args = new List<FormulaNode>() };
                SkipSpace(s, ref i);
                if (i < s.Length && s[i] == ')') { i++; return node; }
                while (true)
                {
                    node.Args.Add(ParseExpr(s, ref i));
                    SkipSpace(s, ref i);
                    if (i < s.Length && s[i] == ',') { i++; continue; }
                    if (i < s.Length && s[i] == ')') { i++; return node; }
                    throw new FormatException("関数の引数が閉じていません: " + name);
                }
            }
            var address = name;
            if (i < s.Length && s[i] == ':')
            {
                i++;
                SkipSpace(s, ref i);
                int st2 = i;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '$')) i++;
                address += ":" + s.Substring(st2, i - st2);
            }
            return new FormulaNode { Reference = Addr.ParseRange(address) };
        }

        /// <summary>数式が参照する範囲をすべて集める（依存関係の登録用）。</summary>
        internal static void CollectReferences(FormulaNode node, List<RangePosition> list)
        {
            if (node == null) return;
            if (node.Reference.HasValue) list.Add(node.Reference.Value);
            node.Args?.ForEach(a => CollectReferences(a, list));
        }

        /// <summary>評価する。独自関数の例外や未登録は null。</summary>
        internal static object Evaluate(FormulaNode node, Worksheet sheet, Cell self)
        {
            if (node == null) return null;
            if (node.Reference.HasValue)
            {
                var r = node.Reference.Value;
                return ArgumentValue(sheet.ValueAt(r.Row, r.Col));
            }
            if (node.Function == null) return node.Literal;
            // SUM is the only built-in function here; any other name must be registered in
            // CustomFunctions or the result is null, while the real engine has many built-ins such
            // as AVERAGE and IF.
            if (string.Equals(node.Function, "SUM", StringComparison.OrdinalIgnoreCase))
            {
                double sum = 0;
                foreach (var a in node.Args)
                    foreach (var v in Values(a, sheet, self))
                        if (NumberDataFormatter.TryGetNumber(v, out double d)) sum += d;
                return sum;
            }
            if (!FormulaExtension.CustomFunctions.TryGetValue(node.Function, out var func) || func == null) return null;
            try
            {
                var args = node.Args.SelectMany(a => Values(a, sheet, self)).ToArray();
                return Normalize(func(self, args));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>引数の値。範囲は左上から行順に展開する。</summary>
        private static IEnumerable<object> Values(FormulaNode node, Worksheet sheet, Cell self)
        {
            if (!node.Reference.HasValue) { yield return Evaluate(node, sheet, self); yield break; }
            var r = node.Reference.Value;
            for (int row = r.Row; row <= r.EndRow; row++)
                for (int col = r.Col; col <= r.EndCol; col++)
                    yield return ArgumentValue(sheet.ValueAt(row, col));
        }

        /// <summary>セル値を関数の引数にする: 空は null、数値・数値文字列は double、他は文字列。</summary>
        private static object ArgumentValue(object v)
        {
            if (v == null || v is string s && s.Trim().Length == 0) return null;
            if (NumberDataFormatter.TryGetNumber(v, out double d)) return d;
            return v is string ? v : Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        /// <summary>関数の戻り値を正規化する: 数値・数値文字列は double、"" と null はそのまま。</summary>
        private static object Normalize(object v)
        {
            if (v == null || v is string s && s.Length == 0) return v;
            return NumberDataFormatter.TryGetNumber(v, out double d) ? d : v;
        }

        /// <summary>相対参照を行・列だけずらした数式を返す（AutoFillSerial 用）。$ の付いた部分は動かさない。</summary>
        internal static string Shift(string formula, int rows, int cols) =>
            RefRx.Replace(formula, m =>
            {
                int col = Addr.ColumnIndex(m.Groups[2].Value), row = int.Parse(m.Groups[4].Value) - 1;
                if (m.Groups[1].Value.Length == 0) col += cols;
                if (m.Groups[3].Value.Length == 0) row += rows;
                if (col < 0 || row < 0) return "#REF!";
                return m.Groups[1].Value + Addr.ColumnName(col) + m.Groups[3].Value + (row + 1);
            });
    }
}
