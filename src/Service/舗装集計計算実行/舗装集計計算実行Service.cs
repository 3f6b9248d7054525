/*
 * Builds the calculation view model for pavement aggregation from the input view model. Each input
 * row that has a pavement composition has its detail lists trimmed of blank and zero rows.
 * Calculation parameters are then derived from the row and passed to a series of list builders,
 * each filling one category of the row's calculation model. Settlement values and per-row
 * additional work from an earlier calculation are carried over when the input holds one, and
 * settlement values are set once every row is built.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        private bool _is本復旧単独;

        public 舗装集計計算実行ViewModel CreateViewModel(舗装集計入力ViewModel 舗装集計入力vm ,bool is本復旧単独)
        {
          // Assigned before the loop, so the value from this call, not a previous one, is in place
          // while rows are processed.
          _is本復旧単独 = is本復旧単独;
          var vm = new 舗装集計計算実行ViewModel();
            //「現清」再計算保持(入力情報削除時に「現清」を更新するため)
            if (舗装集計入力vm.舗装集計計算実行vm != null)
            {  
                vm.舗装集計清算値 = 舗装集計入力vm.舗装集計計算実行vm.舗装集計清算値;
            }
            //計算データを作成
            var 計算DataList = new List<舗装集計計算DataModel>();
            // Rows whose 舗装構成 is null get no calculation entry, so 計算DataList can be shorter than
            // the input list.
            foreach (舗装集計入力DataModel item in 舗装集計入力vm.舗装集計入力DataModelList)
            {
                if (item.舗装構成 != null)
                {
                    舗装集計計算DataModel 舗装集計計算DataModel = new 舗装集計計算DataModel();
                    // AdjustData reassigns the item's detail lists, so the filtering also changes
                    // the caller's input view model.
                    AdjustData(item);
                    舗装集計計算DataModel.舗装集計入力ID = item.舗装集計入力ID;
                    //---------------------------------
                    // 表基層の設定から表基層厚を取得する
                    //---------------------------------
                    decimal 表基層のAs厚 = 舗装Util.表基層のAs厚の取得(item.舗装構成, item.復旧タイプCODE, true);
                    //計算諸元
                    var 計算諸元 = 計算諸元作成(item);
                    舗装集計計算DataModel.計算諸元List = 計算諸元List作成(計算諸元,item,舗装集計計算DataModel.試算表用計算諸元List);
                    舗装集計計算DataModel.舗装版切断工List = 舗装版切断工List作成(計算諸元, item);
                    舗装集計計算DataModel.仮復旧部_舗装版破砕工List = 仮復旧部_舗装版破砕工List作成(計算諸元, item);
                    舗装集計計算DataModel.仮復旧部_掘削工_路盤_砕石_掘削List = 仮復旧部_掘削工_路盤_砕石_掘削List作成(計算諸元, item);
                    舗装集計計算DataModel.影響範囲部_舗装版破砕工List = 影響範囲部_舗装版破砕工List作成(計算諸元, item);
                    舗装集計計算DataModel.影響範囲部_掘削工_路盤_砕石List = 影響範囲部_掘削工_路盤_砕石List作成(計算諸元, item);
                    舗装集計計算DataModel.影響範囲部_掘削工_路盤_遮断砂List = 影響範囲部_掘削工_路盤_遮断砂List作成(計算諸元, item);
                    舗装集計計算DataModel.街きょ面積List = 街きょ面積List作成(計算諸元, item,表基層のAs厚);
                    舗装集計計算DataModel.舗装復旧List = 舗装復旧List作成(計算諸元, item);
                    舗装集計計算DataModel.関連補修工事List = 関連補修工事List作成(計算諸元, item);
                    舗装集計計算DataModel 試算表用追加工種List = null;
                    if (舗装集計入力vm.舗装集計計算実行vm != null)
                    {
                        // Matched by 舗装集計入力ID. If no earlier entry has this ID, null is passed,
                        // the same as when there is no earlier calculation.
                        試算表用追加工種List = 舗装集計入力vm.舗装集計計算実行vm.計算DataList.FirstOrDefault(a => a.舗装集計入力ID == item.舗装集計入力ID);
                    }
                    舗装集計計算DataModel.追加工種List = 追加工種List作成(計算諸元, item, 試算表用追加工種List);
                    計算DataList.Add(舗装集計計算DataModel);
                }
            }

            vm.計算DataList = 計算DataList;
            // Runs only after 計算DataList is assigned, since it takes the whole view model.
            清算値の設定(vm);
            return vm;
        }
        
        /// <summary>
        /// Filters in two passes. The first pass drops rows whose value text is null or whitespace,
        /// so the later ConvertToDecimal calls see only non-blank strings. The second pass drops
        /// rows whose value converts to zero. For example, values "", "0.00" and "12.5" leave only
        /// "12.5".
        /// </summary>
        private void AdjustData(舗装集計入力DataModel item)
        {
            item.舗装集計_仮復旧面積DataModelList = item.舗装集計_仮復旧面積DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.仮復旧_面積)).ToList();
            item.舗装集計_路盤復旧DataModelList = item.舗装集計_路盤復旧DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.路盤復旧_面積)).ToList();
            item.舗装集計_舗装復旧DataModelList = item.舗装集計_舗装復旧DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.舗装復旧_面積)).ToList();
            item.舗装集計_街きょ面積DataModelList = item.舗装集計_街きょ面積DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.街きょ面積)).ToList();
            // Related repair rows are filtered on 自己負担延長 rather than on an area field.
            item.舗装集計_関連補修工事DataModelList = item.舗装集計_関連補修工事DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.自己負担延長)).ToList();
            
            item.舗装集計_仮復旧面積DataModelList = item.舗装集計_仮復旧面積DataModelList
                .Where(a => !a.仮復旧_面積.ConvertToDecimal().Equals(decimal.Zero)).ToList();
            item.舗装集計_路盤復旧DataModelList = item.舗装集計_路盤復旧DataModelList
                .Where(a => !a.路盤復旧_面積.ConvertToDecimal().Equals(decimal.Zero)).ToList();
            item.舗装集計_舗装復旧DataModelList = item.舗装集計_舗装復旧DataModelList
                .Where(a => !a.舗装復旧_面積.ConvertToDecimal().Equals(decimal.Zero)).ToList();
            item.舗装集計_街きょ面積DataModelList = item.舗装集計_街きょ面積DataModelList
                .Where(a => !a.街きょ面積.ConvertToDecimal().Equals(decimal.Zero)).ToList();
            item.舗装集計_関連補修工事DataModelList = item.舗装集計_関連補修工事DataModelList
                .Where(a => !a.自己負担延長.ConvertToDecimal().Equals(decimal.Zero)).ToList();
        }
    }
}
