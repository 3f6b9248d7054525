/*
 * Builds the 本復旧 影響範囲部 rows for one 舗装集計 input: pavement breaking, an optional cutting row under
 * 補助工法, asphalt disposal, concrete breaking and disposal for each surface material, and 遮断砂
 * excavation with its disposal. Both methods read layer flags and thicknesses from 舗装Util using
 * item.舗装構成 and item.復旧タイプCODE, take areas from 計算諸元, and fetch unit prices from 単価Util with the
 * class field _is本復旧単独. Each row carries formula text, a quantity formatted by
 * ConvertTo3DP_Str_計算用, and the price code, unit and name. Rows are returned in a new list per
 * call, in a fixed order by material.
 */
using System;
using System.Collections.Generic;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    /// <summary>
    /// 舗装集計の影響範囲部_舗装版破砕工、影響範囲部_掘削工_路盤掘削_遮断砂に必要なメソッドを纏めたクラス
    /// </summary>
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        /// <summary>
        /// 影響範囲部_舗装版破砕工の集約リスト作成
        /// </summary>
        /// <param name="計算諸元">計算諸元</param>
        /// <returns>影響範囲部_舗装版破砕工の集約リスト</returns>
        private List<影響範囲部_舗装版破砕工> 影響範囲部_舗装版破砕工List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // Stays empty when no surface flag is set, since every Add below depends on at least
            // one flag.
            var ret = new List<影響範囲部_舗装版破砕工>();
            var is表基層にAs含む = false;
            var is表基層になし無筋Co = false;
            var is表基層になし有筋Co = false;
            var is表基層になしILB = false;
            var is表基層になし特B = false;
            var As厚 = 0.0M;
            var 無筋Co厚 = 0.0M;
            var 有筋Co厚 = 0.0M;
            var ILB厚 = 0.0M;
            var 特B厚 = 0.0M;
            // Remains 0 when no flag is set; the 0.15 check later then turns 補助工法 off.
            var ターゲット厚 = 0.0M;

            //表基層なし判定の取得
            is表基層にAs含む = 舗装Util.本復旧計算用_影響範囲部_Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE);
            is表基層になし無筋Co = 舗装Util.本復旧計算用_影響範囲部_Is表基層に無筋Co含む(item.舗装構成, item.復旧タイプCODE);
            is表基層になし有筋Co = 舗装Util.本復旧計算用_影響範囲部_Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE);
            is表基層になしILB = 舗装Util.本復旧計算用_影響範囲部_Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE);
            is表基層になし特B = 舗装Util.本復旧計算用_影響範囲部_Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE);

            // Counts how many surface flags are set; two or more makes isTwin true. For example,
            // As plus ILB gives 2, so 補助工法 is disabled below.
            var isTwin = (is表基層にAs含む ? 1 : 0) + (is表基層になし無筋Co ? 1 : 0) + (is表基層になし有筋Co ? 1 : 0) + (is表基層になしILB ? 1 : 0) + (is表基層になし特B ? 1 : 0) >= 2;



            //２工法以上の場合はターゲット厚が補助工法適用になるor150以上は別途処理へ
            if (is表基層にAs含む)
            {
                // The five ifs are not else-if, so ターゲット厚 ends as the thickness of the last set
                // flag in the order As, 無筋Co, 有筋Co, ILB, 特B. For example, As 0.05 with ILB 0.08
                // leaves 0.08.
                As厚 = 舗装Util.本復旧計算用_影響範囲部_As厚の取得(item.舗装構成, item.復旧タイプCODE);
                ターゲット厚 = As厚;
            }

            if (is表基層になし無筋Co)
            {
                無筋Co厚 = 舗装Util.本復旧計算用_影響範囲部_無筋Co厚の取得(item.舗装構成, item.復旧タイプCODE);
                ターゲット厚 = 無筋Co厚;
            }

            if (is表基層になし有筋Co)
            {
                有筋Co厚 = 舗装Util.本復旧計算用_影響範囲部_有筋Co厚の取得(item.舗装構成, item.復旧タイプCODE);
                ターゲット厚 = 有筋Co厚;
            }

            if (is表基層になしILB)
            {
                ILB厚 = 舗装Util.本復旧計算用_影響範囲部_ILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                ターゲット厚 = ILB厚;
            }

            if (is表基層になし特B)
            {
                特B厚 = 舗装Util.本復旧計算用_影響範囲部_特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                ターゲット厚 = 特B厚;
            }

            // This prefix feeds the default breaking price and the row's タイプ text, unless the 補助工法
            // branch replaces it.
            var prefix = 舗装Util.本復旧計算用_影響範囲部_表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);

            // Default breaking price, looked up by prefix and ターゲット厚; it is replaced below when
            // 補助工法 applies.
            var 単価 = 単価Util.単価情報の取得_舗装版破砕工(prefix, ターゲット厚, item.施工区分CODE, true, _is本復旧単独);

            // The breaking quantity is the self-paid paving area minus the temporary area, used as
            // is with no lower bound. For example, 12.500 − 4.000 = 8.500. The As disposal and
            // cutting rows reuse the same difference.
            var 自己負担面積量 = 計算諸元.舗装_自己負担面積合計 - 計算諸元.仮復旧_面積合計;
            var 計算式 = $"舗装版破砕工＝舗装復旧面積－仮復旧面積＝" +
                $"{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}" +
                $"＝{自己負担面積量.ConvertTo3DP_Str_計算用()}";

            // Stays empty for breaking rows, so only 計算式 carries the numbers.
            var 数式 = string.Empty;

            // The project-wide setting is read on every call, not cached.
            var is補助工法 = DataStore.工事情報_保存データ呼出().舗装版破砕工_本復旧_補助工法;
            //補助工法の適用条件
            if (is補助工法)
            {
                // 補助工法 survives only for a single-material structure with ターゲット厚 of at least 0.15.
                // As alone at 0.20 stays true; As alone at 0.10 becomes false; As with 無筋Co
                // becomes false regardless of thickness.
                is補助工法 = !isTwin;
                if (ターゲット厚 < 0.15M)
                {
                    is補助工法 = false;
                }
            }

            //2工法以上ではない状態で補助工法が適用可能
            if (
                (is表基層にAs含む
                || is表基層になし無筋Co
                || is表基層になし有筋Co)
                && is補助工法)
            {
                // The prefix is forced to "As" and the price is fetched at a fixed 0.15 instead of
                // ターゲット厚, so the row's タイプ becomes "As舗装版破砕" for Co surfaces as well. ILB or 特B
                // alone can keep 補助工法 true, but they are excluded here.
                prefix = "As";
                単価 = 単価Util.単価情報の取得_舗装版破砕工(prefix, 0.15M, item.施工区分CODE, true, _is本復旧単独);
            }

            // A breaking row is added only when the surface has As or Co and has neither ILB nor
            // 特B. With ILB or 特B present, only the As case below adds one, so Co combined with ILB
            // or 特B gets breaking rows only.
            if (!is表基層になしILB && !is表基層になし特B && (is表基層にAs含む || is表基層になし無筋Co || is表基層になし有筋Co))
            {
                ret.Add(new 影響範囲部_舗装版破砕工
                {
                    Key = 計算Key.本復旧_As_舗装版破砕,
                    タイプ = prefix + "舗装版破砕",
                    計算式_文字 = 計算式,
                    計算式_数式 = 数式,
                    式 = 計算式,
                    計算値 = 自己負担面積量.ConvertTo3DP_Str_計算用(),
                    単価区分 = this.単価区分判定(item.単価区分CODE, 単価.CIVILコード),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    単位 = 単価.単位,
                    単価 = 単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                    CIVILコード = 単価.CIVILコード
                });
            }

            // This condition excludes the one above, so at most one row with Key 本復旧_As_舗装版破砕 is
            // added.
            if (is表基層になしILB || is表基層になし特B)
            {
                if (is表基層にAs含む)
                {
                    ret.Add(new 影響範囲部_舗装版破砕工
                    {
                        Key = 計算Key.本復旧_As_舗装版破砕,
                        タイプ = prefix + "舗装版破砕",
                        計算式_文字 = 計算式,
                        計算式_数式 = 数式,
                        式 = 計算式,
                        計算値 = 自己負担面積量.ConvertTo3DP_Str_計算用(),
                        単価区分 = this.単価区分判定(item.単価区分CODE, 単価.CIVILコード),
                        施工区分 = this.施工区分判定(item.施工区分CODE),
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                        CIVILコード = 単価.CIVILコード
                    });
                }
            }


            if (!is表基層になしILB && !is表基層になし特B && (is表基層にAs含む || is表基層になし無筋Co || is表基層になし有筋Co) && is補助工法)
            {
                // A cutting row exists only under 補助工法. The breaking difference goes to 体積計算 with
                // 3.8, and 数式S displays it as difference ×3.8.
                var 自己負担面積量S = 計算Util.体積計算(計算諸元.舗装_自己負担面積合計 - 計算諸元.仮復旧_面積合計, 3.8M);

                var 計算式S = string.Format("舗装版破砕工×3.8　※補助工法適用");
                var 数式S = $"{(計算諸元.舗装_自己負担面積合計 - 計算諸元.仮復旧_面積合計).ConvertTo3DP_Str_計算用()}×3.8＝{自己負担面積量S.ConvertTo3DP_Str_計算用()}";

                // As takes precedence over Co, and the choice selects both the cutting price and
                // the Key.
                var prefix2 = is表基層にAs含む ? "As" : "Co";


                // The cutting price uses ターゲット厚, not the fixed 0.15 used for the breaking price.
                var 単価S = 単価Util.単価情報の取得_舗装切断工(prefix2, ターゲット厚, _is本復旧単独);

                ret.Add(new 影響範囲部_舗装版破砕工
                {
                    Key = prefix2 == "As" ? 計算Key.本復旧_As_舗装切断工 : 計算Key.本復旧_Co_舗装切断工,
                    タイプ = prefix2 + "切断" + Environment.NewLine + "舗装版切断工",
                    計算式_文字 = 計算式S,
                    計算式_数式 = 数式S,
                    式 = 計算式S + Environment.NewLine + 数式S,
                    計算値 = 自己負担面積量S.ConvertTo3DP_Str_計算用(),
                    単価区分 = this.単価区分判定(item.単価区分CODE, 単価S.CIVILコード),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    単位 = 単価S.単位,
                    単価 = 単価S.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価S.CIVILコード),
                    CIVILコード = 単価S.CIVILコード
                });
            }


            if (is表基層にAs含む)
            {
                // Uses As厚 rather than ターゲット厚, so the volume stays correct when a later material
                // overwrote ターゲット厚.
                var As処分量 = 計算Util.体積計算(計算諸元.舗装_自己負担面積合計 - 計算諸元.仮復旧_面積合計, As厚);


                var 計算式_As = string.Format("(舗装復旧面積－仮復旧面積)×As厚");
                var 数式_As = $"({計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{As厚.ConvertTo3DP_Str_計算用()}＝{As処分量.ConvertTo3DP_Str_計算用()}";

                var 単価As = 単価Util.単価情報の取得_アスコン等処分工("As", item.施工区分CODE, _is本復旧単独);

                ret.Add(new 影響範囲部_舗装版破砕工
                {
                    Key = 計算Key.本復旧_As_アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    計算式_文字 = 計算式_As,
                    計算式_数式 = 数式_As,
                    式 = 計算式_As + Environment.NewLine + 数式_As,
                    計算値 = As処分量.ConvertTo3DP_Str_計算用(),
                    単価区分 = this.単価区分判定(item.単価区分CODE, 単価As.CIVILコード),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    単位 = 単価As.単位,
                    単価 = 単価As.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価As.CIVILコード),
                    CIVILコード = 単価As.CIVILコード
                });
            }



            //無筋Co（Coこわし量算出）
            if (is表基層になし無筋Co)
            {
                // Unlike the As rows, the base area here is 舗装_面積合計 rather than the self-paid
                // area.
                var Coこわし量無筋Co = 計算Util.体積計算(計算諸元.舗装_面積合計 - 計算諸元.仮復旧_面積合計, 無筋Co厚);

                var 計算式_CoこわしNo = string.Format("(舗装復旧面積－仮復旧面積)×Co厚");
                var 数式_CoこわしNo = $"({計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{無筋Co厚.ConvertTo3DP_Str_計算用()}＝{Coこわし量無筋Co.ConvertTo3DP_Str_計算用()}";

                var 単価Coこわし無筋Co = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);

                var 単価アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, _is本復旧単独);

                // With ILB or 特B also present, the breaking row is priced as コンクリートこわし工 and a
                // separate Co処分 row carries アスコン等処分工 at the same quantity. Otherwise this single
                // row uses アスコン等処分工 directly. Both prices are fetched either way.
                var 単価Coこわし = (is表基層になしILB || is表基層になし特B) ? 単価Coこわし無筋Co : 単価アスコン等処分工;
                string タイプCoこわし = (is表基層になしILB || is表基層になし特B) ? $"Coこわし{Environment.NewLine}コンクリートこわし工" : $"Coこわし{Environment.NewLine}アスコン等処分工";

                ret.Add(new 影響範囲部_舗装版破砕工
                {
                    Key = 計算Key.本復旧_Co_アスコン等処分工_無筋Co,
                    タイプ = タイプCoこわし,
                    計算式_文字 = 計算式_CoこわしNo,
                    計算式_数式 = 数式_CoこわしNo,
                    式 = 計算式_CoこわしNo + Environment.NewLine + 数式_CoこわしNo,
                    計算値 = Coこわし量無筋Co.ConvertTo3DP_Str_計算用(),
                    単価区分 = this.単価区分判定(item.単価区分CODE, 単価Coこわし.CIVILコード),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    単位 = 単価Coこわし.単位,
                    単価 = 単価Coこわし.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価Coこわし.CIVILコード),
                    CIVILコード = 単価Coこわし.CIVILコード
                });


                if (is表基層になしILB || is表基層になし特B)
                {
                    ret.Add(new 影響範囲部_舗装版破砕工
                    {
                        Key = 計算Key.本復旧_Co処分_Co無筋,
                        タイプ = "Co処分",
                        計算式_文字 = "アスコン等処分工＝Coこわし量",
                        計算式_数式 = string.Empty,
                        式 = "アスコン等処分工＝Coこわし量",
                        計算値 = Coこわし量無筋Co.ConvertTo3DP_Str_計算用(),
                        単価区分 = this.単価区分判定(item.単価区分CODE, 単価アスコン等処分工.CIVILコード),
                        施工区分 = this.施工区分判定(item.施工区分CODE),
                        単位 = 単価アスコン等処分工.単位,
                        単価 = 単価アスコン等処分工.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価アスコン等処分工.CIVILコード),
                        CIVILコード = 単価アスコン等処分工.CIVILコード
                    });
                }
            }

            //有筋Co（Coこわし量算出）
            if (is表基層になし有筋Co)
            {
                var Coこわし量有筋Co = 計算Util.体積計算(計算諸元.舗装_面積合計 - 計算諸元.仮復旧_面積合計, 有筋Co厚);

                var 計算式_CoこわしYes = string.Format("(舗装復旧面積－仮復旧面積)×Co厚");
                var 数式_CoこわしYes = $"({計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{有筋Co厚.ConvertTo3DP_Str_計算用()}＝{Coこわし量有筋Co.ConvertTo3DP_Str_計算用()}";

                var 単価Coこわし無筋Co = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);

                // The disposal price uses the "Co有筋" prefix, where the 無筋 block uses "Co".
                var 単価アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co有筋", item.施工区分CODE, _is本復旧単独);

                var 単価Coこわし = (is表基層になしILB || is表基層になし特B) ? 単価Coこわし無筋Co : 単価アスコン等処分工;
                string タイプCoこわし = (is表基層になしILB || is表基層になし特B) ? $"Coこわし{Environment.NewLine}コンクリートこわし工" : $"Coこわし{Environment.NewLine}アスコン等処分工";

                ret.Add(new 影響範囲部_舗装版破砕工
                {
                    Key = 計算Key.本復旧_Co_アスコン等処分工_有筋Co,
                    タイプ = タイプCoこわし,
                    計算式_文字 = 計算式_CoこわしYes,
                    計算式_数式 = 数式_CoこわしYes,
                    式 = 計算式_CoこわしYes + Environment.NewLine + 数式_CoこわしYes,
                    計算値 = Coこわし量有筋Co.ConvertTo3DP_Str_計算用(),
                    単価区分 = this.単価区分判定(item.単価区分CODE, 単価Coこわし.CIVILコード),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    単位 = 単価Coこわし.単位,
                    単価 = 単価Coこわし.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価Coこわし.CIVILコード),
                    CIVILコード = 単価Coこわし.CIVILコード
                });


                if (is表基層になしILB || is表基層になし特B)
                {
                    ret.Add(new 影響範囲部_舗装版破砕工
                    {
                        Key = 計算Key.本復旧_Co処分_Co有筋,
                        タイプ = "Co処分",
                        計算式_文字 = "アスコン等処分工＝Coこわし量",
                        計算式_数式 = string.Empty,
                        式 = "アスコン等処分工＝Coこわし量",
                        計算値 = Coこわし量有筋Co.ConvertTo3DP_Str_計算用(),
                        単価区分 = this.単価区分判定(item.単価区分CODE, 単価アスコン等処分工.CIVILコード),
                        施工区分 = this.施工区分判定(item.施工区分CODE),
                        単位 = 単価アスコン等処分工.単位,
                        単価 = 単価アスコン等処分工.単価コード,
                        単価名称 = 単価Util.単価名称の取得(単価アスコン等処分工.CIVILコード),
                        CIVILコード = 単価アスコン等処分工.CIVILコード
                    });
                }
            }


            //ILB（Coこわし量算出）
            if (is表基層になしILB)
            {
                // ILB always yields two rows, concrete breaking and disposal, both carrying this
                // same volume.
                var Coこわし量ILB = 計算Util.体積計算(計算諸元.舗装_面積合計 - 計算諸元.仮復旧_面積合計, ILB厚);

                var 計算式_CoこわしILB = string.Format("(舗装復旧面積－仮復旧面積)×インターロッキング厚");
                var 数式_CoこわしILB = $"({計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{ILB厚.ConvertTo3DP_Str_計算用()}＝{Coこわし量ILB.ConvertTo3DP_Str_計算用()}";

                var 単価Coこわし = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);

                var 単価アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, _is本復旧単独);



                ret.Add(new 影響範囲部_舗装版破砕工
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_ILB,
                    タイプ = $"Coこわし{Environment.NewLine}コンクリートこわし工",
                    計算式_文字 = 計算式_CoこわしILB,
                    計算式_数式 = 数式_CoこわしILB,
                    式 = 計算式_CoこわしILB + Environment.NewLine + 数式_CoこわしILB,
                    計算値 = Coこわし量ILB.ConvertTo3DP_Str_計算用(),
                    単価区分 = this.単価区分判定(item.単価区分CODE, 単価Coこわし.CIVILコード),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    単位 = 単価Coこわし.単位,
                    単価 = 単価Coこわし.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価Coこわし.CIVILコード),
                    CIVILコード = 単価Coこわし.CIVILコード
                });

                ret.Add(new 影響範囲部_舗装版破砕工
                {
                    Key = 計算Key.本復旧_Co処分_ILB,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = Coこわし量ILB.ConvertTo3DP_Str_計算用(),
                    単価区分 = this.単価区分判定(item.単価区分CODE, 単価アスコン等処分工.CIVILコード),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    単位 = 単価アスコン等処分工.単位,
                    単価 = 単価アスコン等処分工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価アスコン等処分工.CIVILコード),
                    CIVILコード = 単価アスコン等処分工.CIVILコード
                });
            }


            //特B（Coこわし量算出）
            if (is表基層になし特B)
            {
                // 特B follows the ILB pattern: a breaking row and a disposal row with the same
                // volume.
                var Coこわし量特B = 計算Util.体積計算(計算諸元.舗装_面積合計 - 計算諸元.仮復旧_面積合計, 特B厚);

                var 計算式_Coこわし特B = string.Format("(舗装復旧面積－仮復旧面積)×特殊ブロック厚");
                var 数式_Coこわし特B = $"({計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{特B厚.ConvertTo3DP_Str_計算用()}＝{Coこわし量特B.ConvertTo3DP_Str_計算用()}";

                var 単価Coこわし = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);

                var 単価アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, _is本復旧単独);



                ret.Add(new 影響範囲部_舗装版破砕工
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_特B,
                    タイプ = $"Coこわし{Environment.NewLine}コンクリートこわし工",
                    計算式_文字 = 計算式_Coこわし特B,
                    計算式_数式 = 数式_Coこわし特B,
                    式 = 計算式_Coこわし特B + Environment.NewLine + 数式_Coこわし特B,
                    計算値 = Coこわし量特B.ConvertTo3DP_Str_計算用(),
                    単価区分 = this.単価区分判定(item.単価区分CODE, 単価Coこわし.CIVILコード),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    単位 = 単価Coこわし.単位,
                    単価 = 単価Coこわし.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価Coこわし.CIVILコード),
                    CIVILコード = 単価Coこわし.CIVILコード
                });

                ret.Add(new 影響範囲部_舗装版破砕工
                {
                    Key = 計算Key.本復旧_Co処分_特B,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = Coこわし量特B.ConvertTo3DP_Str_計算用(),
                    単価区分 = this.単価区分判定(item.単価区分CODE, 単価アスコン等処分工.CIVILコード),
                    施工区分 = this.施工区分判定(item.施工区分CODE),
                    単位 = 単価アスコン等処分工.単位,
                    単価 = 単価アスコン等処分工.単価コード,
                    単価名称 = 単価Util.単価名称の取得(単価アスコン等処分工.CIVILコード),
                    CIVILコード = 単価アスコン等処分工.CIVILコード
                });
            }

            // Row order is breaking, cutting, As disposal, 無筋Co, 有筋Co, ILB, then 特B, each present
            // only when its conditions hold.
            return ret;
        }

        /// <summary>
        /// 影響範囲部_掘削工_路盤掘削_遮断砂の集約リスト作成
        /// </summary>
        /// <param name="計算諸元">計算諸元</param>
        /// <param name="item">舗装集計入力データ</param>
        /// <returns>影響範囲部_掘削工_路盤掘削_遮断砂の集約リスト</returns>
        private List<影響範囲部_掘削工_路盤掘削_遮断砂> 影響範囲部_掘削工_路盤_遮断砂List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // Returned empty on either early exit below.
            var ret = new List<影響範囲部_掘削工_路盤掘削_遮断砂>();


            var 遮断砂厚 = 舗装Util.本復旧計算用_影響範囲部_遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);

            // A 路盤先行 type yields no rows, whatever the thickness or area.
            var 路盤先行 = this.Is路盤先行(item.復旧タイプCODE);

            if (路盤先行)
            {
                return ret;
            }

            // Only an exact zero in thickness or 路盤 area stops here; any other value continues to
            // the calculation.
            if (遮断砂厚 == 0 || 計算諸元.路盤_自己負担面積合計 == 0)
            {
                return ret;
            }

            // Volume is (路盤 self-paid area − temporary area) × 遮断砂厚. For example, (6.000 − 2.000)
            // × 0.100 shows as 0.400.
            var 遮断砂掘削量 = 計算Util.体積計算(計算諸元.路盤_自己負担面積合計 - 計算諸元.仮復旧_面積合計, 遮断砂厚);


            var 計算式_遮断砂 = $"(路盤復旧面積－仮復旧面積)×遮断砂厚";
            var 数式_遮断砂 = $"({計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}－{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()})×{遮断砂厚.ConvertTo3DP_Str_計算用()}＝{遮断砂掘削量.ConvertTo3DP_Str_計算用()}";

            // The excavation price depends only on _is本復旧単独, while the disposal price also takes
            // 施工区分 and 発生土処分方法.
            var 単価遮断砂掘削 = 単価Util.単価情報の取得_遮断砂_掘削工(_is本復旧単独);
            var 単価発生土処分工 = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.施工区分CODE, item.発生土処分方法CODE, _is本復旧単独);

            // 清算値 starts blank on both rows, so no settled value is carried over from here.
            ret.Add(new 影響範囲部_掘削工_路盤掘削_遮断砂
            {
                Key = 計算Key.本復旧_遮断砂掘削掘削工,
                タイプ = $"遮断砂掘削{Environment.NewLine}掘削工",
                計算式_文字 = 計算式_遮断砂,
                計算式_数式 = 数式_遮断砂,
                式 = 計算式_遮断砂 + Environment.NewLine + 数式_遮断砂,
                計算値 = 遮断砂掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単価区分 = this.単価区分判定(item.単価区分CODE, 単価遮断砂掘削.CIVILコード),
                施工区分 = this.施工区分判定(item.施工区分CODE),
                単位 = 単価遮断砂掘削.単位,
                単価 = 単価遮断砂掘削.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価遮断砂掘削.CIVILコード),
                CIVILコード = 単価遮断砂掘削.CIVILコード
            });

            // The disposal quantity is the excavation volume itself, so its formula is text only
            // with an empty 数式.
            ret.Add(new 影響範囲部_掘削工_路盤掘削_遮断砂
            {
                Key = 計算Key.本復旧_遮断砂処分,
                タイプ = "遮断砂処分",
                計算式_文字 = "発生土処分工＝遮断砂掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝遮断砂掘削量",
                計算値 = 遮断砂掘削量.ConvertTo3DP_Str_計算用(),
                清算値 = string.Empty,
                単価区分 = this.単価区分判定(item.単価区分CODE, 単価発生土処分工.CIVILコード),
                施工区分 = this.施工区分判定(item.施工区分CODE),
                単位 = 単価発生土処分工.単位,
                単価 = 単価発生土処分工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価発生土処分工.CIVILコード),
                CIVILコード = 単価発生土処分工.CIVILコード
            });

            return ret;
        }
    }
}
