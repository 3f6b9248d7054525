/*
 * Builds the 選任届印刷ExcelModel from the 工事情報 view model, passes it to 選任届印刷Dao.出力 and opens the
 * result with ProcessUtil.開く. Besides copying fields, CreateExcelModel resolves the office fields
 * from 工事番号 and chooses the date printed on the form.
 */
using System.Diagnostics;
using System.Linq;
using 精算システム_公ます.Dao;
using 精算システム_公ます.Dao.工事情報.Excel.選任届印刷;
using 精算システム_公ます.Model.EntityDataModel.Master.複合テーブル;
using 精算システム_公ます.Model.ExcelModel.工事情報.選任届印刷;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.工事情報
{
    public class 選任届ExcelService
    {
        private readonly 選任届印刷Dao _選任届印刷Dao = new 選任届印刷Dao();
        private readonly BaseDao _BaseDao = new BaseDao();

        public void 出力(工事情報ViewModel viewModel)
        {
            Util.ProcessUtil.開く(_選任届印刷Dao.出力(CreateExcelModel(viewModel)));
        }

        private 選任届印刷ExcelModel CreateExcelModel(工事情報ViewModel viewModel)
        {
            var excelModel = new 選任届印刷ExcelModel
            {
                代表理事 = viewModel.メンテ代表理事,
                出張所 = viewModel.工事番号 > -1 ? CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(viewModel.工事番号)).First().NAME + "出張所" : string.Empty,
                公ます = viewModel.公ます第号,
                施工場所 = viewModel.施工場所1 + viewModel.施工場所2,
                工期_着手_年 = viewModel.工期_着手_令和年.ConvertToInt(),
                工期_着手_月 = viewModel.工期_着手_月.ConvertToInt(),
                工期_着手_日 = viewModel.工期_着手_日.ConvertToInt(),
                工期_完了_年 = viewModel.工期_完了_令和年.ConvertToInt(),
                工期_完了_月 = viewModel.工期_完了_月.ConvertToInt(),
                工期_完了_日 = viewModel.工期_完了_日.ConvertToInt(),
                施工会社 = viewModel.施工会社名,
                現場管理者名 = viewModel.現場管理者,
                連絡先電話番号 = viewModel.電話番号,

            };

            // For a selected 工事番号, a 下水道事務所 typed on the screen wins, and the name from
            // BaseDao.Selectお客様サービス課長情報 is used only when that field is null or empty. お客さまサービス課長
            // always comes from the view model. With -1 both fields are empty, and 出張所 above is
            // empty too.
            if (viewModel.工事番号 > -1)
            {
                東京都23区_下水道事務所EntityDataModel entityDataModel = _BaseDao.Selectお客様サービス課長情報(viewModel.工事番号);
                if (string.IsNullOrEmpty(viewModel.下水道事務所))
                    excelModel.下水道事務所 = entityDataModel.下水道事務所名;
                else
                    excelModel.下水道事務所 = viewModel.下水道事務所;

                excelModel.お客さまサービス課長 = viewModel.お客さまサービス課長;
            }
            else
            {
                excelModel.下水道事務所 = string.Empty;
                excelModel.お客さまサービス課長 = string.Empty;
            }

            // The product is zero when any of year, month or day converts to zero, so one unset
            // part is enough to print the construction start date instead. For example, 5, 0 and
            // 12 give 0 and the 工期_着手 date is used, while 5, 4 and 12 give 240 and the 選任届 date
            // itself is used.
            if (viewModel.選任届_令和年.ConvertToInt() * viewModel.選任届_月.ConvertToInt() * viewModel.選任届_日.ConvertToInt() == 0)
            {
                excelModel.選任届_年 = viewModel.工期_着手_令和年.ConvertToInt();
                excelModel.選任届_月 = viewModel.工期_着手_月.ConvertToInt();
                excelModel.選任届_日 = viewModel.工期_着手_日.ConvertToInt();
            }
            else
            {
                excelModel.選任届_年 = viewModel.選任届_令和年.ConvertToInt();
                excelModel.選任届_月 = viewModel.選任届_月.ConvertToInt();
                excelModel.選任届_日 = viewModel.選任届_日.ConvertToInt();
            }

            return excelModel;
        }
    }
}
