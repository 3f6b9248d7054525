/*
 * Builds the view model for the 取付管 calculation from a 公ます詳細ViewModel. CreateViewModel first fills
 * each 取付管 section's Cal_ upstream depth, downstream depth and average depth in place. It does
 * this by copying depths across section joints and prorating missing depths by length. It then
 * builds the occupancy-length, pipe-laying, shoring and material lists. The shoring quantities
 * come from the lengths of sections whose interpolated depth lies in the 1.5–2.0 m, 2.0–2.5 m and
 * above-2.5 m bands, so they depend on the Cal_ fields written earlier. Unit and price information
 * comes from 単価Util lookups keyed by CIVIL codes or by codes on the input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.取付管全体;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.計算実行
{
    /// <summary>
    /// 取付管全体計算を処理するクラス
    /// </summary>
    public class 取付管全体計算Service : 計算BaseService
    {
        /// <summary>
        /// ViewModelを作成する
        /// </summary>
        /// <returns></returns>
        public 取付管全体計算ViewModel CreateViewModel(公ます詳細ViewModel data)
        {
            var viewModel = new 取付管全体計算ViewModel();

            // With no 取付管 sections the view model is returned with no lists set. Otherwise the
            // order below matters: 平均掘削深の計算 must run first, because 山留工List作成 reads the Cal_ depth
            // and length fields it writes onto the items of data.取付管断面List, and the caller also
            // sees those items changed.
            if (!data.取付管断面List.Any()) return viewModel;

            平均掘削深の計算(data.取付管断面List);

            viewModel.取付管占有延長List = 取付管占有延長List作成(data);
            viewModel.取付管布設工List = 取付管布設工List作成(data);
            viewModel.山留工List = 山留工List作成(data);
            viewModel.材料List = 材料List作成(data);

            return viewModel;
        }

        /// <summary>
        /// 山留工Listを作成
        /// </summary>
        /// <param name="公ます詳細Data"></param>
        /// <returns></returns>
        private List<山留工> 山留工List作成(公ます詳細ViewModel 公ます詳細Data)
        {
            // Builds four shoring rows for the chosen shoring type, in a fixed order that 山留工の選択
            // reads by index 0 to 3. Type code 0 returns the empty list at once and skips both
            // selection and the common settings.
            var list = new List<山留工>();

            switch (公ます詳細Data.取付管_山留タイプCODE)
            {
                case 0:         // 無しの場合
                    return list;
                case 1:        // 軽量鋼矢板建込工
                    list.Add(new 山留工
                    {
                        Key =  Const.公ます属性.計算Key.軽量鋼矢板建込工_1_5,
                        計算式_文字 = @"軽量鋼矢板建込工(掘削深 1.5m)",
                        計算式_数式 = string.Empty,
                        式 = @"軽量鋼矢板建込工(掘削深 1.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-001"),
                        単価 = 単価Util.単価コードの取得("CIVIL-14-001"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-001"),
                        CIVILコード = "CIVIL-14-001"
                    });
                    list.Add(new 山留工
                    {
                        Key =  Const.公ます属性.計算Key.軽量鋼矢板建込工_2_0,
                        計算式_文字 = @"軽量鋼矢板建込工(掘削深 2.0m)",
                        計算式_数式 = string.Empty,
                        式 = @"軽量鋼矢板建込工(掘削深 2.0m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-002"),
                        単価 = 単価Util.単価コードの取得("CIVIL-14-002"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-002"),
                        CIVILコード = "CIVIL-14-002"
                    });
                    list.Add(new 山留工
                    {
                        Key =  Const.公ます属性.計算Key.軽量鋼矢板建込工_2_5,
                        計算式_文字 = @"軽量鋼矢板建込工(掘削深 2.5m)",
                        計算式_数式 = string.Empty,
                        式 = @"軽量鋼矢板建込工(掘削深 2.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-003"),
                        単価 = 単価Util.単価コードの取得("CIVIL-14-003"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-003"),
                        CIVILコード = "CIVIL-14-003"
                    });
                    // This fourth row uses the same CIVIL code as the third, so the two share
                    // unit, price code and price name.
                    list.Add(new 山留工
                    {
                        Key =  Const.公ます属性.計算Key.軽量鋼矢板建込工_2_5over,
                        計算式_文字 = @"軽量鋼矢板建込工(掘削深 2.5m以上)",
                        計算式_数式 = string.Empty,
                        式 = @"軽量鋼矢板建込工(掘削深 2.5m以上)",
                        単位 = 単価Util.単位の取得("CIVIL-14-003"),
                        単価 = 単価Util.単価コードの取得("CIVIL-14-003"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-003"),
                        CIVILコード = "CIVIL-14-003"
                    });
                    break;
                case 2:     // 軽量鋼矢板圧入工
                    list.Add(new 山留工
                    {
                        Key =  Const.公ます属性.計算Key.軽量鋼矢板圧入工_1_5,
                        計算式_文字 = @"軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 1.5m)",
                        計算式_数式 = string.Empty,
                        式 = @"軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 1.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-004"),
                        単価 = 単価Util.単価コードの取得("CIVIL-14-004"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-004"),
                        CIVILコード = "CIVIL-14-004"
                    });
                    list.Add(new 山留工
                    {
                        Key =  Const.公ます属性.計算Key.軽量鋼矢板圧入工_2_0,
                        計算式_文字 = @"軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.0m)",
                        計算式_数式 = string.Empty,
                        式 = @"軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.0m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-005"),
                        単価 = 単価Util.単価コードの取得("CIVIL-14-005"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-005"),
                        CIVILコード = "CIVIL-14-005"
                    });
                    list.Add(new 山留工
                    {
                        Key =  Const.公ます属性.計算Key.軽量鋼矢板圧入工_2_5,
                        計算式_文字 = @"軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.5m)",
                        計算式_数式 = string.Empty,
                        式 = @"軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-006"),
                        単価 = 単価Util.単価コードの取得("CIVIL-14-006"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-006"),
                        CIVILコード = "CIVIL-14-006"
                    });
                    // As in type 1, the last row reuses the third row's CIVIL code.
                    list.Add(new 山留工
                    {
                        Key =  Const.公ます属性.計算Key.軽量鋼矢板圧入工_3_0over,
                        計算式_文字 = @"軽量鋼矢板圧入工(Ⅱ型)2段(掘削深 3.0m)",
                        計算式_数式 = string.Empty,
                        式 = @"軽量鋼矢板圧入工(Ⅱ型)2段(掘削深 3.0m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-006"),
                        単価 = 単価Util.単価コードの取得("CIVIL-14-006"),
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-006"),
                        CIVILコード = "CIVIL-14-006"
                    });
                    break;
            }

            // Selection fills the quantities from the Cal_ fields. The common settings run last
            // and set every row's unit to metres, replacing the unit looked up above.
            山留工の選択(公ます詳細Data.取付管断面List, list);
            山留工の共通項目の設定(公ます詳細Data, list);

            return list;
        }

        /// <summary>
        /// 山留工の選択
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="list山留工"></param>
        private void 山留工の選択(List<取付管断面ViewModel> dataList, List<山留工> list山留工)
        {
            // Each band length is summed over all sections; the 山留め比率計算 methods show how a single
            // section is split between bands.
            decimal dec150_200 = 山留め比率計算_150_200(dataList);
            decimal dec200_250 = 山留め比率計算_200_250(dataList);
            decimal dec250over = 山留め比率計算_250over(dataList);

            // Row 0, the 1.5 m row, is never selected here and always gets a settled value of
            // 0.000. The 1.5–2.0 m band goes to row 1, the 2.0–2.5 m band to row 2 and the
            // above-2.5 m band to row 3. A band of zero length leaves its row unselected with 清算値
            // 0.000. A selected row gets the length as 計算値, and "＝" plus the length is appended to
            // both of its formula texts.
            list山留工[0].選択フラグ = false;
            list山留工[0].清算値 = "0.000";

            if (dec150_200 > 0) // 掘削深が1.5m～2.0mの延長がある場合
            {
                list山留工[1].選択フラグ = true;
                list山留工[1].計算値 = dec150_200.ConvertTo3DP_Str_計算用();
                list山留工[1].式 += $"＝{dec150_200.ConvertTo3DP_Str_計算用()}";
                list山留工[1].計算式_文字 += $"＝{dec150_200.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                list山留工[1].清算値 = "0.000";
            }

            if (dec200_250 > 0) // 掘削深が2.0m～2.5mの延長がある場合
            {
                list山留工[2].選択フラグ = true;
                list山留工[2].計算値 = dec200_250.ConvertTo3DP_Str_計算用();
                list山留工[2].式 += $"＝{dec200_250.ConvertTo3DP_Str_計算用()}";
                list山留工[2].計算式_文字 += $"＝{dec200_250.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                list山留工[2].清算値 = "0.000";
            }

            if (dec250over > 0)
            {
                list山留工[3].選択フラグ = true;
                list山留工[3].計算値 = dec250over.ConvertTo3DP_Str_計算用();
                list山留工[3].式 += $"＝{dec250over.ConvertTo3DP_Str_計算用()}";
                list山留工[3].計算式_文字 += $"＝{dec250over.ConvertTo3DP_Str_計算用()}";
            }
            else
            {
                list山留工[3].清算値 = "0.000";
            }
        }

        /// <summary>
        /// 山留工のデータを一部の項目を設定する
        /// </summary>
        /// <param name="list山留工"></param>
        private void 山留工の共通項目の設定(公ます詳細ViewModel 公ます詳細Data, List<山留工> list山留工)
        {
            // Code 0 of 取付管_施工区分CODE is shown as "昼" and any other value as "夜". Unlike the other
            // lists, this does not go through 施工区分判定.
            foreach (山留工 item in list山留工)
            {
                item.単位 = 単位.長さm;
                item.施工区分 = 公ます詳細Data.取付管_施工区分CODE == 0 ? "昼" : "夜";
            }
        }

        /// <summary>
        /// 取付管布設工Listを作成する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<取付管布設工> 取付管布設工List作成(公ます詳細ViewModel data)
        {
            // The occupancy length feeds both branches. With 施工単価使用CODE 0 it is the quantity
            // itself; otherwise it is passed to the price lookup and the quantity is fixed at 1.
            var list = new List<取付管布設工>();

            // 占用延長の計算
            decimal dec占有 = 取付管占用延長の取得(data);

            if (data.施工単価使用CODE.Equals(0))
            {
                // This branch passes length 0 to the lookup. The row's quantity and formula text
                // show the occupancy length rounded at the fourth decimal place.
                単価EntityDataModel 単価情報 = Util.単価Util.単価情報の取得_取付管布設工(data.取付管_施工区分CODE, data.新設取付管CODE, data.施工単価使用CODE, 0);

                decimal d = dec占有;
                list.Add(new 取付管布設工
                {
                    Key =  Const.公ます属性.計算Key.取付管布設工,
                    計算式_文字 = @"管布設工＝取付管占有延長＝" + d.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                    計算式_数式 = string.Empty,
                    タイプ = "取付管布設工",
                    式 = @"管布設工＝取付管占有延長＝" + d.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                    計算値 = d.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                    単位 = 単価情報.単位,
                    施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                    単価 = 単価情報.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });

                // データ.推進ソケットが未入力の場合、特殊ソケットを追加しない
                if (!String.IsNullOrWhiteSpace(data.推進ソケット))
                {
                    // データ.新設取付管CODEが17または18の場合
                    if (data.新設取付管CODE.ToString() == "17" || data.新設取付管CODE.ToString() == "18")
                    {
                        // The special socket row is added only in this branch, and only when
                        // 推進ソケット is filled in and 新設取付管CODE is 17 or 18. Its quantity is 推進ソケット
                        // converted to decimal.
                        単価EntityDataModel 特殊ソケット = Util.単価Util.単価情報の取得_特殊ソケット取付工();

                        list.Add(new 取付管布設工
                        {
                            Key =  Const.公ます属性.計算Key.特殊ソケット,
                            タイプ = "特殊ソケット",
                            計算式_文字 = $"特殊ソケット取付工＝{data.推進ソケット.ConvertToDecimal()}",
                            計算式_数式 = string.Empty,
                            式 = $"特殊ソケット取付工＝{data.推進ソケット.ConvertToDecimal()}",
                            計算値 = data.推進ソケット.ConvertToDecimal().ToString(),
                            施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                            単位 = 特殊ソケット.単位,
                            単価 = 特殊ソケット.単価コード,
                            単価名称 = Util.単価Util.単価名称の取得(特殊ソケット.CIVILコード),
                            CIVILコード = 特殊ソケット.CIVILコード
                        });
                    }
                }
            }
            else
            {
                // Passes the occupancy length so the lookup can choose a price by length. In this
                // branch no special socket row is added, even when 推進ソケット is entered.
                単価EntityDataModel 単価情報 = Util.単価Util.単価情報の取得_取付管布設工(data.取付管_施工区分CODE, data.新設取付管CODE, data.施工単価使用CODE, dec占有);

                list.Add(new 取付管布設工
                {
                    Key =  Const.公ます属性.計算Key.取付管布設工,
                    タイプ = "取付管布設工",
                    計算式_文字 = @"管布設工＝1",
                    計算式_数式 = string.Empty,
                    式 = @"管布設工＝1",
                    計算値 = "1",
                    施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                    単位 = 単価情報.単位,
                    単価 = 単価情報.単価コード,
                    単価名称 = Util.単価Util.単価名称の取得(単価情報.CIVILコード),
                    CIVILコード = 単価情報.CIVILコード
                });
            }

            return list;
        }

        /// <summary>
        /// 取付管占有延長Listを作成する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<取付管占有延長> 取付管占有延長List作成(公ます詳細ViewModel data)
        {
            // Produces one row marked 変更不可行フラグ, with no Key and no 計算値. It carries only the
            // formula text that explains how the occupancy length was reached.
            var list = new List<取付管占有延長>();

            decimal result = 取付管占用延長の取得(data);

            string 式;

            if (String.IsNullOrWhiteSpace(data.占用延長))
            {
                // These sums repeat the ones in 取付管占用延長の取得 so the text can show both parts of the
                // total. A change to either method must be made to both, or the text and the
                // result will disagree.
                if (data.新設取付管CODE.ToString() == "21" || data.新設取付管CODE.ToString() == "22")
                {
                    decimal d1 = 0;
                    foreach (var item in data.公ます断面List)
                    {
                        if (item.路面状況CODE == 0) break;
                        d1 += item.掘削延長.ConvertToDecimal();
                    }
                    d1 += data.公ます_掘削幅.ConvertToDecimal();
                    decimal d2 = data.取付管断面List.Select(a => { return a.掘削延長.ConvertToDecimal(); }).Sum();

                    式 = $"取付管占用延長＝取付管部延長合計＋桝部延長合計（桝掘削幅）" + Environment.NewLine +
                        $"{d2.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{d1.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＝{result.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                }
                else
                {
                    decimal d1 = data.公ます断面List.Select(a => { return a.掘削延長.ConvertToDecimal(); }).Sum();
                    decimal d2 = data.取付管断面List.Select(a => { return a.掘削延長.ConvertToDecimal(); }).Sum();

                    式 = $"取付管占用延長＝取付管部延長合計＋桝部延長合計" + Environment.NewLine +
                        $"{d2.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＋{d1.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}＝{result.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
                }
            }
            else
            {
                // A manually entered 占用延長 is shown as the total alone.
                式 = $"取付管占用延長＝{result.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入)}";
            }

            list.Add(new 取付管占有延長
            {
                変更不可行フラグ = true,
                タイプ = "管占用延長",
                式 = 式,
                単位 = 単位.長さm
            });

            return list;
        }

        /// <summary>
        /// 取付管占用延長の取得
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private decimal 取付管占用延長の取得(公ます詳細ViewModel data)
        {
            decimal result;
            
            // Returns the manually entered 占用延長 when present. Otherwise the result is the sum of
            // pipe section lengths plus the box part.
            if (String.IsNullOrWhiteSpace(data.占用延長))
            {
                if (data.新設取付管CODE.ToString() == "21" || data.新設取付管CODE.ToString() == "22")
                {
                    // For 新設取付管CODE 21 or 22, the box part sums only the leading 公ます sections up
                    // to the first one with 路面状況CODE 0; that section and all after it are left
                    // out. 公ます_掘削幅 is then added. Example: box lengths 0.5 (code 1), 0.3 (code 0)
                    // and 0.4 (code 1), width 0.8, and pipe lengths 2.0 and 1.5 give 1.3 + 3.5 =
                    // 4.8. Any other code sums all three box lengths, giving 1.2 + 3.5 = 4.7.
                    decimal d1 = 0;
                    foreach (var item in data.公ます断面List)
                    {
                        if (item.路面状況CODE == 0) break;
                        d1 += item.掘削延長.ConvertToDecimal();
                    }
                    d1 += data.公ます_掘削幅.ConvertToDecimal();
                    decimal d2 = data.取付管断面List.Select(a => { return a.掘削延長.ConvertToDecimal(); }).Sum();
                    result = d2 + d1;
                }
                else
                {
                    decimal d1 = data.公ます断面List.Select(a => { return a.掘削延長.ConvertToDecimal(); }).Sum();
                    decimal d2 = data.取付管断面List.Select(a => { return a.掘削延長.ConvertToDecimal(); }).Sum();
                    result = d2 + d1;
                }
            }
            else
            {
                result = data.占用延長.ConvertToDecimal();
            }

            return result;
        }

        /// <summary>
        /// 桝接続工Listを作成する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<桝接続工> 桝接続工List作成(公ます詳細ViewModel data)
        {
            // Builds one box-connection row with quantity fixed at 1. Its 清算値 starts as "0" when
            // 施工単価使用CODE is 1 and as an empty string otherwise.
            var list = new List<桝接続工>();

            string 式 = $"桝接続工＝{1}";
            string 計算式_数式 = string.Empty;
            単価EntityDataModel 単価情報 = Util.単価Util.単価情報の取得_ます接続工();
            bool 入力フラグ = data.施工単価使用CODE == 1;

            list.Add(new 桝接続工
            {
                Key =  Const.公ます属性.計算Key.桝接続工_桝接続,
                タイプ = "桝接続",
                計算式_文字 = 式,
                計算式_数式 = 計算式_数式,
                式 = 式,
                計算値 = "1",
                清算値 = 入力フラグ ? "0" : "",
                単位 = 単価情報.単位,
                単価 = 単価情報.単価コード,
                単価名称 = Util.単価Util.単価名称の取得(単価情報.CIVILコード),
                施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                CIVILコード = 単価情報.CIVILコード
            });

            return list;
        }

        /// <summary>
        /// 材料Listを作成する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<材料> 材料List作成(公ます詳細ViewModel data)
        {
            // Adds one material row only when 推進ソケット is filled in and 新設取付管CODE is 17 (the 150
            // socket price information) or 18 (the 200 one); any other code returns an empty list.
            // The row's text is the price name, its quantity is the 推進ソケット value, and it is marked
            // as using the default material price.
            var list材料 = new List<材料>();

            // 推進ソケットが未入力の場合、材料を追加しない
            if (!String.IsNullOrWhiteSpace(data.推進ソケット))
            {
                // 新設取付管コードによって判断
                if (data.新設取付管CODE.ToString() == "17")
                {
                    単価EntityDataModel 特殊ソケット取付管取付工150 = Util.単価Util.単価情報の取得_特殊ソケット取付管取付工150();

                    list材料.Add(new 材料
                    {
                        Key =  Const.公ます属性.計算Key.材料,
                        式 = Util.単価Util.単価名称の取得(特殊ソケット取付管取付工150.CIVILコード),
                        計算値 = data.推進ソケット.ConvertToDecimal().ToString(),
                        単位 = 特殊ソケット取付管取付工150.単位,
                        単価 = 特殊ソケット取付管取付工150.単価コード,
                        CIVILコード = 特殊ソケット取付管取付工150.CIVILコード,
                        施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                        デフォルト材料単価フラグ = true,
                        デフォルト材料CIVILコード = 特殊ソケット取付管取付工150.CIVILコード
                    });
                }
                else if (data.新設取付管CODE.ToString() == "18")
                {
                    単価EntityDataModel 特殊ソケット取付管取付工200 = Util.単価Util.単価情報の取得_特殊ソケット取付管取付工200();

                    list材料.Add(new 材料
                    {
                        Key =  Const.公ます属性.計算Key.材料,
                        式 = Util.単価Util.単価名称の取得(特殊ソケット取付管取付工200.CIVILコード),
                        計算値 = data.推進ソケット.ConvertToDecimal().ToString(),
                        単位 = 特殊ソケット取付管取付工200.単位,
                        単価 = 特殊ソケット取付管取付工200.単価コード,
                        CIVILコード = 特殊ソケット取付管取付工200.CIVILコード,
                        施工区分 = 施工区分判定(data.取付管_施工区分CODE),
                        デフォルト材料単価フラグ = true,
                        デフォルト材料CIVILコード = 特殊ソケット取付管取付工200.CIVILコード
                    });
                }
            }

            return list材料;
        }

        #region 平均掘削深の計算

        /// <summary>
        /// 掘削深さの均し
        /// </summary>
        /// <param name="dataList"></param>
        public void 平均掘削深の計算(List<取付管断面ViewModel> dataList)
        {
            // Returns without touching any Cal_ field when the list is empty, the first section
            // has no upstream depth or the last section has no downstream depth. These known ends
            // are what let 調整 read the previous and next section without going past either end of
            // the list.
            if (dataList.Count == 0) return;
            if (string.IsNullOrEmpty(dataList[0].掘削深_上流)) return;
            if (string.IsNullOrEmpty(dataList[dataList.Count - 1].掘削深_下流)) return;

            // 計算結果の初期化
            foreach (var item in dataList)
            {
                item.Cal_上流側掘削深 = string.Empty;
                item.Cal_下流側掘削深 = string.Empty;
                item.Cal_平均掘削深 = 0;
                item.Cal_掘削延長 = string.Empty;
            }

            // 準備
            準備(dataList);

            // Repeats while any section lacks a Cal upstream or downstream depth. In each round,
            // 調整 copies known depths across section joints, 平均掘削深計算 averages the sections that are
            // now complete, and 比例按分計算 fills one missing downstream depth by prorating; the next
            // 調整 then copies it forward. The final call averages any section completed in the last
            // round.
            while(dataList.Where(a => { return string.IsNullOrEmpty(a.Cal_上流側掘削深) || string.IsNullOrEmpty(a.Cal_下流側掘削深); }).Count() > 0)
            {
                // 調整
                調整(dataList);

                // 平均掘削深計算
                平均掘削深計算(dataList);

                // 比例按分計算
                比例按分計算(dataList);
            }

            // 平均掘削深計算
            平均掘削深計算(dataList);
        }

        /// <summary>
        /// 準備
        /// </summary>
        /// <param name="dataList"></param>
        private void 準備(List<取付管断面ViewModel> dataList)
        {
            // Copies only non-blank inputs into the Cal_ fields, so a blank depth stays empty and
            // marks that section for the loop to fill. The average is reset to 0, which later
            // methods read as not yet computed.
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var item = value;
                item.Cal_上流側掘削深 = string.Empty;
                item.Cal_下流側掘削深 = string.Empty;
                item.Cal_掘削延長 = string.Empty;

                if (!string.IsNullOrWhiteSpace(item.掘削深_上流))
                {
                    item.Cal_上流側掘削深 = item.掘削深_上流;
                }

                if (!string.IsNullOrWhiteSpace(item.掘削深_下流))
                {
                    item.Cal_下流側掘削深 = item.掘削深_下流;
                }

                if (!string.IsNullOrWhiteSpace(item.掘削延長))
                {
                    item.Cal_掘削延長 = item.掘削延長;
                }

                item.Cal_平均掘削深 = 0;
            }
        }

        /// <summary>
        /// 調整
        /// </summary>
        /// <param name="dataList"></param>
        private void 調整(List<取付管断面ViewModel> dataList)
        {
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var item = value;
                // Makes two fills per section: an empty upstream takes the previous section's
                // downstream, and an empty downstream takes the next section's upstream. Because
                // of &&, a neighbour is read only when the section's own value is empty. This
                // relies on the first upstream and the last downstream already being set.
                int i = index;

                // 上流側掘削深．計算結果が空白かつ
                // 1つ上の断面データ．下流側掘削深.計算結果判定
                if (string.IsNullOrEmpty(item.Cal_上流側掘削深) &&
                    !string.IsNullOrEmpty(dataList[i - 1].Cal_下流側掘削深))
                {
                    //判定okだった場合、
                    //1つ上の断面データ．下流側掘削深．計算結果を
                    //断面データ．上流側掘削深．計算結果へセットする。
                    item.Cal_上流側掘削深 = dataList[i - 1].Cal_下流側掘削深;
                }

                // 下流側掘削深．計算値空白かつ
                // 1つ後の断面データ．上流側掘削深．計算値判定
                if (string.IsNullOrEmpty(item.Cal_下流側掘削深) &&
                    !string.IsNullOrEmpty(dataList[i + 1].Cal_上流側掘削深))
                {
                    // 1つ後の断面データ路面状況=2の場合、上流側掘削深+段差
                    if (dataList[i + 1].路面状況CODE.Equals(2))
                    {
                        // When the next section has 路面状況CODE 2, its step height 段差 is added.
                        // Example: a next upstream of 1.200 and a 段差 of 0.150 give 1.350, rounded
                        // at the fourth decimal place.
                        item.Cal_下流側掘削深 = (dataList[i + 1].Cal_上流側掘削深.ConvertToDecimal() + dataList[i + 1].段差.ConvertToDecimal()).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
                    }
                    // それ以外の場合、
                    // ①.1つ後の断面データ.上流側掘削深．計算値を断面データ．下流側掘削深計算値へセットする
                    else
                    {
                        item.Cal_下流側掘削深 = dataList[i + 1].Cal_上流側掘削深;
                    }
                }
            }
        }

        /// <summary>
        /// 平均掘削深計算
        /// </summary>
        /// <param name="dataList"></param>
        public void 平均掘削深計算(List<取付管断面ViewModel> dataList)
        {
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                // Only sections with both depths get an average; the others keep 0. The upstream
                // value and the sum are rounded with ConvertTo3DP_計算用 before halving, so 1.2 and
                // 1.6 give 2.8 / 2 = 1.4. decimal.Parse needs both stored strings to be numeric.
                var item = value;
                // 上流側掘削深．計算結果、下流側掘削深．計算結果が両方とも空白でなかったら
                // 以下の計算を行う。
                if (!string.IsNullOrEmpty(item.Cal_上流側掘削深) && !string.IsNullOrEmpty(item.Cal_下流側掘削深))
                {
                    // ①（断面データ．上流側掘削深．計算結果＋断面データ．下流側掘削深．計算結果）÷２
                    // を平均掘削深．計算結果へセットする
                    item.Cal_平均掘削深 = (decimal.Parse(item.Cal_上流側掘削深).ConvertTo3DP_計算用() + decimal.Parse(item.Cal_下流側掘削深)).ConvertTo3DP_計算用() / 2;
                }
            }
        }

        /// <summary>
        /// 比例按分計算
        /// </summary>
        /// <param name="dataList"></param>
        public void 比例按分計算(List<取付管断面ViewModel> dataList)
        {
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var item = value;

                // Applies to a section with an upstream depth but no downstream depth. It collects
                // the section's own length and each following section's length, up to and
                // including the first section with a known downstream. It then gives this section
                // a share of the depth change in proportion to its own length.
                int i1 = index;

                // 平均掘削深．計算値空白かつ上流側掘削深ある場合、以下の計算を行う。 かつ
                // 下流側掘削深．計算値空白
                if (item.Cal_平均掘削深.Equals(0) &&
                    !string.IsNullOrEmpty(item.Cal_上流側掘削深) &&
                    string.IsNullOrEmpty(item.Cal_下流側掘削深))
                {
                    var list掘削延長 = new List<decimal>();

                    // ①「自.掘削延長.計算値」を変数「掘削延長リスト」へ追加する
                    list掘削延長.Add(decimal.Parse(item.Cal_掘削延長));

                    // 次の断面データから最後までループ
                    for (int i2 = i1 + 1; i2 < dataList.Count(); i2++)
                    {
                        // ②「ループ.掘削延長．計算値」を変数「掘削延長リスト」へ追加する

                        list掘削延長.Add(decimal.Parse(dataList[i2].Cal_掘削延長));

                        // ③ループ.下流側掘削深．計算結果が空でない場合
                        //   ループを抜ける
                        if (!string.IsNullOrEmpty(dataList[i2].Cal_下流側掘削深))
                        {
                            // ④「何深」＝ループ.下流側掘削深．計算値－自.上流側掘削深．計算値
                            var i何深 = decimal.Parse(dataList[i2].Cal_下流側掘削深) - decimal.Parse(item.Cal_上流側掘削深);

                            // ⑤「何深」を自.掘削延長の掘削延長リスト合計に対する比率で按分し、
                            //   自.上流側掘削深に加えて下流側掘削深．計算結果へセットする
                            var list掘削延長合計 = list掘削延長.Sum();
                            // Example: upstream 1.0 and length 2.0, then a next section of length
                            // 3.0 with downstream 2.0. The change is 1.0 and the total length 5.0,
                            // so downstream = 1.0 + 2.0 × 1.0 / 5.0 = 1.4. The result is stored
                            // unrounded. If no later section has a downstream depth, nothing is
                            // set.
                            var d何延長 = list掘削延長[0] * i何深 / list掘削延長合計;
                            item.Cal_下流側掘削深 = (decimal.Parse(item.Cal_上流側掘削深) + d何延長).ToString();
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region 山留 Check

        // 山留め延長の計算
        // 【1.5m～2.0m】
        // 【2.0m～2.5m】
        // 【2.5m以上】

        /// <summary>
        /// 山留め比率計算
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private decimal 山留め比率計算_150_200(List<取付管断面ViewModel> dataList)
        {
            // Sums the part of each section whose depth lies between 1.5 m and 2.0 m, treating
            // depth as changing linearly along the section. Sections with downstream at most 1.5
            // or upstream at least 2.0 add nothing. Equal depths inside the band take the
            // full-length branch, so the divisions below never see a zero difference.
            decimal result = 0;
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var item = value;

                decimal d上流側 = item.Cal_上流側掘削深.ConvertTo3DP_計算用();
                decimal d下流側 = item.Cal_下流側掘削深.ConvertTo3DP_計算用();
                decimal d掘削延長 = item.Cal_掘削延長.ConvertTo3DP_計算用();
                decimal d掘削深差異 = d下流側 - d上流側;

                if (!(d下流側 <= 1.5M || d上流側 >= 2.0M))
                {
                    if (d上流側 >= 1.5M && d下流側 <= 2.0M)
                    {
                        result += d掘削延長;
                    }
                    else
                    {
                        decimal d上流側_2_0 = 0;
                        decimal d上流側_1_5 = 0;
                        if (d下流側 < 2.0M)
                        {
                            // The depth enters the band partway and ends inside it, so the length
                            // before reaching 1.5 is cut off. Example: 1.0 to 1.8 over length 8
                            // gives 8 × 0.5 / 0.8 = 5.000, adding 3.000.
                            d上流側_1_5 = (d掘削延長 * (1.5M - d上流側) / d掘削深差異).ConvertTo3DP_計算用();
                            result += d掘削延長 - d上流側_1_5;
                        }
                        else
                        {
                            // The section ends at or beyond 2.0, so it adds the length up to 2.0
                            // minus the length up to 1.5, with the latter floored at 0 when the
                            // upstream is already past 1.5. Example: 1.6 to 2.4 over 8 gives 4.000
                            // − 0 = 4.000, and 1.0 to 3.0 over 8 gives 4.000 − 2.000 = 2.000.
                            d上流側_2_0 = (d掘削延長 * (2.0M - d上流側) / d掘削深差異).ConvertTo3DP_計算用();
                            d上流側_1_5 = (d掘削延長 * (1.5M - d上流側) / d掘削深差異).ConvertTo3DP_計算用();
                            if (d上流側_1_5 < 0) d上流側_1_5 = 0;
                            result += d上流側_2_0 - d上流側_1_5;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 山留め比率計算
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private decimal 山留め比率計算_200_250(List<取付管断面ViewModel> dataList)
        {
            // Uses the same split for the 2.0–2.5 m band. A section ending exactly at 2.0 passes
            // the first test but adds 0 in the split below.
            decimal result = 0;
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var item = value;
                decimal d上流側 = item.Cal_上流側掘削深.ConvertTo3DP_計算用();
                decimal d下流側 = item.Cal_下流側掘削深.ConvertTo3DP_計算用();
                decimal d掘削延長 = item.Cal_掘削延長.ConvertTo3DP_計算用();
                decimal d掘削深差異 = d下流側 - d上流側;

                if (!(d下流側 < 2.0M || d上流側 >= 2.5M))
                {
                    if (d上流側 >= 2.0M && d下流側 <= 2.5M)
                    {
                        result += d掘削延長;
                    }
                    else
                    {
                        decimal d上流側25 = 0;
                        decimal d上流側2_0 = 0;
                        if (d下流側 < 2.5M)
                        {
                            // Example: 1.8 to 2.3 over length 5 gives 5 × 0.2 / 0.5 = 2.000 before
                            // the band, adding 3.000.
                            d上流側2_0 = (d掘削延長 * (2.0M - d上流側) / d掘削深差異).ConvertTo3DP_計算用();
                            result += d掘削延長 - d上流側2_0;
                        }
                        else
                        {
                            // Example: 2.2 to 3.0 over length 8 gives 8 × 0.3 / 0.8 = 3.000 up to
                            // 2.5. The length up to 2.0 would be −2.000, which is floored to 0, so
                            // the section adds 3.000.
                            d上流側25 = (d掘削延長 * (2.5M - d上流側) / d掘削深差異).ConvertTo3DP_計算用();
                            d上流側2_0 = (d掘削延長 * (2.0M - d上流側) / d掘削深差異).ConvertTo3DP_計算用();
                            if (d上流側2_0 < 0) d上流側2_0 = 0;
                            result += d上流側25 - d上流側2_0;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 山留め比率計算_250over
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private decimal 山留め比率計算_250over(List<取付管断面ViewModel> dataList)
        {
            // Adds the part of each section deeper than 2.5 m: the full length when the upstream
            // is already at or above 2.5, otherwise the length after the 2.5 crossing. Example:
            // 2.0 to 3.0 over length 10 gives 10 × 0.5 / 1.0 = 5.000, adding 5.000. A section
            // whose downstream is at most 2.5 adds nothing.
            decimal result = 0;
            foreach (var (value, index) in dataList.Select((value, index) => (value, index)))
            {
                var item = value;
                decimal d上流側 = item.Cal_上流側掘削深.ConvertTo3DP_計算用();
                decimal d下流側 = item.Cal_下流側掘削深.ConvertTo3DP_計算用();
                decimal d掘削延長 = item.Cal_掘削延長.ConvertTo3DP_計算用();
                decimal d掘削深差異 = d下流側 - d上流側;

                decimal d掘削深2_5 = 2.5M - d上流側;
                decimal d上流側2_5以上 = 0;
                if (d下流側 > 2.5M)
                {
                    if (d上流側 < 2.5M) d上流側2_5以上 = (d掘削延長 * d掘削深2_5 / d掘削深差異).ConvertTo3DP_計算用();
                    result += d掘削延長 - d上流側2_5以上;
                }
            }
            return result;
        }

        #endregion
    }
}
