/*
 * Builds the quantity rows for one paved attachment-pipe cross-section. 計算諸元作成 first reduces the
 * section view model to a 舗装_計算諸元 of widths, lengths, depths and derived areas. Each List作成 method
 * then takes that basis and the same view model and returns display rows. A row carries formula
 * text, a computed value formatted through ConvertTo3DP_Str_計算用, and unit, price code and CIVIL
 * code from 単価Util. The basis must exist before any list method runs, because every one of them
 * reads its areas or depths. Work-category text comes from the inherited 施工区分判定.
 */
using System;
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Util;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面;
using System.Collections.Generic;
using 精算システム_公ます.Model.ViewModel.計算実行;

namespace 精算システム_公ます.Service.計算実行.取付管断面
{
    /// <summary>
    /// Holds no instance fields of its own, so each method's result depends only on its arguments
    /// and the 舗装Util and 単価Util lookups it calls.
    /// </summary>
    public class 舗装計算Service : 取付管断面計算BaseService
    {
        /// <summary>
        /// Returns a new basis object on each call; 取付管_掘削幅 is used only when the section's own
        /// width is blank.
        /// </summary>
        public 舗装_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            var 計算諸元data = new 舗装_計算諸元();
            // A null, empty or whitespace-only 掘削幅 on the section falls back to the shared 取付管_掘削幅
            // string, so a section can override the common width but never leave it empty.
            計算諸元data.掘削幅 = string.IsNullOrWhiteSpace(取付管断面vm.掘削幅)
                ? 取付管_掘削幅.ConvertTo3DP_計算用()
                : 取付管断面vm.掘削幅.ConvertTo3DP_計算用();
            // Depths are taken from the Cal_ properties, which already hold computed values, while
            // width and length come from the raw input fields.
            計算諸元data.掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            計算諸元data.上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用();
            計算諸元data.下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用();
            計算諸元data.平均掘削深 = 取付管断面vm.Cal_平均掘削深.ConvertTo3DP_計算用();
            計算諸元data.舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // Breaking area is the excavated plan area less the pavement deduction; per the
            // formula text built later, width 0.800 and length 3.000 with deduction 0.500 give
            // 2.400 − 0.500 = 1.900.
            計算諸元data.舗装版破砕面積 = 計算Util.面積計算(計算諸元data.掘削幅, 計算諸元data.掘削延長) - 計算諸元data.舗装控除面積;
            // Excavation area and backfill area on the next line are both the full width × length
            // with no deduction, so they always match; 計算諸元List作成 relies on this when it prints
            // them as one formula.
            計算諸元data.掘削面積 = 計算Util.面積計算(計算諸元data.掘削幅, 計算諸元data.掘削延長);
            計算諸元data.埋戻面積 = 計算Util.面積計算(計算諸元data.掘削幅, 計算諸元data.掘削延長);
            // Restoration area uses the same expression as the breaking area, so the two are
            // always equal for a given basis.
            計算諸元data.復旧面積 = 計算Util.面積計算(計算諸元data.掘削幅, 計算諸元data.掘削延長) - 計算諸元data.舗装控除面積;
            return 計算諸元data;
        }

        /// <summary>
        /// Produces five read-only explanation rows in a fixed order: dimensions, average depth,
        /// breaking area, excavation/backfill area, and restoration area.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 舗装_計算諸元 計算諸元)
        {
            var list = new List<計算諸元>();

            // The dimension row has neither a Key nor a computed value; it exists only to show the
            // inputs behind the later formulas.
            list.Add(new 計算諸元
            {
                式 = string.Format("掘削幅＝{0} 掘削延長＝{1}",
                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用()),
                単位 = 単位.長さm
            });

            list.Add(new 計算諸元
            {
                式 = string.Format("平均掘削深＝（上流側掘削深＋下流側掘削深）/2" + Environment.NewLine + "（{0}＋{1}）/2＝{2}",
                    計算諸元.上流側掘削深.ConvertTo3DP_Str_計算用(),
                    計算諸元.下流側掘削深.ConvertTo3DP_Str_計算用(),
                    計算諸元.平均掘削深.ConvertTo3DP_Str_計算用()),
                単位 = 単位.長さm
            });

            list.Add(new 計算諸元
            {
                式 = string.Format("舗装版破砕面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine + "{0}×{1}－{2}＝{3}",
                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用(),
                    計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用()),
                単位 = 単位.面積
            });

            list.Add(new 計算諸元
            {
                式 = string.Format("掘削面積＝埋戻面積＝掘削幅×掘削延長＝{0}×{1}＝{2}",
                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削面積.ConvertTo3DP_Str_計算用()),
                単位 = 単位.面積
            });

            // This is the only row here with a Key and 計算諸元用_計算値, so the restoration area is the
            // one basis value other code can look up by 計算Key.
            list.Add(new 計算諸元
            {
                Key = 計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = string.Format("復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine + "{0}×{1}－{2}＝{3}",
                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    計算諸元.舗装控除面積.ConvertTo3DP_Str_計算用(),
                    計算諸元.復旧面積.ConvertTo3DP_Str_計算用()),
                単位 = 単位.面積
            });
            return list;
        }

