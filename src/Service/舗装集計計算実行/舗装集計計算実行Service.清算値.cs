/*
 * Preserves settlement values (清算値), edited formulas and edited unit prices through a rebuild of
 * the pavement calculation rows by holding them in a dictionary on the calculation view model.
 * 清算値保存データ作成 walks every 計算Data and files each qualifying row under a four-part key of input ID,
 * section label, 計算Key and TypeName (CIVILコード for 追加工種). It then replaces 舗装集計清算値 with the result.
 * 清算値の設定 later walks the rows of a 舗装集計計算実行ViewModel, rebuilds the same key for each row and
 * copies the stored values onto the rows that match. Lookups are exact-key matches, so a change to
 * a section label or key part in one method must be mirrored in the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 精算システム_公ます.Service.計算実行.計算BaseService
    {
        /// <summary>
        /// Captures the rows worth keeping. A row qualifies when its 清算値 has non-blank text or
        /// either change flag is set, and its Key is not 計算Key.なし. Each list is read in its own try
        /// block, so a null list or a duplicate key stops only that list for that 計算Data. Rows
        /// already added from that list stay, a debug line is logged, and the other lists still
        /// run.
        /// </summary>
        public  void 清算値保存データ作成(舗装集計入力ViewModel vm)
        {
            // The section label in the second key part keeps identically keyed rows of different
            // sections apart. For example, a 仮復旧部 row and a 影響範囲部 row with the same 計算Key and
            // TypeName get separate entries.
            Dictionary<(string 舗装集計入力ID, string 入力項目, 計算Key Key, string 明細書名称), 工種データ> keyValues = new Dictionary<(string 舗装集計入力ID, string 入力項目, 計算Key Key, string 明細書名称), 工種データ>();
            // When there is nothing to read, the method returns before the final assignment, so
            // whatever 舗装集計清算値 already held is left as it was rather than cleared.
            if (vm.舗装集計計算実行vm == null||vm.舗装集計計算実行vm.計算DataList==null)
            {
                return;
            }
            // Rows from different 計算Data entries are told apart only by 舗装集計入力ID, so two entries
            // sharing an ID would collide in the dictionary and hit the catch blocks below.
            foreach (var 計算Data in vm.舗装集計計算実行vm.計算DataList)
            {
                //仮復旧部
                try
                {
                    // This filter is repeated for every list except 追加工種. A row with a changed
                    // formula and a blank 清算値 still qualifies, which is why the restore step
                    // copies 清算値 even when it is blank.
                    foreach (仮復旧部_掘削工_路盤掘削_砕石 data in 計算Data.仮復旧部_掘削工_路盤_砕石_掘削List.Where(
                        x => ((!string.IsNullOrWhiteSpace(x.清算値)) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != 計算Key.なし))
                    {
                        // Dictionary.Add throws on a key that is already present. Two rows in this
                        // list with the same Key and TypeName therefore end the loop at the second
                        // row and jump to the catch.
                        keyValues.Add((計算Data.舗装集計入力ID, "仮復旧部", data.Key, data.TypeName), data);
                    }
                }
                catch (Exception)
                {
                    // The failure is only written to the debug log. The method carries on and
                    // still assigns the partial dictionary at the end.
                    LogService.PrintDebugLog("Error:清算値保存データ 仮復旧部 掘削工_路盤_砕石_掘削");
                }
                try
                {
                    // Both 仮復旧部 lists share one label, so a row here with the same Key and
                    // TypeName as a row in the previous list would be rejected by Add.
                    foreach (仮復旧部_舗装版破砕工 data in 計算Data.仮復旧部_舗装版破砕工List.Where(
                        x => ((!string.IsNullOrWhiteSpace(x.清算値)) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != 計算Key.なし))
                    {
                        keyValues.Add((計算Data.舗装集計入力ID, "仮復旧部", data.Key, data.TypeName), data);
                    }
                }
                catch (Exception)
                {
                    LogService.PrintDebugLog("Error:清算値保存データ 仮復旧部 舗装版破砕工");
                }
                //影響範囲部
                try
                {
                    // The three 影響範囲部 lists share one label, so equal Key and TypeName across the
                    // 砕石, 遮断砂 and 破砕工 lists collide. The second Add throws and that list stops
                    // there.
                    foreach (影響範囲部_掘削工_路盤掘削_砕石 data in 計算Data.影響範囲部_掘削工_路盤_砕石List.Where(
                        x => ((!string.IsNullOrWhiteSpace(x.清算値)) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != 計算Key.なし))
                    {
                        keyValues.Add((計算Data.舗装集計入力ID, "影響範囲部", data.Key, data.TypeName), data);
                    }
                }
                catch (Exception)
                {
                    LogService.PrintDebugLog("Error:清算値保存データ 影響範囲部 掘削工_路盤_砕石");
                }
                try
                {
                    foreach (影響範囲部_掘削工_路盤掘削_遮断砂 data in 計算Data.影響範囲部_掘削工_路盤_遮断砂List.Where(
                        x => ((!string.IsNullOrWhiteSpace(x.清算値)) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != 計算Key.なし))
                    {
                        keyValues.Add((計算Data.舗装集計入力ID, "影響範囲部", data.Key, data.TypeName), data);
                    }
                }
                catch (Exception)
                {
                    LogService.PrintDebugLog("Error:清算値保存データ 影響範囲部 掘削工_路盤_遮断砂");
                }
                try
                {
                    foreach (影響範囲部_舗装版破砕工 data in 計算Data.影響範囲部_舗装版破砕工List.Where(
                        x => ((!string.IsNullOrWhiteSpace(x.清算値)) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != 計算Key.なし))
                    {
                        keyValues.Add((計算Data.舗装集計入力ID, "影響範囲部", data.Key, data.TypeName), data);
                    }
                }
                catch (Exception)
                {
                    LogService.PrintDebugLog("Error:清算値保存データ 影響範囲部 舗装版破砕工");
                }
                //舗装復旧
                try
                {
                    // 舗装復旧 rows go under their own label, separate from the 仮復旧部 and 影響範囲部 groups.
                    foreach (舗装復旧 data in 計算Data.舗装復旧List.Where(
                        x => ((!string.IsNullOrWhiteSpace(x.清算値)) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != 計算Key.なし))
                    {
                        keyValues.Add((計算Data.舗装集計入力ID, "舗装復旧", data.Key, data.TypeName), data);
                    }
                }
                catch (Exception)
                {
                    LogService.PrintDebugLog("Error:清算値保存データ 舗装復旧");
                }
                //断面
                try
                {
                    foreach (舗装版切断工 data in 計算Data.舗装版切断工List.Where(
                        x => ((!string.IsNullOrWhiteSpace(x.清算値)) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != 計算Key.なし))
                    {
                        // The label here is 舗装版切断工 itself, not the grouping comment 断面, and the
                        // restore step looks entries up with that same string.
                        keyValues.Add((計算Data.舗装集計入力ID, "舗装版切断工", data.Key, data.TypeName), data);
                    }
                }
                catch (Exception)
                {
                    LogService.PrintDebugLog("Error:清算値保存データ 舗装版切断工");
                }
                try
                {
                    foreach (街きょ data in 計算Data.街きょ面積List.Where(
                        x => ((!string.IsNullOrWhiteSpace(x.清算値)) || x.計算式変更フラグ || x.単価変更フラグ) && x.Key != 計算Key.なし))
                    {
                        // The label embeds DataNo, so rows with equal Key and TypeName but
                        // different numbers stay distinct: DataNo 1 and 2 give 街きょ面積1 and 街きょ面積2.
                        keyValues.Add((計算Data.舗装集計入力ID, $"街きょ面積{data.DataNo}", data.Key, data.TypeName), data);
                    }
                }
                catch (Exception)
                {
                    LogService.PrintDebugLog("Error:清算値保存データ 街きょ面積");
                }
                //追加工種
                try
                {
                    // 追加工種 uses a looser filter. Only a non-blank 清算値 counts, the change flags
                    // play no part, and a Key of 計算Key.なし is kept.
                    foreach (追加工種 data in 計算Data.追加工種List.Where(x => !string.IsNullOrWhiteSpace(x.清算値)))
                    {
                        // The fourth key part is CIVILコード here instead of TypeName, so two
                        // additional items with the same Key are distinct when their codes differ.
                        keyValues.Add((計算Data.舗装集計入力ID, "追加工種", data.Key, data.CIVILコード), data);
                    }
                }
                catch (Exception)
                {
                    LogService.PrintDebugLog("Error:清算値保存データ 追加工種");
                }
            }
            // The whole dictionary is replaced, so entries from an earlier run that no longer
            // qualify are dropped.
            vm.舗装集計計算実行vm.舗装集計清算値 = keyValues;
        }


        /// <summary>
        /// Writes the captured values back onto the current rows of 計算実行vm. A row picks up an entry
        /// only when all four key parts match exactly; rows without an entry are left untouched.
        /// 清算値 is always overwritten from the entry, even with a blank value. Formula fields and
        /// unit-price fields are copied only when the entry's matching flag is true, so a stored
        /// false flag never clears a true flag already on the row.
        /// </summary>
        private  void 清算値の設定(舗装集計計算実行ViewModel 計算実行vm)
        {
            try
            {
                // A null list falls back to an empty sequence, so the loop does nothing. A null
                // 計算実行vm instead throws here and is logged by the outer catch.
                foreach (var 計算Data in 計算実行vm.計算DataList ?? Enumerable.Empty<舗装集計計算DataModel>())
                {
                    // The dictionary is checked on every 計算Data; when it is null or empty, no row
                    // is touched.
                    if (計算実行vm.舗装集計清算値 != null && 計算実行vm.舗装集計清算値.Any())
                    {
                        // This inner catch is empty. A failure in any list, such as a null list,
                        // skips the remaining lists of this 計算Data without logging, and the outer
                        // loop then moves on to the next 計算Data.
                        try
                        {
                            foreach (仮復旧部_掘削工_路盤掘削_砕石 契約数量 in 計算Data.仮復旧部_掘削工_路盤_砕石_掘削List)
                            {
                                // The key is rebuilt exactly as the save step built it for this
                                // list, label included, so the two must be kept in step.
                                if (計算実行vm.舗装集計清算値.ContainsKey((計算Data.舗装集計入力ID, "仮復旧部", 契約数量.Key, 契約数量.TypeName)))
                                {
                                    var 清算値取得 = 計算実行vm.舗装集計清算値[(計算Data.舗装集計入力ID, "仮復旧部", 契約数量.Key, 契約数量.TypeName)];
                                    // Example: an entry saved only because 計算式変更フラグ was true, with
                                    // a blank 清算値, sets this row's 清算値 to that blank text and then
                                    // copies its formula.
                                    契約数量.清算値 = 清算値取得.清算値;
                                    // 計算式_文字, 計算式_数式 and 式 move as one group under the flag, so
                                    // none of them is restored without the others.
                                    if (清算値取得.計算式変更フラグ)
                                    {
                                        契約数量.計算式変更フラグ = 清算値取得.計算式変更フラグ;
                                        契約数量.計算式_文字 = 清算値取得.計算式_文字;
                                        契約数量.計算式_数式 = 清算値取得.計算式_数式;
                                        契約数量.式 = 清算値取得.式;
                                    }
                                    // The six unit-price fields move together with the flag. When
                                    // the flag is false, the row keeps its current CIVILコード, 単位,
                                    // 単価, 単価名称 and classifications.
                                    if (清算値取得.単価変更フラグ)
                                    {
                                        契約数量.単価変更フラグ = 清算値取得.単価変更フラグ;
                                        契約数量.CIVILコード = 清算値取得.CIVILコード;
                                        契約数量.単位 = 清算値取得.単位;
                                        契約数量.単価 = 清算値取得.単価;
                                        契約数量.単価名称 = 清算値取得.単価名称;
                                        契約数量.施工区分 = 清算値取得.施工区分;
                                        契約数量.単価区分 = 清算値取得.単価区分;
                                    }
                                }
                            }
                            // Same restore steps as the block above, under the 仮復旧部 label shared
                            // by both 仮復旧部 lists.
                            foreach (仮復旧部_舗装版破砕工 契約数量 in 計算Data.仮復旧部_舗装版破砕工List)
                            {
                                if (計算実行vm.舗装集計清算値.ContainsKey((計算Data.舗装集計入力ID, "仮復旧部", 契約数量.Key, 契約数量.TypeName)))
                                {
                                    var 清算値取得 = 計算実行vm.舗装集計清算値[(計算Data.舗装集計入力ID, "仮復旧部", 契約数量.Key, 契約数量.TypeName)];
                                    契約数量.清算値 = 清算値取得.清算値;
                                    if (清算値取得.計算式変更フラグ)
                                    {
                                        契約数量.計算式変更フラグ = 清算値取得.計算式変更フラグ;
                                        契約数量.計算式_文字 = 清算値取得.計算式_文字;
                                        契約数量.計算式_数式 = 清算値取得.計算式_数式;
                                        契約数量.式 = 清算値取得.式;
                                    }
                                    if (清算値取得.単価変更フラグ)
                                    {
                                        契約数量.単価変更フラグ = 清算値取得.単価変更フラグ;
                                        契約数量.CIVILコード = 清算値取得.CIVILコード;
                                        契約数量.単位 = 清算値取得.単位;
                                        契約数量.単価 = 清算値取得.単価;
                                        契約数量.単価名称 = 清算値取得.単価名称;
                                        契約数量.施工区分 = 清算値取得.施工区分;
                                        契約数量.単価区分 = 清算値取得.単価区分;
                                    }
                                }
                            }
                            // The 影響範囲部 lists share one label. Each row finds the entry saved from
                            // whichever of the three lists first stored that Key and TypeName.
                            foreach (影響範囲部_掘削工_路盤掘削_砕石 契約数量 in 計算Data.影響範囲部_掘削工_路盤_砕石List)
                            {
                                if (計算実行vm.舗装集計清算値.ContainsKey((計算Data.舗装集計入力ID, "影響範囲部", 契約数量.Key, 契約数量.TypeName)))
                                {
                                    var 清算値取得 = 計算実行vm.舗装集計清算値[(計算Data.舗装集計入力ID, "影響範囲部", 契約数量.Key, 契約数量.TypeName)];
                                    契約数量.清算値 = 清算値取得.清算値;
                                    if (清算値取得.計算式変更フラグ)
                                    {
                                        契約数量.計算式変更フラグ = 清算値取得.計算式変更フラグ;
                                        契約数量.計算式_文字 = 清算値取得.計算式_文字;
                                        契約数量.計算式_数式 = 清算値取得.計算式_数式;
                                        契約数量.式 = 清算値取得.式;
                                    }
                                    if (清算値取得.単価変更フラグ)
                                    {
                                        契約数量.単価変更フラグ = 清算値取得.単価変更フラグ;
                                        契約数量.CIVILコード = 清算値取得.CIVILコード;
                                        契約数量.単位 = 清算値取得.単位;
                                        契約数量.単価 = 清算値取得.単価;
                                        契約数量.単価名称 = 清算値取得.単価名称;
                                        契約数量.施工区分 = 清算値取得.施工区分;
                                        契約数量.単価区分 = 清算値取得.単価区分;
                                    }
                                }
                            }
                            // The 遮断砂 rows are matched under the same 影響範囲部 label as the 砕石 rows
                            // above.
                            foreach (影響範囲部_掘削工_路盤掘削_遮断砂 契約数量 in 計算Data.影響範囲部_掘削工_路盤_遮断砂List)
                            {
                                if (計算実行vm.舗装集計清算値.ContainsKey((計算Data.舗装集計入力ID, "影響範囲部", 契約数量.Key, 契約数量.TypeName)))
                                {
                                    var 清算値取得 = 計算実行vm.舗装集計清算値[(計算Data.舗装集計入力ID, "影響範囲部", 契約数量.Key, 契約数量.TypeName)];
                                    契約数量.清算値 = 清算値取得.清算値;
                                    if (清算値取得.計算式変更フラグ)
                                    {
                                        契約数量.計算式変更フラグ = 清算値取得.計算式変更フラグ;
                                        契約数量.計算式_文字 = 清算値取得.計算式_文字;
                                        契約数量.計算式_数式 = 清算値取得.計算式_数式;
                                        契約数量.式 = 清算値取得.式;
                                    }
                                    if (清算値取得.単価変更フラグ)
                                    {
                                        契約数量.単価変更フラグ = 清算値取得.単価変更フラグ;
                                        契約数量.CIVILコード = 清算値取得.CIVILコード;
                                        契約数量.単位 = 清算値取得.単位;
                                        契約数量.単価 = 清算値取得.単価;
                                        契約数量.単価名称 = 清算値取得.単価名称;
                                        契約数量.施工区分 = 清算値取得.施工区分;
                                        契約数量.単価区分 = 清算値取得.単価区分;
                                    }
                                }
                            }
                            // Last of the three 影響範囲部 lists, restored with the same steps and
                            // label.
                            foreach (影響範囲部_舗装版破砕工 契約数量 in 計算Data.影響範囲部_舗装版破砕工List)
                            {
                                if (計算実行vm.舗装集計清算値.ContainsKey((計算Data.舗装集計入力ID, "影響範囲部", 契約数量.Key, 契約数量.TypeName)))
                                {
                                    var 清算値取得 = 計算実行vm.舗装集計清算値[(計算Data.舗装集計入力ID, "影響範囲部", 契約数量.Key, 契約数量.TypeName)];
                                    契約数量.清算値 = 清算値取得.清算値;
                                    if (清算値取得.計算式変更フラグ)
                                    {
                                        契約数量.計算式変更フラグ = 清算値取得.計算式変更フラグ;
                                        契約数量.計算式_文字 = 清算値取得.計算式_文字;
                                        契約数量.計算式_数式 = 清算値取得.計算式_数式;
                                        契約数量.式 = 清算値取得.式;
                                    }
                                    if (清算値取得.単価変更フラグ)
                                    {
                                        契約数量.単価変更フラグ = 清算値取得.単価変更フラグ;
                                        契約数量.CIVILコード = 清算値取得.CIVILコード;
                                        契約数量.単位 = 清算値取得.単位;
                                        契約数量.単価 = 清算値取得.単価;
                                        契約数量.単価名称 = 清算値取得.単価名称;
                                        契約数量.施工区分 = 清算値取得.施工区分;
                                        契約数量.単価区分 = 清算値取得.単価区分;
                                    }
                                }
                            }
                            // From here the loop variable is named checkInfo, but the restore
                            // steps are unchanged.
                            foreach (舗装復旧 checkInfo in 計算Data.舗装復旧List)
                            {
                                if (計算実行vm.舗装集計清算値.ContainsKey((計算Data.舗装集計入力ID, "舗装復旧", checkInfo.Key, checkInfo.TypeName)))
                                {
                                    var 清算値取得 = 計算実行vm.舗装集計清算値[(計算Data.舗装集計入力ID, "舗装復旧", checkInfo.Key, checkInfo.TypeName)];
                                    checkInfo.清算値 = 清算値取得.清算値;
                                    if (清算値取得.計算式変更フラグ)
                                    {
                                        checkInfo.計算式変更フラグ = 清算値取得.計算式変更フラグ;
                                        checkInfo.計算式_文字 = 清算値取得.計算式_文字;
                                        checkInfo.計算式_数式 = 清算値取得.計算式_数式;
                                        checkInfo.式 = 清算値取得.式;
                                    }
                                    if (清算値取得.単価変更フラグ)
                                    {
                                        checkInfo.単価変更フラグ = 清算値取得.単価変更フラグ;
                                        checkInfo.CIVILコード = 清算値取得.CIVILコード;
                                        checkInfo.単位 = 清算値取得.単位;
                                        checkInfo.単価 = 清算値取得.単価;
                                        checkInfo.単価名称 = 清算値取得.単価名称;
                                        checkInfo.施工区分 = 清算値取得.施工区分;
                                        checkInfo.単価区分 = 清算値取得.単価区分;
                                    }
                                }
                            }
                            // Looked up under the 舗装版切断工 label used when saving.
                            foreach (舗装版切断工 checkInfo in 計算Data.舗装版切断工List)
                            {
                                if (計算実行vm.舗装集計清算値.ContainsKey((計算Data.舗装集計入力ID, "舗装版切断工", checkInfo.Key, checkInfo.TypeName)))
                                {
                                    var 清算値取得 = 計算実行vm.舗装集計清算値[(計算Data.舗装集計入力ID, "舗装版切断工", checkInfo.Key, checkInfo.TypeName)];
                                    checkInfo.清算値 = 清算値取得.清算値;
                                    if (清算値取得.計算式変更フラグ)
                                    {
                                        checkInfo.計算式変更フラグ = 清算値取得.計算式変更フラグ;
                                        checkInfo.計算式_文字 = 清算値取得.計算式_文字;
                                        checkInfo.計算式_数式 = 清算値取得.計算式_数式;
                                        checkInfo.式 = 清算値取得.式;
                                    }
                                    if (清算値取得.単価変更フラグ)
                                    {
                                        checkInfo.単価変更フラグ = 清算値取得.単価変更フラグ;
                                        checkInfo.CIVILコード = 清算値取得.CIVILコード;
                                        checkInfo.単位 = 清算値取得.単位;
                                        checkInfo.単価 = 清算値取得.単価;
                                        checkInfo.単価名称 = 清算値取得.単価名称;
                                        checkInfo.施工区分 = 清算値取得.施工区分;
                                        checkInfo.単価区分 = 清算値取得.単価区分;
                                    }
                                }
                            }
                            foreach (街きょ checkInfo in 計算Data.街きょ面積List)
                            {
                                // DataNo must be the same at save and restore. A row whose number
                                // changed finds no entry and keeps its current values.
                                if (計算実行vm.舗装集計清算値.ContainsKey((計算Data.舗装集計入力ID, $"街きょ面積{checkInfo.DataNo}", checkInfo.Key, checkInfo.TypeName)))
                                {
                                    var 清算値取得 = 計算実行vm.舗装集計清算値[(計算Data.舗装集計入力ID, $"街きょ面積{checkInfo.DataNo}", checkInfo.Key, checkInfo.TypeName)];
                                    checkInfo.清算値 = 清算値取得.清算値;
                                    if (清算値取得.計算式変更フラグ)
                                    {
                                        checkInfo.計算式変更フラグ = 清算値取得.計算式変更フラグ;
                                        checkInfo.計算式_文字 = 清算値取得.計算式_文字;
                                        checkInfo.計算式_数式 = 清算値取得.計算式_数式;
                                        checkInfo.式 = 清算値取得.式;
                                    }
                                    if (清算値取得.単価変更フラグ)
                                    {
                                        checkInfo.単価変更フラグ = 清算値取得.単価変更フラグ;
                                        checkInfo.CIVILコード = 清算値取得.CIVILコード;
                                        checkInfo.単位 = 清算値取得.単位;
                                        checkInfo.単価 = 清算値取得.単価;
                                        checkInfo.単価名称 = 清算値取得.単価名称;
                                        checkInfo.施工区分 = 清算値取得.施工区分;
                                        checkInfo.単価区分 = 清算値取得.単価区分;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Only failures outside the inner try, such as a null 計算実行vm, reach this log line.
                LogService.PrintDebugLog("Error:清算値の設定");
            }
        }
    }
}
