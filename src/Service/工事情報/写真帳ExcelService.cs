/*
 * Turns the 工事情報 screen's view model into a 写真帳印刷ExcelModel and passes it to 写真帳印刷Dao.出力, whose
 * result goes straight to ProcessUtil.開く. CreateExcelModel only copies and reshapes fields, and
 * nothing is kept between calls.
 */
using System.Diagnostics;
using System.Linq;
using 精算システム_公ます.Dao;
using 精算システム_公ます.Dao.工事情報.Excel.写真帳印刷;
using 精算システム_公ます.Model.EntityDataModel.Master.複合テーブル;
using 精算システム_公ます.Model.ExcelModel.工事情報.写真帳印刷;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.工事情報
{
    public class 写真帳ExcelService
    {
        private readonly 写真帳印刷Dao _写真帳印刷Dao = new 写真帳印刷Dao();
        private readonly BaseDao _BaseDao = new BaseDao();

        public void 出力(工事情報ViewModel viewModel)
        {
            ProcessUtil.開く(_写真帳印刷Dao.出力(CreateExcelModel(viewModel)));
        }

        private 写真帳印刷ExcelModel CreateExcelModel(工事情報ViewModel viewModel)
        {
            // The term dates arrive as strings and go through ConvertToInt, and the place is the
            // two 施工場所 parts joined with no separator. 出張所 is empty when 工事番号 is -1. Otherwise it
            // is the NAME of the first cached ComboBoxDataList entry whose CODE equals 工事番号, plus
            // "出張所", and First throws if no entry matches.
            var excelModel = new 写真帳印刷ExcelModel
            {
                代表名タイプ = viewModel.報告書表示タイプ_代表取締役 ? "代表取締役" : "代表取締役社長",
                代表名 = viewModel.代表者名,
                公ます = viewModel.公ます第号,
                年度 = DateUtil.年度の取得(),
                工期_着手_年 = viewModel.工期_着手_令和年.ConvertToInt(),
                工期_着手_月 = viewModel.工期_着手_月.ConvertToInt(),
                工期_着手_日 = viewModel.工期_着手_日.ConvertToInt(),
                工期_完了_年 = viewModel.工期_完了_令和年.ConvertToInt(),
                工期_完了_月 = viewModel.工期_完了_月.ConvertToInt(),
                工期_完了_日 = viewModel.工期_完了_日.ConvertToInt(),
                施工会社 = viewModel.施工会社名,
                施工場所 = viewModel.施工場所1 + viewModel.施工場所2,
                出張所 = viewModel.工事番号 > -1 ? CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(viewModel.工事番号)).First().NAME + "出張所" : string.Empty,
                代表理事 = viewModel.メンテ代表理事

            };


            return excelModel;
        }
    }
}
