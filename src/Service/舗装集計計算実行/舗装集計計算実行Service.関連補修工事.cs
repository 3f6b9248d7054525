/*
 * Builds the related repair work rows for one pavement aggregation input item. Each entry with a
 * non-blank type is matched by its text against the C031 combo dictionary. The matched key picks a
 * block family and size from CacheDataStore and its unit price records from 単価Util.
 * Create関連補修工事List then expands that entry into block demolition, concrete disposal, optional
 * foundation demolition and disposal, installation and material rows. All entries' rows are
 * appended in input order. Is自己負担のみ is a separate check on a self-burden rate string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Dapper;
using unvell.ReoGrid;
using 精算システム_公ます.Model.EntityDataModel;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.UI;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    /// <summary>
    /// 舗装集計計算書Service
    /// </summary>
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        #region 関連補修工事

        /// <summary>
        /// 自己負担率が1または0の場合は除外する。
        /// </summary>
        /// <param name="自己負担率"></param>
        private bool Is自己負担のみ(string 自己負担率)
        {
            // The string is converted twice, and only an exact 1 or 0 gives true, so "0.5" gives
            // false and "1.000" gives true.
            if (自己負担率.ConvertToDecimal() == 1 || 自己負担率.ConvertToDecimal() == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 関連補修工事リストの作成
        /// </summary>
        /// <param name="計算諸元"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<関連補修工事> 関連補修工事List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item)
        {
            // Collects the rows of every entry in order. An item with no entries, or only
            // blank-typed entries, gives an empty list.
            var items = new List<関連補修工事>();
            // Maps combo keys to their display text. The lookup below goes the other way, from
            // display text to key.
            var dic = ComboBoxUtil.ListConvertToDic("C031", false);

            foreach (舗装集計_関連補修工事DataModel item関連補修工事 in item.舗装集計_関連補修工事DataModelList)
            {

                // Entries with a blank type are skipped entirely and add no rows.
                if (!string.IsNullOrWhiteSpace(item関連補修工事.タイプ))
                {
                    // Takes the first key whose display text equals the entry's type. A duplicated
                    // text therefore resolves to its lowest-ordered key in the dictionary.
                    var tmp = dic.Where(a => a.Value == item関連補修工事.タイプ).Select(a => a.Key).FirstOrDefault();

                    // Keys 0 to 2 are L形側溝 sizes, 3 to 6 are 歩道止石, 7 is 境界ブロック and 8 to 10 are
                    // 植栽ブロック. A key outside 0 to 10 falls through every branch and adds no rows.
                    if (tmp == 0)
                    {
                        //■L形側溝
                        var CacheEntity = CacheDataStore.L形側溝List.First(a => a.ComboBoxCode == 0);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_L形側溝設置工(0);
                        var 単価情報_材料 = 単価Util.単価情報の取得_L形側溝材料(0);
                        items.AddRange(Create関連補修工事List("L形側溝", "250B", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));
                    }
                    else if (tmp == 1)
                    {
                        //■L形側溝
                        var CacheEntity = CacheDataStore.L形側溝List.First(a => a.ComboBoxCode == 1);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_L形側溝設置工(1);
                        var 単価情報_材料 = 単価Util.単価情報の取得_L形側溝材料(1);
                        items.AddRange(Create関連補修工事List("L形側溝", "300B", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }
                    else if (tmp == 2)
                    {
                        //■L形側溝
                        var CacheEntity = CacheDataStore.L形側溝List.First(a => a.ComboBoxCode == 2);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_L形側溝設置工(2);
                        var 単価情報_材料 = 単価Util.単価情報の取得_L形側溝材料(2);
                        items.AddRange(Create関連補修工事List("L形側溝", "350B", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }
                    //■歩道止石

                    else if (tmp == 3)
                    {
                        // Dictionary keys are offset from the cache codes here: key 3 uses 歩道止石
                        // ComboBoxCode 0, and so on up to key 6 using code 3. First throws if the
                        // cache has no entry with that code.
                        var CacheEntity = CacheDataStore.歩道止石List.First(a => a.ComboBoxCode == 0);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_歩道止石設置工(0);
                        var 単価情報_材料 = 単価Util.単価情報の取得_歩道止石材料(0);
                        items.AddRange(Create関連補修工事List("歩道止石", "150X170X200X600", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }
                    else if (tmp == 4)
                    {
                        var CacheEntity = CacheDataStore.歩道止石List.First(a => a.ComboBoxCode == 1);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_歩道止石設置工(1);
                        var 単価情報_材料 = 単価Util.単価情報の取得_歩道止石材料(1);
                        items.AddRange(Create関連補修工事List("歩道止石", "180X205X250X600", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }
                    else if (tmp == 5)
                    {
                        var CacheEntity = CacheDataStore.歩道止石List.First(a => a.ComboBoxCode == 2);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_歩道止石設置工(2);
                        var 単価情報_材料 = 単価Util.単価情報の取得_歩道止石材料(2);
                        items.AddRange(Create関連補修工事List("歩道止石", "155用", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }
                    else if (tmp == 6)
                    {
                        var CacheEntity = CacheDataStore.歩道止石List.First(a => a.ComboBoxCode == 3);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_歩道止石設置工(3);
                        var 単価情報_材料 = 単価Util.単価情報の取得_歩道止石材料(3);
                        items.AddRange(Create関連補修工事List("歩道止石", "205用", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }

                    else if (tmp == 7)
                    {
                        //■境界ブロック
                        var CacheEntity = CacheDataStore.境界ブロックList.First(a => a.ComboBoxCode == 0);
                        // The installation price for 境界ブロック takes no size argument, so only the
                        // material price depends on the chosen size. 植栽ブロック below works the same
                        // way.
                        var 単価情報_設置工 = 単価Util.単価情報の取得_境界ブロック設置工();
                        var 単価情報_材料 = 単価Util.単価情報の取得_境界ブロック材料(0);
                        items.AddRange(Create関連補修工事List("境界ブロック", "150X120X600", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }
                    else if (tmp == 8)
                    {
                        //■植栽ブロック
                        var CacheEntity = CacheDataStore.植栽ブロックList.First(a => a.ComboBoxCode == 0);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_植栽ブロック設置工();
                        var 単価情報_材料 = 単価Util.単価情報の取得_植栽ブロック材料(0);
                        items.AddRange(Create関連補修工事List("植栽ブロック", "150X180X900", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }
                    else if (tmp == 9)
                    {
                        var CacheEntity = CacheDataStore.植栽ブロックList.First(a => a.ComboBoxCode == 1);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_植栽ブロック設置工();
                        var 単価情報_材料 = 単価Util.単価情報の取得_植栽ブロック材料(1);
                        items.AddRange(Create関連補修工事List("植栽ブロック", "150X180X600", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }
                    else if (tmp == 10)
                    {
                        var CacheEntity = CacheDataStore.植栽ブロックList.First(a => a.ComboBoxCode == 2);
                        var 単価情報_設置工 = 単価Util.単価情報の取得_植栽ブロック設置工();
                        var 単価情報_材料 = 単価Util.単価情報の取得_植栽ブロック材料(2);
                        items.AddRange(Create関連補修工事List("植栽ブロック", "150X180X300", item.施工区分CODE, item.単価区分CODE, item関連補修工事.自己負担延長, CacheEntity.ブロック幅m, CacheEntity.ブロック厚m, CacheEntity.基礎Co厚m, 単価情報_設置工, 単価情報_材料));

                    }
                }
            }
            // Every matched entry contributes four rows, or six when its cached 基礎Co厚m is greater
            // than zero.
            return items;
        }

        /// <summary>
        /// 関連補修工事のリスト作成
        /// </summary>
        private List<関連補修工事> Create関連補修工事List(string 名称, string ブロック名称, int 施工区分コード, int 単価区分コード, string 自己負担延長, decimal ブロック幅m ,decimal ブロック厚m ,decimal 基礎Co厚m,精算システム_公ます.Model.EntityDataModel.Master.単価EntityDataModel 単価情報_設置工, 精算システム_公ます.Model.EntityDataModel.Master.単価EntityDataModel 単価情報_材料)
        {
            // Rows are appended in a fixed order: block demolition, its disposal, then optionally
            // foundation demolition and its disposal, then installation, then material.
            var items = new List<関連補修工事>();

            //ブロックこわし
            var ブロック体積 = 計算Util.体積計算(ブロック幅m, 自己負担延長.ConvertTo3DP_計算用(), ブロック厚m.ConvertTo3DP_計算用());
            // The block volume passes ブロック幅m as is, but rounds length and thickness with
            // ConvertTo3DP_計算用. The formula text shows width × length × thickness, for example
            // 0.25 × 10 × 0.15 giving 0.375.
            var 計算式_文字ブロック = ブロック名称;
            var 計算式_数式ブロック = $"ブロック幅×延長×ブロック厚＝{ブロック幅m.ConvertTo3DP_計算用()}×{自己負担延長.ConvertTo3DP_計算用()}×{ブロック厚m.ConvertTo3DP_計算用()}＝{ブロック体積}";
            // Demolition uses the concrete breaking price for the construction division. The same
            // lookup is repeated for the foundation row.
            var 単価情報 = 単価Util.単価情報の取得_コンクリートこわし工(施工区分コード, false);
            items.Add(new 関連補修工事()
            {
                タイプ = $"ブロックこわし{Environment.NewLine}コンクリートこわし工",
                式 = 計算式_文字ブロック + Environment.NewLine + 計算式_数式ブロック,
                計算式_文字 = 計算式_文字ブロック,
                計算式_数式 = 計算式_数式ブロック,
                計算値 = ブロック体積.ConvertTo3DP_Str_計算用(),
                単位 = 単価情報.単位,
                単価区分 = 単価区分判定(単価区分コード,単価情報.CIVILコード),
                単価 = 単価情報.単価コード,
                単価名称 = 精算システム_公ます.Util.単価Util.単価名称の取得(単価情報.CIVILコード),
                施工区分 = 施工区分判定(施工区分コード),
                CIVILコード = 単価情報.CIVILコード
            });

            //アスコン等処分工
            string 計算式_文字Co = "アスコン等処分工＝Coこわし量";
            string 計算式_数式Co = string.Empty;
            // The disposal row reuses the block volume as its quantity, so demolition and disposal
            // amounts always match. It has no numeric formula, only the text formula.
            var 単価情報Co = 単価Util.単価情報の取得_アスコン等処分工("Co", 施工区分コード, false);

            items.Add(new 関連補修工事()
            {
                タイプ = "Co処分",
                式 = 計算式_文字Co,
                計算値 = ブロック体積.ConvertTo3DP_Str_計算用(),
                計算式_文字 = 計算式_文字Co,
                計算式_数式 = 計算式_数式Co,
                単位 = 単価情報Co.単位,
                単価区分 = 単価区分判定(単価区分コード, 単価情報Co.CIVILコード),
                単価 = 単価情報Co.単価コード,
                単価名称 = 精算システム_公ます.Util.単価Util.単価名称の取得(単価情報Co.CIVILコード),
                施工区分 = 施工区分判定(施工区分コード),
                CIVILコード = 単価情報Co.CIVILコード
            });

            // A zero or negative foundation thickness skips both foundation rows.
            if (基礎Co厚m > 0)
            {
                //ブロックこわし(基礎Co用)
                var 基礎Co体積 = 計算Util.体積計算(ブロック幅m, 自己負担延長.ConvertTo3DP_計算用(), 基礎Co厚m.ConvertTo3DP_計算用());
                var 計算式_文字基礎Co = ブロック名称;

                // The foundation volume uses the same width and length but swaps in the foundation
                // thickness. Its 式 holds only this numeric formula, unlike the block row, which
                // also prefixes the block name.
                var 計算式_数式基礎Co = $"ブロック幅×延長×基礎Co厚＝{ブロック幅m.ConvertTo3DP_計算用()}×{自己負担延長.ConvertTo3DP_計算用()}×{基礎Co厚m.ConvertTo3DP_計算用()}＝{基礎Co体積}";
                var 単価情報Co用 = 単価Util.単価情報の取得_コンクリートこわし工(施工区分コード, false);

                items.Add(new 関連補修工事()
                {

                    タイプ = $"基礎Coこわし{Environment.NewLine}コンクリートこわし工",
                    式 = 計算式_数式基礎Co,
                    計算式_文字 = 計算式_文字基礎Co,
                    計算式_数式 = 計算式_数式基礎Co,
                    計算値 = 基礎Co体積.ConvertTo3DP_Str_計算用(),
                    単位 = 単価情報Co用.単位,
                    単価区分 = 単価区分判定(単価区分コード, 単価情報Co用.CIVILコード),
                    単価 = 単価情報Co用.単価コード,
                    単価名称 = 精算システム_公ます.Util.単価Util.単価名称の取得(単価情報Co用.CIVILコード),
                    施工区分 = 施工区分判定(施工区分コード),
                    CIVILコード = 単価情報Co用.CIVILコード
                });

                //アスコン等処分工
                string 計算式_文字Co2 = "アスコン等処分工＝Coこわし量";
                string 計算式_数式Co2 = string.Empty;
                // The foundation disposal row repeats the block disposal lookup. Its quantity is
                // the foundation volume.
                var 単価情報Co2 = 単価Util.単価情報の取得_アスコン等処分工("Co", 施工区分コード, false);

                items.Add(new 関連補修工事()
                {
                    タイプ = "Co処分",
                    式 = 計算式_文字Co2,
                    計算式_文字 = 計算式_文字Co2,
                    計算式_数式 = 計算式_数式Co2,
                    計算値 = 基礎Co体積.ConvertTo3DP_Str_計算用(),
                    単位 = 単価情報Co2.単位,
                    単価区分 = 単価区分判定(単価区分コード, 単価情報Co2.CIVILコード),
                    単価 = 単価情報Co2.単価コード,
                    単価名称 = 精算システム_公ます.Util.単価Util.単価名称の取得(単価情報Co2.CIVILコード),
                    施工区分 = 施工区分判定(施工区分コード),
                    CIVILコード = 単価情報Co2.CIVILコード
                });
            }


            {
                //設置工
                var 計算式_文字設置工 = $"{名称}設置工＝掘削幅＝{自己負担延長.ConvertTo3DP_計算用()}";
                // The installation quantity is the self-burden length itself, rounded and
                // formatted. For example, a length of "12.3456" appears as that value at three
                // decimals.
                var 計算式_数式設置工 = string.Empty;
                // The installation row uses the caller's installation price record, so its price
                // varies with the block type chosen upstream.
                items.Add(new 関連補修工事()
                {
                    タイプ = $"{名称}設置",
                    式 = 計算式_文字設置工,
                    計算式_文字 = 計算式_文字設置工,
                    計算式_数式 = 計算式_数式設置工,
                    計算値 = 自己負担延長.ConvertTo3DP_計算用().ConvertTo3DP_Str_計算用(),
                    単位 = 単価情報_設置工.単位,
                    単価区分 = 単価区分判定(単価区分コード, 単価情報_設置工.CIVILコード),
                    単価 = 単価情報_設置工.単価コード,
                    単価名称 = 精算システム_公ます.Util.単価Util.単価名称の取得(単価情報_設置工.CIVILコード),
                    施工区分 = 施工区分判定(施工区分コード),
                    CIVILコード = 単価情報_設置工.CIVILコード
                });

                //材料
                items.Add(new 関連補修工事()
                {
                    タイプ = $"{名称}材料",
                    式 = 単価情報_材料.名称 + 単価情報_材料.形状,
                    計算値 = "1",
                    単位 = 単価情報_材料.単位,
                    単価 = 単価情報_材料.単価コード,
                    CIVILコード = 単価情報_材料.CIVILコード
                });
            }

            // The returned list is new on each call. The caller concatenates it into its own list
            // with AddRange.
            return items;
        }
        #endregion
    }
}
