/*
 * Builds the ordered rows of calculation basis (計算諸元) for one pavement configuration, plus extra
 * rows for the trial table. It only formats text: per-row areas come from the input model item,
 * and totals and the self-burden ratio come already computed in the 計算諸元 argument. Rows are
 * appended in a fixed order: the pavement number header, own temporary restoration areas,
 * other-company areas with the ratio, street gutter (街きょ) areas, pavement areas, then roadbed
 * areas, each group ending in totals. Whether 仮復旧_他企業面積合計 is above zero decides, for every group
 * after it, whether self-burden text and 清算値 are shown. The caller-supplied r試算表用計算諸元List is
 * filled in place, only for gutter rows, so it must not be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util.Extension;
using static 精算システム_公ます.Const.ApplicationSettings;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        /// <summary>
        /// 計算諸元作成
        /// </summary>
        /// <param name="item"></param>
        private List<計算諸元> 計算諸元List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item, List<試算表用計算諸元> r試算表用計算諸元List)
        {
            // The result list is appended to in display order, so moving a block below changes the
            // order of the rows on output.
            List<計算諸元> r計算諸元List = new List<計算諸元>();
            #region 計算諸元

            //舗装ID
            {
                // Header row, always first and always added even when every data list is empty;
                // its formula text joins the configuration number, district name and name.
                var tag = new 計算諸元();
                tag.タイプ = "舗装番号";
                tag.式 = $"{計算諸元.舗装構成番号} {計算諸元.舗装構成地区名}:{計算諸元.舗装構成名称}";
                r計算諸元List.Add(tag);
            }
            // An empty list skips both the rows and the total, so no "仮復旧面積合計" row appears at all
            // rather than a zero total.
            if (item.舗装集計_仮復旧面積DataModelList.Any())    //件数が0以上
            {
                //仮復旧面積
                foreach (var (dm, i) in item.舗装集計_仮復旧面積DataModelList.Where(a => string.IsNullOrWhiteSpace(a.他企業チェック)).Select((value, index) => (value, index)))
                {
                    // Only rows with a blank 他企業チェック count as own work here; because Where runs
                    // before Select, i counts within the filtered rows, so the "仮復旧面積" label goes
                    // on the first own row even if other-company rows come before it in the list.
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = i == 0 ? "仮復旧面積" : string.Empty,
                        式 = $"{dm.施工箇所}{Environment.NewLine}幅×延長{桝蓋控除名称作成(dm.桝タイプ)}{仮復旧面積_舗装控除名称作成(dm)}＝{dm.幅.StrConvertTo3DP_Str()}×{dm.延長.StrConvertTo3DP_Str()}{桝蓋控除面積作成(dm.桝蓋控除_面積.StrConvertTo3DP_Str())}{仮復旧面積_舗装控除面積作成(dm)}＝{dm.仮復旧_面積.StrConvertTo3DP_Str()}",
                        計算値 = dm.仮復旧_面積.StrConvertTo3DP_Str(),
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
                //仮復旧面積計
                r計算諸元List.Add(new 計算諸元
                {
                    タイプ = "仮復旧面積合計",
                    式 = $"計＝{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}",
                    計算値 = 計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用(),
                    単位 = 単位.面積,
                    単価 = string.Empty,
                    単価名称 = string.Empty,
                    施工区分 = string.Empty
                });
            }
            // Same list as above, now keeping only rows whose 他企業チェック has any non-blank text, so
            // each input row lands in exactly one of the two groups.
            if (item.舗装集計_仮復旧面積DataModelList.Any())    //件数が0以上
            {
                //他企業面積
                foreach (var (dm, i) in item.舗装集計_仮復旧面積DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.他企業チェック)).Select((value, index) => (value, index)))
                {
                    // Same formula layout as own rows; only the label on the first filtered row
                    // differs.
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = i == 0 ? "他企業面積" : string.Empty,
                        式 = $"{dm.施工箇所}{Environment.NewLine}幅×延長{桝蓋控除名称作成(dm.桝タイプ)}{仮復旧面積_舗装控除名称作成(dm)}＝{dm.幅.StrConvertTo3DP_Str()}×{dm.延長.StrConvertTo3DP_Str()}{桝蓋控除面積作成(dm.桝蓋控除_面積.StrConvertTo3DP_Str())}{仮復旧面積_舗装控除面積作成(dm)}＝{dm.仮復旧_面積.StrConvertTo3DP_Str()}",
                        計算値 = dm.仮復旧_面積.StrConvertTo3DP_Str(),
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
                //他企業面積計
                if (計算諸元.仮復旧_他企業面積合計 > 0)
                {
                    // The total and the ratio rows are added only when the precomputed
                    // other-company total is positive, so other-company rows can appear without a
                    // total if that sum is zero or negative.
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "他企業面積合計",
                        式 = $"計＝{計算諸元.仮復旧_他企業面積合計.ConvertTo3DP_Str_計算用()}",
                        計算値 = 計算諸元.仮復旧_他企業面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });

                    // Shows how the precomputed ratio came about, e.g. totals 10.000 and 5.000
                    // give the text 10.000/(10.000＋5.000)＝ followed by 自己負担率 at four decimals; the
                    // ratio itself is not recalculated here, so the shown result is only as right
                    // as the value passed in.
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "自己負担率",
                        式 = $"自己負担率＝仮復旧面積合計/(仮復旧面積合計＋他企業面積){Environment.NewLine}{計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}/({計算諸元.仮復旧_面積合計.ConvertTo3DP_Str_計算用()}＋{計算諸元.仮復旧_他企業面積合計.ConvertTo3DP_Str_計算用()})＝{計算諸元.自己負担率.ConvertTo4DP_Str()}",
                        計算値 = 計算諸元.自己負担率.ConvertTo4DP_Str(),
                        単位 = 単位.率,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
            }
            // Gutter rows go to both lists: the calculation-basis list gets the area rows, and the
            // trial table list gets area, average thickness and length rows for each input row.
            if (item.舗装集計_街きょ面積DataModelList.Any())
            {
                // Unlike temporary restoration, no filter is applied, so i is the row's position
                // in the full list and only the first gets the "街きょ面積" label.
                foreach (var (dm, i) in item.舗装集計_街きょ面積DataModelList.Select((value, index) => (value, index)))
                {
                    // The location label is used only for the trial table heading; the
                    // calculation-basis formula still prints dm.施工箇所 as it is, even when blank.
                    string sekougasyo = dm.施工箇所;
                    if (string.IsNullOrWhiteSpace(sekougasyo))
                    {
                        // A blank location falls back on the calculation type: exactly "影響範囲部"
                        // keeps that name, and any other value, null included, becomes "仮復旧部".
                        if (dm.計算タイプ == "影響範囲部")
                        {
                            sekougasyo = "影響範囲部";
                        }
                        else
                        {
                            sekougasyo = "仮復旧部";
                        }
                    }

                    // With a positive other-company total, each gutter row also shows its
                    // self-burden area as the gutter area times the ratio, and carries that area
                    // as 清算値.
                    if (計算諸元.仮復旧_他企業面積合計 > 0)
                    {
                        r計算諸元List.Add(new 計算諸元
                        {
                            タイプ = i == 0 ? "街きょ面積" : string.Empty,
                            式 = $"{dm.施工箇所}:{dm.ブロックタイプ} 施工延長×施工幅{街きょ_舗装控除名称作成(dm)}＝{dm.施工延長.StrConvertTo3DP_Str()}×{dm.施工幅.StrConvertTo3DP_Str()}{街きょ_舗装控除面積作成(dm)}＝{dm.街きょ面積.StrConvertTo3DP_Str()}{Environment.NewLine}自己負担面積＝{dm.街きょ面積.StrConvertTo3DP_Str()}×{計算諸元.自己負担率.ConvertTo4DP_Str()}＝{dm.自己負担面積.StrConvertTo3DP_Str()}",
                            計算値 = dm.街きょ面積.StrConvertTo3DP_Str(),
                            清算値 = dm.自己負担面積.StrConvertTo3DP_Str(),
                            単位 = 単位.面積
                        });
                        // The trial table copy repeats the same formula and values, but its type
                        // is the location label wrapped in 【】, e.g. a blank location with type
                        // "影響範囲部" gives 【影響範囲部】.
                        r試算表用計算諸元List.Add(new 試算表用計算諸元
                        {
                            タイプ = $"【{sekougasyo}】",
                            式 = $"{dm.施工箇所}:{dm.ブロックタイプ} 施工延長×施工幅{街きょ_舗装控除名称作成(dm)}＝{dm.施工延長.StrConvertTo3DP_Str()}×{dm.施工幅.StrConvertTo3DP_Str()}{街きょ_舗装控除面積作成(dm)}＝{dm.街きょ面積.StrConvertTo3DP_Str()}{Environment.NewLine}自己負担面積＝{dm.街きょ面積.StrConvertTo3DP_Str()}×{計算諸元.自己負担率.ConvertTo4DP_Str()}＝{dm.自己負担面積.StrConvertTo3DP_Str()}",
                            計算値 = dm.街きょ面積.StrConvertTo3DP_Str(),
                            清算値 = dm.自己負担面積.StrConvertTo3DP_Str(),
                            単位 = 単位.面積
                        });
                    }
                    else
                    {
                        // Without other-company area there is no self-burden line and no 清算値; the
                        // row holds only the gutter area.
                        r計算諸元List.Add(new 計算諸元
                        {
                            タイプ = i == 0 ? "街きょ面積" : string.Empty,
                            式 = $"{dm.施工箇所}:{dm.ブロックタイプ} 施工延長×施工幅{街きょ_舗装控除名称作成(dm)}＝{dm.施工延長.StrConvertTo3DP_Str()}×{dm.施工幅.StrConvertTo3DP_Str()}{街きょ_舗装控除面積作成(dm)}＝{dm.街きょ面積.StrConvertTo3DP_Str()}",
                            計算値 = dm.街きょ面積.StrConvertTo3DP_Str(),
                            単位 = 単位.面積
                        });
                        // This trial table row leaves out the location from its formula and sets
                        // no 計算値, since the location already appears in the 【】 type.
                        r試算表用計算諸元List.Add(new 試算表用計算諸元
                        {
                            タイプ = $"【{sekougasyo}】",
                            式 = $"{dm.ブロックタイプ} 施工延長×施工幅{街きょ_舗装控除名称作成(dm)}＝{dm.施工延長.StrConvertTo3DP_Str()}×{dm.施工幅.StrConvertTo3DP_Str()}{街きょ_舗装控除面積作成(dm)}＝{dm.街きょ面積.StrConvertTo3DP_Str()}",
                            単位 = 単位.面積
                        });
                    }

                    // Average apron thickness is the mean of front and back thickness after
                    // conversion, e.g. 0.150 and 0.250 give (0.150＋0.250)/2＝0.200, printed after
                    // rounding at the fourth decimal.
                    decimal maeatuandtoatu = (dm.前厚.ConvertTo3DP_計算用() + dm.後厚.ConvertTo3DP_計算用()) / 2;
                    // A blank type makes this row read as a continuation of the gutter row above
                    // it in the trial table; it also shows the base concrete and crushed stone
                    // thickness.
                    r試算表用計算諸元List.Add(new 試算表用計算諸元
                    {
                        タイプ = string.Empty,
                        式 = $"エプロン平均厚＝(前厚＋後厚)/2＝({dm.前厚.StrConvertTo3DP_Str()}＋{dm.後厚.StrConvertTo3DP_Str()})/2＝{maeatuandtoatu.ConvertTo3DP_Str(小数の扱い.小数点第4位四捨五入)}{Environment.NewLine}基礎Co厚＝{dm.調整Co厚.StrConvertTo3DP_Str()} 基礎砕石厚＝{dm.砕石厚.StrConvertTo3DP_Str()}",
                        単位 = 単位.面積
                    });
                    // Gutter length is shown as equal to the work length, in metres.
                    r試算表用計算諸元List.Add(new 試算表用計算諸元
                    {
                        タイプ = string.Empty,
                        式 = $"街きょ延長＝施工延長＝{dm.施工延長.StrConvertTo3DP_Str()}",
                        単位 = 単位.長さm
                    });
                }

                //街きょ面積計(仮復旧部)
                //街きょ面積計(影響範囲部)
                if (計算諸元.仮復旧_他企業面積合計 > 0)
                {
                    // Two total rows are always added, one for the temporary restoration part and
                    // one for the affected range part, both typed "街きょ面積合計"; in this branch each
                    // also carries its self-burden total as 清算値.
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "街きょ面積合計",
                        式 = $"仮復旧部 計＝{計算諸元.街きょ_仮復旧部面積合計.ConvertTo3DP_Str_計算用()} 自己負担面積計＝{計算諸元.街きょ_仮復旧部_自己負担面積合計.ConvertTo3DP_Str_計算用()}",
                        計算値 = 計算諸元.街きょ_仮復旧部面積合計.ConvertTo3DP_Str_計算用(),
                        清算値 = 計算諸元.仮復旧_他企業面積合計 > 0 ? 計算諸元.街きょ_仮復旧部_自己負担面積合計.ConvertTo3DP_Str_計算用() : null,
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "街きょ面積合計",
                        式 = $"影響範囲部 計＝{計算諸元.街きょ_影響範囲部面積合計.ConvertTo3DP_Str_計算用()} 自己負担面積計＝{計算諸元.街きょ_影響範囲部_自己負担面積合計.ConvertTo3DP_Str_計算用()}",
                        計算値 = 計算諸元.街きょ_影響範囲部面積合計.ConvertTo3DP_Str_計算用(),
                        清算値 = 計算諸元.仮復旧_他企業面積合計 > 0 ? 計算諸元.街きょ_影響範囲部_自己負担面積合計.ConvertTo3DP_Str_計算用() : null,
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
                else
                {
                    // Same two totals without self-burden text or 清算値, matching the gutter rows
                    // above that also omit them.
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "街きょ面積合計",
                        式 = $"仮復旧部 計＝{計算諸元.街きょ_仮復旧部面積合計.ConvertTo3DP_Str_計算用()}",
                        計算値 = 計算諸元.街きょ_仮復旧部面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "街きょ面積合計",
                        式 = $"影響範囲部 計＝{計算諸元.街きょ_影響範囲部面積合計.ConvertTo3DP_Str_計算用()}",
                        計算値 = 計算諸元.街きょ_影響範囲部面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
            }

            // Pavement restoration rows follow the same pattern as gutters but add nothing to the
            // trial table list.
            if (item.舗装集計_舗装復旧DataModelList.Any())    //件数が0以上
            {
                //舗装面積
                foreach (var (dm, i) in item.舗装集計_舗装復旧DataModelList.Select((value, index) => (value, index)))
                {
                    // The check is on the total other-company area from the temporary restoration
                    // section, not on anything in the pavement rows themselves.
                    if (計算諸元.仮復旧_他企業面積合計 > 0)
                    {
                        // 清算値 is set only when the row's self-burden area converts to a value
                        // above zero, so a zero self-burden row shows its formula but carries null
                        // as 清算値.
                        r計算諸元List.Add(new 計算諸元
                        {
                            タイプ = i == 0 ? "舗装面積" : string.Empty,
                            式 = $"{dm.施工箇所}{Environment.NewLine}幅×延長{桝蓋控除名称作成(dm.桝タイプ)}{舗装復旧_舗装控除名称作成(dm)}＝{dm.幅.StrConvertTo3DP_Str()}×{dm.延長.StrConvertTo3DP_Str()}{桝蓋控除面積作成(dm.桝蓋控除_面積.StrConvertTo3DP_Str())}{舗装復旧_舗装控除面積作成(dm)}＝{dm.舗装復旧_面積.StrConvertTo3DP_Str()}{Environment.NewLine}自己負担面積＝{dm.舗装復旧_面積.StrConvertTo3DP_Str()}×{計算諸元.自己負担率.ConvertTo4DP_Str()}＝{dm.自己負担_面積.StrConvertTo3DP_Str()}",
                            計算値 = dm.舗装復旧_面積.StrConvertTo3DP_Str(),
                            清算値 = dm.自己負担_面積.ConvertToDecimal() > 0 ? dm.自己負担_面積.StrConvertTo3DP_Str() : null,
                            単位 = 単位.面積,
                            単価 = string.Empty,
                            単価名称 = string.Empty,
                            施工区分 = string.Empty
                        });
                    }
                    else
                    {
                        // No other-company area: the formula stops at the restored area and no 清算値
                        // is set.
                        r計算諸元List.Add(new 計算諸元
                        {
                            タイプ = i == 0 ? "舗装面積" : string.Empty,
                            式 = $"{dm.施工箇所}{Environment.NewLine}幅×延長{桝蓋控除名称作成(dm.桝タイプ)}{舗装復旧_舗装控除名称作成(dm)}＝{dm.幅.StrConvertTo3DP_Str()}×{dm.延長.StrConvertTo3DP_Str()}{桝蓋控除面積作成(dm.桝蓋控除_面積.StrConvertTo3DP_Str())}{舗装復旧_舗装控除面積作成(dm)}＝{dm.舗装復旧_面積.StrConvertTo3DP_Str()}",
                            計算値 = dm.舗装復旧_面積.StrConvertTo3DP_Str(),
                            単位 = 単位.面積,
                            単価 = string.Empty,
                            単価名称 = string.Empty,
                            施工区分 = string.Empty
                        });
                    }
                }
                //舗装面積計
                if (計算諸元.仮復旧_他企業面積合計 > 0)
                {
                    // Total row with both the pavement area total and the self-burden total; the
                    // inner check repeats the outer condition, so 清算値 is always filled here.
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "舗装面積合計",
                        式 = $"計＝{計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()} 自己負担面積計＝{計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()}",
                        計算値 = 計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用(),
                        清算値 = 計算諸元.仮復旧_他企業面積合計 > 0 ? 計算諸元.舗装_自己負担面積合計.ConvertTo3DP_Str_計算用() : null,
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
                else
                {
                    // Plain total only, with 清算値 left unset.
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "舗装面積合計",
                        式 = $"計＝{計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用()}",
                        計算値 = 計算諸元.舗装_面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
            }
            // Roadbed rows mirror the pavement block with roadbed deduction helpers and the
            // 路盤復旧_面積 values.
            if (item.舗装集計_路盤復旧DataModelList.Any())    //件数が0以上
            {
                //路盤面積
                foreach (var (dm, i) in item.舗装集計_路盤復旧DataModelList.Select((value, index) => (value, index)))
                {
                    // As with pavement, the self-burden line depends on the other-company total
                    // from the temporary restoration section.
                    if (計算諸元.仮復旧_他企業面積合計 > 0)
                    {
                        // Unlike pavement, 清算値 is set from the self-burden area with no check
                        // above zero, so a zero value is still passed on as text.
                        r計算諸元List.Add(new 計算諸元
                        {
                            タイプ = i == 0 ? "路盤面積" : string.Empty,
                            式 = $"{dm.施工箇所}{Environment.NewLine}幅×延長{桝蓋控除名称作成(dm.桝タイプ)}{路盤復旧_路盤控除名称作成(dm)}＝{dm.幅.StrConvertTo3DP_Str()}×{dm.延長.StrConvertTo3DP_Str()}{桝蓋控除面積作成(dm.桝蓋控除_面積.StrConvertTo3DP_Str())}{路盤復旧_路盤控除面積作成(dm)}＝{dm.路盤復旧_面積.StrConvertTo3DP_Str()}{Environment.NewLine}自己負担面積＝{dm.路盤復旧_面積.StrConvertTo3DP_Str()}×{計算諸元.自己負担率.ConvertTo4DP_Str()}＝{dm.自己負担_面積.StrConvertTo3DP_Str()}",
                            計算値 = dm.路盤復旧_面積.StrConvertTo3DP_Str(),
                            清算値 = dm.自己負担_面積.StrConvertTo3DP_Str(),
                            単位 = 単位.面積,
                            単価 = string.Empty,
                            単価名称 = string.Empty,
                            施工区分 = string.Empty
                        });
                    }
                    else
                    {
                        r計算諸元List.Add(new 計算諸元
                        {
                            タイプ = i == 0 ? "路盤面積" : string.Empty,
                            式 = $"{dm.施工箇所}{Environment.NewLine}幅×延長{桝蓋控除名称作成(dm.桝タイプ)}{路盤復旧_路盤控除名称作成(dm)}＝{dm.幅.StrConvertTo3DP_Str()}×{dm.延長.StrConvertTo3DP_Str()}{桝蓋控除面積作成(dm.桝蓋控除_面積.StrConvertTo3DP_Str())}{路盤復旧_路盤控除面積作成(dm)}＝{dm.路盤復旧_面積.StrConvertTo3DP_Str()}",
                            計算値 = dm.路盤復旧_面積.StrConvertTo3DP_Str(),
                            単位 = 単位.面積,
                            単価 = string.Empty,
                            単価名称 = string.Empty,
                            施工区分 = string.Empty
                        });
                    }
                }
                //路盤面積計
                if (計算諸元.仮復旧_他企業面積合計 > 0)
                {
                    // The roadbed total sets 清算値 directly, since this branch already requires a
                    // positive other-company total.
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "路盤面積合計",
                        式 = $"計＝{計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用()} 自己負担面積計＝{計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用()}",
                        計算値 = 計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用(),
                        清算値 = 計算諸元.路盤_自己負担面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
                else
                {
                    r計算諸元List.Add(new 計算諸元
                    {
                        タイプ = "路盤面積合計",
                        式 = $"計＝{計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用()}",
                        計算値 = 計算諸元.路盤_面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積,
                        単価 = string.Empty,
                        単価名称 = string.Empty,
                        施工区分 = string.Empty
                    });
                }
            }
            #endregion

            // Only the calculation-basis list is returned; the trial table rows reach the caller
            // through the list it passed in.
            return r計算諸元List;
        }
    }
}
