/*
 * Builds a list of priced rows from the 集計表作成Service totals and appends the subtotal, common
 * temporary cost, total, tax and grand-total rows. Export writes that list into the 完了届 and 内訳書
 * sheets and then opens the saved file. Create添付ファイル用データ is also public, so attachments can reuse
 * the same priced list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Dao.ExcelConnection;
using 精算システム_公ます.Model.ExcelModel.入力画面.完了届_内訳書;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.入力画面
{
    /// <summary>
    /// 完了届・内訳書の Excel 出力と、添付ファイル（単価・金額）用の集計
    /// </summary>
    public class 完了届内訳書出力Service
    {
        public const string ファイル名 = "完了届・内訳書.xlsx";

        private readonly 集計表作成Service _集計表作成Service = new 集計表作成Service();

        /// <summary>
        /// 工事フォルダに完了届・内訳書を書き、開く
        /// </summary>
        public void Export()
        {
            // The list already ends with the summary rows, so the 内訳書 loop writes them too, and B8
            // reads from them.
            var list = Create添付ファイル用データ();
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            string path;
            using (var con = new ExcelFileConnection(ファイル名))
            {
                // 完了届：B列に工事情報と請負金額（ひな形の A 列が見出し）
                var 完了届 = con._Excel.Workbook.Worksheets["完了届"];
                完了届.Cells["B3"].Value = $"{公ますApplication.元号}{公ますApplication.元号数字}年度 {名称Util.工事番号名称(工事情報.工事番号)}出張所 公ます単第{工事情報.公ます第号}号";
                完了届.Cells["B4"].Value = 工事情報.施工場所1 + 工事情報.施工場所2;
                完了届.Cells["B5"].Value = $"{公ますApplication.元号}{工事情報.工期_着手_令和年}年{工事情報.工期_着手_月}月{工事情報.工期_着手_日}日 ～ {公ますApplication.元号}{工事情報.工期_完了_令和年}年{工事情報.工期_完了_月}月{工事情報.工期_完了_日}日";
                完了届.Cells["B6"].Value = 工事情報.施工会社名;
                完了届.Cells["B7"].Value = 工事情報.代表者名;
                // Single needs exactly one row keyed "合計"; Create添付ファイル用データ appends one at the
                // end.
                完了届.Cells["B8"].Value = list.Single(a => a.Key == "合計").金額.ConvertToDecimal();

                // 内訳書：2行目から（1行目は列見出し）
                var 内訳書 = con._Excel.Workbook.Worksheets["内訳書"];
                // Writes in list order from row 2: item rows first, then the summary rows.
                var row = 2;
                foreach (var a in list)
                {
                    計算表出力Service.書込(内訳書, row++, a.単価コード, a.工種, a.形状, a.単位,
                        a.合計, a.単価, a.金額, a.単価区分, a.施工区分, a.備考);
                }
                con._Excel.Save();
                // The path is kept so the file is opened only after the using block ends.
                path = con._OutPutFileName;
            }
            ProcessUtil.開く(path);
        }

        /// <summary>
        /// 集計表の行に単価（施工区分が夜なら深夜間）と金額（清算値があれば数量を清算値にして数量×単価）を付け、
        /// 小計（共通仮設費を除く）・共通仮設費（率分）・計・消費税相当額・合計の行を足す
        /// </summary>
        public List<完了届内訳書ExcelDataModel> Create添付ファイル用データ()
        {
            var list = _集計表作成Service.集計<完了届内訳書ExcelDataModel>();
            foreach (var a in list)
            {
                var 単価 = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(a.単価コード));
                // Any 施工区分 containing "夜" gets the 深夜間 price; every other row gets 昼.
                a.単価 = a.施工区分.Contains("夜") ? 単価.深夜間 : 単価.昼;
                if (!string.IsNullOrWhiteSpace(a.清算値))
                {
                    // 添付ファイル（T.txt・使用単価）に渡す数量は金額を計算した清算値
                    a.合計 = a.清算値;
                    // Overwrites the last 数量 entry with the 清算値 rounded to three decimals, so 数量
                    // must have at least one entry here.
                    a.数量[a.数量.Count - 1] = a.清算値.ConvertToDecimal().ConvertTo3DP_Str();
                }
                a.金額 = 計算Util.金額計算(a.単価, a.合計);
            }

            // Sums only the item rows, because no summary row has been added yet.
            var 小計 = list.Sum(a => a.金額.ConvertToDecimal());
            list.Add(new 完了届内訳書ExcelDataModel { Key = "小計_共通費以外", 工種 = "小計（共通仮設費を除く）", 金額 = 小計.ToString() });

            // 共通仮設費（率分）：小計が上限金額以下の最初の段の率（単価の％）
            var 共通費 = 0m;
            // With tiers capped at 1,000,000 and 5,000,000, a 小計 of 1,200,000 picks the 5,000,000
            // tier. A 小計 above every cap finds no tier, so 共通費 stays 0 and no row is added.
            var 段 = CacheDataStore.共通仮設費List.OrderBy(a => a.上限金額).FirstOrDefault(a => 小計 <= a.上限金額);
            if (段 != null)
            {
                var 率 = 単価Util.単価情報の取得(段.単価コード);
                // For example, a 小計 of 1,234,567 at a rate of "3.5" gives 43,209.845, which
                // truncates to 43,209.
                共通費 = Math.Truncate(小計 * 率.昼.ConvertToDecimal() / 100);
                // In this row, 数量 and 合計 hold the rate and 単価 holds the 小計, so the row reads as
                // rate applied to the subtotal.
                list.Add(new 完了届内訳書ExcelDataModel
                {
                    Key = "小計_共通費",
                    単価コード = 率.単価コード,
                    単価区分 = "",
                    施工区分 = "",
                    工種 = 率.名称,
                    形状 = 率.形状,
                    単位 = 率.単位,
                    数量 = new List<string> { 率.昼 },
                    合計 = 率.昼,
                    単価 = 小計.ToString(),
                    金額 = 共通費.ToString()
                });
            }

            // 計 is 小計 plus 共通費, the tax comes from 消費税額計算, and the grand total is 計 plus that tax.
            var 計 = 小計 + 共通費;
            var 消費税 = 計算Util.消費税額計算(計);
            list.Add(new 完了届内訳書ExcelDataModel { Key = "計", 工種 = "計", 金額 = 計.ToString() });
            list.Add(new 完了届内訳書ExcelDataModel { Key = "消費税相当額", 工種 = "消費税相当額", 金額 = 消費税.ToString() });
            list.Add(new 完了届内訳書ExcelDataModel { Key = "合計", 工種 = "合計", 金額 = (計 + 消費税).ToString() });
            return list;
        }
    }
}
