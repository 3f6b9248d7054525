/*
 * Builds the 印刷ExcelModel for the 工事情報 print, sends it to 印刷Dao.出力 and opens the result with
 * ProcessUtil.開く. CreateExcelModel first copies text and converted date fields from the view
 * model. It then turns each group of radio-button flags into the label text the sheet shows,
 * checking the flags in a fixed order so the first set flag wins and the last label is used when
 * none is set. The two 舗装版破砕工 codes are merged into one line.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using 精算システム_公ます.Dao;
using 精算システム_公ます.Dao.工事情報.Excel.印刷;
using 精算システム_公ます.Model.EntityDataModel.Master.複合テーブル;
using 精算システム_公ます.Model.ExcelModel.工事情報.印刷;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.工事情報
{
    public class 印刷ExcelService
    {
        private readonly 印刷Dao _印刷Dao = new 印刷Dao();
        private readonly BaseDao _BaseDao = new BaseDao();

        public void 出力(工事情報ViewModel viewModel)
        {
            Util.ProcessUtil.開く(_印刷Dao.出力(CreateExcelModel(viewModel)));
        }

        private 印刷ExcelModel CreateExcelModel(工事情報ViewModel viewModel)
        {
            // 年度 comes from 公ますApplication.元号数字 rather than from the view model. 出張所 here is the
            // bare NAME of the cached entry matching 工事番号, with no "出張所" suffix, and is empty for
            // -1; First throws if no entry matches. 会社住所 joins its two parts with a single space,
            // while 施工場所 joins them with none.
            var excelModel = new 印刷ExcelModel
            {
                公ます = viewModel.公ます第号,
                年度 = 公ますApplication.元号数字.ConvertToInt(),
                工期_着手_年 = viewModel.工期_着手_令和年.ConvertToInt(),
                工期_着手_月 = viewModel.工期_着手_月.ConvertToInt(),
                工期_着手_日 = viewModel.工期_着手_日.ConvertToInt(),
                工期_完了_年 = viewModel.工期_完了_令和年.ConvertToInt(),
                工期_完了_月 = viewModel.工期_完了_月.ConvertToInt(),
                工期_完了_日 = viewModel.工期_完了_日.ConvertToInt(),
                単価区分 = viewModel.主たる単価区分_公ます ? "公ます" : "本復旧単独",
                施工区分 = viewModel.主たる施工区分_昼間工事 ? "昼間工事" : "夜間工事",
                施工会社 = viewModel.施工会社名,
                施工場所 = viewModel.施工場所1 + viewModel.施工場所2,
                出張所 = viewModel.工事番号 > -1 ? CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(viewModel.工事番号)).First().NAME : string.Empty,
                会社住所 = viewModel.会社住所1 + " " + viewModel.会社住所2,
                担当者 = viewModel.担当者,
                電話番号 = viewModel.電話番号,
                代表名タイプ = viewModel.報告書表示タイプ_代表取締役 ? "代表取締役" : "代表取締役社長",
                代表者名 = viewModel.代表者名,
                備考1 = viewModel.完了届備考1,
                備考2 = viewModel.完了届備考2,
                備考3 = viewModel.完了届備考3,
                備考4 = viewModel.完了届備考4,
                備考5 = viewModel.完了届備考5,
                備考6 = viewModel.完了届備考6,
                備考7 = viewModel.完了届備考7,
            };

            // Each chain like this maps radio flags to text. If no flag is set, for example a
            // record with all three 埋戻工 flags false, the else branch still gives "BF併用", so the
            // field is never left null.
            if (viewModel.埋戻工の選択_人力)
            {
                excelModel.埋戻工 = "人力";
            }
            else if (viewModel.埋戻工の選択_機械)
            {
                excelModel.埋戻工 = "機械";
            }
            else
            {
                excelModel.埋戻工 = "BF併用";
            }

            // Only 仮置 is tested, so any other state, including neither flag set, prints "民間プラント";
            // 発生土運搬工 below works the same way.
            if (viewModel.改良土運搬工の選択_仮置)
            {
                excelModel.改良土運搬工 = "仮置";
            }
            else
            {
                excelModel.改良土運搬工 = "民間プラント";
            }

            if (viewModel.発生土運搬工の選択_仮置)
            {
                excelModel.発生土運搬工 = "仮置";
            }
            else
            {
                excelModel.発生土運搬工 = "民間プラント";
            }

            // The three excavation groups use the same first-true-wins order: 人力, then 併用, then
            // 機械, else BF併用.
            if (viewModel.路床掘削_人力)
            {
                excelModel.路床掘削 = "人力";
            }
            else if (viewModel.路床掘削_併用)
            {
                excelModel.路床掘削 = "併用";
            }
            else if (viewModel.路床掘削_機械)
            {
                excelModel.路床掘削 = "機械";
            }
            else
            {
                excelModel.路床掘削 = "BF併用";
            }

            if (viewModel.路盤砕石掘削_人力)
            {
                excelModel.路盤砕石掘削 = "人力";
            }
            else if (viewModel.路盤砕石掘削_併用)
            {
                excelModel.路盤砕石掘削 = "併用";
            }
            else if (viewModel.路盤砕石掘削_機械)
            {
                excelModel.路盤砕石掘削 = "機械";
            }
            else
            {
                excelModel.路盤砕石掘削 = "BF併用";
            }

            if (viewModel.路盤遮断砂掘削_人力)
            {
                excelModel.路盤遮断砂掘削 = "人力";
            }
            else if (viewModel.路盤遮断砂掘削_併用)
            {
                excelModel.路盤遮断砂掘削 = "併用";
            }
            else if (viewModel.路盤遮断砂掘削_機械)
            {
                excelModel.路盤遮断砂掘削 = "機械";
            }
            else
            {
                excelModel.路盤遮断砂掘削 = "BF併用";
            }

            // The 舗装版破砕工 cell holds both codes on one line. Codes 0, 1 and 2 append 人力, 人力・機械 and
            // 機械, while -1 or any other code appends nothing. For example, 仮復旧CODE 1 and 本復旧CODE 2
            // give "仮:人力・機械 本:機械", and -1 for both gives "仮: 本:".
            StringBuilder build = new StringBuilder("仮:");

            switch (viewModel.舗装版破砕工_仮復旧CODE)
            {
                case -1:
                    build.Append("");

                    break;
                case 0:
                    build.Append("人力");

                    break;
                case 1:
                    build.Append("人力・機械");

                    break;
                case 2:
                    build.Append("機械");
                    break;
            }

            // The space always separates the two parts, even when nothing was appended after 仮:.
            build.Append(" 本:");

            switch (viewModel.舗装版破砕工_本復旧CODE)
            {
                case -1:
                    build.Append("");

                    break;
                case 0:
                    build.Append("人力");

                    break;
                case 1:
                    build.Append("人力・機械");

                    break;
                case 2:
                    build.Append("機械");
                    break;
            }

            excelModel.舗装版破砕工 = build.ToString();

            return excelModel;
        }
    }
}