        /// <summary>
        /// 断面2-1　舗装版切断工
        /// 断面2-3　舗装版切断工
        /// 断面2-5　Co切断舗装版切断工
        /// </summary>
        public List<舗装版切断工> 舗装版切断工List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元
              , bool is取付管先頭断面flg, bool is取付管最終断面flg, string 桝_掘削幅, bool has桝断面
    , int 取付管断面Count, bool isL桝, bool is舗装切断延長Zoro)
        {
            // Always returns exactly one row; the branch below picks the material, thickness and
            // key, and the chain after it picks which sides of the trench are counted as cut
            // length.
            var list = new List<舗装版切断工>();

            // The cut deduction length is subtracted in every branch of the length calculation.
            var 控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            // The 桝 width matters only in branches where has桝断面 is true, where it is compared with
            // the pipe trench width.
            var 桝掘削幅 = 桝_掘削幅.ConvertToDecimal();

            string name;
            decimal 表層または表基層の厚さ;
            string 処分kind = "";
            bool is特ブロックflg = false;
            計算Key 計算key;
            // When the first surface layer contains interlocking or special blocks, the row is
            // always priced as a Co cut, with the block thickness standing in for the surface
            // thickness.
            if (舗装Util.Is表層1にILBまたは特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                name = "Co";
                計算key = 計算Key.舗装版切断工_Co切断舗装版切断工;
                is特ブロックflg = true;
                // Interlocking is tested before special block, so a composition matching both is
                // treated as interlocking.
                if (舗装Util.Is表層1にILB含む(item.舗装構成, item.復旧タイプCODE))
                {
                    表層または表基層の厚さ = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);
                    // 処分kind is appended after the numeric formula in 式, and is empty for ordinary
                    // As or Co surfaces.
                    処分kind = "※インターロッキングの為計上しない。";
                }
                else
                {
                    表層または表基層の厚さ = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);
                    処分kind = "※特殊ブロックの為計上しない。";
                }
            }
            else
            {
                // Only an exact "As" prefix takes the asphalt path; any other returned prefix,
                // including an empty one, is priced with the Co thickness and Co key.
                name = 舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE);
                if (name.Equals("As"))
                {
                    表層または表基層の厚さ = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
                    計算key = 計算Key.舗装版切断工_As切断舗装版切断工;
                }
                else
                {
                    表層または表基層の厚さ = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
                    計算key = 計算Key.舗装版切断工_Co切断舗装版切断工;
                }
            }

            // The price lookup uses the same name that is later shown in タイプ, so "Co" from the
            // block branch selects a concrete cutting price.
            var 単価info = 単価Util.単価情報の取得_舗装切断工(name, 表層または表基層の厚さ);

            decimal 切断延長;
            string 計算式_文字;
            string 計算式_数式;

            // Branches are tested in order, and the first match wins. This first case, a lone pipe
            // section with no 桝 section, counts all four sides: length 3.000, width 0.800,
            // deduction 0.500 gives 6.000 + 1.600 − 0.500 = 7.100.
            if (!has桝断面 && 取付管断面Count == 1)
            {
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算Util.延長計算(計算諸元.掘削幅, 2) - 控除長;
                計算式_文字 = "掘削延長×2＋掘削幅×2－控除長";
                計算式_数式 = string.Format("{0}×2＋{1}×2－{2}＝{3}",
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    控除長.ConvertTo3DP_Str_計算用(),
                    切断延長.ConvertTo3DP_Str_計算用());
            }
            else if ((!has桝断面 && 取付管断面Count == 1)
                || (!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && is取付管最終断面flg)
                || (has桝断面 && 取付管断面Count == 1 && 桝掘削幅 >= 計算諸元.掘削幅 && has桝断面)
                || (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && is取付管最終断面flg)
                )
            {
                // Reached by the last of several sections when it is not also the first, with or
                // without a 桝. It is also reached by a lone section whose 桝 is at least as wide as
                // the trench. One end is counted once: 6.000 + 0.800 − 0.500 = 6.300.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 控除長;
                計算式_文字 = "掘削延長×2＋掘削幅－控除長";
                計算式_数式 = string.Format("{0}×2＋{1}－{2}＝{3}",
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    控除長.ConvertTo3DP_Str_計算用(),
                    切断延長.ConvertTo3DP_Str_計算用());
            }
            else if ((!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg)
                || (has桝断面 && 取付管断面Count > 1 && 桝掘削幅 >= 計算諸元.掘削幅 && has桝断面)
                || (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg)
                )
            {
                // Covers a middle section, and also the first of several sections when the 桝 is at
                // least as wide as the trench. Only the two long sides are counted: 6.000 − 0.500
                // = 5.500. A last non-first section never gets here, because the previous branch
                // catches it first.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                計算式_文字 = "掘削延長×2－控除長";
                計算式_数式 = string.Format("{0}×2－{1}＝{2}",
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    控除長.ConvertTo3DP_Str_計算用(),
                    切断延長.ConvertTo3DP_Str_計算用());
            }
            else if (has桝断面 && 取付管断面Count > 1 && 桝掘削幅 < 計算諸元.掘削幅 && has桝断面 && is取付管先頭断面flg)
            {
                // For the first of several sections beside a narrower 桝, an L-type 桝 with
                // is舗装切断延長Zoro set drops the end entirely, as in the middle-section case.
                if (isL桝 && is舗装切断延長Zoro)
                {
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                    計算式_文字 = "掘削延長×2－控除長";
                    計算式_数式 = string.Format("{0}×2－{1}＝{2}",
                      計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                      控除長.ConvertTo3DP_Str_計算用(),
                      切断延長.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    // Otherwise only the strip of the end wider than the 桝 is added: trench width
                    // 0.800 and 桝 width 0.600 give 6.000 + 0.200 − 0.500 = 5.700.
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + (計算諸元.掘削幅 - 桝掘削幅) - 控除長;
                    計算式_文字 = "掘削延長×2＋(取付管掘削幅－桝部掘削幅)－控除長";
                    計算式_数式 = string.Format("{0}×2＋({1}－{2})－{3}＝{4}",
               計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
               桝掘削幅.ConvertTo3DP_Str_計算用(),
               控除長.ConvertTo3DP_Str_計算用(),
               切断延長.ConvertTo3DP_Str_計算用());
                }
            }
            else if (has桝断面 && 取付管断面Count == 1 && 桝掘削幅 < 計算諸元.掘削幅 && has桝断面 && is取付管先頭断面flg)
            {
                if (isL桝 && is舗装切断延長Zoro)
                {
                    // A lone section that is first, beside a narrower 桝, still counts its far end;
                    // the L-type flag only removes the extra width-difference strip.
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 控除長;
                    計算式_文字 = "掘削延長×2＋掘削幅－控除長";
                    計算式_数式 = string.Format("{0}×2＋{1}－{2}＝{3}",
                      計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                      計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                      控除長.ConvertTo3DP_Str_計算用(),
                      切断延長.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    // Without that flag both the far end and the uncovered strip at the 桝 end are
                    // added: 6.000 + 0.800 + 0.200 − 0.500 = 6.500.
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 + (計算諸元.掘削幅 - 桝掘削幅) - 控除長;
                    計算式_文字 = "掘削延長×2＋掘削幅＋(取付管掘削幅－桝部掘削幅)－控除長";
                    計算式_数式 = string.Format("{0}×2＋{1}＋({2}－{3})－{4}＝{5}",
               計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
               桝掘削幅.ConvertTo3DP_Str_計算用(),
               控除長.ConvertTo3DP_Str_計算用(),
               切断延長.ConvertTo3DP_Str_計算用());
                }
            }
            else
            {
                // Catches combinations no branch above names, such as the first of several
                // sections with no 桝 section. These are counted like a middle section.
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                計算式_文字 = "掘削延長×2－控除長";
                計算式_数式 = string.Format("{0}×2－{1}＝{2}",
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    控除長.ConvertTo3DP_Str_計算用(),
                    切断延長.ConvertTo3DP_Str_計算用());
            }

            // 清算値 is a formatted zero only for interlocking or special-block surfaces, matching
            // the 処分kind note; for As and Co it stays an empty string.
            list.Add(new 舗装版切断工
            {
                Key = 計算key,
                タイプ = name + "切断" + Environment.NewLine + "舗装版切断工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1} {2}",
                    計算式_文字,
                    計算式_数式,
                    処分kind),
                計算値 = 切断延長.ConvertTo3DP_Str_計算用(),
                清算値 = is特ブロックflg ? decimal.Zero.ConvertTo3DP_Str_計算用() : string.Empty,
                単位 = 単価info.単位,
                施工区分 = 施工区分判定(item.施工区分CODE),
                単価 = 単価info.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価info.CIVILコード),
                CIVILコード = 単価info.CIVILコード
            });

            return list;
        }

        /// <summary>
        /// 断面2-1  舗装版切断工(斜め)
        /// 断面2-3　舗装版切断工(斜め)
        /// 断面2-5   As斜め切断工
        /// 断面2-5   As処分アスコン等処分工
        /// </summary>
        public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元
    , string 桝掘削幅, bool is取付管先頭断面flg, bool is取付管最終断面flg, bool has桝断面
    , int 取付管断面Count, bool isL桝, bool is舗装切断延長Zoro)
        {
            // Uses the same side-selection rules as 舗装版切断工List作成, but yields two rows, the oblique
            // cut and its asphalt disposal, or none at all.
            var list = new List<舗装版切断工_斜め切断>();

            // Type code 0 means no oblique cut was entered, so the method returns an empty list
            // before any price lookup.
            if (item.斜め切断タイプCODE.Equals(0))
            {
                // 未入力の場合は計上しない
                return list;
            }

            // The cut price depends only on the oblique type code, not on the surface thickness.
            var info = 単価Util.単価情報の取得_舗装切断工_斜め(item.斜め切断タイプCODE);
            // Disposal is always priced as asphalt ("As") for the section's work category,
            // whatever the surface material is.
            var アスinfo = 単価Util.単価情報の取得_アスコン等処分工("As", item.施工区分CODE);

            var 桝掘削幅値 = 桝掘削幅.ConvertToDecimal();

            decimal 切断延長;
            var 控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();
            string 計算式_文字;
            string 計算式_数式;

            // This chain repeats the cut-length chain above case for case, using the parsed 桝掘削幅値.
            // A change to one chain usually needs the same change in the other so that both rows
            // agree.
            if (!has桝断面 && 取付管断面Count == 1)
            {
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算Util.延長計算(計算諸元.掘削幅, 2) - 控除長;
                計算式_文字 = "掘削延長×2＋掘削幅×2－控除長";
                計算式_数式 = string.Format("{0}×2＋{1}×2－{2}＝{3}",
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    控除長.ConvertTo3DP_Str_計算用(),
                    切断延長.ConvertTo3DP_Str_計算用());
            }
            else if ((!has桝断面 && 取付管断面Count == 1)
                || (!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && is取付管最終断面flg)
                || (has桝断面 && 取付管断面Count == 1 && 桝掘削幅値 >= 計算諸元.掘削幅 && has桝断面)
                || (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && is取付管最終断面flg)
                )
            {
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 控除長;
                計算式_文字 = "掘削延長×2＋掘削幅－控除長";
                計算式_数式 = string.Format("{0}×2＋{1}－{2}＝{3}",
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                    控除長.ConvertTo3DP_Str_計算用(),
                    切断延長.ConvertTo3DP_Str_計算用());
            }
            else if ((!has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg)
                || (has桝断面 && 取付管断面Count > 1 && 桝掘削幅値 >= 計算諸元.掘削幅 && has桝断面)
                || (has桝断面 && 取付管断面Count > 1 && !is取付管先頭断面flg && !is取付管最終断面flg)
                )
            {
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                計算式_文字 = "掘削延長×2－控除長";
                計算式_数式 = string.Format("{0}×2－{1}＝{2}",
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    控除長.ConvertTo3DP_Str_計算用(),
                    切断延長.ConvertTo3DP_Str_計算用());
            }
            else if (has桝断面 && 取付管断面Count > 1 && 桝掘削幅値 < 計算諸元.掘削幅 && has桝断面 && is取付管先頭断面flg)
            {
                if (isL桝 && is舗装切断延長Zoro)
                {
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                    計算式_文字 = "掘削延長×2－控除長";
                    計算式_数式 = string.Format("{0}×2－{1}＝{2}",
                      計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                      控除長.ConvertTo3DP_Str_計算用(),
                      切断延長.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + (計算諸元.掘削幅 - 桝掘削幅値) - 控除長;
                    計算式_文字 = "掘削延長×2＋(取付管掘削幅－桝部掘削幅)－控除長";
                    計算式_数式 = string.Format("{0}×2＋({1}－{2})－{3}＝{4}",
               計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
               桝掘削幅値.ConvertTo3DP_Str_計算用(),
               控除長.ConvertTo3DP_Str_計算用(),
               切断延長.ConvertTo3DP_Str_計算用());
                }
            }
            else if (has桝断面 && 取付管断面Count == 1 && 桝掘削幅値 < 計算諸元.掘削幅 && has桝断面 && is取付管先頭断面flg)
            {
                if (isL桝 && is舗装切断延長Zoro)
                {
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 - 控除長;
                    計算式_文字 = "掘削延長×2＋掘削幅－控除長";
                    計算式_数式 = string.Format("{0}×2＋{1}－{2}＝{3}",
                      計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                      計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                      控除長.ConvertTo3DP_Str_計算用(),
                      切断延長.ConvertTo3DP_Str_計算用());
                }
                else
                {
                    切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) + 計算諸元.掘削幅 + (計算諸元.掘削幅 - 桝掘削幅値) - 控除長;
                    計算式_文字 = "掘削延長×2＋掘削幅＋(取付管掘削幅－桝部掘削幅)－控除長";
                    計算式_数式 = string.Format("{0}×2＋{1}＋({2}－{3})－{4}＝{5}",
               計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
               計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
               桝掘削幅値.ConvertTo3DP_Str_計算用(),
               控除長.ConvertTo3DP_Str_計算用(),
               切断延長.ConvertTo3DP_Str_計算用());
                }
            }
            else
            {
                切断延長 = 計算Util.延長計算(計算諸元.掘削延長, 2) - 控除長;
                計算式_文字 = "掘削延長×2－控除長";
                計算式_数式 = string.Format("{0}×2－{1}＝{2}",
                    計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                    控除長.ConvertTo3DP_Str_計算用(),
                    切断延長.ConvertTo3DP_Str_計算用());
            }

            // The first row records the cut length; its key and タイプ are fixed to the As oblique
            // cut.
            list.Add(new 舗装版切断工_斜め切断
            {
                Key = 計算Key.舗装版切断工_As斜め切断工,
                タイプ = "As斜め切断",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}",
                    計算式_文字,
                    計算式_数式),
                計算値 = 切断延長.ConvertTo3DP_Str_計算用(),
                単位 = info.単位,
                単価 = info.単価コード,
                単価名称 = 単価Util.単価名称の取得(info.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = info.CIVILコード
            });

            // Default thickness is 0.10 for type code 1, and 0.15 for every other non-zero code.
            var 斜め切断厚 = item.斜め切断タイプCODE.Equals(1) ? decimal.Parse("0.10") : decimal.Parse("0.15");
            // A non-blank 斜め切断厚 on the section replaces the type default.
            if (!string.IsNullOrWhiteSpace(item.斜め切断厚))
            {
                斜め切断厚 = item.斜め切断厚.ConvertToDecimal();
            }

            // The disposal volume is based on the cut length just computed, after the cut
            // deduction.
            var 実体積 = 切断延長;
            // Per the formula text, thickness × thickness × length is halved: 0.10 × 0.10 × 5.500
            // / 2 = 0.0275 before three-decimal formatting.
            var de = 計算Util.体積計算(斜め切断厚, 斜め切断厚, 実体積) / 2;
            計算式_文字 = "As厚×As厚×切断延長/2";

            計算式_数式 = string.Format("{0}×{1}×{2}/2＝{3}",
                斜め切断厚.ConvertTo3DP_Str_計算用(),
                斜め切断厚.ConvertTo3DP_Str_計算用(),
                実体積.ConvertTo3DP_Str_計算用(),
                de.ConvertTo3DP_Str_計算用());

            // The second row reuses 計算式_文字 and 計算式_数式 after they were reassigned to the volume
            // formula, so the first row still holds the length formula it was given.
            list.Add(new 舗装版切断工_斜め切断
            {
                Key = 計算Key.舗装版切断工_As処分アスコン等処分工,
                タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}",
                    計算式_文字,
                    計算式_数式),
                計算値 = de.ConvertTo3DP_Str_計算用(),
                単位 = アスinfo.単位,
                単価 = アスinfo.単価コード,
                単価名称 = 単価Util.単価名称の取得(アスinfo.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = アスinfo.CIVILコード
            });

            return list;
        }

        /// <summary>
        /// 舗装版破砕工
        /// </summary>
        public List<舗装版破砕工> 舗装版破砕工List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元)
        {
            // Each of the four layer tests below is independent, so a mixed composition can yield
            // rows for several materials. Each match adds two rows, and an empty list results when
            // none match.
            var list = new List<舗装版破砕工>();

            var 控除長 = item.共通_掘削埋戻_切断控除長.ConvertToDecimal();

            // Both As and Co thicknesses and volumes are computed up front, even though each is
            // used only inside its own branch.
            var As厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE);
            // The As disposal volume is breaking area × As thickness per its formula text: 1.900 ×
            // 0.050 = 0.095.
            var As体積 = 計算Util.面積計算(計算諸元.舗装版破砕面積, As厚);

            var Co厚 = 舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE);
            var Co体積 = 計算Util.体積計算(計算諸元.舗装版破砕面積, Co厚);

            // The As breaking row's value is the breaking area itself; its 計算式_数式 is empty because
            // the area was already derived in the basis.
            if (舗装Util.Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE))
            {
                var 舗装版破砕 = 単価Util.単価情報の取得_舗装版破砕工("As", As厚, item.施工区分CODE);
                var アス処分 = 単価Util.単価情報の取得_アスコン等処分工("As", item.施工区分CODE);

                var 計算式_文字 = string.Format("舗装版破砕工＝舗装版破砕面積＝{0}", 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用());
                var 計算式_数式 = string.Empty;
                list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_As舗装版破砕工,
                    タイプ = "As舗装版破砕",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単位 = 舗装版破砕.単位,
                    単価 = 舗装版破砕.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装版破砕.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 舗装版破砕.CIVILコード
                });

                var 計算式_文字1 = "舗装版破砕面積×As厚";
                var 計算式_数式1 = string.Format("{0}×{1}＝{2}",
                    計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    As厚.ConvertTo3DP_Str_計算用(),
                    As体積.ConvertTo3DP_Str_計算用()
                    );

                list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_As処分アスコン等処分工,
                    タイプ = "As処分" + Environment.NewLine + "アスコン等処分工",
                    計算式_文字 = 計算式_文字1,
                    計算式_数式 = 計算式_数式1,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}",
                    計算式_文字1,
                    計算式_数式1),
                    計算値 = As体積.ConvertTo3DP_Str_計算用(),
                    単位 = アス処分.単位,
                    単価 = アス処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(アス処分.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = アス処分.CIVILコード
                });
            }

            if (舗装Util.Is表基層にCo含む(item.舗装構成, item.復旧タイプCODE))
            {
                // Reinforced concrete changes both the breaking price and the disposal price
                // through the "Co有筋" name.
                var name = 舗装Util.Is表基層に有筋Co含む(item.舗装構成, item.復旧タイプCODE) ? "Co有筋" : "Co";
                var 舗装版破砕 = 単価Util.単価情報の取得_舗装版破砕工(name, Co厚, item.施工区分CODE);
                var Co処分 = 単価Util.単価情報の取得_アスコン等処分工(name, item.施工区分CODE);

                var 計算式_文字 = string.Format("舗装版破砕工＝舗装版破砕面積＝{0}", 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用());
                var 計算式_数式 = string.Empty;

                list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = 計算式_文字,
                    計算値 = 計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    単位 = 舗装版破砕.単位,
                    単価 = 舗装版破砕.単価コード,
                    単価名称 = 単価Util.単価名称の取得(舗装版破砕.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = 舗装版破砕.CIVILコード
                });

                var 計算式_文字1 = "舗装版破砕面積×Co厚";
                var 計算式_数式1 = string.Format("{0}×{1}＝{2}",
                    計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    Co厚.ConvertTo3DP_Str_計算用(),
                    Co体積.ConvertTo3DP_Str_計算用()
                    );

                list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_Co処分アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = 計算式_文字1,
                    計算式_数式 = 計算式_数式1,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}",
                    計算式_文字1,
                    計算式_数式1),
                    計算値 = Co体積.ConvertTo3DP_Str_計算用(),
                    単位 = Co処分.単位,
                    単価 = Co処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(Co処分.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = Co処分.CIVILコード
                });
            }

            // Special-block layers are priced as concrete demolition, by volume rather than area,
            // and their disposal uses the plain "Co" disposal price.
            if (舗装Util.Is表基層に特B含む(item.舗装構成, item.復旧タイプCODE))
            {
                var clpが破砕シートなので = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE);
                var cl処分 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE);

                var 特B厚 = 舗装Util.表基層から特B厚の取得(item.舗装構成, item.復旧タイプCODE);

                // The volume is recomputed for the formula text and both row values rather than
                // stored, so all three show the same area × thickness result.
                var 計算式_文字 = "舗装版破砕面積×特殊ブロック厚";
                var 計算式_数式 = string.Format("{0}×{1}＝{2}",
                    計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    特B厚.ConvertTo3DP_Str_計算用(),
                    計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用()
                    );

                list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}",
                    計算式_文字,
                    計算式_数式),
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用(),
                    単位 = clpが破砕シートなので.単位,
                    単価 = clpが破砕シートなので.単価コード,
                    単価名称 = 単価Util.単価名称の取得(clpが破砕シートなので.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = clpが破砕シートなので.CIVILコード
                });

                // The disposal row states that its quantity equals the demolition quantity and
                // carries the same volume.
                list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_特B_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 特B厚).ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = cl処分.単位,
                    単価 = cl処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(cl処分.CIVILコード),
                    CIVILコード = cl処分.CIVILコード
                });
            }

            // Interlocking layers are handled exactly like special blocks, differing only in the
            // thickness source and the row keys.
            if (舗装Util.Is表基層にILB含む(item.舗装構成, item.復旧タイプCODE))
            {
                var clpが破砕シートなので = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE);
                var cl処分 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE);

                var インターロッキング厚 = 舗装Util.表基層からILB厚の取得(item.舗装構成, item.復旧タイプCODE);

                var 計算式_文字 = "舗装版破砕面積×インターロッキング厚";
                var 計算式_数式 = string.Format("{0}×{1}＝{2}",
                    計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                    インターロッキング厚.ConvertTo3DP_Str_計算用(),
                    計算Util.体積計算(計算諸元.舗装版破砕面積, インターロッキング厚).ConvertTo3DP_Str_計算用()
                    );

                list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし工,
                    タイプ = "Coこわし" + Environment.NewLine + "コンクリートこわし工",
                    計算式_文字 = 計算式_文字,
                    計算式_数式 = 計算式_数式,
                    式 = string.Format("{0}" + Environment.NewLine + "{1}",
                    計算式_文字,
                    計算式_数式),
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, インターロッキング厚).ConvertTo3DP_Str_計算用(),
                    単位 = clpが破砕シートなので.単位,
                    単価 = clpが破砕シートなので.単価コード,
                    単価名称 = 単価Util.単価名称の取得(clpが破砕シートなので.CIVILコード),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    CIVILコード = clpが破砕シートなので.CIVILコード
                });

                list.Add(new 舗装版破砕工
                {
                    Key = 計算Key.舗装版破砕工_ILB_Coこわしコンクリートこわし_アスコン等処分工,
                    タイプ = "Co処分",
                    計算式_文字 = "アスコン等処分工＝Coこわし量",
                    計算式_数式 = string.Empty,
                    式 = "アスコン等処分工＝Coこわし量",
                    計算値 = 計算Util.体積計算(計算諸元.舗装版破砕面積, インターロッキング厚).ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(item.施工区分CODE),
                    単位 = cl処分.単位,
                    単価 = cl処分.単価コード,
                    単価名称 = 単価Util.単価名称の取得(cl処分.CIVILコード),
                    CIVILコード = cl処分.CIVILコード
                });
            }

            // Row order follows the tests: As, Co, special block, then interlocking.
            return list;
        }

        /// <summary>
        /// 掘削工－路盤－砕石・掘削
        /// 掘削工－路盤－砕石・処分
        /// </summary>
        public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元)
        {
            // Delegates entirely to the inherited 掘削工_路盤砕石List作成, passing the breaking area as the
            // plan area for the crushed-stone base.
            return 掘削工_路盤砕石List作成(
                                item.施工区分CODE,
                                item.発生土処分方法CODE,
                                item.復旧タイプCODE,
                                計算諸元.舗装版破砕面積,
                                item.舗装構成
                                );
        }

        /// <summary>
        /// 掘削工－路盤－遮断砂・掘削
        /// 掘削工－路盤－遮断砂・処分
        /// </summary>
        public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元)
        {
            // Yields the excavation and disposal rows for the sand layer, or nothing when the
            // composition has no sand.
            var list = new List<掘削工_路盤掘削_遮断砂>();
            var 遮断砂厚 = 舗装Util.遮断砂厚の取得(item.舗装構成, item.復旧タイプCODE);
            // A zero sand thickness means the composition has no sand layer, so no rows and no
            // price lookups are produced.
            if (遮断砂厚.Equals(decimal.Zero))
            {
                return list;
            }
            // Volume is breaking area × sand thickness, e.g. 1.900 × 0.100 = 0.190.
            var 遮断砂体積 = 計算Util.体積計算(計算諸元.舗装版破砕面積, 遮断砂厚);

            var 掘削の単価info = 単価Util.単価情報の取得_遮断砂_掘削工();
            // Disposal price depends on the work category and the surplus-soil disposal method,
            // while the excavation price takes no arguments.
            var 処分の単価info = 単価Util.単価情報の取得_発生土処分工("遮断砂", item.施工区分CODE, item.発生土処分方法CODE);

            var 計算式_文字 = "舗装版破砕面積×遮断砂厚";
            var 計算式_数式 = string.Format("{0}×{1}＝{2}",
                計算諸元.舗装版破砕面積.ConvertTo3DP_Str_計算用(),
                遮断砂厚.ConvertTo3DP_Str_計算用(),
                遮断砂体積.ConvertTo3DP_Str_計算用()
                );

            list.Add(new 掘削工_路盤掘削_遮断砂
            {
                Key = 計算Key.遮断砂掘削工_遮断砂掘削掘削工,
                タイプ = "遮断砂掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}",
                    計算式_文字,
                    計算式_数式),
                計算値 = 遮断砂体積.ConvertTo3DP_Str_計算用(),
                単位 = 掘削の単価info.単位,
                単価 = 掘削の単価info.単価コード,
                単価名称 = 単価Util.単価名称の取得(掘削の単価info.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 掘削の単価info.CIVILコード
            });

            // The disposal quantity equals the excavated sand volume, and the formula text says so
            // instead of repeating numbers.
            list.Add(new 掘削工_路盤掘削_遮断砂
            {
                Key = 計算Key.遮断砂掘削工_遮断砂処分,
                タイプ = "遮断砂処分",
                計算式_文字 = "発生土処分工＝遮断砂掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝遮断砂掘削量",
                計算値 = 遮断砂体積.ConvertTo3DP_Str_計算用(),
                単位 = 処分の単価info.単位,
                単価 = 処分の単価info.単価コード,
                単価名称 = 単価Util.単価名称の取得(処分の単価info.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 処分の単価info.CIVILコード
            });

            return list;
        }

        /// <summary>
        /// 掘削工－路床掘削
        /// </summary>
        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元)
        {
            // Subgrade volume covers the depth below the existing pavement; an excavation row and
            // a surplus-soil disposal row share the one volume.
            var list = new List<掘削工_路床掘削>();
            var 既設舗装厚 = 舗装Util.既設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            // A blank or unparsable deduction becomes whatever ConvertToDecimal returns for such
            // input, and is subtracted as given.
            var 掘削控除量 = item.共通_掘削埋戻_掘削路床控除量.ConvertToDecimal();

            // Uses the full excavation area, not the breaking area: 2.400 × (1.200 − 0.250) −
            // 0.100 = 2.180.
            var 掘削路床体積 = 計算Util.体積計算(計算諸元.掘削面積, 計算諸元.平均掘削深 - 既設舗装厚) - 掘削控除量;

            var 掘削単価info = 単価Util.単価情報の取得_路床_掘削工();
            var 処分単価info = 単価Util.単価情報の取得_発生土処分工("路床", item.施工区分CODE, item.発生土処分方法CODE);

            var 計算式_文字 = "掘削面積×(平均掘削深－既設舗装厚)－掘削控除量";
            var 計算式_数式 = string.Format("{0}×({1}－{2})－{3}＝{4}",
                計算諸元.掘削面積.ConvertTo3DP_Str_計算用(),
                計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                既設舗装厚.ConvertTo3DP_Str_計算用(),
                掘削控除量.ConvertTo3DP_Str_計算用(),
                掘削路床体積.ConvertTo3DP_Str_計算用()
                );

            list.Add(new 掘削工_路床掘削
            {
                Key = 計算Key.客土掘削_掘削工,
                タイプ = "路床掘削" + Environment.NewLine + "掘削工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}",
                    計算式_文字,
                    計算式_数式),
                計算値 = 掘削路床体積.ConvertTo3DP_Str_計算用(),
                単位 = 掘削単価info.単位,
                単価 = 掘削単価info.単価コード,
                単価名称 = 単価Util.単価名称の取得(掘削単価info.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 掘削単価info.CIVILコード
            });

            // The disposal row repeats the subgrade volume because all excavated subgrade is
            // counted as surplus soil.
            list.Add(new 掘削工_路床掘削
            {
                Key = 計算Key.客土掘削_発生土処分工,
                タイプ = "発生土処分",
                計算式_文字 = "発生土処分工＝路床掘削量",
                計算式_数式 = string.Empty,
                式 = "発生土処分工＝路床掘削量",
                計算値 = 掘削路床体積.ConvertTo3DP_Str_計算用(),
                単位 = 処分単価info.単位,
                単価 = 処分単価info.単価コード,
                単価名称 = 単価Util.単価名称の取得(処分単価info.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 処分単価info.CIVILコード
            });

            return list;
        }

        /// <summary>
        /// 埋戻工－埋戻工・埋戻
        /// 埋戻工－埋戻工・埋戻・運搬
        /// </summary>
        public List<埋戻工> 埋戻工List作成(取付管断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, 舗装_計算諸元 計算諸元)
        {
            // Returns four rows: backfill, its transport, a locked "管控除" heading row, and a locked
            // row showing how the pipe deduction was derived.
            var list = new List<埋戻工>();

            // The per-metre deduction depends on the new pipe code and on whether construction
            // unit prices are used.
            var m当り掘削埋戻控除量 = Util.取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用);
            // The pipe deduction is derived from the raw item.掘削延長 string, the same field from
            // which the basis length was built.
            var 管控除 = 管控除の計算(m当り掘削埋戻控除量, item.掘削延長);
            var 新設舗装厚 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            var 控除量 = item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            // Backfill depth is measured below the new pavement, and both the pipe volume and the
            // manual deduction are removed: 2.400 × (1.200 − 0.300) − 0.150 − 0.100 = 1.910.
            var 埋戻体積 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.平均掘削深 - 新設舗装厚) - 管控除 - 控除量;

            var 埋戻単価info = 単価Util.単価情報の取得_埋戻工();
            var 運搬単価info = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);

            var 計算式_文字 = "埋戻面積×(平均掘削深－新設舗装厚)－管控除－埋戻控除量";
            // The manual deduction is shown from its original string via StrConvertTo3DP_Str,
            // while the computed values use ConvertTo3DP_Str_計算用.
            var 計算式_数式 = string.Format("{0}×({1}－{2})－{3}－{4}＝{5}",
                計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(),
                計算諸元.平均掘削深.ConvertTo3DP_Str_計算用(),
                新設舗装厚.ConvertTo3DP_Str_計算用(),
                管控除.ConvertTo3DP_Str_計算用(),
                item.共通_掘削埋戻_埋戻控除量.StrConvertTo3DP_Str(),
                埋戻体積.ConvertTo3DP_Str_計算用()
                );

            list.Add(new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + Environment.NewLine + "埋戻工",
                計算式_文字 = 計算式_文字,
                計算式_数式 = 計算式_数式,
                式 = string.Format("{0}" + Environment.NewLine + "{1}",
                    計算式_文字,
                    計算式_数式),
                計算値 = 埋戻体積.ConvertTo3DP_Str_計算用(),
                単位 = 埋戻単価info.単位,
                単価 = 埋戻単価info.単価コード,
                単価名称 = 単価Util.単価名称の取得(埋戻単価info.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 埋戻単価info.CIVILコード
            });

            // The transport row has no タイプ and carries the backfill volume unchanged.
            list.Add(new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻体積.ConvertTo3DP_Str_計算用(),
                単位 = 運搬単価info.単位,
                単価 = 運搬単価info.単価コード,
                単価名称 = 単価Util.単価名称の取得(運搬単価info.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 運搬単価info.CIVILコード
            });

            // This row has only 変更不可行フラグ and 式 set; it works as a fixed caption for the next row.
            list.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                式 = "管控除"
            });

            var 計算式_文字1 = string.Format("m当り控除量×掘削延長＝{0}×{1}＝{2}",
                m当り掘削埋戻控除量.ConvertTo3DP_Str_計算用(),
                計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                管控除.ConvertTo3DP_Str_計算用());

            var 計算式_数式1 = string.Empty;

            // Shows m当り控除量 × 掘削延長 as a single text line with unit "m3"; it has no Key or 計算値, so
            // it serves only as an explanation.
            list.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                タイプ = "新設取付管",
                計算式_文字 = 計算式_文字1,
                計算式_数式 = 計算式_数式1,
                式 = 計算式_文字1,
                単位 = "m3"
            });

            return list;
        }

        /// <summary>
        /// 復旧工
        /// </summary>
        public List<復旧> 復旧List作成(取付管断面ViewModel item, 舗装_計算諸元 計算諸元)
        {
            var list = new List<復旧>();

            return list;
        }
    }
}
