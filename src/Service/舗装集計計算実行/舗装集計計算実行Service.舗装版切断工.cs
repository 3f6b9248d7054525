/*
 * Builds pavement cost-aggregation inputs and line items from one pavement input model. 計算諸元作成
 * sums the area lists into a totals object, including a self-burden ratio. 舗装版切断工List作成 reads that
 * ratio and the other-company total, so it needs the totals first. It turns each restoration row
 * into cutting, diagonal-cutting and disposal items. Create舗装復旧 builds a single pavement
 * restoration item. All price lookups share the class field _is本復旧単独.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using unvell.ReoGrid;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    /// <summary>
    /// 舗装集計計算実行Service
    /// </summary>
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        /// <summary>
        /// Collapses the temporary, roadbed, pavement and gutter area lists of one input model into
        /// totals. It also derives the ratio later used to scale cutting lengths to the self-burden
        /// share.
        /// </summary>
        private 舗装集計計算_計算諸元 計算諸元作成(舗装集計入力DataModel item)
        {
            // Rows with a blank 他企業チェック count as self-burden and non-blank rows as other
            // companies, so the two sums split the same list with no overlap.
            decimal 仮復旧_自己負担面積合計 = item.舗装集計_仮復旧面積DataModelList.Where(a => string.IsNullOrWhiteSpace(a.他企業チェック)).Sum(a => a.仮復旧_面積.ConvertToDecimal());

            decimal 仮復旧_他企業面積合計 = item.舗装集計_仮復旧面積DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.他企業チェック)).Sum(a => a.仮復旧_面積.ConvertToDecimal());

            // Holds only the self-burden part, so the zero test below checks the self-burden total
            // rather than self plus other.
            decimal 仮復旧_面積合計 = 仮復旧_自己負担面積合計;

            decimal 路盤_面積合計 = item.舗装集計_路盤復旧DataModelList.Sum(a => a.路盤復旧_面積.ConvertToDecimal());


            decimal 路盤_自己負担面積合計 = item.舗装集計_路盤復旧DataModelList.Sum(a => a.自己負担_面積.ConvertToDecimal());

            decimal 舗装_面積合計 = item.舗装集計_舗装復旧DataModelList.Sum(a => a.舗装復旧_面積.ConvertToDecimal());

            decimal 舗装_自己負担面積合計 = item.舗装集計_舗装復旧DataModelList.Sum(a => a.自己負担_面積.ConvertToDecimal());

            decimal 街きょ_面積合計 = item.舗装集計_街きょ面積DataModelList.Sum(a => a.街きょ面積.ConvertToDecimal());

            // 計算タイプ is matched exactly. A row with any other value still counts in the overall
            // gutter totals but in neither split total.
            decimal 街きょ_仮復旧部面積合計 = item.舗装集計_街きょ面積DataModelList.Where(a => a.計算タイプ.Equals("仮復旧部")).Sum(a => a.街きょ面積.ConvertToDecimal());

            decimal 街きょ_影響範囲部面積合計 = item.舗装集計_街きょ面積DataModelList.Where(a => a.計算タイプ.Equals("影響範囲部")).Sum(a => a.街きょ面積.ConvertToDecimal());

            decimal 街きょ_仮復旧部_自己負担面積合計 = item.舗装集計_街きょ面積DataModelList.Where(a => a.計算タイプ.Equals("仮復旧部")).Sum(a => a.自己負担面積.ConvertToDecimal());

            decimal 街きょ_影響範囲部_自己負担面積合計 = item.舗装集計_街きょ面積DataModelList.Where(a => a.計算タイプ.Equals("影響範囲部")).Sum(a => a.自己負担面積.ConvertToDecimal());

            decimal 街きょ_自己負担面積合計 = item.舗装集計_街きょ面積DataModelList.Sum(a => a.自己負担面積.ConvertToDecimal());
            decimal 自己負担率;
            //自己負担率は仮復旧の自己負担面積と他企業面積から
            if (仮復旧_面積合計.Equals(decimal.Zero))
            {
                自己負担率 = decimal.Zero;
            }
            else
            {
                // ConvertTo4DP_計算用 binds to the parenthesised sum, so only the denominator is
                // converted, not the quotient.
                自己負担率 = 仮復旧_自己負担面積合計 / (仮復旧_自己負担面積合計 + 仮復旧_他企業面積合計).ConvertTo4DP_計算用();
            }
            return new 舗装集計計算_計算諸元
            {
                舗装構成番号 = item.舗装構成.舗装識別番号,
                舗装構成名称 = item.舗装構成.舗装名称,
                舗装構成地区名 = item.舗装構成.地区名,
                自己負担率 = 自己負担率,
                仮復旧_面積合計 = 仮復旧_面積合計,
                仮復旧_自己負担面積合計 = 仮復旧_自己負担面積合計,
                仮復旧_他企業面積合計 = 仮復旧_他企業面積合計,
                路盤_面積合計 = 路盤_面積合計,
                路盤_自己負担面積合計 = 路盤_自己負担面積合計,
                舗装_面積合計 = 舗装_面積合計,
                舗装_自己負担面積合計 = 舗装_自己負担面積合計,
                街きょ_面積合計 = 街きょ_面積合計,
                街きょ_仮復旧部面積合計 = 街きょ_仮復旧部面積合計,
                街きょ_影響範囲部面積合計 = 街きょ_影響範囲部面積合計,
                街きょ_自己負担面積合計 = 街きょ_自己負担面積合計,
                街きょ_仮復旧部_自己負担面積合計 = 街きょ_仮復旧部_自己負担面積合計,
                街きょ_影響範囲部_自己負担面積合計 = 街きょ_影響範囲部_自己負担面積合計
            };
        }

      


        /// <summary>
        /// Emits the cutting items for each restoration row with a cut length. For As surfaces with
        /// a diagonal cut, it also emits a diagonal-cut item and an asphalt disposal item.
        /// </summary>
        private List<舗装版切断工> 舗装版切断工List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            var 舗装版切断工List = new List<舗装版切断工>();

            // Anything other than "As" falls to the Co thickness and the Co key below.
            string tyhyo = Util.舗装Util.表層にAsOrCoを含むPrefix(item.舗装構成, item.復旧タイプCODE, false);

            decimal a厚;

            if (tyhyo.Equals("As"))
            {
                a厚 = Util.舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE, false);
            }
            else
            {
                a厚 = Util.舗装Util.表基層のCo厚の取得(item.舗装構成, item.復旧タイプCODE, false);
            }

            foreach (var data in item.舗装集計_舗装復旧DataModelList)
            {
                // Rows with a blank cut length produce no items at all.
                if (!string.IsNullOrWhiteSpace(data.切断延長))
                {
                    // The quantity is the stored self-burden length. The formula text only
                    // displays input × ratio and does not recompute it here.
                    var s切断 = data.自己負担切断延長;
                    string s計算式_文字;
                    string s計算式_数式;
                    // The multiplication formula is shown only when other-company area exists.
                    // Otherwise the text gives just the raw input length.
                    if (計算諸元.仮復旧_他企業面積合計 > 0)
                    {
                        s計算式_文字 = "舗装版切断工＝切断入力値×自己負担率";
                        s計算式_数式 = $"{data.切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{計算諸元.自己負担率.ConvertTo4DP_Str()}＝{s切断}";
                    }
                    else
                    {
                        s計算式_文字 = "舗装版切断工＝" + data.切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用();
                        s計算式_数式 = string.Empty;
                    }

                    var 単価情報 = 単価Util.単価情報の取得_舗装切断工(tyhyo, a厚,_is本復旧単独);

                    var key = tyhyo.Equals("As") ? 計算Key.本復旧_As_舗装版切断工 : 計算Key.本復旧_Co_舗装版切断工;

                    舗装版切断工List.Add(new 舗装版切断工()
                    {
                        Key = key,
                        タイプ = tyhyo + "切断",
                        計算式_文字 = s計算式_文字,
                        計算式_数式 = s計算式_数式,
                        式 = $"{s計算式_文字}\r\n{s計算式_数式}",
                        計算値 = s切断,
                        清算値 = "",
                        単価区分 = 単価区分判定(item.単価区分CODE, 単価情報.CIVILコード),
                        施工区分 = 施工区分判定(item.施工区分CODE),
                        単位 = 単価情報.単位,
                        単価 = 単価情報.単価コード,
                        単価名称 = 単価情報.名称 + 単価情報.形状,
                        CIVILコード = 単価情報.CIVILコード
                    });

                    // Diagonal cutting and its disposal apply only to As surfaces whose diagonal
                    // type is not "なし".
                    if (tyhyo.Equals("As") && !data.斜め切断タイプ.Equals("なし"))
                    {
                        decimal s計算厚 = data.斜め切断厚.ConvertToDecimal();

                        decimal s斜め切断 = data.自己負担斜め切断延長.ConvertToDecimal();

                        // A zero thickness falls back to 0.100 when the type contains "10" and to
                        // 0.150 otherwise. In that case the diagonal length is also recomputed as
                        // input × ratio, replacing the stored self-burden value.
                        if (s計算厚.Equals(decimal.Zero))
                        {
                            if (data.斜め切断タイプ.Contains("10"))
                            {
                                s計算厚 = 0.100M;
                            }
                            else
                            {
                                s計算厚 = 0.150M;
                            }

                            s斜め切断 = 計算Util.比率計算(data.斜め切断延長.ConvertToDecimal(), 計算諸元.自己負担率);
                        }

                        string s計算式_文字W;
                        string s計算式_数式W;

                        if (計算諸元.仮復旧_他企業面積合計 > 0)
                        {
                            s計算式_文字W = "舗装版切断工(斜め切断)＝切断入力値×自己負担率";
                            s計算式_数式W = $"{data.斜め切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用()}×{計算諸元.自己負担率.ConvertTo4DP_Str()}＝{s斜め切断.ConvertTo3DP_Str_計算用()}";
                        }
                        else
                        {
                            s計算式_文字W = "舗装版切断工(斜め切断)＝" + data.斜め切断延長.ConvertToDecimal().ConvertTo3DP_Str_計算用();
                            s計算式_数式W = string.Empty;
                        }

                        // Types containing "10" look up price variant 1, and all others look up
                        // variant 2.
                        var 単価情報2 = 単価Util.単価情報の取得_舗装切断工_斜め(data.斜め切断タイプ.Contains("10") ? 1 : 2, _is本復旧単独);

                        舗装版切断工List.Add(new 舗装版切断工()
                        {
                            Key = 計算Key.本復旧_As_舗装版斜め切断工,
                            タイプ = tyhyo + "斜め切断",
                            計算式_文字 = s計算式_文字W,
                            計算式_数式 = s計算式_数式W,
                            式 = $"{s計算式_文字W}\r\n{s計算式_数式W}",
                            計算値 = s斜め切断.ConvertTo3DP_Str_計算用(),
                            清算値 = "",
                            単価区分 = 単価区分判定(item.単価区分CODE, 単価情報2.CIVILコード),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 単価情報2.単位,
                            単価 = 単価情報2.単価コード,
                            単価名称 = Util.単価Util.単価名称の取得(単価情報2.CIVILコード),
                            CIVILコード = 単価情報2.CIVILコード
                        });

                        //処分工

                        var s計算厚2 = 計算Util.体積計算(s計算厚, s計算厚, s斜め切断 / 2);

                        // The disposal quantity treats the diagonal cut as a triangle with both
                        // legs equal to the thickness. For example, 0.100 × 0.100 × 12.000 / 2 =
                        // 0.06.
                        var s計算式_文字處分工 = $"As厚×As厚×切断延長/2";

                        // Thickness is interpolated without 3DP formatting, so a defaulted 0.100M
                        // prints as "0.100" while an input value prints as converted.
                        var s計算式_数式處分工 = $"{s計算厚}×{s計算厚}×{s斜め切断.ConvertTo3DP_Str_計算用()}/2＝{s計算厚2.ConvertTo3DP_Str_計算用()}";

                        // The disposal price lookup is always made with "As", which matches the
                        // As-only guard above.
                        var 単価情報3 = 単価Util.単価情報の取得_アスコン等処分工("As", item.施工区分CODE,_is本復旧単独);

                        舗装版切断工List.Add(new 舗装版切断工()
                        {
                            Key = 計算Key.本復旧_As_アスコン等処分工,
                            タイプ = tyhyo + "処分" + Environment.NewLine + "アスコン等処分工",
                            計算式_文字 = s計算式_文字處分工,
                            計算式_数式 = s計算式_数式處分工,
                            式 = $"{s計算式_文字處分工}\r\n{s計算式_数式處分工}",
                            計算値 = s計算厚2.ConvertTo3DP_Str_計算用(),
                            清算値 = "",
                            単価区分 = 単価区分判定(item.単価区分CODE, 単価情報3.CIVILコード),
                            施工区分 = 施工区分判定(item.施工区分CODE),
                            単位 = 単価情報3.単位,
                            単価 = 単価情報3.単価コード,
                            単価名称 = Util.単価Util.単価名称の取得(単価情報3.CIVILコード),
                            CIVILコード = 単価情報3.CIVILコード
                        });
                    }



                }
            }


            // The list is empty when no row has a cut length.
            return 舗装版切断工List;
        }


        /// <summary>
        /// Builds one restoration item for a surface or base layer. Interlocking and special blocks
        /// are priced by area, and all other pavements by area × thickness.
        /// </summary>
        private 舗装復旧 Create舗装復旧(string 表基層名, string 舗装名称CODE, decimal 舗装厚, int 単価区分CODE, int 施工区分CODE, decimal 舗装_自己負担面積合計, 計算Key key)
        {

            var IsILB = Util.舗装Util.IsILB(舗装名称CODE);

            var Is特B = Util.舗装Util.Is特B(舗装名称CODE);

            decimal dtb;
            string s計算式_文字;
            string s計算式_数式;

            var 単価情報 = Util.単価Util.単価情報の取得_舗装コード(舗装名称CODE, 施工区分CODE, _is本復旧単独);

            // For block pavements the quantity is the self-burden area itself, and the thickness
            // is ignored.
            if (IsILB || Is特B)
            {
                dtb = 舗装_自己負担面積合計;

                var str = IsILB ? "インターロッキング撤去設置工" : "特殊ブロック設置工";
                s計算式_文字 = $"{str}＝舗装面積＝{舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}";
                s計算式_数式 = string.Empty;
            }
            else
            {
                // Thickness is converted to 3DP before multiplying, for example 25.500 × 0.050 =
                // 1.275.
                dtb = 舗装_自己負担面積合計 * 舗装厚.ConvertTo3DP_計算用();
                s計算式_文字 = $"{"アスファルト舗装工"}＝舗装面積×舗装厚＝{舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}×{舗装厚.ConvertTo3DP_Str_計算用()}＝{dtb.ConvertTo3DP_Str_計算用()}";
                s計算式_数式 = string.Empty;
            }

            var 舗装復旧 = new 舗装復旧
            {
                Key = key,
                タイプ = 表基層名,
                計算式_文字 = s計算式_文字,
                計算式_数式 = s計算式_数式,
                式 = s計算式_文字,
                計算値 = dtb.ConvertTo3DP_Str_計算用(),
                単価区分 = 単価区分判定(単価区分CODE, 単価情報.CIVILコード),
                施工区分 = 施工区分判定(施工区分CODE),
                単位 = 単価情報.単位,
                単価 = 単価情報.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価情報.CIVILコード),
                CIVILコード = 単価情報.CIVILコード
            };



            return 舗装復旧;
        }
    }
}
