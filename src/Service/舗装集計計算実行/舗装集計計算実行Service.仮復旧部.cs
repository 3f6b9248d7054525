/*
 * Builds the line items for the temporary-restoration part of one pavement input row, as two
 * private methods of the partial 舗装集計計算実行Service. Both read the total temporary-restoration area
 * from 計算諸元 and the pavement structure and restoration type code from item. The first method emits
 * a pavement-breaking row on that area, then a demolition row and a disposal row for each surface
 * material present, sized by area and thickness. The second emits a crushed-stone excavation row
 * and a disposal row of the same volume. Each row carries display formulas, a formatted quantity
 * and unit-price data looked up with the shared _is本復旧単独 flag.
 */
using System;
using System.Collections.Generic;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_公ます.Model.EntityDataModel.Master;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Service.計算実行;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        /// <summary>
        /// Returns the breaking and disposal rows in a fixed order: the breaking row first, then
        /// As, unreinforced Co, reinforced Co, ILB and 特B blocks. Each block is added only when its
        /// flag is true. Quantities come from 計算諸元.仮復旧_面積合計 and the per-material thicknesses
        /// fetched below.
        /// </summary>
        private List<仮復旧部_舗装版破砕工> 仮復旧部_舗装版破砕工List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            List<仮復旧部_舗装版破砕工> datalist = new List<仮復旧部_舗装版破砕工>();

            // A thickness is fetched only when its material flag is true, so each of these stays 0
            // for materials that are absent.
            decimal As厚 = 0.0m;
            decimal 無筋Co厚 = 0.0m;
            decimal 有筋Co厚 = 0.0m;
            decimal ILB厚 = 0.0m;
            decimal 特B厚 = 0.0m;

            // Thickness passed to the breaking-row price lookup. Each later true flag overwrites
            // it, so if several flags are true the last in the order As, 無筋Co, 有筋Co, ILB, 特B wins.
            // If none is true it stays 0.
            decimal 表層厚 = 0.0m;

            // The five flags are computed independently from the same structure and type code.
            // Nothing here forces them to be exclusive, so more than one block below can be
            // emitted.
            bool is表基層にAs含む = Util.舗装Util.本復旧計算用_仮復旧部_Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE);
            bool is表基層にCo含む = Util.舗装Util.本復旧計算用_仮復旧部_Is表基層にCo含む(item.舗装構成, item.復旧タイプCODE);
            bool is表基層に有筋Co含む = Util.舗装Util.本復旧計算用_仮復旧部_Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE);
            bool is表基層にILB含む = Util.舗装Util.本復旧計算用_仮復旧部_Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE);
            bool is表基層に特B含む = Util.舗装Util.本復旧計算用_仮復旧部_Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE);

            if (is表基層にAs含む)
            {
                As厚 = Util.舗装Util.本復旧計算用_仮復旧部_As厚の取得(item.舗装構成, item.復旧タイプCODE);
                表層厚 = As厚;
            }

            if (is表基層にCo含む)
            {
                無筋Co厚 = Util.舗装Util.本復旧計算用_仮復旧部_無筋Co厚の取得(item.舗装構成, item.復旧タイプCODE);
                表層厚 = 無筋Co厚;
            }

            if (is表基層に有筋Co含む)
            {
                有筋Co厚 = Util.舗装Util.本復旧計算用_仮復旧部_有筋Co厚の取得(item.舗装構成, item.復旧タイプCODE);
                表層厚 = 有筋Co厚;
            }
            if (is表基層にILB含む)
            {
                ILB厚 = Util.舗装Util.本復旧計算用_仮復旧部_ILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                表層厚 = ILB厚;
            }
            if (is表基層に特B含む)
            {
                特B厚 = Util.舗装Util.本復旧計算用_仮復旧部_特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                表層厚 = 特B厚;
            }

            // The prefix is obtained separately from the flags. It drives the breaking row's price
            // lookup, its Key and its タイプ label.
            string 表層prefix = Util.舗装Util.本復旧計算用_仮復旧部_表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
            // The breaking quantity is the area itself, not a volume, so the formula text just
            // states the area.
            string strKey表層 = "舗装版破砕工＝仮復旧面積＝" + 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(); ;

            // Stays empty, so the breaking row's 計算式_数式 is an empty string.
            string 表層格納用 = string.Empty;
            単価EntityDataModel entity単価基本表層用 = Util.単価Util.単価情報の取得_舗装版破砕工(表層prefix, 表層厚, item.施工区分CODE, true, _is本復旧単独);

            // Only the exact prefix "As" selects the As key. Any other value, including an empty
            // prefix, falls to the unreinforced-Co key.
            計算Key 計算Key_表層用;
            //表層用
            if (表層prefix == "As")
            {
                計算Key_表層用 = 計算Key.本復旧_As_舗装版破砕工_As;
            }
            else
            {
                計算Key_表層用 = 計算Key.本復旧_Co_舗装版破砕工_Co無筋;
            }

            // Added unconditionally, even when no material flag is true. Its 計算値 is the formatted
            // area.
            datalist.Add(new 仮復旧部_舗装版破砕工()
            {
                Key = 計算Key_表層用,
                タイプ = 表層prefix + "舗装版破砕",

                計算式_文字 = strKey表層,
                計算式_数式 = 表層格納用,
                式 = strKey表層,

                計算値 = 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本表層用.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単位 = entity単価基本表層用.単位,
                単価 = entity単価基本表層用.単価コード,
                単価名称 = 単価Util.単価名称の取得(entity単価基本表層用.CIVILコード),
                CIVILコード = entity単価基本表層用.CIVILコード,
            }); ;

            // Asphalt gets a single disposal row, with no separate demolition row. Its volume
            // comes from 体積計算 on the area and As厚.
            if (is表基層にAs含む)
            {
                //As,Coアスファルトコンクリート塊,As
                decimal As_アスコン等処分工 = Util.計算Util.体積計算(計算諸元.仮復旧_面積合計, As厚);
                // The wording formula shown to the user. The next line builds the numeric form as
                // area×thickness＝volume, each value passed through ConvertTo3DP_Str_計算用.
                string strAsこわし量 = "仮復旧面積×As厚";
                string strAsこわし量Key_数式 = string.Format("{0}×{1}＝{2}", 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(), As厚.ConvertTo3DP_Str_計算用(), As_アスコン等処分工.ConvertTo3DP_Str_計算用());
                // The disposal price is looked up with the material string "As". The Co blocks
                // below pass "Co" or "Co有筋" to the same lookup.
                単価EntityDataModel entity単価基本表層用As処分 = Util.単価Util.単価情報の取得_アスコン等処分工("As", item.施工区分CODE, _is本復旧単独);

                datalist.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_As_アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    計算式_文字 = strAsこわし量,
                    計算式_数式 = strAsこわし量Key_数式,
                    式 = strAsこわし量 + Environment.NewLine + strAsこわし量Key_数式,
                    計算値 = As_アスコン等処分工.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本表層用As処分.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本表層用As処分.単位,
                    単価 = entity単価基本表層用As処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本表層用As処分.CIVILコード),
                    CIVILコード = entity単価基本表層用As処分.CIVILコード,
                });
            }
            // Unreinforced concrete produces two rows: a demolition row, then a disposal row that
            // reuses the demolition volume.
            if (is表基層にCo含む)
            {
                //Co,Coこわし,Co無筋
                decimal Co_コンクリートこわし量_無筋 = Util.計算Util.体積計算(計算諸元.仮復旧_面積合計, 無筋Co厚);
                string strCoこわし量_無筋 = "仮復旧面積×Co厚";
                string strCoこわし量Key_無筋_数式 = string.Format("{0}×{1}＝{2}", 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(), 無筋Co厚.ConvertTo3DP_Str_計算用(), Co_コンクリートこわし量_無筋.ConvertTo3DP_Str_計算用());
                // The demolition lookup takes no material argument. The 有筋, ILB and 特B blocks
                // therefore call it with the same inputs.
                単価EntityDataModel entity単価基本表層用Co無筋 = Util.単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);

                datalist.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_Co無筋,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = strCoこわし量_無筋,
                    計算式_数式 = strCoこわし量Key_無筋_数式,
                    式 = strCoこわし量_無筋 + Environment.NewLine + strCoこわし量Key_無筋_数式,
                    計算値 = Co_コンクリートこわし量_無筋.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本表層用Co無筋.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本表層用Co無筋.単位,
                    単価 = entity単価基本表層用Co無筋.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本表層用Co無筋.CIVILコード),
                    CIVILコード = entity単価基本表層用Co無筋.CIVILコード,
                });

                //Co,Co処分,Co無筋
                単価EntityDataModel entity単価基本表層用Co無筋_処分 = Util.単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, _is本復旧単独);

                // The disposal quantity equals the demolition volume above. Only the wording
                // formula is shown, and 計算式_数式 is empty.
                datalist.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co処分_Co無筋,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = Co_コンクリートこわし量_無筋.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本表層用Co無筋_処分.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本表層用Co無筋_処分.単位,
                    単価 = entity単価基本表層用Co無筋_処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本表層用Co無筋_処分.CIVILコード),
                    CIVILコード = entity単価基本表層用Co無筋_処分.CIVILコード,
                });
            }
            // Same pattern as the unreinforced block, with its own Key values. Its disposal price
            // lookup passes "Co有筋" rather than "Co".
            if (is表基層に有筋Co含む)
            {
                //Co,Coこわし,Co有筋
                decimal Co_コンクリートこわし量_有筋 = Util.計算Util.体積計算(計算諸元.仮復旧_面積合計, 有筋Co厚);
                string strCoこわし量_有筋 = "仮復旧面積×Co厚";
                string strCoこわし量Key_有筋_数式 = string.Format("{0}×{1}＝{2}", 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(), 有筋Co厚.ConvertTo3DP_Str_計算用(), Co_コンクリートこわし量_有筋.ConvertTo3DP_Str_計算用());
                // Same demolition lookup as the unreinforced case, so any price difference between
                // the two comes only from the disposal lookup.
                単価EntityDataModel entity単価基本表層用Co有筋 = Util.単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);

                datalist.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_Co有筋,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = strCoこわし量_有筋,
                    計算式_数式 = strCoこわし量Key_有筋_数式,
                    式 = strCoこわし量_有筋 + Environment.NewLine + strCoこわし量Key_有筋_数式,
                    計算値 = Co_コンクリートこわし量_有筋.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本表層用Co有筋.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本表層用Co有筋.単位,
                    単価 = entity単価基本表層用Co有筋.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本表層用Co有筋.CIVILコード),
                    CIVILコード = entity単価基本表層用Co有筋.CIVILコード,
                });

                //Co,Co処分,Co有筋

                単価EntityDataModel entity単価基本表層用Co有筋_処分 = Util.単価Util.単価情報の取得_アスコン等処分工("Co有筋", item.施工区分CODE, _is本復旧単独);
                datalist.Add(new 仮復旧部_舗装版破砕工()
                {
                    //Co処分
                    Key = 計算Key.本復旧_Co処分_Co有筋,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = Co_コンクリートこわし量_有筋.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本表層用Co有筋_処分.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本表層用Co有筋_処分.単位,
                    単価 = entity単価基本表層用Co有筋_処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本表層用Co有筋_処分.CIVILコード),
                    CIVILコード = entity単価基本表層用Co有筋_処分.CIVILコード,
                });
            }
            // Interlocking block is treated as concrete demolition, with volume from 体積計算 on the
            // area and ILB厚. The disposal price uses the "Co" material string.
            if (is表基層にILB含む)
            {
                //Co,Coこわし,ILB
                decimal Co_コンクリートこわし量_ILB = Util.計算Util.体積計算(計算諸元.仮復旧_面積合計, ILB厚);
                // The label names interlocking thickness. The numeric formula uses ILB厚.
                string strCoこわし量_ILB = "仮復旧面積×インターロッキング厚";
                string strCoこわし量Key_ILB_数式 = string.Format("{0}×{1}＝{2}", 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(), ILB厚.ConvertTo3DP_Str_計算用(), Co_コンクリートこわし量_ILB.ConvertTo3DP_Str_計算用());
                単価EntityDataModel entity単価基本表層用Coこわし工_ILB = Util.単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);

                datalist.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_ILB,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = strCoこわし量_ILB,
                    計算式_数式 = strCoこわし量Key_ILB_数式,
                    式 = strCoこわし量_ILB + Environment.NewLine + strCoこわし量Key_ILB_数式,
                    計算値 = Co_コンクリートこわし量_ILB.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本表層用Coこわし工_ILB.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本表層用Coこわし工_ILB.単位,
                    単価 = entity単価基本表層用Coこわし工_ILB.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本表層用Coこわし工_ILB.CIVILコード),
                    CIVILコード = entity単価基本表層用Coこわし工_ILB.CIVILコード,
                });

                //Co,Co処分,ILB
                単価EntityDataModel entity単価基本表層用Co処分_ILB = Util.単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, _is本復旧単独);

                // Quantity reuses the ILB demolition volume. The Key keeps this row distinct from
                // the other Co disposal rows.
                datalist.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co処分_ILB,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = Co_コンクリートこわし量_ILB.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE,entity単価基本表層用Co処分_ILB.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本表層用Co処分_ILB.単位,
                    単価 = entity単価基本表層用Co処分_ILB.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本表層用Co処分_ILB.CIVILコード),
                    CIVILコード = entity単価基本表層用Co処分_ILB.CIVILコード,
                });
            }
            // Special blocks follow the ILB pattern: a concrete demolition row on area and 特B厚,
            // then a "Co" disposal row with the same volume.
            if (is表基層に特B含む)
            {
                //Co,Coこわし,特B
                decimal Co_コンクリートこわし量_特B = Util.計算Util.体積計算(計算諸元.仮復旧_面積合計, 特B厚);
                string strCoこわし量_特B = "仮復旧面積×特殊ブロック厚";
                string strCoこわし量Key_特B_数式 = string.Format("{0}×{1}＝{2}", 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(), 特B厚.ConvertTo3DP_Str_計算用(), Co_コンクリートこわし量_特B.ConvertTo3DP_Str_計算用());
                単価EntityDataModel entity単価基本表層用Coこわし工_特B = Util.単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);

                datalist.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co_コンクリートこわし工_特B,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = strCoこわし量_特B,
                    計算式_数式 = strCoこわし量Key_特B_数式,
                    式 = strCoこわし量_特B + Environment.NewLine + strCoこわし量Key_特B_数式,
                    計算値 = Co_コンクリートこわし量_特B.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本表層用Coこわし工_特B.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本表層用Coこわし工_特B.単位,
                    単価 = entity単価基本表層用Coこわし工_特B.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本表層用Coこわし工_特B.CIVILコード),
                    CIVILコード = entity単価基本表層用Coこわし工_特B.CIVILコード,
                });

                //Co,Co処分,特B
                単価EntityDataModel entity単価基本表層用Co処分_特B = Util.単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, _is本復旧単独);

                // Disposal quantity equals the 特B demolition volume computed above.
                datalist.Add(new 仮復旧部_舗装版破砕工()
                {
                    Key = 計算Key.本復旧_Co処分_特B,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = Co_コンクリートこわし量_特B.ConvertTo3DP_Str_計算用(),
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本表層用Co処分_特B.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本表層用Co処分_特B.単位,
                    単価 = entity単価基本表層用Co処分_特B.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本表層用Co処分_特B.CIVILコード),
                    CIVILコード = entity単価基本表層用Co処分_特B.CIVILコード,
                });
            }

            // The list holds at least the breaking row, plus two rows per Co-type material and one
            // for As.
            return datalist;

        }

        /// <summary>
        /// Returns exactly two rows: a crushed-stone excavation row, then a disposal row. The
        /// disposal row's quantity is the excavation volume. How the excavation depth is derived
        /// depends on the restoration type code.
        /// </summary>
        private List<仮復旧部_掘削工_路盤掘削_砕石> 仮復旧部_掘削工_路盤_砕石_掘削List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            List<仮復旧部_掘削工_路盤掘削_砕石> datalist = new List<仮復旧部_掘削工_路盤掘削_砕石>();

            // Set by whichever branch runs, then reused as the disposal row's quantity after the
            // branch.
            decimal 体積Key = 0.0m;
            // Both price lookups run before the branch, since each branch needs the excavation
            // price and the disposal row always follows. The disposal lookup also depends on the
            // item's 発生土処分方法CODE.
            単価EntityDataModel entity単価基本路盤掘削 = Util.単価Util.単価情報の取得_砕石_掘削工(_is本復旧単独);
            単価EntityDataModel entity単価基本発生土処分 = Util.単価Util.単価情報の取得_発生土処分工("砕石", item.施工区分CODE, item.発生土処分方法CODE, _is本復旧単独);

            // For type codes 1, 6, 9 and 12, the depth is the full-restoration surface-plus-base
            // thickness minus the temporary one. Every other code uses the temporary base-course
            // thickness.
            if (item.復旧タイプCODE == 1 || item.復旧タイプCODE == 6 ||
               item.復旧タイプCODE == 9 || item.復旧タイプCODE == 12)
            {
                decimal 本復旧表基厚 = Util.舗装Util.本復旧計算用_本復旧表基厚の取得(item.舗装構成, item.復旧タイプCODE);
                decimal 仮復旧表基厚 = Util.舗装Util.本復旧計算用_仮復旧表基厚の取得(item.舗装構成, item.復旧タイプCODE);

                // Example: area 20, 本復旧表基厚 0.15 and 仮復旧表基厚 0.05 give a depth of 0.10. The volume
                // is whatever 体積計算 returns for area 20 and depth 0.10. The difference is passed as
                // is, with no check on its sign.
                体積Key = Util.計算Util.体積計算(計算諸元.仮復旧_面積合計, 本復旧表基厚 - 仮復旧表基厚);

                //砕石掘削
                string 路盤掘削Str計算式_表記 = "仮復旧面積×(本復旧表基厚－仮復旧表基厚)";
                // The numeric formula shows area×(full−temporary)＝volume. The same volume value is
                // used for 計算値.
                string 路盤掘削Str計算式 = string.Format("{0}×({1}－{2})＝{3}", 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                                                                              本復旧表基厚.ConvertTo3DP_Str_計算用(),
                                                                              仮復旧表基厚.ConvertTo3DP_Str_計算用(),
                                                                              体積Key.ConvertTo3DP_Str_計算用());


                // 清算値 is set to an empty string on both rows of this method.
                datalist.Add(new 仮復旧部_掘削工_路盤掘削_砕石()
                {
                    Key = 計算Key.本復旧_砕石掘削掘削工,
                    タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                    計算式_文字 = 路盤掘削Str計算式_表記,
                    計算式_数式 = 路盤掘削Str計算式,
                    式 = 路盤掘削Str計算式_表記 + Environment.NewLine + 路盤掘削Str計算式,
                    計算値 = 体積Key.ConvertTo3DP_Str_計算用(),
                    清算値 = "",
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本路盤掘削.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本路盤掘削.単位,
                    単価 = entity単価基本路盤掘削.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本路盤掘削.CIVILコード),
                    CIVILコード = entity単価基本路盤掘削.CIVILコード,
                });
            }
            else
            {
                // Used for every type code outside 1, 6, 9 and 12.
                decimal 仮復旧路盤厚 = Util.舗装Util.本復旧計算用_仮復旧部_路盤厚の取得(item.舗装構成, item.復旧タイプCODE);

                体積Key = Util.計算Util.体積計算(計算諸元.仮復旧_面積合計, 仮復旧路盤厚);

                //砕石掘削
                string 路盤掘削Str計算式_表記 = "仮復旧面積×路盤厚";
                // Same shape as the other branch but with a single thickness:
                // area×thickness＝volume.
                string 路盤掘削Str計算式 = string.Format("{0}×{1}＝{2}", 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                                                                              仮復旧路盤厚.ConvertTo3DP_Str_計算用(),
                                                                              体積Key.ConvertTo3DP_Str_計算用());


                datalist.Add(new 仮復旧部_掘削工_路盤掘削_砕石()
                {
                    Key = 計算Key.本復旧_砕石掘削掘削工,
                    タイプ = "砕石掘削" + Environment.NewLine + "掘削工",
                    計算式_文字 = 路盤掘削Str計算式_表記,
                    計算式_数式 = 路盤掘削Str計算式,
                    式 = 路盤掘削Str計算式_表記 + Environment.NewLine + 路盤掘削Str計算式,
                    計算値 = 体積Key.ConvertTo3DP_Str_計算用(),
                    清算値 = "",
                    単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本路盤掘削.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = entity単価基本路盤掘削.単位,
                    単価 = entity単価基本路盤掘削.単価コード,
                    単価名称 = 単価Util.単価名称の取得(entity単価基本路盤掘削.CIVILコード),
                    CIVILコード = entity単価基本路盤掘削.CIVILコード,
                });

            }

            //砕石

            datalist.Add(new 仮復旧部_掘削工_路盤掘削_砕石()
            {
                Key = 計算Key.本復旧_砕石処分,
                タイプ = "砕石処分",
                計算式_文字 = "発生土処分工＝砕石掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝砕石掘削量",
                計算値 = 体積Key.ConvertTo3DP_Str_計算用(),
                清算値 = "",
                単価区分 = 単価区分判定(item.単価区分CODE, entity単価基本発生土処分.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                単位 = entity単価基本発生土処分.単位,
                単価 = entity単価基本発生土処分.単価コード,
                単価名称 = 単価Util.単価名称の取得(entity単価基本発生土処分.CIVILコード),
                CIVILコード = entity単価基本発生土処分.CIVILコード,
            });

            // The crushed-stone disposal row, added just above, is appended after either branch.
            // Its quantity equals 体積Key, so the list always has the excavation row first and the
            // disposal row second.
            return datalist;
        }

    }
}
