/*
 * Builds the calculation-execution view model for one saved input entry and carries user-edited
 * settlement values (清算値) and formula or unit-price overrides between sessions. CreateViewModel
 * has five sub-services rebuild fresh rows from the saved detail, merges the saved material lists
 * into them, then reapplies the saved overrides through 清算値の設定 and 復旧清算値の設定. On the save side, the
 * SheetDataConvertToList methods turn a grid sheet's cell array into typed row lists through
 * CollectTag. 清算値保存データ作成 and 復旧清算値保存データ作成 then gather the edited rows into dictionaries stored on
 * the view model. Most rows are keyed by section label, row Key and TypeName or CIVILコード, while 復旧
 * rows are keyed by their position inside header groups. Save and restore must therefore build
 * identical key tuples and walk rows in the same order.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using 精算システム_公ます.Util;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel;
using 精算システム_公ます.Util.UI;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using System.Windows;
using 精算システム_公ます.Model;
using 精算システム_公ます.Model.ViewModel.計算実行;
using Dapper;
using 精算システム_公ます.Service.入力;
using unvell.ReoGrid;
using System.Dynamic;

using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.ViewModel.計算実行.tag;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.公ます全体;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.取付管全体;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;


namespace 精算システム_公ます.Service.計算実行
{
  /// <summary>
  /// Holds no data of its own apart from the five sub-service fields. Except for CreateViewModel,
  /// CollectTag and the combo-box getters, the public methods write their results back onto the
  /// view model passed in instead of returning new objects.
  /// </summary>
  public class 計算実行Service: BaseService
  {
    /// <summary>
    /// There is one sub-service per part of the view model; CreateViewModel calls each once with
    /// the same saved detail, and no other method here touches these fields.
    /// </summary>
    private 公ます全体計算Service _ます全体計算Service = new 公ます全体計算Service();
    private 公ます断面計算Service _公ます断面計算Service = new 公ます断面計算Service();
    private 取付管全体計算Service _取付管全体計算Service = new 取付管全体計算Service();
    private 取付管断面計算Service _取付管断面計算Service = new 取付管断面計算Service();
    private 復旧計算Service _復旧計算Service = new 復旧計算Service();

    #region 計算実行

    /// <summary>
    /// Rebuilds every part from the saved detail first, merges saved material rows into the fresh
    /// material lists, and only then overlays saved settlement values and overrides. The overlay
    /// therefore always lands on freshly computed rows rather than on the old objects.
    /// </summary>
    public 計算実行ViewModel CreateViewModel(入力ListViewTag tag)
    {
      // The lookup by tag.Key selects one saved input entry. Only its 公ます_詳細 part is used here,
      // both as input to all five sub-services and as the source of previously saved settlement
      // data.
      公ます詳細ViewModel infoDetail = DataStore.入力情報_保存データ呼出()[tag.Key].公ます_詳細;
      // Each part is computed anew here, so everything copied in below acts as an override on top
      // of these rows, not as a replacement list.
      var vm = new 計算実行ViewModel {
        ます全体計算vm = _ます全体計算Service.CreateViewModel(infoDetail),
        公ます断面計算vmList = _公ます断面計算Service.CreateViewModel(infoDetail),
        取付管全体計算vm = _取付管全体計算Service.CreateViewModel(infoDetail),
        取付管断面計算vmList = _取付管断面計算Service.CreateViewModel(infoDetail),
        復旧計算vm = _復旧計算Service.CreateViewModel(infoDetail),
      };

      //保存データを計算実行情報に格納
      if (infoDetail.計算実行vm != null)
      {
        // The saved dictionaries are copied onto the new view model and applied further down. When
        // infoDetail.計算実行vm is null, this method leaves them unset and the null or empty checks
        // below skip both restore steps.
        vm.清算値 = infoDetail.計算実行vm.清算値;
        vm.復旧_清算値 = infoDetail.計算実行vm.復旧_清算値;

        //桝データの清算値の置換処理
        var minus材料List = new List<材料>();
        // Holds saved materials whose CIVILコード the fresh list lacks. They are appended after the
        // loop, so each presence test runs against the fresh list minus removals, not against
        // earlier saved additions.
        var not_exist材料List = new List<材料>();

        // Walks the saved ます全体 materials in order. Each saved item can evict a fresh material that
        // it replaced as the default, and is itself queued if its own code is missing.
        foreach (var (item, index) in infoDetail.計算実行vm.ます全体計算vm.材料List.Select((item, index) => (item, index)))
        {
          //全体の復旧材料と被ったやつを削除する
          foreach (var m in vm.ます全体計算vm.材料List.Where(a => a.CIVILコード != item.CIVILコード && a.CIVILコード == item.デフォルト材料CIVILコード && item.デフォルト材料単価フラグ))
          {
            // A fresh material is dropped when its code equals the saved item's デフォルト材料CIVILコード
            // but differs from the saved item's own code, and only when the saved item has
            // デフォルト材料単価フラグ set.
            minus材料List.Add(m);
          }

          foreach (var 復 in minus材料List)
          {
            // Removal runs in a separate loop because changing 材料List while the Where above is
            // still enumerating it would throw InvalidOperationException.
            vm.ます全体計算vm.材料List.Remove(復);
          }

          //全体の材料リストに同じCIVILコードがなかったら足す
          if (!vm.ます全体計算vm.材料List.Any(a => a.CIVILコード == item.CIVILコード))
          {
            // For example, take fresh list {A, C} and a saved item B with default A and the flag
            // set. A is removed, B is not found, so B is queued here and appended below, giving
            // {C, B}.
            not_exist材料List.Add(item);
          }
        }

        if (not_exist材料List.Any())
        {
          // Restored materials are appended after the fresh rows, so they follow the freshly built
          // ones in list and display order.
          vm.ます全体計算vm.材料List.AddRange(not_exist材料List);
        }

        // This is the same evict-and-append merge as above, applied to the 取付管全体 material list
        // with its own pair of accumulators.
        var 取付_not_exist材料List = new List<材料>();
        var 取付_minus材料List = new List<材料>();

        foreach (var (item, index) in infoDetail.計算実行vm.取付管全体計算vm.材料List.Select((item, index) => (item, index)))
        {
          //全体の復旧材料と被ったやつを削除する
          foreach (var m in vm.取付管全体計算vm.材料List.Where(a => a.CIVILコード != item.CIVILコード && a.CIVILコード == item.デフォルト材料CIVILコード && item.デフォルト材料単価フラグ))
          {
            // The condition is the same as for ます全体: a differing code that matches the saved
            // item's default code, with デフォルト材料単価フラグ set on the saved item.
            取付_minus材料List.Add(m);
          }

          foreach (var 復 in 取付_minus材料List)
          {
            // As above, this removal is kept outside the Where enumeration to avoid modifying the
            // list while it is being iterated.
            vm.取付管全体計算vm.材料List.Remove(復);
          }

          //全体の材料リストに同じCIVILコードがなかったら足す
          if (!vm.取付管全体計算vm.材料List.Any(a => a.CIVILコード == item.CIVILコード))
          {
            // The presence test checks only the fresh list, so a saved material is added back once
            // per saved occurrence of a code that the fresh list lacks.
            取付_not_exist材料List.Add(item);
          }
        }

        if (取付_not_exist材料List.Any())
        {
          // Saved 取付管全体 materials missing from the fresh list go at the end.
          vm.取付管全体計算vm.材料List.AddRange(取付_not_exist材料List);
        }
      }

      //保存データを計算実行情報に格納
      if (vm.清算値 != null && vm.清算値.Any())
      {
        // Applies saved settlement values and flag-gated formula and unit-price overrides onto the
        // merged rows. Materials merged above are matched here by section, Key and CIVILコード.
        清算値の設定(vm.清算値, vm);
      }

      //保存データを計算実行情報に格納
      if (vm.復旧_清算値 != null && vm.復旧_清算値.Any())
      {
        // 復旧 rows are matched by position inside header groups. This step therefore depends on
        // 復旧計算vm's lists coming back in the same row order as when they were saved.
        復旧清算値の設定(vm.復旧_清算値, vm);
      }

      // The returned model carries the merged lists and, where present, the saved dictionaries, so
      // a later save starts from the restored state.
      return vm;
    }

    #endregion 計算実行

    #region ComboBox

    /// <summary>
    /// Returns whatever ComboBoxUtil produces for code group C027 with its flag argument true,
    /// unchanged.
    /// </summary>
    public Dictionary<int, string> GetComboBoxData施工区分()
    {
      return ComboBoxUtil.ListConvertToDic("C027", true);
    }

    public Dictionary<int, string> GetComboBoxData単価区分()
    {
      // The dictionary is built by hand so that an entry with key 0 and empty text comes first,
      // giving the 単価区分 combo a blank choice ahead of the utility's items.
      var dic = new Dictionary<int, string>();
      dic.Add(0, "");
      foreach (var item in ComboBoxUtil.ListConvertToDic("C033", true))
      {
        // Dictionary.Add throws ArgumentException if the utility's result also contains key 0,
        // since the blank entry already holds that key.
        dic.Add(item.Key, item.Value);
      }
      return dic;
    }
    #endregion ComboBox

    #region viewmodel変換

    /// <summary>
    /// Rebuilds the typed lists from the grid's cell data. Each list is replaced outright, so rows
    /// deleted from the sheet disappear and the list order follows the sheet's row order.
    /// </summary>
    public void ます全体SheetDataConvertToList(公ます全体計算ViewModel vm)
    {
      var tags = CollectTag(vm.SheetData);
      // Rows are matched by their TypeName string and then cast. A row whose TypeName matches but
      // whose Data is of another type throws InvalidCastException.
      vm.桝設置工List = tags.Where(a => a.Data.TypeName.Equals("桝設置工")).Select(a => (桝設置工)a.Data).ToList();
      vm.山留工List = tags.Where(a => a.Data.TypeName.Equals("山留工")).Select(a => (山留工)a.Data).ToList();
      // 清算値保存データ作成 reads this material list for ます全体 materials, so sheet edits reach the saved
      // dictionary through this conversion.
      vm.材料List = tags.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (材料)a.Data).ToList();
    }

    /// <summary>
    /// Uses the same pattern for the 取付管全体 sheet. Type names that also occur in other sheets, such
    /// as 山留工 and 桝接続工, are filtered per sheet, so each call fills only its own view model.
    /// </summary>
    public void 取付管全体SheetDataConvertToList(取付管全体計算ViewModel vm)
    {
      var tags = CollectTag(vm.SheetData);

      //プロパティに値をセット
      vm.取付管占有延長List = tags.Where(a => a.Data.TypeName.Equals("取付管占有延長")).Select(a => (取付管占有延長)a.Data).ToList();
      vm.取付管布設工List = tags.Where(a => a.Data.TypeName.Equals("取付管布設工")).Select(a => (取付管布設工)a.Data).ToList();
      vm.山留工List = tags.Where(a => a.Data.TypeName.Equals("山留工")).Select(a => (山留工)a.Data).ToList();
      // Rows from this sheet are later saved under the label 取付管全体, which keeps them apart from
      // the cross-section 桝接続工 rows keyed by section ID.
      vm.桝接続工List = tags.Where(a => a.Data.TypeName.Equals("桝接続工")).Select(a => (桝接続工)a.Data).ToList();
      vm.材料List = tags.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (材料)a.Data).ToList();
    }

    /// <summary>
    /// Works on one cross-section view model. The save step later keys its rows by that model's
    /// 桝断面ID, so rows from different sections with equal Keys stay separate.
    /// </summary>
    public void 公ます断面SheetDataConvertToList(公ます断面計算ViewModel vm)
    {
      var tags = CollectTag(vm.SheetData);

      //プロパティに値をセット
      vm.計算諸元List = tags.Where(a => a.Data.TypeName.Equals("計算諸元")).Select(a => (計算諸元)a.Data).ToList();
      vm.桝接続工List = tags.Where(a => a.Data.TypeName.Equals("桝接続工")).Select(a => (桝接続工)a.Data).ToList();
      // The TypeName string here (掘削工_路盤掘削_砕石) differs from the property name. The string is what
      // has to match the row data, so renaming the property alone does not change matching.
      vm.掘削工_路盤_砕石_掘削List = tags.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_砕石")).Select(a => (掘削工_路盤掘削_砕石)a.Data).ToList();
      vm.掘削工_路盤_遮断砂_掘削List = tags.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_遮断砂")).Select(a => (掘削工_路盤掘削_遮断砂)a.Data).ToList();
      vm.掘削工_路床掘削List = tags.Where(a => a.Data.TypeName.Equals("掘削工_路床掘削")).Select(a => (掘削工_路床掘削)a.Data).ToList();
      vm.復旧List = tags.Where(a => a.Data.TypeName.Equals("復旧")).Select(a => (復旧)a.Data).ToList();
      vm.舗装版切断工List = tags.Where(a => a.Data.TypeName.Equals("舗装版切断工")).Select(a => (舗装版切断工)a.Data).ToList();
      // This is another place where the matched string (舗装版切断工_斜め切断) differs from the list
      // property name.
      vm.舗装版切断工_斜め切断工List = tags.Where(a => a.Data.TypeName.Equals("舗装版切断工_斜め切断")).Select(a => (舗装版切断工_斜め切断)a.Data).ToList();
      vm.舗装版破砕工List = tags.Where(a => a.Data.TypeName.Equals("舗装版破砕工")).Select(a => (舗装版破砕工)a.Data).ToList();
      vm.埋戻工List = tags.Where(a => a.Data.TypeName.Equals("埋戻工")).Select(a => (埋戻工)a.Data).ToList();
    }
    /// <summary>
    /// Performs the same conversion for a 取付管断面 sheet, which has extra lists for L形側溝設置工, アスコン等処分工,
    /// コンクリートこわし工 and the two 客土 types.
    /// </summary>
    public void 取付管断面SheetDataConvertToList(取付管断面計算ViewModel vm)
    {
      var tags = CollectTag(vm.SheetData);
      //プロパティに値をセット
      vm.計算諸元List = tags.Where(a => a.Data.TypeName.Equals("計算諸元")).Select(a => (計算諸元)a.Data).ToList();
      vm.L形側溝設置工List = tags.Where(a => a.Data.TypeName.Equals("L形側溝設置工")).Select(a => (L形側溝設置工)a.Data).ToList();
      vm.アスコン等処分工List = tags.Where(a => a.Data.TypeName.Equals("アスコン等処分工")).Select(a => (アスコン等処分工)a.Data).ToList();
      vm.コンクリートこわし工List = tags.Where(a => a.Data.TypeName.Equals("コンクリートこわし工")).Select(a => (コンクリートこわし工)a.Data).ToList();
      vm.桝接続工List = tags.Where(a => a.Data.TypeName.Equals("桝接続工")).Select(a => (桝接続工)a.Data).ToList();
      vm.掘削工_路盤_砕石_掘削List = tags.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_砕石")).Select(a => (掘削工_路盤掘削_砕石)a.Data).ToList();
      vm.掘削工_路盤_遮断砂_掘削List = tags.Where(a => a.Data.TypeName.Equals("掘削工_路盤掘削_遮断砂")).Select(a => (掘削工_路盤掘削_遮断砂)a.Data).ToList();
      vm.掘削工_路床掘削List = tags.Where(a => a.Data.TypeName.Equals("掘削工_路床掘削")).Select(a => (掘削工_路床掘削)a.Data).ToList();
      vm.復旧List = tags.Where(a => a.Data.TypeName.Equals("復旧")).Select(a => (復旧)a.Data).ToList();
      vm.舗装版切断工List = tags.Where(a => a.Data.TypeName.Equals("舗装版切断工")).Select(a => (舗装版切断工)a.Data).ToList();
      vm.舗装版切断工_斜め切断工List = tags.Where(a => a.Data.TypeName.Equals("舗装版切断工_斜め切断")).Select(a => (舗装版切断工_斜め切断)a.Data).ToList();
      vm.舗装版破砕工List = tags.Where(a => a.Data.TypeName.Equals("舗装版破砕工")).Select(a => (舗装版破砕工)a.Data).ToList();
      vm.埋戻工List = tags.Where(a => a.Data.TypeName.Equals("埋戻工")).Select(a => (埋戻工)a.Data).ToList();

      // 客土計算追加
      vm.客土埋戻工List = tags.Where(a => a.Data.TypeName.Equals("客土埋戻工")).Select(a => (客土埋戻工)a.Data).ToList();
      vm.客土掘削工List = tags.Where(a => a.Data.TypeName.Equals("客土掘削工")).Select(a => (客土掘削工)a.Data).ToList();
    }
    /// <summary>
    /// Converts the 復旧 sheet. The 仮復旧 and 即日復旧 lists keep their sheet order, which the positional
    /// keys in the 復旧 save and restore methods depend on.
    /// </summary>
    public void 復旧SheetDataConvertToList(復旧計算ViewModel vm)
    {
      var tags = CollectTag(vm.SheetData);
      //プロパティに値をセット
      vm.仮復旧List = tags.Where(a => a.Data.TypeName.Equals("仮復旧")).Select(a => (仮復旧)a.Data).ToList();
      vm.即日復旧List = tags.Where(a => a.Data.TypeName.Equals("即日復旧")).Select(a => (即日復旧)a.Data).ToList();
      vm.材料List = tags.Where(a => a.Data.TypeName.Equals("材料")).Select(a => (材料)a.Data).ToList();
    }
    #endregion viewmodel変換

    #region cache

    /// <summary>
    /// ReoGridのcellから保存対象のdataを収集
    /// </summary>
    /// <param name="sheetData"></param>
    public List<計算実行GridRowTag> CollectTag(object[,] sheetData)
    {
      // Reads only the row count and column 0 of each row, returning the non-header data tags in
      // row order. An empty array yields an empty list.
      var rowCount = sheetData.GetLength(0);
      var colCount = sheetData.GetLength(1);

      var result = new List<計算実行GridRowTag>();
      for (var row = 0; row < rowCount; row++)
      {
        // The row's tag object sits in column 0. A non-null value of any other type throws
        // InvalidCastException at the cast below.
        var rowTag = sheetData[row, 0];
        if (rowTag == null) continue;
        var tag = (計算実行GridRowTag)rowTag;

        // Header rows and rows without Data are skipped, so the typed lists built from this result
        // contain data rows only.
        if (tag.IsHeader == false && tag.Data != null)
        {
          result.Add(tag);
          continue;
        }
      }

      return result;
    }

    /// <summary>
    /// Gathers every edited work row and material into one dictionary and stores it as 計算実行vm.清算値,
    /// replacing the previous one only if the whole walk succeeds. 清算値の設定 reads it back with the
    /// same key tuples.
    /// </summary>
    public void 清算値保存データ作成(入力ListViewTag _tag, 計算実行ViewModel 計算実行vm)
    {
      // The key is made of a section label (ます全体, 取付管全体, or a cross-section ID), the row's Key,
      // and TypeName for work rows or CIVILコード for materials.
      Dictionary<(string name, 計算Key key, string civilコード), 工種データ> info = new Dictionary<(string name, 計算Key key, string civilコード), 工種データ>();
      // A null view model leaves nothing to save, and the method returns without touching
      // anything.
      if (計算実行vm == null)
      {
        return;
      }

      try
      {
        //ます全体
        foreach (var a in 計算実行vm.ます全体計算vm?.桝設置工List?.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)) ?? Enumerable.Empty<桝設置工>())
        {
          // A row is saved when it has a non-blank 清算値 or either change flag set, and its Key
          // differs from default(計算Key). The null-conditionals let a missing ます全体 model or list
          // count as empty.
          info.Add(("ます全体", a.Key, a.TypeName), a);
        }

        foreach (var a in 計算実行vm.ます全体計算vm?.山留工List?.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)) ?? Enumerable.Empty<山留工>())
        {
          // Dictionary.Add throws ArgumentException on a repeated tuple, such as two 山留工 rows
          // sharing a Key. That lands in the catch below, and no dictionary is stored.
          info.Add(("ます全体", a.Key, a.TypeName), a);
        }

        // ます全体計算vm and its 材料List must be non-null here; otherwise the NullReferenceException goes
        // to the catch and the save is abandoned.
        foreach (var a in 計算実行vm.ます全体計算vm.材料List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)) ?? Enumerable.Empty<材料>())
        {
          // Materials tolerate duplicates: the first row with a given Key and CIVILコード is kept,
          // and later ones with the same pair are skipped instead of throwing.
          if (info.ContainsKey(("ます全体", a.Key, a.CIVILコード)) == false)
          {
            info.Add(("ます全体", a.Key, a.CIVILコード), a);
          }
        }

        //公ます断面
        foreach (var _断面vm in 計算実行vm.公ます断面計算vmList ?? Enumerable.Empty<公ます断面計算ViewModel>())
        {
          // Cross-section rows use 桝断面ID as the section label. Each list inside a section must be
          // non-null, since only the outer list has a ?? fallback.
          foreach (var a in _断面vm.桝接続工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_断面vm.桝断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _断面vm.掘削工_路盤_砕石_掘削List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_断面vm.桝断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _断面vm.掘削工_路盤_遮断砂_掘削List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_断面vm.桝断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _断面vm.掘削工_路床掘削List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_断面vm.桝断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _断面vm.復旧List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_断面vm.桝断面ID, a.Key, a.TypeName), a);
          }
          // Here the 清算値 tests cover both the blank and non-blank cases, so every 舗装版切断工 row with
          // a non-default Key is saved whether or not it was edited.
          foreach (var a in _断面vm.舗装版切断工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_断面vm.桝断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _断面vm.舗装版切断工_斜め切断工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_断面vm.桝断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _断面vm.舗装版破砕工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_断面vm.桝断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _断面vm.埋戻工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_断面vm.桝断面ID, a.Key, a.TypeName), a);
          }
        }

        //取付管全体
        foreach (var a in 計算実行vm.取付管全体計算vm.取付管占有延長List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)) ?? Enumerable.Empty<取付管占有延長>())
        {
          // The 取付管全体 lists are read without null-conditionals, so 取付管全体計算vm and its lists must be
          // set, or the catch ends the save.
          info.Add(("取付管全体", a.Key, a.TypeName), a);
        }

        foreach (var a in 計算実行vm.取付管全体計算vm.取付管布設工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)) ?? Enumerable.Empty<取付管布設工>())
        {
          info.Add(("取付管全体", a.Key, a.TypeName), a);
        }

        foreach (var a in 計算実行vm.取付管全体計算vm.山留工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)) ?? Enumerable.Empty<山留工>())
        {
          info.Add(("取付管全体", a.Key, a.TypeName), a);
        }

        foreach (var a in 計算実行vm.取付管全体計算vm.桝接続工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)) ?? Enumerable.Empty<桝接続工>())
        {
          info.Add(("取付管全体", a.Key, a.TypeName), a);
        }

        foreach (var a in 計算実行vm.取付管全体計算vm.材料List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)) ?? Enumerable.Empty<材料>())
        {
          // The first material per Key and CIVILコード wins, as in the ます全体 section.
          if (info.ContainsKey(("取付管全体", a.Key, a.CIVILコード)) == false)
          {
            info.Add(("取付管全体", a.Key, a.CIVILコード), a);
          }
        }

        //取付管断面
        foreach (var _取付管断面vm in 計算実行vm.取付管断面計算vmList ?? Enumerable.Empty<取付管断面計算ViewModel>())
        {
          // Each 取付管断面 model contributes its rows under its own 取付管断面ID, and the same filter as
          // above decides which rows are kept.
          foreach (var a in _取付管断面vm.L形側溝設置工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.アスコン等処分工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.コンクリートこわし工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.桝接続工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.掘削工_路盤_砕石_掘削List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.掘削工_路盤_遮断砂_掘削List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.掘削工_路床掘削List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.復旧List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          // As in the 公ます断面 section, this condition admits every 舗装版切断工 row whose Key is not
          // default.
          foreach (var a in _取付管断面vm.舗装版切断工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.舗装版切断工_斜め切断工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.舗装版破砕工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.埋戻工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          // 客土 rows follow the same filter and key shape as the other 取付管断面 rows.
          foreach (var a in _取付管断面vm.客土埋戻工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
          foreach (var a in _取付管断面vm.客土掘削工List.Where(x => (!string.IsNullOrWhiteSpace(x.清算値) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != default(計算Key)))
          {
            info.Add((_取付管断面vm.取付管断面ID, a.Key, a.TypeName), a);
          }
        }
      }
      catch (Exception)
      {
        // Any exception during gathering, including a duplicate-key Add, is logged here. The
        // method then returns before the assignment below, leaving the previous dictionary on the
        // view model.
        LogService.PrintDebugLog("Error:清算値保存データ作成");
        return;
      }
      // The dictionary is replaced wholesale, so rows that no longer pass the filter drop out of
      // the saved data.
      計算実行vm.清算値 = info;
    }

    /// <summary>
    /// 復旧 rows have no stable Key to match on, so each row is identified by its list's TypeName,
    /// its header group text, and its position counted inside that group. 復旧清算値の設定 repeats the same
    /// walk to find them again.
    /// </summary>
    public void 復旧清算値保存データ作成(入力ListViewTag _tag, 計算実行ViewModel 計算実行vm)
    {
      // The outer try swallows any exception without logging, for example from a null 復旧計算vm.
      // 復旧_清算値 then keeps its previous value.
      try
      {
        if (計算実行vm == null)
        {
          return;
        }

        // The key is made of TypeName, group text (header タイプ + 式 plus the group's formula prefix)
        // and position within the group.
        Dictionary<(string name, string formula, int row), 工種データ> info =
                        new Dictionary<(string name, string formula, int row), 工種データ>();
        // row counts positions within the current 仮復旧 group and row2 within the 即日復旧 group. Both
        // start at 1, so rows before any header are numbered from 1 as well.
        int row = 1;
        int row2 = 1;
        // temp holds the current group label and temp_formula the first formula prefix seen in
        // that group; concatenated, they form the second key element.
        string temp = "";
        string temp_formula = "";

        //復旧
        foreach (var data in 計算実行vm.復旧計算vm.仮復旧List ?? Enumerable.Empty<仮復旧>())
        {
          try
          {
            // A header row with both 式 and タイプ opens a new group: the label is set, the counter is
            // reset to 1 and the formula prefix is cleared. The header row itself takes no
            // position.
            if (data.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(data.式) && !string.IsNullOrWhiteSpace(data.タイプ))
            {
              temp = data.タイプ + data.式;
              row = 1;
              temp_formula = "";
              continue;
            }
            else if (!data.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(data.式) && string.IsNullOrWhiteSpace(data.タイプ))
            {
              if (string.IsNullOrWhiteSpace(temp_formula))
              {
                // This keeps the text up to the first closing parenthesis: "(a+b)*c" gives
                // "(a+b)". With no ')', Split returns the whole string, so "abc" becomes "abc)".
                // Data rows earlier in the group were keyed with an empty prefix, and the restore
                // walk reproduces this.
                temp_formula = data.式.Split(')')[0] + ")";
              }
              // Formula rows still take a position. For example, a header, then a formula row,
              // then a data row gives the data row position 2.
              row++;
              continue;
            }
            else if (!string.IsNullOrWhiteSpace(data.清算値) || data.計算式変更フラグ || data.単価変更フラグ)
            {
              // Only rows with a settlement value or a change flag are stored, but all non-header
              // rows advance the counter.
              info.Add((data.TypeName, temp + temp_formula, row), data);
              row++;
              continue;
            }
            else
            {
              // A row that is not saved still advances the counter, so later rows keep the
              // positions that the restore walk computes for them.
              row++;
              continue;
            }
          }
          catch (Exception)
          {
            // A failure on one row is logged with the current group label, and the walk moves on
            // to the next row.
            LogService.PrintDebugLog("Error:復旧清算値保存 仮復旧 " + temp);
            continue;
          }
        }

        // Group state is cleared before the 即日復旧 list, which uses row2 as its own counter. Both
        // lists write into the same dictionary.
        temp = "";
        temp_formula = "";
        foreach (var data in 計算実行vm.復旧計算vm.即日復旧List ?? Enumerable.Empty<即日復旧>())
        {
          try
          {
            // The walk is the same as for 仮復旧: a header opens a group, a formula row fixes the
            // prefix, and data rows are saved or skipped while being counted.
            if (data.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(data.式) && !string.IsNullOrWhiteSpace(data.タイプ))
            {
              temp = data.タイプ + data.式;
              row2 = 1;
              temp_formula = "";
              continue;
            }
            else if (!data.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(data.式) && string.IsNullOrWhiteSpace(data.タイプ))
            {
              if (string.IsNullOrWhiteSpace(temp_formula))
              {
                temp_formula = data.式.Split(')')[0] + ")";
              }
              row2++;
              continue;
            }
            else if (!string.IsNullOrWhiteSpace(data.清算値) || data.計算式変更フラグ || data.単価変更フラグ)
            {
              // The key shape is the same as for the 仮復旧 entries, with row2 as the position.
              info.Add((data.TypeName, temp + temp_formula, row2), data);
              row2++;
              continue;
            }
            else
            {
              row2++;
              continue;
            }
          }
          catch (Exception)
          {
            LogService.PrintDebugLog("Error:復旧清算値保存 即日復旧 " + temp);
            continue;
          }
        }

        // Materials get position 0. The group counters start at 1 and only grow between resets to
        // 1, so a material key cannot collide with a row key through its third element.
        var temp2 = 0;

        // In these keys the group slot holds the material's CIVILコード. The first material per
        // TypeName and code is kept, and a null 材料List throws into the silent outer catch.
        foreach (var m in 計算実行vm.復旧計算vm.材料List.Where(a => (!string.IsNullOrWhiteSpace(a.清算値) || a.計算式変更フラグ || a.単価変更フラグ) && a.Key != default(計算Key)) ?? Enumerable.Empty<材料>())
        {
          if (info.ContainsKey((m.TypeName, m.CIVILコード, temp2)) == false)
          {
            info.Add((m.TypeName, m.CIVILコード, temp2), m);
          }
        }

        // 復旧_清算値 is assigned only when both walks and the material step finished without escaping
        // to the outer catch.
        計算実行vm.復旧_清算値 = info;
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// 清算値取得保存データ
    /// </summary>
    /// <param name="data"></param>
    /// <param name="計算実行vm"></param>
    private void 清算値の設定(Dictionary<(string name, 計算Key key, string civilコード), 工種データ> data, 計算実行ViewModel 計算実行vm)
    {
      // An exception anywhere stops the remaining sections silently. Values already copied stay on
      // the rows, so a partial restore is possible.
      try
      {
        //ます全体
        foreach (var a in 計算実行vm.ます全体計算vm.桝設置工List)
        {
          // The lookup tuple is built exactly as 清算値保存データ作成 built it: section label, Key and
          // TypeName.
          if (data.ContainsKey(("ます全体", a.Key, a.TypeName)))
          {
            var 桝設置工Data = data[("ます全体", a.Key, a.TypeName)];
            // 清算値 is copied on every match, including a blank value from a row that was saved only
            // because of a flag.
            a.清算値 = 桝設置工Data.清算値;

            // 計算式変更フラグがtrueなら上書き
            if (桝設置工Data.計算式変更フラグ)
            {
              // Formula fields are copied only when the saved flag is true. A false saved flag
              // leaves the fresh formula and the fresh row's own flag as they are.
              a.計算式変更フラグ = 桝設置工Data.計算式変更フラグ;
              a.計算式_文字 = 桝設置工Data.計算式_文字;
              a.計算式_数式 = 桝設置工Data.計算式_数式;
              a.式 = 桝設置工Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (桝設置工Data.単価変更フラグ)
            {
              // Unit-price fields follow the same rule under 単価変更フラグ. TypeName, which the lookup
              // used, is not among the copied fields.
              a.単価変更フラグ = 桝設置工Data.単価変更フラグ;
              a.CIVILコード = 桝設置工Data.CIVILコード;
              a.単位 = 桝設置工Data.単位;
              a.単価 = 桝設置工Data.単価;
              a.単価名称 = 桝設置工Data.単価名称;
              a.施工区分 = 桝設置工Data.施工区分;
              a.単価区分 = 桝設置工Data.単価区分;
            }
          }
        }
        // 山留工 rows in ます全体 are matched and overlaid in the same way as 桝設置工.
        foreach (var a in 計算実行vm.ます全体計算vm.山留工List)
        {
          if (data.ContainsKey(("ます全体", a.Key, a.TypeName)))
          {
            var 山留工Data = data[("ます全体", a.Key, a.TypeName)];

            a.清算値 = data[("ます全体", a.Key, a.TypeName)].清算値;
            a.清算値 = 山留工Data.清算値;

            // 計算式変更フラグがtrueなら上書き
            if (山留工Data.計算式変更フラグ)
            {
              a.計算式変更フラグ = 山留工Data.計算式変更フラグ;
              a.計算式_文字 = 山留工Data.計算式_文字;
              a.計算式_数式 = 山留工Data.計算式_数式;
              a.式 = 山留工Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (山留工Data.単価変更フラグ)
            {
              a.単価変更フラグ = 山留工Data.単価変更フラグ;
              a.CIVILコード = 山留工Data.CIVILコード;
              a.単位 = 山留工Data.単位;
              a.単価 = 山留工Data.単価;
              a.単価名称 = 山留工Data.単価名称;
              a.施工区分 = 山留工Data.施工区分;
              a.単価区分 = 山留工Data.単価区分;
            }
          }
        }

        // Materials are matched by CIVILコード, which is the same third key element used when they
        // were saved.
        foreach (var a in 計算実行vm.ます全体計算vm.材料List)
        {
          if (data.ContainsKey(("ます全体", a.Key, a.CIVILコード)))
          {
            var 材料Data = data[("ます全体", a.Key, a.CIVILコード)];

            a.清算値 = data[("ます全体", a.Key, a.CIVILコード)].清算値;

            // 計算式変更フラグがtrueなら上書き
            if (材料Data.計算式変更フラグ)
            {
              a.計算式変更フラグ = 材料Data.計算式変更フラグ;
              a.計算式_文字 = 材料Data.計算式_文字;
              a.計算式_数式 = 材料Data.計算式_数式;
              a.式 = 材料Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (材料Data.単価変更フラグ)
            {
              a.単価変更フラグ = 材料Data.単価変更フラグ;
              a.CIVILコード = 材料Data.CIVILコード;
              a.単位 = 材料Data.単位;
              a.単価 = 材料Data.単価;
              a.単価名称 = 材料Data.単価名称;
              a.施工区分 = 材料Data.施工区分;
              a.単価区分 = 材料Data.単価区分;
            }
          }
        }

        //公ます断面
        foreach (var _全体vm in 計算実行vm.公ます断面計算vmList)
        {
          #region 桝断面

          // Rows are looked up with the fresh model's 桝断面ID. Saved values return to a section only
          // if the sub-service rebuilds it with the same ID and row Keys.
          foreach (var d in _全体vm.桝接続工List)
          {
            if (data.ContainsKey((_全体vm.桝断面ID, d.Key, d.TypeName)))
            {
              var 桝接続工Data = data[(_全体vm.桝断面ID, d.Key, d.TypeName)];
              d.清算値 = data[(_全体vm.桝断面ID, d.Key, d.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (桝接続工Data.計算式変更フラグ)
              {
                d.計算式変更フラグ = 桝接続工Data.計算式変更フラグ;
                d.計算式_文字 = 桝接続工Data.計算式_文字;
                d.計算式_数式 = 桝接続工Data.計算式_数式;
                d.式 = 桝接続工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (桝接続工Data.単価変更フラグ)
              {
                d.単価変更フラグ = 桝接続工Data.単価変更フラグ;
                d.CIVILコード = 桝接続工Data.CIVILコード;
                d.単位 = 桝接続工Data.単位;
                d.単価 = 桝接続工Data.単価;
                d.単価名称 = 桝接続工Data.単価名称;
                d.施工区分 = 桝接続工Data.施工区分;
                d.単価区分 = 桝接続工Data.単価区分;
              }
            }
          }
          foreach (var e in _全体vm.掘削工_路盤_砕石_掘削List)
          {
            if (data.ContainsKey((_全体vm.桝断面ID, e.Key, e.TypeName)))
            {
              var 掘削工_路盤_砕石_掘削Data = data[(_全体vm.桝断面ID, e.Key, e.TypeName)];
              e.清算値 = data[(_全体vm.桝断面ID, e.Key, e.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (掘削工_路盤_砕石_掘削Data.計算式変更フラグ)
              {
                e.計算式変更フラグ = 掘削工_路盤_砕石_掘削Data.計算式変更フラグ;
                e.計算式_文字 = 掘削工_路盤_砕石_掘削Data.計算式_文字;
                e.計算式_数式 = 掘削工_路盤_砕石_掘削Data.計算式_数式;
                e.式 = 掘削工_路盤_砕石_掘削Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (掘削工_路盤_砕石_掘削Data.単価変更フラグ)
              {
                e.単価変更フラグ = 掘削工_路盤_砕石_掘削Data.単価変更フラグ;
                e.CIVILコード = 掘削工_路盤_砕石_掘削Data.CIVILコード;
                e.単位 = 掘削工_路盤_砕石_掘削Data.単位;
                e.単価 = 掘削工_路盤_砕石_掘削Data.単価;
                e.単価名称 = 掘削工_路盤_砕石_掘削Data.単価名称;
                e.施工区分 = 掘削工_路盤_砕石_掘削Data.施工区分;
                e.単価区分 = 掘削工_路盤_砕石_掘削Data.単価区分;
              }
            }
          }
          foreach (var e in _全体vm.掘削工_路盤_遮断砂_掘削List)
          {
            if (data.ContainsKey((_全体vm.桝断面ID, e.Key, e.TypeName)))
            {
              var 掘削工_路盤_遮断砂_掘削Data = data[(_全体vm.桝断面ID, e.Key, e.TypeName)];
              e.清算値 = data[(_全体vm.桝断面ID, e.Key, e.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (掘削工_路盤_遮断砂_掘削Data.計算式変更フラグ)
              {
                e.計算式変更フラグ = 掘削工_路盤_遮断砂_掘削Data.計算式変更フラグ;
                e.計算式_文字 = 掘削工_路盤_遮断砂_掘削Data.計算式_文字;
                e.計算式_数式 = 掘削工_路盤_遮断砂_掘削Data.計算式_数式;
                e.式 = 掘削工_路盤_遮断砂_掘削Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (掘削工_路盤_遮断砂_掘削Data.単価変更フラグ)
              {
                e.単価変更フラグ = 掘削工_路盤_遮断砂_掘削Data.単価変更フラグ;
                e.CIVILコード = 掘削工_路盤_遮断砂_掘削Data.CIVILコード;
                e.単位 = 掘削工_路盤_遮断砂_掘削Data.単位;
                e.単価 = 掘削工_路盤_遮断砂_掘削Data.単価;
                e.単価名称 = 掘削工_路盤_遮断砂_掘削Data.単価名称;
                e.施工区分 = 掘削工_路盤_遮断砂_掘削Data.施工区分;
                e.単価区分 = 掘削工_路盤_遮断砂_掘削Data.単価区分;
              }
            }
          }
          foreach (var e in _全体vm.掘削工_路床掘削List)
          {
            if (data.ContainsKey((_全体vm.桝断面ID, e.Key, e.TypeName)))
            {
              var 掘削工_路床掘削Data = data[(_全体vm.桝断面ID, e.Key, e.TypeName)];
              e.清算値 = data[(_全体vm.桝断面ID, e.Key, e.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (掘削工_路床掘削Data.計算式変更フラグ)
              {
                e.計算式変更フラグ = 掘削工_路床掘削Data.計算式変更フラグ;
                e.計算式_文字 = 掘削工_路床掘削Data.計算式_文字;
                e.計算式_数式 = 掘削工_路床掘削Data.計算式_数式;
                e.式 = 掘削工_路床掘削Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (掘削工_路床掘削Data.単価変更フラグ)
              {
                e.単価変更フラグ = 掘削工_路床掘削Data.単価変更フラグ;
                e.CIVILコード = 掘削工_路床掘削Data.CIVILコード;
                e.単位 = 掘削工_路床掘削Data.単位;
                e.単価 = 掘削工_路床掘削Data.単価;
                e.単価名称 = 掘削工_路床掘削Data.単価名称;
                e.施工区分 = 掘削工_路床掘削Data.施工区分;
                e.単価区分 = 掘削工_路床掘削Data.単価区分;
              }
            }
          }
          // In the 公ます断面 section, 復旧 rows take back 清算値 and the formula fields but not the
          // unit-price fields.
          foreach (var e in _全体vm.復旧List)
          {
            if (data.ContainsKey((_全体vm.桝断面ID, e.Key, e.TypeName)))
            {
              var 復旧Data = data[(_全体vm.桝断面ID, e.Key, e.TypeName)];
              e.清算値 = data[(_全体vm.桝断面ID, e.Key, e.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (復旧Data.計算式変更フラグ)
              {
                e.計算式変更フラグ = 復旧Data.計算式変更フラグ;
                e.計算式_文字 = 復旧Data.計算式_文字;
                e.計算式_数式 = 復旧Data.計算式_数式;
                e.式 = 復旧Data.式;
              }
            }
          }
          foreach (var e in _全体vm.舗装版切断工List)
          {
            if (data.ContainsKey((_全体vm.桝断面ID, e.Key, e.TypeName)))
            {
              var 舗装版切断工Data = data[(_全体vm.桝断面ID, e.Key, e.TypeName)];

              // The saved 清算値 is applied only when the fresh value is not exactly "0". For
              // example, fresh "0" with saved "12.5" stays "0", and fresh "3" with saved ""
              // becomes "". Formula and unit-price overrides still apply either way.
              if (e.清算値 != "0")
              {
                e.清算値 = data[(_全体vm.桝断面ID, e.Key, e.TypeName)].清算値;
              }

              // 計算式変更フラグがtrueなら上書き
              if (舗装版切断工Data.計算式変更フラグ)
              {
                e.計算式変更フラグ = 舗装版切断工Data.計算式変更フラグ;
                e.計算式_文字 = 舗装版切断工Data.計算式_文字;
                e.計算式_数式 = 舗装版切断工Data.計算式_数式;
                e.式 = 舗装版切断工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (舗装版切断工Data.単価変更フラグ)
              {
                e.単価変更フラグ = 舗装版切断工Data.単価変更フラグ;
                e.CIVILコード = 舗装版切断工Data.CIVILコード;
                e.単位 = 舗装版切断工Data.単位;
                e.単価 = 舗装版切断工Data.単価;
                e.単価名称 = 舗装版切断工Data.単価名称;
                e.施工区分 = 舗装版切断工Data.施工区分;
                e.単価区分 = 舗装版切断工Data.単価区分;
              }
            }
          }
          foreach (var e in _全体vm.舗装版切断工_斜め切断工List)
          {
            if (data.ContainsKey((_全体vm.桝断面ID, e.Key, e.TypeName)))
            {
              var 舗装版切断工_斜め切断工Data = data[(_全体vm.桝断面ID, e.Key, e.TypeName)];
              e.清算値 = data[(_全体vm.桝断面ID, e.Key, e.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (舗装版切断工_斜め切断工Data.計算式変更フラグ)
              {
                e.計算式変更フラグ = 舗装版切断工_斜め切断工Data.計算式変更フラグ;
                e.計算式_文字 = 舗装版切断工_斜め切断工Data.計算式_文字;
                e.計算式_数式 = 舗装版切断工_斜め切断工Data.計算式_数式;
                e.式 = 舗装版切断工_斜め切断工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (舗装版切断工_斜め切断工Data.単価変更フラグ)
              {
                e.単価変更フラグ = 舗装版切断工_斜め切断工Data.単価変更フラグ;
                e.CIVILコード = 舗装版切断工_斜め切断工Data.CIVILコード;
                e.単位 = 舗装版切断工_斜め切断工Data.単位;
                e.単価 = 舗装版切断工_斜め切断工Data.単価;
                e.単価名称 = 舗装版切断工_斜め切断工Data.単価名称;
                e.施工区分 = 舗装版切断工_斜め切断工Data.施工区分;
                e.単価区分 = 舗装版切断工_斜め切断工Data.単価区分;
              }
            }
          }
          foreach (var e in _全体vm.舗装版破砕工List)
          {
            if (data.ContainsKey((_全体vm.桝断面ID, e.Key, e.TypeName)))
            {
              var 舗装版破砕工Data = data[(_全体vm.桝断面ID, e.Key, e.TypeName)];
              e.清算値 = data[(_全体vm.桝断面ID, e.Key, e.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (舗装版破砕工Data.計算式変更フラグ)
              {
                e.計算式変更フラグ = 舗装版破砕工Data.計算式変更フラグ;
                e.計算式_文字 = 舗装版破砕工Data.計算式_文字;
                e.計算式_数式 = 舗装版破砕工Data.計算式_数式;
                e.式 = 舗装版破砕工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (舗装版破砕工Data.単価変更フラグ)
              {
                e.単価変更フラグ = 舗装版破砕工Data.単価変更フラグ;
                e.CIVILコード = 舗装版破砕工Data.CIVILコード;
                e.単位 = 舗装版破砕工Data.単位;
                e.単価 = 舗装版破砕工Data.単価;
                e.単価名称 = 舗装版破砕工Data.単価名称;
                e.施工区分 = 舗装版破砕工Data.施工区分;
                e.単価区分 = 舗装版破砕工Data.単価区分;
              }
            }
          }
          foreach (var e in _全体vm.埋戻工List)
          {
            if (data.ContainsKey((_全体vm.桝断面ID, e.Key, e.TypeName)))
            {
              var 埋戻工Data = data[(_全体vm.桝断面ID, e.Key, e.TypeName)];
              e.清算値 = data[(_全体vm.桝断面ID, e.Key, e.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (埋戻工Data.計算式変更フラグ)
              {
                e.計算式変更フラグ = 埋戻工Data.計算式変更フラグ;
                e.計算式_文字 = 埋戻工Data.計算式_文字;
                e.計算式_数式 = 埋戻工Data.計算式_数式;
                e.式 = 埋戻工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (埋戻工Data.単価変更フラグ)
              {
                e.単価変更フラグ = 埋戻工Data.単価変更フラグ;
                e.CIVILコード = 埋戻工Data.CIVILコード;
                e.単位 = 埋戻工Data.単位;
                e.単価 = 埋戻工Data.単価;
                e.単価名称 = 埋戻工Data.単価名称;
                e.施工区分 = 埋戻工Data.施工区分;
                e.単価区分 = 埋戻工Data.単価区分;
              }
            }
          }

          #endregion 桝断面
        }

        #region 取付管全体

        // 取付管全体計算vm and its lists must be non-null here. A null throws into the empty catch, and
        // the rest of the restore, including the 取付管断面 section, is skipped.
        foreach (var a in 計算実行vm.取付管全体計算vm.取付管占有延長List)
        {
          if (data.ContainsKey(("取付管全体", a.Key, a.TypeName)))
          {
            var 取付管占有延長Data = data[("取付管全体", a.Key, a.TypeName)];
            a.清算値 = data[("取付管全体", a.Key, a.TypeName)].清算値;

            // 計算式変更フラグがtrueなら上書き
            if (取付管占有延長Data.計算式変更フラグ)
            {
              a.計算式変更フラグ = 取付管占有延長Data.計算式変更フラグ;
              a.計算式_文字 = 取付管占有延長Data.計算式_文字;
              a.計算式_数式 = 取付管占有延長Data.計算式_数式;
              a.式 = 取付管占有延長Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (取付管占有延長Data.単価変更フラグ)
            {
              a.単価変更フラグ = 取付管占有延長Data.単価変更フラグ;
              a.CIVILコード = 取付管占有延長Data.CIVILコード;
              a.単位 = 取付管占有延長Data.単位;
              a.単価 = 取付管占有延長Data.単価;
              a.単価名称 = 取付管占有延長Data.単価名称;
              a.施工区分 = 取付管占有延長Data.施工区分;
              a.単価区分 = 取付管占有延長Data.単価区分;
            }
          }
        }

        foreach (var a in 計算実行vm.取付管全体計算vm.取付管布設工List)
        {
          if (data.ContainsKey(("取付管全体", a.Key, a.TypeName)))
          {
            var 取付管布設工Data = data[("取付管全体", a.Key, a.TypeName)];
            a.清算値 = data[("取付管全体", a.Key, a.TypeName)].清算値;

            // 計算式変更フラグがtrueなら上書き
            if (取付管布設工Data.計算式変更フラグ)
            {
              a.計算式変更フラグ = 取付管布設工Data.計算式変更フラグ;
              a.計算式_文字 = 取付管布設工Data.計算式_文字;
              a.計算式_数式 = 取付管布設工Data.計算式_数式;
              a.式 = 取付管布設工Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (取付管布設工Data.単価変更フラグ)
            {
              a.単価変更フラグ = 取付管布設工Data.単価変更フラグ;
              a.CIVILコード = 取付管布設工Data.CIVILコード;
              a.単位 = 取付管布設工Data.単位;
              a.単価 = 取付管布設工Data.単価;
              a.単価名称 = 取付管布設工Data.単価名称;
              a.施工区分 = 取付管布設工Data.施工区分;
              a.単価区分 = 取付管布設工Data.単価区分;
            }
          }
        }

        foreach (var a in 計算実行vm.取付管全体計算vm.山留工List)
        {
          if (data.ContainsKey(("取付管全体", a.Key, a.TypeName)))
          {
            var 山留工Data = data[("取付管全体", a.Key, a.TypeName)];
            a.清算値 = data[("取付管全体", a.Key, a.TypeName)].清算値;

            // 計算式変更フラグがtrueなら上書き
            if (山留工Data.計算式変更フラグ)
            {
              a.計算式変更フラグ = 山留工Data.計算式変更フラグ;
              a.計算式_文字 = 山留工Data.計算式_文字;
              a.計算式_数式 = 山留工Data.計算式_数式;
              a.式 = 山留工Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (山留工Data.単価変更フラグ)
            {
              a.単価変更フラグ = 山留工Data.単価変更フラグ;
              a.CIVILコード = 山留工Data.CIVILコード;
              a.単位 = 山留工Data.単位;
              a.単価 = 山留工Data.単価;
              a.単価名称 = 山留工Data.単価名称;
              a.施工区分 = 山留工Data.施工区分;
              a.単価区分 = 山留工Data.単価区分;
            }
          }
        }

        foreach (var a in 計算実行vm.取付管全体計算vm.桝接続工List)
        {
          if (data.ContainsKey(("取付管全体", a.Key, a.TypeName)))
          {
            var 桝接続工Data = data[("取付管全体", a.Key, a.TypeName)];
            a.清算値 = data[("取付管全体", a.Key, a.TypeName)].清算値;

            // 計算式変更フラグがtrueなら上書き
            if (桝接続工Data.計算式変更フラグ)
            {
              a.計算式変更フラグ = 桝接続工Data.計算式変更フラグ;
              a.計算式_文字 = 桝接続工Data.計算式_文字;
              a.計算式_数式 = 桝接続工Data.計算式_数式;
              a.式 = 桝接続工Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (桝接続工Data.単価変更フラグ)
            {
              a.単価変更フラグ = 桝接続工Data.単価変更フラグ;
              a.CIVILコード = 桝接続工Data.CIVILコード;
              a.単位 = 桝接続工Data.単位;
              a.単価 = 桝接続工Data.単価;
              a.単価名称 = 桝接続工Data.単価名称;
              a.施工区分 = 桝接続工Data.施工区分;
              a.単価区分 = 桝接続工Data.単価区分;
            }
          }
        }

        // The lookup uses the material's CIVILコード, as the save step did.
        foreach (var a in 計算実行vm.取付管全体計算vm.材料List)
        {
          if (data.ContainsKey(("取付管全体", a.Key, a.CIVILコード)))
          {
            var 材料Data = data[("取付管全体", a.Key, a.CIVILコード)];
            a.清算値 = data[("取付管全体", a.Key, a.CIVILコード)].清算値;

            // 計算式変更フラグがtrueなら上書き
            if (材料Data.計算式変更フラグ)
            {
              a.計算式変更フラグ = 材料Data.計算式変更フラグ;
              a.計算式_文字 = 材料Data.計算式_文字;
              a.計算式_数式 = 材料Data.計算式_数式;
              a.式 = 材料Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (材料Data.単価変更フラグ)
            {
              a.単価変更フラグ = 材料Data.単価変更フラグ;
              a.CIVILコード = 材料Data.CIVILコード;
              a.単位 = 材料Data.単位;
              a.単価 = 材料Data.単価;
              a.単価名称 = 材料Data.単価名称;
              a.施工区分 = 材料Data.施工区分;
              a.単価区分 = 材料Data.単価区分;
            }
          }
        }

        #endregion 取付管全体

        #region 取付管断面

        // Inner lists fall back to empty when null, but 取付管断面計算vmList itself must be set for this
        // section to run.
        foreach (var _取付管断面vm in 計算実行vm.取付管断面計算vmList)
        {
          foreach (var a in _取付管断面vm.L形側溝設置工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var コンクリートブロック布設工Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];

              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (コンクリートブロック布設工Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = コンクリートブロック布設工Data.計算式変更フラグ;
                a.計算式_文字 = コンクリートブロック布設工Data.計算式_文字;
                a.計算式_数式 = コンクリートブロック布設工Data.計算式_数式;
                a.式 = コンクリートブロック布設工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (コンクリートブロック布設工Data.単価変更フラグ)
              {
                a.単価変更フラグ = コンクリートブロック布設工Data.単価変更フラグ;
                a.CIVILコード = コンクリートブロック布設工Data.CIVILコード;
                a.単位 = コンクリートブロック布設工Data.単位;
                a.単価 = コンクリートブロック布設工Data.単価;
                a.単価名称 = コンクリートブロック布設工Data.単価名称;
                a.施工区分 = コンクリートブロック布設工Data.施工区分;
                a.単価区分 = コンクリートブロック布設工Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.アスコン等処分工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 鉄網入り取壊し工Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (鉄網入り取壊し工Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 鉄網入り取壊し工Data.計算式変更フラグ;
                a.計算式_文字 = 鉄網入り取壊し工Data.計算式_文字;
                a.計算式_数式 = 鉄網入り取壊し工Data.計算式_数式;
                a.式 = 鉄網入り取壊し工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (鉄網入り取壊し工Data.単価変更フラグ)
              {
                a.単価変更フラグ = 鉄網入り取壊し工Data.単価変更フラグ;
                a.CIVILコード = 鉄網入り取壊し工Data.CIVILコード;
                a.単位 = 鉄網入り取壊し工Data.単位;
                a.単価 = 鉄網入り取壊し工Data.単価;
                a.単価名称 = 鉄網入り取壊し工Data.単価名称;
                a.施工区分 = 鉄網入り取壊し工Data.施工区分;
                a.単価区分 = 鉄網入り取壊し工Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.コンクリートこわし工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var コンクリートこわし工Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (コンクリートこわし工Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = コンクリートこわし工Data.計算式変更フラグ;
                a.計算式_文字 = コンクリートこわし工Data.計算式_文字;
                a.計算式_数式 = コンクリートこわし工Data.計算式_数式;
                a.式 = コンクリートこわし工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (コンクリートこわし工Data.単価変更フラグ)
              {
                a.単価変更フラグ = コンクリートこわし工Data.単価変更フラグ;
                a.CIVILコード = コンクリートこわし工Data.CIVILコード;
                a.単位 = コンクリートこわし工Data.単位;
                a.単価 = コンクリートこわし工Data.単価;
                a.単価名称 = コンクリートこわし工Data.単価名称;
                a.施工区分 = コンクリートこわし工Data.施工区分;
                a.単価区分 = コンクリートこわし工Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.桝接続工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 桝接続工Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (桝接続工Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 桝接続工Data.計算式変更フラグ;
                a.計算式_文字 = 桝接続工Data.計算式_文字;
                a.計算式_数式 = 桝接続工Data.計算式_数式;
                a.式 = 桝接続工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (桝接続工Data.単価変更フラグ)
              {
                a.単価変更フラグ = 桝接続工Data.単価変更フラグ;
                a.CIVILコード = 桝接続工Data.CIVILコード;
                a.単位 = 桝接続工Data.単位;
                a.単価 = 桝接続工Data.単価;
                a.単価名称 = 桝接続工Data.単価名称;
                a.施工区分 = 桝接続工Data.施工区分;
                a.単価区分 = 桝接続工Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.掘削工_路盤_砕石_掘削List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 掘削工路盤掘削砕石Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (掘削工路盤掘削砕石Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 掘削工路盤掘削砕石Data.計算式変更フラグ;
                a.計算式_文字 = 掘削工路盤掘削砕石Data.計算式_文字;
                a.計算式_数式 = 掘削工路盤掘削砕石Data.計算式_数式;
                a.式 = 掘削工路盤掘削砕石Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (掘削工路盤掘削砕石Data.単価変更フラグ)
              {
                a.単価変更フラグ = 掘削工路盤掘削砕石Data.単価変更フラグ;
                a.CIVILコード = 掘削工路盤掘削砕石Data.CIVILコード;
                a.単位 = 掘削工路盤掘削砕石Data.単位;
                a.単価 = 掘削工路盤掘削砕石Data.単価;
                a.単価名称 = 掘削工路盤掘削砕石Data.単価名称;
                a.施工区分 = 掘削工路盤掘削砕石Data.施工区分;
                a.単価区分 = 掘削工路盤掘削砕石Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.掘削工_路盤_遮断砂_掘削List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 掘削工路盤掘削遮断砂Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (掘削工路盤掘削遮断砂Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 掘削工路盤掘削遮断砂Data.計算式変更フラグ;
                a.計算式_文字 = 掘削工路盤掘削遮断砂Data.計算式_文字;
                a.計算式_数式 = 掘削工路盤掘削遮断砂Data.計算式_数式;
                a.式 = 掘削工路盤掘削遮断砂Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (掘削工路盤掘削遮断砂Data.単価変更フラグ)
              {
                a.単価変更フラグ = 掘削工路盤掘削遮断砂Data.単価変更フラグ;
                a.CIVILコード = 掘削工路盤掘削遮断砂Data.CIVILコード;
                a.単位 = 掘削工路盤掘削遮断砂Data.単位;
                a.単価 = 掘削工路盤掘削遮断砂Data.単価;
                a.単価名称 = 掘削工路盤掘削遮断砂Data.単価名称;
                a.施工区分 = 掘削工路盤掘削遮断砂Data.施工区分;
                a.単価区分 = 掘削工路盤掘削遮断砂Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.掘削工_路床掘削List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 掘削工路床掘削Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (掘削工路床掘削Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 掘削工路床掘削Data.計算式変更フラグ;
                a.計算式_文字 = 掘削工路床掘削Data.計算式_文字;
                a.計算式_数式 = 掘削工路床掘削Data.計算式_数式;
                a.式 = 掘削工路床掘削Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (掘削工路床掘削Data.単価変更フラグ)
              {
                a.単価変更フラグ = 掘削工路床掘削Data.単価変更フラグ;
                a.CIVILコード = 掘削工路床掘削Data.CIVILコード;
                a.単位 = 掘削工路床掘削Data.単位;
                a.単価 = 掘削工路床掘削Data.単価;
                a.単価名称 = 掘削工路床掘削Data.単価名称;
                a.施工区分 = 掘削工路床掘削Data.施工区分;
                a.単価区分 = 掘削工路床掘削Data.単価区分;
              }
            }
          }
          // This is the first pass over 復旧List in this section; it copies 清算値 and, if flagged, the
          // formula fields.
          foreach (var a in _取付管断面vm.復旧List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 復旧Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (復旧Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 復旧Data.計算式変更フラグ;
                a.計算式_文字 = 復旧Data.計算式_文字;
                a.計算式_数式 = 復旧Data.計算式_数式;
                a.式 = 復旧Data.式;
              }
            }
          }
          foreach (var a in _取付管断面vm.舗装版切断工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 舗装版切断工Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];

              // The same "0" rule as for 公ます断面 applies: a fresh value of exactly "0" keeps its
              // value, while the flagged overrides are still copied.
              if (a.清算値 != "0")
              {
                a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;
              }

              // 計算式変更フラグがtrueなら上書き
              if (舗装版切断工Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 舗装版切断工Data.計算式変更フラグ;
                a.計算式_文字 = 舗装版切断工Data.計算式_文字;
                a.計算式_数式 = 舗装版切断工Data.計算式_数式;
                a.式 = 舗装版切断工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (舗装版切断工Data.単価変更フラグ)
              {
                a.単価変更フラグ = 舗装版切断工Data.単価変更フラグ;
                a.CIVILコード = 舗装版切断工Data.CIVILコード;
                a.単位 = 舗装版切断工Data.単位;
                a.単価 = 舗装版切断工Data.単価;
                a.単価名称 = 舗装版切断工Data.単価名称;
                a.施工区分 = 舗装版切断工Data.施工区分;
                a.単価区分 = 舗装版切断工Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.舗装版切断工_斜め切断工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 舗装版切断工_斜め切断工Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (舗装版切断工_斜め切断工Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 舗装版切断工_斜め切断工Data.計算式変更フラグ;
                a.計算式_文字 = 舗装版切断工_斜め切断工Data.計算式_文字;
                a.計算式_数式 = 舗装版切断工_斜め切断工Data.計算式_数式;
                a.式 = 舗装版切断工_斜め切断工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (舗装版切断工_斜め切断工Data.単価変更フラグ)
              {
                a.単価変更フラグ = 舗装版切断工_斜め切断工Data.単価変更フラグ;
                a.CIVILコード = 舗装版切断工_斜め切断工Data.CIVILコード;
                a.単位 = 舗装版切断工_斜め切断工Data.単位;
                a.単価 = 舗装版切断工_斜め切断工Data.単価;
                a.単価名称 = 舗装版切断工_斜め切断工Data.単価名称;
                a.施工区分 = 舗装版切断工_斜め切断工Data.施工区分;
                a.単価区分 = 舗装版切断工_斜め切断工Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.舗装版破砕工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 舗装版破砕工Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (舗装版破砕工Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 舗装版破砕工Data.計算式変更フラグ;
                a.計算式_文字 = 舗装版破砕工Data.計算式_文字;
                a.計算式_数式 = 舗装版破砕工Data.計算式_数式;
                a.式 = 舗装版破砕工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (舗装版破砕工Data.単価変更フラグ)
              {
                a.単価変更フラグ = 舗装版破砕工Data.単価変更フラグ;
                a.CIVILコード = 舗装版破砕工Data.CIVILコード;
                a.単位 = 舗装版破砕工Data.単位;
                a.単価 = 舗装版破砕工Data.単価;
                a.単価名称 = 舗装版破砕工Data.単価名称;
                a.施工区分 = 舗装版破砕工Data.施工区分;
                a.単価区分 = 舗装版破砕工Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.埋戻工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 埋戻工Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (埋戻工Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 埋戻工Data.計算式変更フラグ;
                a.計算式_文字 = 埋戻工Data.計算式_文字;
                a.計算式_数式 = 埋戻工Data.計算式_数式;
                a.式 = 埋戻工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (埋戻工Data.単価変更フラグ)
              {
                a.単価変更フラグ = 埋戻工Data.単価変更フラグ;
                a.CIVILコード = 埋戻工Data.CIVILコード;
                a.単位 = 埋戻工Data.単位;
                a.単価 = 埋戻工Data.単価;
                a.単価名称 = 埋戻工Data.単価名称;
                a.施工区分 = 埋戻工Data.施工区分;
                a.単価区分 = 埋戻工Data.単価区分;
              }
            }
          }
          // 客土 rows are matched per 取付管断面ID with the same three-part key as the other lists.
          foreach (var a in _取付管断面vm.客土埋戻工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 客土埋戻工Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (客土埋戻工Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 客土埋戻工Data.計算式変更フラグ;
                a.計算式_文字 = 客土埋戻工Data.計算式_文字;
                a.計算式_数式 = 客土埋戻工Data.計算式_数式;
                a.式 = 客土埋戻工Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (客土埋戻工Data.単価変更フラグ)
              {
                a.単価変更フラグ = 客土埋戻工Data.単価変更フラグ;
                a.CIVILコード = 客土埋戻工Data.CIVILコード;
                a.単位 = 客土埋戻工Data.単位;
                a.単価 = 客土埋戻工Data.単価;
                a.単価名称 = 客土埋戻工Data.単価名称;
                a.施工区分 = 客土埋戻工Data.施工区分;
                a.単価区分 = 客土埋戻工Data.単価区分;
              }
            }
          }
          foreach (var a in _取付管断面vm.客土掘削工List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 客土掘削Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (客土掘削Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 客土掘削Data.計算式変更フラグ;
                a.計算式_文字 = 客土掘削Data.計算式_文字;
                a.計算式_数式 = 客土掘削Data.計算式_数式;
                a.式 = 客土掘削Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (客土掘削Data.単価変更フラグ)
              {
                a.単価変更フラグ = 客土掘削Data.単価変更フラグ;
                a.CIVILコード = 客土掘削Data.CIVILコード;
                a.単位 = 客土掘削Data.単位;
                a.単価 = 客土掘削Data.単価;
                a.単価名称 = 客土掘削Data.単価名称;
                a.施工区分 = 客土掘削Data.施工区分;
                a.単価区分 = 客土掘削Data.単価区分;
              }
            }
          }
          // This is a second pass over the same 復旧List with the same keys. It reassigns the same
          // 清算値 and formula fields and also copies the unit-price fields, so here, unlike in
          // 公ます断面, 復旧 rows receive saved unit prices.
          foreach (var a in _取付管断面vm.復旧List ?? Enumerable.Empty<工種データ>())
          {
            if (data.ContainsKey((_取付管断面vm.取付管断面ID, a.Key, a.TypeName)))
            {
              var 復旧単価Data = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)];
              a.清算値 = data[(_取付管断面vm.取付管断面ID, a.Key, a.TypeName)].清算値;

              // 計算式変更フラグがtrueなら上書き
              if (復旧単価Data.計算式変更フラグ)
              {
                a.計算式変更フラグ = 復旧単価Data.計算式変更フラグ;
                a.計算式_文字 = 復旧単価Data.計算式_文字;
                a.計算式_数式 = 復旧単価Data.計算式_数式;
                a.式 = 復旧単価Data.式;
              }
              // 単価変更フラグがtrueなら上書き
              if (復旧単価Data.単価変更フラグ)
              {
                a.単価変更フラグ = 復旧単価Data.単価変更フラグ;
                a.CIVILコード = 復旧単価Data.CIVILコード;
                a.単位 = 復旧単価Data.単位;
                a.単価 = 復旧単価Data.単価;
                a.単価名称 = 復旧単価Data.単価名称;
                a.施工区分 = 復旧単価Data.施工区分;
                a.単価区分 = 復旧単価Data.単価区分;
              }
            }
          }
        }

        #endregion 取付管断面
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// 復旧清算値取得保存データ
    /// </summary>
    /// <param name="data"></param>
    /// <param name="計算実行vm"></param>
    private void 復旧清算値の設定(Dictionary<(string name, string formula, int row), 工種データ> data, 計算実行ViewModel 計算実行vm)
    {
      try
      {
        // The counters start at 1, matching the save walk, so rows before the first header line up
        // with saved positions.
        int row = 1;
        int row2 = 1;
        string temp = "";
        string temp_formula = "";

        //復旧
        foreach (var a in 計算実行vm.復旧計算vm.仮復旧List)
        {
          // A header row resets the label, the counter and the formula prefix in the same way as
          // the save step.
          if (a.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(a.式) && !string.IsNullOrWhiteSpace(a.タイプ))
          {
            temp = a.タイプ + a.式;
            row = 1;
            temp_formula = "";
            continue;
          }
          else if (!a.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(a.式) && string.IsNullOrWhiteSpace(a.タイプ))
          {
            if (string.IsNullOrWhiteSpace(temp_formula))
            {
              // The same prefix rule applies as when saving: the text up to the first ')' plus
              // ')', taken from the group's first formula row.
              temp_formula = a.式.Split(')')[0] + ")";
            }
            row++;
            continue;
          }
          else if (a.変更不可行フラグ)
          {
            row++;
            continue;
          }
          else
          {
            // A position with no saved entry keeps its freshly built values and only advances the
            // counter.
            if (data.ContainsKey((a.TypeName, temp + temp_formula, row)) == false)
            {
              row++;
              continue;
            }
            var 工種Data = data[(a.TypeName, temp + temp_formula, row)];

            // The saved value replaces the fresh one on a match, and the flag-gated copies below
            // follow the same rules as 清算値の設定.
            a.清算値 = 工種Data.清算値;

            // 計算式変更フラグがtrueなら上書き
            if (工種Data.計算式変更フラグ)
            {
              a.計算式変更フラグ = 工種Data.計算式変更フラグ;
              a.計算式_文字 = 工種Data.計算式_文字;
              a.計算式_数式 = 工種Data.計算式_数式;
              a.式 = 工種Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (工種Data.単価変更フラグ)
            {
              a.単価変更フラグ = 工種Data.単価変更フラグ;
              a.CIVILコード = 工種Data.CIVILコード;
              a.単位 = 工種Data.単位;
              a.単価 = 工種Data.単価;
              a.単価名称 = 工種Data.単価名称;
              a.施工区分 = 工種Data.施工区分;
              a.単価区分 = 工種Data.単価区分;
            }

            row++;
          }
        }

        // The group label is cleared for 即日復旧, which numbers its rows with row2 in the same way as
        // the save step.
        temp = "";
        temp_formula = "";
        // These lists have no null fallback. A null list throws into the empty catch, and the rest
        // of the restore is skipped without any log.
        foreach (var a in 計算実行vm.復旧計算vm.即日復旧List)
        {
          if (a.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(a.式) && !string.IsNullOrWhiteSpace(a.タイプ))
          {
            temp = a.タイプ + a.式;
            row2 = 1;
            temp_formula = "";
            continue;
          }
          else if (!a.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(a.式) && string.IsNullOrWhiteSpace(a.タイプ))
          {
            if (string.IsNullOrWhiteSpace(temp_formula))
            {
              temp_formula = a.式.Split(')')[0] + ")";
            }
            row2++;
            continue;
          }
          else if (a.変更不可行フラグ)
          {
            row2++;
            continue;
          }
          else
          {
            if (data.ContainsKey((a.TypeName, temp + temp_formula, row2)) == false)
            {
              row2++;
              continue;
            }
            var 工種Data = data[(a.TypeName, temp + temp_formula, row2)];

            a.清算値 = 工種Data.清算値;

            // 計算式変更フラグがtrueなら上書き
            if (工種Data.計算式変更フラグ)
            {
              a.計算式変更フラグ = 工種Data.計算式変更フラグ;
              a.計算式_文字 = 工種Data.計算式_文字;
              a.計算式_数式 = 工種Data.計算式_数式;
              a.式 = 工種Data.式;
            }
            // 単価変更フラグがtrueなら上書き
            if (工種Data.単価変更フラグ)
            {
              a.単価変更フラグ = 工種Data.単価変更フラグ;
              a.CIVILコード = 工種Data.CIVILコード;
              a.単位 = 工種Data.単位;
              a.単価 = 工種Data.単価;
              a.単価名称 = 工種Data.単価名称;
              a.施工区分 = 工種Data.施工区分;
              a.単価区分 = 工種Data.単価区分;
            }

            row2++;
          }
        }
      }
      catch (Exception)
      {
      }
    }

    #endregion cache
  }
}
