/*
 * Writes one block of rows per calculated input into the 計算表 sheet of the Excel file named by
 * ファイル名, saves it and then opens the saved file. CreateExcelModelList walks the inputs in 並び順. For
 * each input it takes the sections from 集計表作成Service.計算区分 and their rows from 行, and splits the
 * rows into parameter rows (計算諸元) and statement rows, looking up each statement row's unit-price
 * name and shape. Export lays the models out one after another through 書込, which writes text that
 * converts to a decimal as a number.
 */
using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;
using 精算システム_公ます.Dao.ExcelConnection;
using 精算システム_公ます.Model.ExcelModel.入力画面.計算表;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.入力画面
{
    /// <summary>
    /// 計算表（入力データごとの計算諸元と計算書）の Excel 出力
    /// </summary>
    public class 計算表出力Service
    {
        public const string ファイル名 = "計算表.xlsx";
        public const string シート名 = "計算表";

        /// <summary>
        /// 工事フォルダに計算表を書き、開く
        /// </summary>
        public void Export()
        {
            string path;
            using (var con = new ExcelFileConnection(ファイル名))
            {
                var sheet = con._Excel.Workbook.Worksheets[シート名];
                var row = 3; // 1行目：表題、2行目：列見出し（ひな形）
                foreach (var model in CreateExcelModelList())
                {
                    // Each block takes one title row, the "計算諸元" row, the parameter rows, the
                    // "計算書" row, the statement rows and one blank row. With 2 parameter and 3
                    // statement rows, a block starting at row 3 ends at row 10, row 11 stays empty
                    // and the next title goes to row 12.
                    書込(sheet, row++, "■" + model.タイトル);
                    書込(sheet, row++, "計算諸元");
                    // Parameter rows leave columns A, B and D empty and put タイプ in column C, the
                    // column that holds 工種 in statement rows.
                    foreach (var a in model.計算表計算諸元DataModelList)
                        書込(sheet, row++, "", "", a.タイプ, "", a.断面の場所, a.断面の路面状況, a.計算式, a.単位);
                    書込(sheet, row++, "計算書");
                    foreach (var a in model.計算表計算書DataModelList)
                        書込(sheet, row++, a.単価番号, a.施工区分, a.工種, a.形状, a.断面の場所, a.断面の路面状況, a.計算式, a.単位, a.計算値, a.清算値);
                    row++;
                }
                con._Excel.Save();
                path = con._OutPutFileName;
            }
            // The file is opened only after the using block has saved and disposed the connection,
            // which is why path is copied out of _OutPutFileName inside the block.
            ProcessUtil.開く(path);
        }

        /// <summary>
        /// 計算済みの入力データ（公ます・舗装集計・本復旧単独）ごとの計算表モデル
        /// </summary>
        public List<計算表ExcelModel> CreateExcelModelList()
        {
            var result = new List<計算表ExcelModel>();
            foreach (var data in DataStore.入力情報_保存データ呼出().Values.OrderBy(a => a.並び順))
            {
                var 区分List = 集計表作成Service.計算区分(data).ToList();
                // An input that gives no sections, because it has no calculation result, gets no
                // block at all.
                if (!区分List.Any()) continue;

                var 行List = 区分List.SelectMany(s => 集計表作成Service.行(s.vm).Select(r => (s.場所, s.路面状況, r))).ToList();
                result.Add(new 計算表ExcelModel
                {
                    タイトル = data.タイトル,
                    計算表計算諸元DataModelList = 行List.Where(a => a.r is 計算諸元).Select(a => new 計算表計算諸元DataModel
                    {
                        断面の場所 = a.場所,
                        断面の路面状況 = a.路面状況,
                        タイプ = a.r.タイプ,
                        計算式 = a.r.式,
                        単位 = a.r.単位
                    }).ToList(),
                    計算表計算書DataModelList = 行List.Where(a => !(a.r is 計算諸元)).Select(a =>
                    {
                        var 単価 = 単価Util.単価情報の取得(a.r.CIVILコード);
                        // A 単価コード of "?" is treated as having no unit price: 工種 then falls back to
                        // the row's タイプ and 形状 is left empty.
                        var has単価 = 単価.単価コード != "?";
                        return new 計算表計算書DataModel
                        {
                            単価番号 = a.r.単価,
                            施工区分 = 集計表作成Service.区分(a.r).施工区分,
                            工種 = has単価 ? 単価.名称 : a.r.タイプ,
                            形状 = has単価 ? 単価.形状 : "",
                            断面の場所 = a.場所,
                            断面の路面状況 = a.路面状況,
                            計算式 = a.r.式,
                            単位 = a.r.単位,
                            計算値 = a.r.計算値,
                            清算値 = a.r.清算値
                        };
                    }).ToList()
                });
            }
            return result;
        }

        /// <summary>
        /// 1行を A 列から書く。数値にできるものは数値で
        /// </summary>
        internal static void 書込(ExcelWorksheet sheet, int row, params string[] values)
        {
            for (var i = 0; i < values.Length; i++)
            {
                // When ConvertToDecimalForExcel gives null, the original string itself is written
                // to the cell.
                sheet.Cells[row, i + 1].Value = (object)values[i].ConvertToDecimalForExcel() ?? values[i];
            }
        }
    }
}
