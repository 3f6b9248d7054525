/*
 * Turns each entered gutter (街きょ) row of a pavement tally input into a flat list of display and
 * pricing rows for the final-restoration calculation. For every input row it first appends three
 * read-only rows: area, apron average thickness and gutter length. It then adds cut, removal,
 * asphalt, demolition, excavation and disposal rows according to the row's 計算タイプ, ブロック施工タイプ, 切断延長
 * and pavement inputs. It always appends an installation row, and a material row when the blocks
 * are new. Quantities are scaled by the self-pay rate unless Is自己負担のみ is true, each priced row
 * gets its unit price from 単価Util together with the shared _is本復旧単独 flag, and each row carries the
 * input index as DataNo.
 */
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using System.Collections.Generic;
using System.Linq;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        /// <summary>
        /// 街きょ面積リストを作成する。
        /// </summary>
        private List<街きょ> 街きょ面積List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item, decimal 仮復旧As厚)
        {
            // Each input row's rows are contiguous and follow the order in which they are added
            // below, because the loop only ever appends to this one list.
            var list街きょ = new List<街きょ>();

            // 街きょ面積の取得
            foreach (var (i_item街きょ, dtIndex) in item.舗装集計_街きょ面積DataModelList.Select((value, index) => (value, index)))
            {
                // Location label for the first row's タイプ column; when it is blank it falls back to
                // the calculation type, so a blank 施工箇所 with 計算タイプ "影響範囲部" shows 【影響範囲部】 and every
                // other blank case shows 【仮復旧部】.
                var 施工箇所 = i_item街きょ.施工箇所;

                if (string.IsNullOrWhiteSpace(施工箇所))
                {
                    // The comparison is an exact string Equals, so only the literal "影響範囲部"
                    // selects that label; any other value, including "仮復旧部", lands in the else
                    // branch.
                    if(i_item街きょ.計算タイプ.Equals("影響範囲部"))
                    {
                        施工箇所 = "影響範囲部";
                    }
                    else
                    {
                        施工箇所 = "仮復旧部";
                    }
                }

                // Formula text for the first row. The area and the self-pay area are both printed
                // from the stored input values and are not recomputed here.
                var 式 = "";
                if (Is自己負担のみ(item.自己負担率))
                {
                    // When a deduction name is present it is appended after 施工幅 with a full-width
                    // minus; the result shown is the stored 街きょ面積.
                    式 = $"{i_item街きょ.ブロックタイプ} 街きょ面積＝施工延長×施工幅{(string.IsNullOrWhiteSpace(i_item街きょ.舗装控除名称) ? string.Empty : "－" + i_item街きょ.舗装控除名称)}＝{i_item街きょ.施工幅.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{i_item街きょ.施工延長.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{i_item街きょ.街きょ面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    // When a rate applies, a second line shows area × rate (four decimals) ＝
                    // stored 自己負担面積. For example, 8.000 and 0.5000 show the entered self-pay area
                    // after the equals sign.
                    式 = $"{i_item街きょ.ブロックタイプ} 街きょ面積＝施工延長×施工幅{(string.IsNullOrWhiteSpace(i_item街きょ.舗装控除名称) ? string.Empty : "－" + i_item街きょ.舗装控除名称)}＝{i_item街きょ.施工幅.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{i_item街きょ.施工延長.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{i_item街きょ.街きょ面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}" +
                        $"{System.Environment.NewLine}自己負担面積＝{i_item街きょ.街きょ面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{item.自己負担率.ConvertToDecimal().ConvertTo4DP_Str()}＝{i_item街きょ.自己負担面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}";
                }
                // Header row locked against editing through 変更不可行フラグ and given no Key. 計算値 is the
                // raw 街きょ面積 string, and 清算値 holds the self-pay area only when a rate applies.
                list街きょ.Add(
                     new 街きょ
                     {
                         変更不可行フラグ = true,
                         タイプ = "【" + 施工箇所 + "】",
                         式 = 式,
                         計算値 = i_item街きょ.街きょ面積,
                         清算値 = Is自己負担のみ(item.自己負担率) ? string.Empty : i_item街きょ.自己負担面積,
                         単位 = 単位.面積,
                         単価 = string.Empty,
                         単価名称 = string.Empty,
                         施工区分 = string.Empty,
                         DataNo = dtIndex,
                     }
                ); ;

                // Apron average thickness h. For example, 前厚 0.200 and 後厚 0.100 give 0.150. h is
                // reused below in both demolition volumes.
                var h = (i_item街きょ.前厚.ConvertToDecimal() + i_item街きょ.後厚.ConvertToDecimal()) / 2;

                // これ以降は計算の仕様
                list街きょ.Add(
                     new 街きょ
                     {
                         変更不可行フラグ = true,
                         タイプ = string.Empty,
                         式 = $"エプロン平均厚＝(前厚＋後厚)/2＝({i_item街きょ.前厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＋{i_item街きょ.後厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()})/2＝{((i_item街きょ.前厚.ConvertToDecimal() + i_item街きょ.後厚.ConvertToDecimal()) / 2).ConvertTo3DP_Str_計算用()}" +
                         $"{System.Environment.NewLine}基礎Co厚＝{i_item街きょ.調整Co厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()} 基礎砕石厚＝{i_item街きょ.砕石厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()}",
                         計算値 = ((i_item街きょ.前厚.ConvertToDecimal() + i_item街きょ.後厚.ConvertToDecimal()) / 2).ConvertTo3DP_Str_計算用(),
                         清算値 = string.Empty,
                         単位 = 単位.長さm,
                         単価 = string.Empty,
                         単価名称 = string.Empty,
                         施工区分 = string.Empty,
                         DataNo = dtIndex,
                     }
                );

                // 値 starts as 施工延長 and becomes the self-pay length when a rate applies, e.g.
                // 10.000 × 0.5 = 5.000. It feeds the new-block demolition and the 街きょ設置工 quantity,
                // so both follow the rate while the length row's 計算値 stays unscaled.
                var 値 = i_item街きょ.施工延長.ConvertToDecimal();

                var 式2 = string.Empty;
                // 自己負担のみの場合
                if (Is自己負担のみ(item.自己負担率))
                {
                    // When the input is self-pay only, 値 stays equal to 施工延長 and the formula is a
                    // single line.
                    式2 = $"街きょ延長＝施工延長＝{値.ConvertTo3DP_Str_計算用()}";
                }
                else
                {
                    値 *= item.自己負担率.ConvertToDecimal();

                    // With a rate, the second line shows length × rate (four decimals) ＝ the
                    // scaled 値.
                    式2 = $"街きょ延長＝施工延長＝{i_item街きょ.施工延長.ConvertToDecimal().ConvertTo3DP_Str_計算用()}{System.Environment.NewLine}自己負担延長＝{i_item街きょ.施工延長.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{item.自己負担率.ConvertToDecimal().ConvertTo4DP_Str()}＝{値.ConvertTo3DP_Str_計算用()}";
                }
                // Length row: 計算値 is always the full 施工延長, and 清算値 is the scaled 値 only when a
                // rate applies.
                list街きょ.Add(
                    new 街きょ
                    {
                        変更不可行フラグ = true,
                        タイプ = string.Empty,
                        式 = 式2,
                        計算値 = i_item街きょ.施工延長.ConvertToDecimal().ConvertTo3DP_Str_計算用(),
                        清算値 = Is自己負担のみ(item.自己負担率) ? string.Empty : 値.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.長さm,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty,
                        DataNo = dtIndex,
                    }
                );

                // 計算タイプが仮復旧部で切断延長が入力されている場合
                if ((i_item街きょ.計算タイプ == "仮復旧部") && !string.IsNullOrWhiteSpace(i_item街きょ.切断延長))
                {
                    // A 仮復旧部 cut row is produced only when 切断延長 was entered; a blank cut length
                    // gives no cut row for this type.
                    decimal resultValue = 0;
                    string 式_文字 = "";
                    string 式_数式 = "";

                    // When this check is true, the row's 式 below is the word formula alone;
                    // otherwise the numeric line is appended after a newline.
                    if (Is自己負担のみ(item.自己負担率))
                    {
                        // When the input is self-pay only, the entered cut length is the quantity
                        // as is and there is no numeric line.
                        resultValue = i_item街きょ.切断延長.ConvertToDecimal();
                        式_文字 = $"舗装切断工＝{resultValue.ConvertTo3DP_Str_計算用()}";
                        式_数式 = string.Empty;
                    }
                    else
                    {
                        // With a rate, the entered cut length is passed to 比率計算 with the rate, and
                        // the numeric line shows length × rate ＝ result.
                        resultValue = 計算Util.比率計算(i_item街きょ.切断延長.ConvertToDecimal(), item.自己負担率.ConvertToDecimal());
                        式_文字 = $"舗装切断工＝切断入力値×自己負担率";
                        式_数式 = $"{i_item街きょ.切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{item.自己負担率.ConvertToDecimal().ConvertTo4DP_Str()}＝{resultValue.ConvertTo3DP_Str_計算用()}";
                    }

                    // The cut unit price is looked up for concrete ("Co") by 前厚 and the shared
                    // _is本復旧単独 flag; the 影響範囲部 branch uses the same lookup.
                    var 単価 = 単価Util.単価情報の取得_舗装切断工("Co", i_item街きょ.前厚.ConvertToDecimal(), _is本復旧単独);

                    // Unlike the three header rows, a priced row has a Key and is not flagged
                    // read-only. 単価区分 and 施工区分 are resolved from the item's codes.
                    list街きょ.Add(
                         new 街きょ
                         {
                             Key = 計算Key.本復旧_Co_街きょ_仮復旧部_舗装版切断工,
                             タイプ = "Co切断",
                             式 = Is自己負担のみ(item.自己負担率) ? 式_文字 : $"{式_文字}{System.Environment.NewLine}{式_数式}",
                             計算式_文字 = 式_文字,
                             計算式_数式 = 式_数式,
                             計算値 = resultValue.ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             単価区分 = 単価区分判定(item.単価区分CODE, 単価.CIVILコード),
                             施工区分 = 施工区分判定(item.施工区分CODE),
                             単位 = 単価.単位,
                             単価 = 単価.単価コード,
                             単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                             CIVILコード = 単価.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );
                }

                // 計算タイプが影響範囲部
                if (i_item街きょ.計算タイプ == "影響範囲部")
                {
                    // A 影響範囲部 row always gets a cut row; whether 切断延長 is blank decides where the
                    // length comes from.
                    decimal resultValue = 0;
                    string 式_文字 = "";
                    string 式_数式 = "";

                    // 自己負担のみの場合
                    if (Is自己負担のみ(item.自己負担率))
                    {
                        // 独立単価
                        if (string.IsNullOrWhiteSpace(i_item街きょ.切断延長))
                        {
                            // When no cut length is entered, the length comes from the width and
                            // is shown as 施工幅×2, e.g. width 1.500 shows 3.000.
                            resultValue = 計算Util.延長計算(i_item街きょ.施工幅.ConvertTo3DP_計算用(), 2);
                            式_文字 = $"舗装版切断工＝施工幅×2＝{i_item街きょ.施工幅.ConvertTo3DP_計算用()}×2＝{resultValue.ConvertTo3DP_計算用()}";
                            式_数式 = string.Empty;
                        }
                        // 本復旧新設
                        else
                        {
                            // When the input is self-pay only and a cut length is entered, that
                            // value is used unscaled, as in the 仮復旧部 cut.
                            resultValue = i_item街きょ.切断延長.ConvertToDecimal();
                            式_文字 = $"舗装切断工＝{resultValue.ConvertTo3DP_Str_計算用()}";
                            式_数式 = string.Empty;
                        }
                    }
                    else
                    {
                        // 独立単価
                        if (string.IsNullOrWhiteSpace(i_item街きょ.切断延長))
                        {
                            // The width-derived length is then scaled by the rate. For example,
                            // width 1.500 and rate 0.5000 are shown as 1.500×2×0.5000＝1.500.
                            resultValue = 計算Util.比率計算(計算Util.延長計算(i_item街きょ.施工幅.ConvertTo3DP_計算用(), 2), item.自己負担率.ConvertToDecimal());
                            式_文字 = $"舗装版切断工＝施工幅×2×自己負担率";
                            式_数式 = $"{i_item街きょ.施工幅.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×2×{item.自己負担率.ConvertToDecimal().ConvertTo4DP_Str()}＝{resultValue.ConvertTo3DP_Str_計算用()}";
                        }
                        else
                        {
                            // An entered cut length takes precedence over the width-derived one
                            // and is scaled by the rate.
                            resultValue = 計算Util.比率計算(i_item街きょ.切断延長.ConvertToDecimal(), item.自己負担率.ConvertToDecimal());
                            式_文字 = $"舗装切断工＝切断入力値×自己負担率";
                            式_数式 = $"{i_item街きょ.切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{item.自己負担率}＝{resultValue.ConvertTo3DP_Str_計算用()}";
                        }
                    }

                    var 単価 = 単価Util.単価情報の取得_舗装切断工("Co", i_item街きょ.前厚.ConvertToDecimal(), _is本復旧単独);

                    // Same row shape as the 仮復旧部 cut row but under the 影響範囲部 key. Each input row
                    // has a single 計算タイプ, so at most one of the two cut rows comes from it.
                    list街きょ.Add(
                         new 街きょ
                         {
                             Key = 計算Key.本復旧_Co_街きょ_影響範囲部_舗装版切断工,
                             タイプ = "Co切断",
                             式 = Is自己負担のみ(item.自己負担率) ? 式_文字 : $"{式_文字}{System.Environment.NewLine}{式_数式}",
                             計算式_文字 = 式_文字,
                             計算式_数式 = 式_数式,
                             計算値 = resultValue.ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             単価区分 = 単価区分判定(item.単価区分CODE, 単価.CIVILコード),
                             施工区分 = 施工区分判定(item.施工区分CODE),
                             単位 = 単価.単位,
                             単価 = 単価.単価コード,
                             単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                             CIVILコード = 単価.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );
                }

                // ブロックが影響範囲部かつ再利用である場合
                if (i_item街きょ.計算タイプ.Equals("影響範囲部") && i_item街きょ.ブロック施工タイプ.Equals("再利用"))
                {
                    // Removal of reused blocks uses the full 施工延長, not the scaled 値, and the
                    // formula prints 施工延長 as the entered text.
                    var 式_文字 = $"取外工＝街きょ延長＝{i_item街きょ.施工延長}";
                    var 式_数式 = string.Empty;

                    // The removal unit price code comes from the cached gutter master entry whose
                    // 名称 equals this row's ブロックタイプ, so the block type is expected to exist in
                    // CacheDataStore.街きょList.
                    var 単価 = 単価Util.単価情報の取得(CacheDataStore.街きょList.Where(a => a.名称.Equals(i_item街きょ.ブロックタイプ)).FirstOrDefault().取外工単価コード);

                    list街きょ.Add(
                         new 街きょ
                         {
                             Key = 計算Key.本復旧_街きょ_影響範囲部_ブロック取外工,
                             タイプ = "ブロック取外",
                             式 = 式_文字,
                             計算式_文字 = 式_文字,
                             計算式_数式 = 式_数式,
                             計算値 = i_item街きょ.施工延長.ConvertToDecimal().ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             単価区分 = 単価区分判定(item.単価区分CODE, 単価.CIVILコード),
                             施工区分 = 施工区分判定(item.施工区分CODE),
                             単位 = 単価.単位,
                             単価 = 単価.単価コード,
                             単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                             CIVILコード = 単価.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );
                }

                // 計算タイプが仮復旧部で表基層にAsを含む場合
                if (i_item街きょ.計算タイプ.Equals("仮復旧部") && 舗装Util.本復旧計算用_仮復旧部_Is表基層にAs含む(item.舗装構成, item.復旧タイプCODE))
                {
                    // 仮復旧As厚が入力された場合でも表基層にAsを含むかどうかで再計算する
                    var As厚 = 舗装Util.本復旧計算用_仮復旧部_As厚の取得(item.舗装構成, item.復旧タイプCODE);

                    // As舗装版破砕工＝仮復旧面積
                    var As数式 = $"As舗装版破砕工＝仮復旧面積＝{i_item街きょ.自己負担面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}";
                    var As数式_数式 = string.Empty;

                    // The asphalt crushing price is chosen by the recomputed As厚 and 施工区分CODE, not
                    // by the 仮復旧As厚 parameter.
                    var 単価_As_舗装版破砕工 = 単価Util.単価情報の取得_舗装版破砕工("As", As厚, item.施工区分CODE, true, _is本復旧単独);

                    // The crushing quantity is the stored 自己負担面積 itself, so this row has no
                    // numeric formula line.
                    list街きょ.Add(
                         new 街きょ
                         {
                             // As舗装版破砕工
                             Key = 計算Key.本復旧_As_街きょ_仮復旧部_舗装版破砕工,
                             タイプ = "As舗装版破砕",
                             式 = As数式,
                             計算式_文字 = As数式,
                             計算式_数式 = As数式_数式,
                             計算値 = i_item街きょ.自己負担面積.ConvertToDecimal().ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             単価区分 = 単価区分判定(item.単価区分CODE, 単価_As_舗装版破砕工.CIVILコード),
                             施工区分 = 施工区分判定(item.施工区分CODE),
                             単位 = 単価_As_舗装版破砕工.単位,
                             単価 = 単価_As_舗装版破砕工.単価コード,
                             単価名称 = 単価Util.単価名称の取得(単価_As_舗装版破砕工.CIVILコード),
                             CIVILコード = 単価_As_舗装版破砕工.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );

                    // アスコン等処分工
                    var As処分量 = 計算Util.体積計算(i_item街きょ.自己負担面積.ConvertToDecimal(), As厚);
                    // The disposal volume is shown as 仮復旧面積×As厚 using the recomputed As厚. For
                    // example, 4.000 and 0.050 are shown as 4.000×0.050＝0.200.
                    var 本数式 = "仮復旧面積×As厚";

                    var 単価_アスコン等処分工 = 単価Util.単価情報の取得_アスコン等処分工("As", item.施工区分CODE, _is本復旧単独);

                    var As処分数式 = $"{i_item街きょ.自己負担面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{As厚.ConvertTo3DP_Str_計算用()}＝{As処分量.ConvertTo3DP_Str_計算用()}";

                    // The タイプ label has two lines joined by a newline, work group then price item;
                    // the demolition and excavation rows follow the same pattern.
                    list街きょ.Add(
                         new 街きょ
                         {
                             Key = 計算Key.本復旧_街きょ_仮復旧部_As処分,
                             タイプ = "As処分" + System.Environment.NewLine + "アスコン等処分工",
                             式 = $"{本数式}{System.Environment.NewLine}{As処分数式}",
                             計算式_文字 = 本数式,
                             計算式_数式 = As処分数式,
                             計算値 = As処分量.ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             単価区分 = 単価区分判定(item.単価区分CODE, 単価_アスコン等処分工.CIVILコード),
                             施工区分 = 施工区分判定(item.施工区分CODE),
                             単位 = 単価_アスコン等処分工.単位,
                             単価 = 単価_アスコン等処分工.単価コード,
                             単価名称 = 単価Util.単価名称の取得(単価_アスコン等処分工.CIVILコード),
                             CIVILコード = 単価_アスコン等処分工.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );
                }

                

                // Demolition for 影響範囲部: new blocks add a length term to the volume, while any
                // other block type, 再利用 included, takes only area × thickness.
                if (i_item街きょ.計算タイプ.Equals("影響範囲部"))
                {
                    if (i_item街きょ.ブロック施工タイプ.Equals("新品"))
                    {
                        // ブロック＋エプロンこわし工
                        var こわし量_新品 = 計算Util.積算の合計(i_item街きょ.自己負担面積.ConvertToDecimal(), (h + i_item街きょ.調整Co厚.ConvertToDecimal()), 0.033M, 値);

                        // Shown as area×(h＋調整Co厚)＋0.033×length. For example, area 4.000, h 0.150,
                        // 調整Co厚 0.050 and length 10.000 give 0.800 + 0.330 = 1.130. 積算の合計 receives
                        // the rate-scaled 値 as the length.
                        var こわし数式_文字_新品 = "街きょ面積×(エプロン平均厚＋調整Co厚)＋0.033×街きょ延長";
                        var こわし数式_数式_新品 = $"{i_item街きょ.自己負担面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×({h}＋{i_item街きょ.調整Co厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()})＋0.033×{i_item街きょ.施工延長.ConvertToDecimal()}＝{こわし量_新品.ConvertTo3DP_Str_計算用()}";

                        // The concrete demolition price depends only on 施工区分CODE and _is本復旧単独, so
                        // both demolition branches get the same price item under one shared Key.
                        var こわし3_単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);

                        list街きょ.Add(
                             new 街きょ
                             {
                                 Key = 計算Key.本復旧_街きょ_影響範囲部_エプロンこわし_コンクリートこわし工,
                                 タイプ = "ブロック＋エプロンこわし" + System.Environment.NewLine + "コンクリートこわし工",
                                 式 = $"{こわし数式_文字_新品}{System.Environment.NewLine}{こわし数式_数式_新品}",
                                 計算式_文字 = こわし数式_文字_新品,
                                 計算式_数式 = こわし数式_数式_新品,
                                 計算値 = こわし量_新品.ConvertTo3DP_Str_計算用(),
                                 清算値 = string.Empty,
                                 単価区分 = 単価区分判定(item.単価区分CODE, こわし3_単価.CIVILコード),
                                 施工区分 = 施工区分判定(item.施工区分CODE),
                                 単位 = こわし3_単価.単位,
                                 単価 = こわし3_単価.単価コード,
                                 単価名称 = 単価Util.単価名称の取得(こわし3_単価.CIVILコード),
                                 CIVILコード = こわし3_単価.CIVILコード,
                                 DataNo = dtIndex,
                             }
                        );

                        // Concrete disposal reuses the demolition volume unchanged; its price
                        // comes from the same disposal lookup that the asphalt rows use, called
                        // with "Co".
                        var co処分_単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, _is本復旧単独);

                        list街きょ.Add(
                             new 街きょ
                             {
                                 Key = 計算Key.本復旧_街きょ_影響範囲部_Co処分,
                                 タイプ = "Co処分",
                                 式 = "アスコン等処分工＝Coこわし量",
                                 計算式_文字 = "アスコン等処分工＝Coこわし量",
                                 計算式_数式 = string.Empty,
                                 計算値 = こわし量_新品.ConvertTo3DP_Str_計算用(),
                                 清算値 = string.Empty,
                                 単価区分 = 単価区分判定(item.単価区分CODE, co処分_単価.CIVILコード),
                                 施工区分 = 施工区分判定(item.施工区分CODE),
                                 単位 = co処分_単価.単位,
                                 単価 = co処分_単価.単価コード,
                                 単価名称 = 単価Util.単価名称の取得(co処分_単価.CIVILコード),
                                 CIVILコード = co処分_単価.CIVILコード,
                                 DataNo = dtIndex,
                             }
                        );
                    }
                    else
                    {
                        // コンクリートこわし工
                        var こわし量 = 計算Util.体積計算(i_item街きょ.自己負担面積.ConvertToDecimal(), (h + i_item街きょ.調整Co厚.ConvertToDecimal()));
                        // Without the length term the volume is area×(h＋調整Co厚), e.g.
                        // 4.000×(0.150＋0.050)＝0.800.
                        var こわし数式_文字 = "街きょ面積×(エプロン平均厚＋調整Co厚)";
                        var こわし数式_数式 = $"{i_item街きょ.自己負担面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×({h}＋{i_item街きょ.調整Co厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()})＝{こわし量.ConvertTo3DP_Str_計算用()}";

                        var 単価 = 単価Util.単価情報の取得_コンクリートこわし工(item.施工区分CODE, _is本復旧単独);
                        list街きょ.Add(
                             new 街きょ
                             {
                                 Key = 計算Key.本復旧_街きょ_影響範囲部_エプロンこわし_コンクリートこわし工,
                                 タイプ = "エプロンこわし" + System.Environment.NewLine + "コンクリートこわし工",
                                 式 = $"{こわし数式_文字}{System.Environment.NewLine}{こわし数式_数式}",
                                 計算式_文字 = こわし数式_文字,
                                 計算式_数式 = こわし数式_数式,
                                 計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                                 清算値 = string.Empty,
                                 単価区分 = 単価区分判定(item.単価区分CODE, 単価.CIVILコード),
                                 施工区分 = 施工区分判定(item.施工区分CODE),
                                 単位 = 単価.単位,
                                 単価 = 単価.単価コード,
                                 単価名称 = 単価Util.単価名称の取得(単価.CIVILコード),
                                 CIVILコード = 単価.CIVILコード,
                                 DataNo = dtIndex,
                             }
                        );

                        var co処分_単価 = 単価Util.単価情報の取得_アスコン等処分工("Co", item.施工区分CODE, _is本復旧単独);

                        // The disposal row again carries the demolition volume, so the two rows of
                        // this branch always show the same 計算値.
                        list街きょ.Add(
                             new 街きょ
                             {
                                 Key = 計算Key.本復旧_街きょ_影響範囲部_Co処分,
                                 タイプ = "Co処分",
                                 式 = "アスコン等処分工＝Coこわし量",
                                 計算式_文字 = "アスコン等処分工＝Coこわし量",
                                 計算式_数式 = string.Empty,
                                 計算値 = こわし量.ConvertTo3DP_Str_計算用(),
                                 清算値 = string.Empty,
                                 単価区分 = 単価区分判定(item.単価区分CODE, co処分_単価.CIVILコード),
                                 施工区分 = 施工区分判定(item.施工区分CODE),
                                 単位 = co処分_単価.単位,
                                 単価 = co処分_単価.単価コード,
                                 単価名称 = 単価Util.単価名称の取得(co処分_単価.CIVILコード),
                                 CIVILコード = co処分_単価.CIVILコード,
                                 DataNo = dtIndex,
                             }
                        );
                    }
                }

                // Excavation for 仮復旧部 takes a depth of 前厚＋調整Co厚＋砕石厚 minus the 仮復旧As厚 passed in by
                // the caller, not minus the As厚 recomputed in the asphalt branch.
                if (i_item街きょ.計算タイプ.Equals("仮復旧部"))
                {
                    // For example, 前厚 0.200, 調整Co厚 0.050, 砕石厚 0.100 and 仮復旧As厚 0.050 give a depth
                    // of 0.300, so an area of 4.000 is shown as 1.200.
                    var 掘削量 = 計算Util.体積計算(i_item街きょ.自己負担面積.ConvertToDecimal(), i_item街きょ.前厚.ConvertToDecimal() + i_item街きょ.調整Co厚.ConvertToDecimal() + i_item街きょ.砕石厚.ConvertToDecimal() - 仮復旧As厚);
                    var 掘削工数式_文字 = "街きょ面積×(ｴﾌﾟﾛﾝ前面＋調整Co厚＋基礎砕石厚－仮復旧AS厚)";
                    var 掘削工数式_数式 = $"{i_item街きょ.自己負担面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×({i_item街きょ.前厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＋{i_item街きょ.調整Co厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＋{i_item街きょ.砕石厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()}－{仮復旧As厚.ConvertTo3DP_Str_計算用()})＝{掘削量.ConvertTo3DP_Str_計算用()}";

                    var 単価_掘削工 = 単価Util.単価情報の取得_砕石_掘削工(_is本復旧単独);

                    // 計算値 here is the same volume that the disposal row below repeats.
                    list街きょ.Add(
                         new 街きょ
                         {
                             Key = 計算Key.本復旧_街きょ_仮復旧部_砕石掘削掘削工,
                             タイプ = "砕石掘削" + System.Environment.NewLine + "掘削工",
                             式 = $"{掘削工数式_文字}{System.Environment.NewLine}{掘削工数式_数式}",
                             計算式_文字 = 掘削工数式_文字,
                             計算式_数式 = 掘削工数式_数式,
                             計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             単価区分 = 単価区分判定(item.単価区分CODE, 単価_掘削工.CIVILコード),
                             施工区分 = 施工区分判定(item.施工区分CODE),
                             単位 = 単価_掘削工.単位,
                             単価 = 単価_掘削工.単価コード,
                             単価名称 = 単価Util.単価名称の取得(単価_掘削工.CIVILコード),
                             CIVILコード = 単価_掘削工.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );

                    // Disposal of the excavated material reuses the excavation volume, and its
                    // price also depends on 発生土処分方法CODE.
                    var 単価_砕石処分工 = 単価Util.単価情報の取得_発生土処分工("砕石", item.施工区分CODE, item.発生土処分方法CODE, _is本復旧単独);

                    var 本数式 = "発生土処分工＝砕石掘削量";

                    list街きょ.Add(
                         new 街きょ
                         {
                             Key = 計算Key.本復旧_街きょ_仮復旧部_砕石処分,
                             タイプ = "砕石処分",
                             式 = 本数式,
                             計算式_文字 = 本数式,
                             計算式_数式 = string.Empty,
                             計算値 = 掘削量.ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             単価区分 = 単価区分判定(item.単価区分CODE, 単価_砕石処分工.CIVILコード),
                             施工区分 = 施工区分判定(item.施工区分CODE),
                             単位 = 単価_砕石処分工.単位,
                             単価 = 単価_砕石処分工.単価コード,
                             単価名称 = 単価Util.単価名称の取得(単価_砕石処分工.CIVILコード),
                             CIVILコード = 単価_砕石処分工.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );
                }

                // 砕石の削り代を出力
                if (i_item街きょ.計算タイプ.Equals("影響範囲部") && !Is路盤先行(item.復旧タイプCODE) && i_item街きょ.砕石厚.ConvertToDecimal() > 0)
                {
                    // Runs only for 影響範囲部 when 路盤先行 does not apply and a positive 砕石厚 was entered.
                    // The volume is area×砕石厚, e.g. 4.000×0.100＝0.400.
                    var 掘削量_影響 = 計算Util.体積計算(i_item街きょ.自己負担面積.ConvertToDecimal(), i_item街きょ.砕石厚.ConvertToDecimal());
                    var 掘削工数式_文字 = "街きょ面積×砕石厚";
                    var 掘削工数式_数式 = $"{i_item街きょ.自己負担面積.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{i_item街きょ.砕石厚.ConvertToDecimal().ConvertTo3DP_Str_計算用()}＝{掘削量_影響.ConvertTo3DP_Str_計算用()}";

                    var 単価_掘削工 = 単価Util.単価情報の取得_砕石_掘削工(_is本復旧単独);

                    // Same price lookups and row shape as the 仮復旧部 excavation and disposal, told
                    // apart only by the 影響範囲部 keys.
                    list街きょ.Add(
                         new 街きょ
                         {
                             Key = 計算Key.本復旧_街きょ_影響範囲部_砕石掘削掘削工,
                             タイプ = "砕石掘削" + System.Environment.NewLine + "掘削工",
                             式 = $"{掘削工数式_文字}{System.Environment.NewLine}{掘削工数式_数式}",
                             計算式_文字 = 掘削工数式_文字,
                             計算式_数式 = 掘削工数式_数式,
                             計算値 = 掘削量_影響.ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             単価区分 = 単価区分判定(item.単価区分CODE, 単価_掘削工.CIVILコード),
                             施工区分 = 施工区分判定(item.施工区分CODE),
                             単位 = 単価_掘削工.単位,
                             単価 = 単価_掘削工.単価コード,
                             単価名称 = 単価Util.単価名称の取得(単価_掘削工.CIVILコード),
                             CIVILコード = 単価_掘削工.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );

                    var 単価_砕石処分工 = 単価Util.単価情報の取得_発生土処分工("砕石", item.施工区分CODE, item.発生土処分方法CODE, _is本復旧単独);

                    var 本数式 = "発生土処分工＝砕石掘削量";

                    list街きょ.Add(
                         new 街きょ
                         {
                             Key = 計算Key.本復旧_街きょ_影響範囲部_砕石処分,
                             タイプ = "砕石処分",
                             式 = 本数式,
                             計算式_文字 = 本数式,
                             計算式_数式 = string.Empty,
                             計算値 = 掘削量_影響.ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             単価区分 = 単価区分判定(item.単価区分CODE, 単価_砕石処分工.CIVILコード),
                             施工区分 = 施工区分判定(item.施工区分CODE),
                             単位 = 単価_砕石処分工.単位,
                             単価 = 単価_砕石処分工.単価コード,
                             単価名称 = 単価Util.単価名称の取得(単価_砕石処分工.CIVILコード),
                             CIVILコード = 単価_砕石処分工.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );
                }



                // 街きょ設置工
                var 式3 = $"街きょ設置工＝街きょ延長＝{値.ConvertTo3DP_Str_計算用()}";
                // The installation row is added for every input row whatever its type. Its
                // quantity is the rate-scaled 値, e.g. 5.000 when 施工延長 10.000 meets rate 0.5.
                var 式_数式3 = string.Empty;

                // The installation price is keyed by the ComboBoxCode of the cached entry whose 名称
                // equals ブロックタイプ.
                var 単価街きょ設置工 = 単価Util.単価情報の取得_街きょ設置工(CacheDataStore.街きょList.Where(a => a.名称.Equals(i_item街きょ.ブロックタイプ)).Select(a => a.ComboBoxCode).FirstOrDefault(), _is本復旧単独);
                list街きょ.Add(
                     new 街きょ
                     {
                         Key = 計算Key.本復旧_街きょ_街きょ復旧,
                         タイプ = "街きょ復旧",
                         式 = 式3,
                         計算式_文字 = 式3,
                         計算式_数式 = 式_数式3,
                         計算値 = 値.ConvertTo3DP_Str_計算用(),
                         清算値 = string.Empty,
                         単価区分 = 単価区分判定(item.単価区分CODE, 単価街きょ設置工.CIVILコード),
                         施工区分 = 施工区分判定(item.施工区分CODE),
                         単位 = 単価街きょ設置工.単位,
                         単価 = 単価街きょ設置工.単価コード,
                         単価名称 = 単価Util.単価名称の取得(単価街きょ設置工.CIVILコード),
                         CIVILコード = 単価街きょ設置工.CIVILコード,
                         DataNo = dtIndex,
                     }
                );

                // ブロック材料
                if (i_item街きょ.ブロック施工タイプ.Equals("新品"))
                {
                    // The material quantity is a count of 1 when the input is self-pay only,
                    // otherwise the result of 比率計算(1, rate). That rate comes from 計算諸元.自己負担率, not
                    // item.自己負担率.
                    decimal 自己負担率;
                    if (Is自己負担のみ(item.自己負担率))
                    {
                        自己負担率 = 1;
                    }
                    else
                    {
                        自己負担率 = 計算Util.比率計算(1, 計算諸元.自己負担率);
                    }

                    // The material price comes from the same cached gutter entry through its
                    // 材料単価コード. This row leaves 単価区分 unset and 単価名称 empty, and shows the price name
                    // in 式 instead.
                    var 単価街材料設置工 = 単価Util.単価情報の取得(CacheDataStore.街きょList.Where(a => a.名称.Equals(i_item街きょ.ブロックタイプ)).FirstOrDefault().材料単価コード);
                    list街きょ.Add(
                         new 街きょ
                         {
                             Key = 計算Key.本復旧_街きょ_ブロック材料,
                             タイプ = "ブロック材料",
                             式 = 単価Util.単価名称の取得(単価街材料設置工.CIVILコード),
                             計算式_文字 = 単価Util.単価名称の取得(単価街材料設置工.CIVILコード),
                             計算式_数式 = string.Empty,
                             計算値 = 自己負担率.ConvertTo3DP_Str_計算用(),
                             清算値 = string.Empty,
                             施工区分 = string.Empty,
                             単位 = 単価街材料設置工.単位,
                             単価 = 単価街材料設置工.単価コード,
                             単価名称 = string.Empty,
                             CIVILコード = 単価街材料設置工.CIVILコード,
                             DataNo = dtIndex,
                         }
                    );
                }
            }

            // Input rows appear in input order, each as its own block of rows; an empty input list
            // returns an empty list.
            return list街きょ;
        }
    }
}
