/*
 * Works out which of a pavement ViewModel's five detail models applies to a restoration type code:
 * 本復旧, 仮復旧 路盤先行なし, 仮復旧 路盤先行あり, 委託復旧 or 現況舗装. It then measures or classifies that model's layers.
 * Public methods take the ViewModel and the code and call one of several selectors. The chosen
 * DataModel goes to private helpers that look up each slot's 名称CODE in the shared
 * CacheDataStore.舗装List and test the entry's タイプ string. Thickness sums are divided by 1000,
 * except 舗装厚の取得, which divides by 10. The class also builds labels, reads master types and names
 * by code, and compares two ViewModels.
 */
using 精算システム_公ます.Const;
using 精算システム_公ます.Model;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Service;
using 精算システム_公ます.Util.Extension;
using System;
using System.Linq;
using System.Windows.Forms;

namespace 精算システム_公ます.Util
{
    /// <summary>
    /// The class has no fields and every member is static. Results depend only on the arguments and
    /// on the current contents of CacheDataStore.舗装List, so that list must be populated before any
    /// lookup here runs.
    /// </summary>
    public class 舗装Util
    {
        /// <summary>
        /// Builds the long label from 地区名, ": ", 舗装識別番号, the (歩)/(車) marker taken from 歩車道区分_歩道, a
        /// space, then 舗装名称. Example: 地区名 "A", 識別番号 3, 歩道 true and 名称 "X" give "A: 3(歩) X". A null
        /// ViewModel, or a blank 地区名 or 舗装名称, gives string.Empty. 舗装識別番号 is not checked.
        /// </summary>
        public static string 表示用名称の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm)
        {
            if (舗装構成vm == null) { return string.Empty; }
            // The marker is computed before the blank check, but it is only part of the result
            // when both names are present.
            var 歩車道 = 舗装構成vm.歩車道区分_歩道 ? "(歩)" : "(車)";
            if (string.IsNullOrWhiteSpace(舗装構成vm.地区名) || string.IsNullOrWhiteSpace(舗装構成vm.舗装名称))
            {
                return string.Empty;
            }

            return 舗装構成vm.地区名 + ": " + 舗装構成vm.舗装識別番号 + 歩車道 + " " + 舗装構成vm.舗装名称;
        }

        /// <summary>
        /// Uses the same null and blank guards as 表示用名称の取得, so both labels are empty in exactly the
        /// same cases. This label drops 舗装識別番号 and the sidewalk marker; with the values above it
        /// gives "A: X".
        /// </summary>
        public static string 表示用短縮名称の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm)
        {
            if (舗装構成vm == null) { return string.Empty; }
            var 歩車道 = 舗装構成vm.歩車道区分_歩道 ? "(歩)" : "(車)";
            if (string.IsNullOrWhiteSpace(舗装構成vm.地区名) || string.IsNullOrWhiteSpace(舗装構成vm.舗装名称))
            {
                return string.Empty;
            }

            return 舗装構成vm.地区名 + ": " + 舗装構成vm.舗装名称;
        }

        /// <summary>
        /// Central selector that most public helpers call. With is本復旧の舗装構成を参照する true, a per-code
        /// switch chooses among the 仮復旧, 本復旧 and 委託復旧 models. With the default false, only a
        /// numeric threshold on the code decides between 現況舗装 and 本復旧. Any exception inside the try
        /// block reaches the caller as a plain Exception with a fixed message.
        /// </summary>
        public static Model.ViewModel.舗装構成.舗装構成DataModel 復旧タイプ別の舗装構成詳細の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            try
            {
                // A null ViewModel yields a newly constructed DataModel instead of null, so
                // callers can read its layer properties without their own null check.
                if (舗装構成vm == null) { return new Model.ViewModel.舗装構成.舗装構成DataModel(); }

                if (is本復旧の舗装構成を参照する == true)
                {
                    // Rule of this switch: every 現ます調整無 code maps to 仮復旧_路盤先行なし and every 現ます調整有
                    // code to 仮復旧_路盤先行あり. For the 本復旧 codes, 現固 and 任固 keep 本復旧, while 切固 and 現消
                    // use 委託復旧. Codes not listed go to the default.
                    switch (復旧タイプコード)
                    {
                        // 現固定形状 → 現ます調整なし
                        case (int)公ます属性.復旧タイプ.現固_現ます調整無:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;

                        // 現固定形状 → 現ます調整あり
                        case (int)公ます属性.復旧タイプ.現固_現ます調整有:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;

                        // 現固定形状 → 本復旧
                        case (int)公ます属性.復旧タイプ.現固_本復旧:
                            return 舗装構成vm.舗装構成_本復旧;

                        // 路盤面形状 → 現ます調整なし
                        case (int)公ます属性.復旧タイプ.路固_現ます調整無:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;

                        // 路盤面形状 → 現ます調整あり
                        case (int)公ます属性.復旧タイプ.路固_現ます調整有:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;

                        // 切断面形状 → 現ます調整なし
                        case (int)公ます属性.復旧タイプ.切固_現ます調整無:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;

                        // 切断面形状 → 現ます調整あり
                        case (int)公ます属性.復旧タイプ.切固_現ます調整有:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;

                        // 切断面形状 → 本復旧
                        case (int)公ます属性.復旧タイプ.切固_本復旧:
                            // Unlike 現固 and 任固, the 切固 本復旧 code reads the 委託復旧 model rather than
                            // 本復旧.
                            return 舗装構成vm.舗装構成_委託復旧;

                        // 任意形状 → 現ます調整なし
                        case (int)公ます属性.復旧タイプ.任固_現ます調整無:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;

                        // 任意形状 → 現ます調整あり
                        case (int)公ます属性.復旧タイプ.任固_現ます調整有:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;

                        // 任意形状 → 本復旧
                        case (int)公ます属性.復旧タイプ.任固_本復旧:
                            return 舗装構成vm.舗装構成_本復旧;

                        // 現消形状 → 現ます調整なし
                        case (int)公ます属性.復旧タイプ.現消_現ます調整無:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;

                        // 現消形状 → 現ます調整あり
                        case (int)公ます属性.復旧タイプ.現消_現ます調整有:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;

                        // 現消形状 → 本復旧
                        case (int)公ます属性.復旧タイプ.現消_本復旧:
                            // 現消 本復旧 follows the 切固 rule and reads 委託復旧.
                            return 舗装構成vm.舗装構成_委託復旧;

                        // The 現況 codes have only the 調整無 and 調整有 cases here and map to the two 仮復旧
                        // models like the other shapes.
                        case (int)公ます属性.復旧タイプ.現況_現ます調整無:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;

                        case (int)公ます属性.復旧タイプ.現況_現ます調整有:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;

                        // Any code not listed above gets 仮復旧_路盤先行なし, the same result as the 現ます調整無
                        // cases.
                        default:
                            return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;
                    }
                }


                // Reached only when the flag is false. The choice is purely numeric, so the order
                // of values in 公ます属性.復旧タイプ controls it. For instance, if 現_仮_本 were 20, codes 20
                // and 25 would read 現況舗装 and code 19 would read 本復旧.
                if ((int)復旧タイプコード >= (int)Const.公ます属性.復旧タイプ.現_仮_本)
                {
                    // The debug log records which branch was taken, which helps trace why a
                    // thickness came from 現況舗装.
                    LogService.PrintDebugLog("「現況舗装」を利用します。");
                    is入力有(舗装構成vm.舗装構成_現況舗装);
                    return 舗装構成vm.舗装構成_現況舗装;
                }

                // Every code below the threshold falls through to 本復旧, whatever its shape or
                // adjustment part.
                LogService.PrintDebugLog("「本復旧」を利用します。");
                return 舗装構成vm.舗装構成_本復旧;
            }
            catch (Exception)
            {
                // The caller receives only this fixed message in place of whatever was thrown
                // inside the try block.
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }

        /// <summary>
        /// Chooses the existing-pavement model for 既設舗装厚の取得. 現固, 路固 and 切固 codes map to 本復旧. 任固, 現消
        /// and 現況 codes map to 現況舗装. Unlike the main selector, it has no flag and no threshold.
        /// </summary>
        public static Model.ViewModel.舗装構成.舗装構成DataModel 復旧タイプ別の舗装構成詳細の取得_既設舗装(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) { return new Model.ViewModel.舗装構成.舗装構成DataModel(); }


                switch (復旧タイプコード)
                {
                    // 本復旧が既設舗装となるケース
                    case (int)公ます属性.復旧タイプ.現固_現ます調整無:
                    case (int)公ます属性.復旧タイプ.現固_現ます調整有:
                    case (int)公ます属性.復旧タイプ.現固_本復旧:
                    case (int)公ます属性.復旧タイプ.路固_現ます調整無:
                    case (int)公ます属性.復旧タイプ.路固_現ます調整有:
                    case (int)公ます属性.復旧タイプ.切固_現ます調整無:
                    case (int)公ます属性.復旧タイプ.切固_現ます調整有:
                    case (int)公ます属性.復旧タイプ.切固_本復旧:
                        return 舗装構成vm.舗装構成_本復旧;

                    // 現況舗装が既設舗装となるケース
                    case (int)公ます属性.復旧タイプ.任固_現ます調整無:
                    case (int)公ます属性.復旧タイプ.任固_現ます調整有:
                    case (int)公ます属性.復旧タイプ.任固_本復旧:
                    case (int)公ます属性.復旧タイプ.現消_現ます調整無:
                    case (int)公ます属性.復旧タイプ.現消_現ます調整有:
                    case (int)公ます属性.復旧タイプ.現消_本復旧:
                    case (int)公ます属性.復旧タイプ.現況_現ます調整無:
                    case (int)公ます属性.復旧タイプ.現況_現ます調整有:
                        is入力有(舗装構成vm.舗装構成_現況舗装);
                        return 舗装構成vm.舗装構成_現況舗装;

                    // break leaves the switch, so unlisted codes reach the final return and also
                    // get 本復旧.
                    default:
                        break;
                }

                return 舗装構成vm.舗装構成_本復旧;
            }
            catch (Exception)
            {
                // Same wrapping as the main selector: the caller sees only the fixed message.
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }

        /// <summary>
        /// 新設舗装タブの「新設舗装厚」を取得するためのメソッド
        /// 仮復旧舗装厚(As塊、表基層、Co)および委託復旧の舗装詳細を取得します。
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static Model.ViewModel.舗装構成.舗装構成DataModel 復旧タイプ別の舗装構成詳細の取得_新設舗装(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // 現ます調整無 codes map to 路盤先行なし and 現ます調整有 codes to 路盤先行あり. 現固/任固 本復旧 map to 本復旧, and
            // 切固/現消 本復旧 map to 委託復旧; unlisted codes get 路盤先行なし. This is the same table as the
            // flag-true branch of the main selector, grouped by target.
            try
            {
                if (舗装構成vm == null) { return new Model.ViewModel.舗装構成.舗装構成DataModel(); }

                // 仮復旧が新設舗装となるケース
                switch (復旧タイプコード)
                {
                    // 現固定形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.現固_現ます調整無:
                    // 路盤面形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.路固_現ます調整無:
                    // 切断面形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.切固_現ます調整無:
                    // 任意形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.任固_現ます調整無:
                    // 現消形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.現消_現ます調整無:
                    case (int)公ます属性.復旧タイプ.現況_現ます調整無:
                        return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;

                    // 現固定形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.現固_現ます調整有:
                    // 路盤面形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.路固_現ます調整有:
                    // 切断面形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.切固_現ます調整有:
                    // 任意形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.任固_現ます調整有:
                    // 現消形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.現消_現ます調整有:
                    case (int)公ます属性.復旧タイプ.現況_現ます調整有:
                        return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;

                    // 現固定形状 → 本復旧
                    case (int)公ます属性.復旧タイプ.現固_本復旧:
                    // 任意形状 → 本復旧
                    case (int)公ます属性.復旧タイプ.任固_本復旧:
                        return 舗装構成vm.舗装構成_本復旧;

                    // 切断面形状 → 本復旧
                    case (int)公ます属性.復旧タイプ.切固_本復旧:
                    // 現消形状 → 本復旧
                    case (int)公ます属性.復旧タイプ.現消_本復旧:
                        return 舗装構成vm.舗装構成_委託復旧;

                    default:
                        return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;
                }
            }
            catch (Exception ex)
            {
                // Unlike the sibling selectors, this one passes the caught exception on as the
                // inner exception, so the original cause stays reachable.
                throw new Exception("舗装構成詳細の取得に失敗しました。", ex);
            }
        }

        /// <summary>
        /// Uses the same case table as the 新設舗装 selector, except that unlisted codes fall back to
        /// 本復旧 instead of 仮復旧_路盤先行なし. 発生材厚の取得 reads its model through this selector.
        /// </summary>
        public static Model.ViewModel.舗装構成.舗装構成DataModel 復旧タイプ別の舗装構成詳細の取得_発生材用(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) { return new Model.ViewModel.舗装構成.舗装構成DataModel(); }

                switch (復旧タイプコード)
                {
                    // 現固定形状 → 本復旧
                    case (int)公ます属性.復旧タイプ.現固_本復旧:
                    // 任意形状 → 本復旧
                    case (int)公ます属性.復旧タイプ.任固_本復旧:
                        return 舗装構成vm.舗装構成_本復旧;

                    // 現固定形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.現固_現ます調整無:
                    // 路盤面形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.路固_現ます調整無:
                    // 切断面形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.切固_現ます調整無:
                    // 任意形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.任固_現ます調整無:
                    // 現消形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.現消_現ます調整無:
                    case (int)公ます属性.復旧タイプ.現況_現ます調整無:
                        return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;

                    // 現固定形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.現固_現ます調整有:
                    // 路盤面形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.路固_現ます調整有:
                    // 切断面形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.切固_現ます調整有:
                    // 任意形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.任固_現ます調整有:
                    // 現消形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.現消_現ます調整有:
                    case (int)公ます属性.復旧タイプ.現況_現ます調整有:
                        return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;

                    // 切断面形状 → 本復旧
                    case (int)公ます属性.復旧タイプ.切固_本復旧:
                    // 現消形状 → 本復旧
                    case (int)公ます属性.復旧タイプ.現消_本復旧:
                        return 舗装構成vm.舗装構成_委託復旧;

                    default:
                        return 舗装構成vm.舗装構成_本復旧;
                }
            }
            catch (Exception)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }
        }


        /// <summary>
        /// Returns 仮復旧_路盤先行あり whatever 復旧タイプコード is; only a null ViewModel changes the result.
        /// 本復旧計算用_仮復旧表基厚の取得 measures through it.
        /// </summary>
        public static Model.ViewModel.舗装構成.舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧表基層(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)

        {
            try
            {
                if (舗装構成vm == null) { return new Model.ViewModel.舗装構成.舗装構成DataModel(); }

                return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;
            }


            catch (Exception)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }

        }

        /// <summary>
        /// 現固 and 任固 with 現ます調整有 map to 本復旧, and 切固 and 現消 with 現ます調整有 map to 委託復旧. Every other
        /// code reaches the default and also gets 本復旧, including all 現ます調整無 and 本復旧 codes.
        /// </summary>
        public static Model.ViewModel.舗装構成.舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_本復旧表基層(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            try
            {
                if (舗装構成vm == null) { return new Model.ViewModel.舗装構成.舗装構成DataModel(); }

                switch (復旧タイプコード)
                {
                    case (int)公ます属性.復旧タイプ.現固_現ます調整有:
                    case (int)公ます属性.復旧タイプ.任固_現ます調整有:
                        return 舗装構成vm.舗装構成_本復旧;
                    case (int)公ます属性.復旧タイプ.切固_現ます調整有:
                    case (int)公ます属性.復旧タイプ.現消_現ます調整有:
                        return 舗装構成vm.舗装構成_委託復旧;
                    default:
                        return 舗装構成vm.舗装構成_本復旧;
                }
            }
            catch (Exception)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }

        }

        // 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装関連のメソッド
        public static Model.ViewModel.舗装構成.舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Selector behind every 本復旧計算用_仮復旧部_ wrapper. The 現ます調整有 codes of 現固, 切固, 任固 and 現消
            // read 仮復旧_路盤先行あり. All other codes read 仮復旧_路盤先行なし, including 路固 and 現況 codes and the
            // 本復旧 codes.
            try
            {
                if (舗装構成vm == null) { return new Model.ViewModel.舗装構成.舗装構成DataModel(); }

                switch (復旧タイプコード)
                {
                    // 現固定形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.現固_現ます調整有:
                    // 切断面形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.切固_現ます調整有:
                    // 任意形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.任固_現ます調整有:
                    // 現消形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.現消_現ます調整有:
                        return 舗装構成vm.舗装構成_仮復旧_路盤先行あり;

                    // 現固定形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.現固_現ます調整無:
                    // 切断面形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.切固_現ます調整無:
                    // 任意形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.任固_現ます調整無:
                    // 現消形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.現消_現ます調整無:
                        return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;

                    // The default returns the same model as the listed 現ます調整無 cases, so listing
                    // those cases does not change the result.
                    default:
                        return 舗装構成vm.舗装構成_仮復旧_路盤先行なし;
                }
            }
            catch (Exception)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }

        }

        // 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装関連のメソッド
        public static Model.ViewModel.舗装構成.舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Selector behind every 本復旧計算用_影響範囲部_ wrapper. 現固 and 切固 codes (調整無 or 調整有) read 本復旧.
            // 任固 and 現消 codes read 現況舗装. Unlisted codes, such as 路固, 現況 and every 本復旧 code, fall
            // back to 本復旧.
            try
            {
                if (舗装構成vm == null) { return new Model.ViewModel.舗装構成.舗装構成DataModel(); }

                switch (復旧タイプコード)
                {
                    // 現固定形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.現固_現ます調整無:
                    // 現固定形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.現固_現ます調整有:
                    // 切断面形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.切固_現ます調整無:
                    // 切断面形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.切固_現ます調整有:
                        return 舗装構成vm.舗装構成_本復旧;

                    // 任意形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.任固_現ます調整無:
                    // 任意形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.任固_現ます調整有:
                    // 現消 現ます調整無
                    case (int)公ます属性.復旧タイプ.現消_現ます調整無:
                    // 現消 現ます調整有
                    case (int)公ます属性.復旧タイプ.現消_現ます調整有:
                        is入力有(舗装構成vm.舗装構成_現況舗装);
                        return 舗装構成vm.舗装構成_現況舗装;

                    default:
                        return 舗装構成vm.舗装構成_本復旧;
                }
            }
            catch (Exception)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }

        }

        // 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_舗装復旧関連のメソッド
        public static Model.ViewModel.舗装構成.舗装構成DataModel 本復旧計算用_復旧タイプ別の舗装構成詳細の取得_舗装復旧(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // 現固 and 任固 codes (調整無 or 調整有) map to 本復旧, and 切固 and 現消 codes map to 委託復旧. Unlisted
            // codes fall back to 本復旧, so 路固, 現況 and 本復旧 codes all read the 本復旧 model.
            try
            {
                if (舗装構成vm == null) { return new Model.ViewModel.舗装構成.舗装構成DataModel(); }

                switch (復旧タイプコード)
                {
                    // 現固定形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.現固_現ます調整無:
                    // 現固定形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.現固_現ます調整有:
                    // 任意形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.任固_現ます調整無:
                    // 任意形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.任固_現ます調整有:
                        return 舗装構成vm.舗装構成_本復旧;

                    // 切断面形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.切固_現ます調整無:
                    // 切断面形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.切固_現ます調整有:
                    // 現消形状 → 現ます調整なし
                    case (int)公ます属性.復旧タイプ.現消_現ます調整無:
                    // 現消形状 → 現ます調整あり
                    case (int)公ます属性.復旧タイプ.現消_現ます調整有:
                        return 舗装構成vm.舗装構成_委託復旧;

                    default:
                        return 舗装構成vm.舗装構成_本復旧;
                }
            }
            catch (Exception)
            {
                throw new Exception(string.Format("舗装構成詳細の取得に失敗しました。"));
            }

        }


        /// <summary>
        /// 本復旧の 表基層の厚さ を取得
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_本復旧表基厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Chains the 本復旧表基層 selector with 表基層厚の取得. That sum adds 表層1-2 and 基層1-4 regardless of
            // material type, so a 現消 調整有 code measures 委託復旧 and most other codes measure 本復旧.
            return 表基層厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_本復旧表基層(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧の 表基層の厚さ を取得
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_仮復旧表基厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Because the selector ignores the code, this always measures the 表層 and 基層 of
            // 仮復旧_路盤先行あり.
            return 表基層厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧表基層(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部の路盤1〜4における、厚さを合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_仮復旧部_路盤厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Sums the four 路盤 slots that have a non-blank code in the model picked for the 仮復旧部:
            // 路盤先行あり for 現ます調整有 codes, 路盤先行なし otherwise. Example: 路盤1 150 and 路盤2 200 give 0.35.
            return 路盤厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 仮復旧部のAs厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_仮復旧部_As厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Counts only 表層/基層 slots whose master タイプ equals "As" exactly. A slot typed "Co" or
            // with an unknown code adds nothing.
            return 表基層のAs厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部の無筋Co厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_仮復旧部_無筋Co厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Exact match on "Co", so a slot typed "Co有筋" is excluded here and counted only by the
            // 有筋 wrapper. Example: 表層1 "Co" 100 and 基層1 "Co有筋" 150 give 0.1.
            return 表基層の無筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 仮復旧部の有筋Co厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_仮復旧部_有筋Co厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Exact match on "Co有筋". With the example above, this returns 0.15.
            return 表基層の有筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 仮復旧部のILB厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_仮復旧部_ILB厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Exact match on "ILB". The Is表基層にILB含む flag uses Contains, so a タイプ that only
            // contains "ILB" sets the flag but adds nothing here.
            return 表基層のILB厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 仮復旧部の特B厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_仮復旧部_特B厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Exact match on "特B"; the same Contains-versus-equality difference applies as for
            // ILB.
            return 表基層の特B厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 表基層の名称にAsもしくはCoを含む名前を返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static string 本復旧計算用_仮復旧部_表層にAsOrCoを含むPrefix(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Looks only at 表層1, or at 表層2 when 表層1 is blank, and never at the 基層 slots. Returns
            // "Co" or "As" for the 仮復旧部 model.
            return 表層にAsOrCoを含むPrefix(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 表基層にAsを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_仮復旧部_Is表基層にAs含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Uses Contains("As") over the six 表/基層 slots, so a タイプ merely containing "As" makes
            // this true, while the As thickness sums need an exact "As".
            return Is表基層にAs含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 表層にCoを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_仮復旧部_Is表基層にCo含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Contains("Co") matches both "Co" and "Co有筋". A single "Co有筋" 基層2 makes this true
            // even though 本復旧計算用_仮復旧部_無筋Co厚の取得 returns 0 for it.
            return Is表基層にCo含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 表層に有筋Coを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_仮復旧部_Is表基層に有筋Co含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Contains("Co有筋"); a layer typed plain "Co" does not make this true.
            return Is表基層に有筋Co含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 表層にILBを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_仮復旧部_Is表基層にILB含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Contains("ILB") across 表層1-2 and 基層1-4 of the 仮復旧部 model.
            return Is表基層にILB含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 表層に特Bを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_仮復旧部_Is表基層に特B含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Contains("特B") across the same six slots.
            return Is表基層に特B含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 仮復旧部の表層1のAs厚を返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_仮復旧部_表層1のAs厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Only 表層1 is examined. Its thickness counts when its type equals "As" exactly;
            // otherwise the result is 0.
            return 表層1のAs厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 仮復旧部の表層1のCo厚を返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_仮復旧部_表層1のCo厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // 表層1 counts when its タイプ contains "Co", so a "Co有筋" 表層1 with 厚 200 gives 0.2 here but
            // 0 from the 無筋 wrapper.
            return 表層1のCo厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_仮復旧部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部の路盤1〜4における、厚さを合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_影響範囲部_路盤厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // The 影響範囲部 wrappers read the model from the 影響範囲部 selector, which can be 現況舗装 for 任固
            // and 現消 codes. Here only 路盤 slots with a non-blank code are summed.
            return 路盤厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 影響範囲部のAs厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_影響範囲部_As厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Same exact-"As" sum as the 仮復旧部 version, applied to the 影響範囲部 model.
            return 表基層のAs厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部の無筋Co厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_影響範囲部_無筋Co厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Exact-"Co" sum; "Co有筋" slots go to the 有筋 wrapper instead.
            var ret = 表基層の無筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
            return ret;
        }

        /// <summary>
        /// 影響範囲部の有筋Co厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_影響範囲部_有筋Co厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Exact-"Co有筋" sum on the 影響範囲部 model.
            var ret = 表基層の有筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
            return ret;
        }
        /// <summary>
        /// 影響範囲部のILB厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_影響範囲部_ILB厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Exact-"ILB" sum on the 影響範囲部 model.
            return 表基層のILB厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 影響範囲部の特B厚を合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_影響範囲部_特B厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Exact-"特B" sum on the 影響範囲部 model.
            return 表基層の特B厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 表基層の名称にAsもしくはCoを含む名前を返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static string 本復旧計算用_影響範囲部_表層にAsOrCoを含むPrefix(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Uses the same 表層1-then-表層2 rule as the 仮復旧部 prefix, but on the 影響範囲部 model.
            return 表層にAsOrCoを含むPrefix(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 表基層にAsを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_影響範囲部_Is表基層にAs含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Contains("As") over the six 表/基層 slots of the 影響範囲部 model.
            return Is表基層にAs含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 表基層に無筋Coを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_影響範囲部_Is表基層に無筋Co含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Exact match on "Co". A layer typed "Co有筋" leaves this false while
            // 本復旧計算用_影響範囲部_Is表基層に有筋Co含む is true.
            return Is表基層に無筋Co含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 表層に有筋Coを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_影響範囲部_Is表基層に有筋Co含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Contains("Co有筋") over the six 表/基層 slots.
            return Is表基層に有筋Co含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 表層にILBを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_影響範囲部_Is表基層にILB含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Contains("ILB") over the six 表/基層 slots.
            return Is表基層にILB含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }
        /// <summary>
        /// 表層に特Bを含むかどうかを返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool 本復旧計算用_影響範囲部_Is表基層に特B含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Contains("特B") over the six 表/基層 slots.
            return Is表基層に特B含む(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部の表層1のAs厚を返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_影響範囲部_表層1のAs厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // 表層1 only, exact "As"; 0 when 表層1 is blank, unknown or of another type.
            return 表層1のAs厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }

        /// <summary>
        /// 影響範囲部の表基層のCo厚を返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_影響範囲部_表基層のCo厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Contains("Co") sum, so 無筋 and 有筋 layers are added together. Example: 表層1 "Co" 150
            // and 基層1 "Co有筋" 100 give 0.25, while the separate 無筋 and 有筋 wrappers give 0.15 and
            // 0.1.
            var ret = 表基層の無筋有筋Co厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
            return ret;
        }

        /// <summary>
        /// 影響範囲部の遮断砂の厚さを合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 本復旧計算用_影響範囲部_遮断砂厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Only the 路盤 slots are scanned for type "遮断砂"; 表層 and 基層 never contribute.
            return 遮断砂厚の取得(本復旧計算用_復旧タイプ別の舗装構成詳細の取得_影響範囲部舗装(舗装構成vm, 復旧タイプコード));
        }


        // 舗装構成詳細の DataModel で 入力が行われているかどうかの判定
        private static bool is入力有(Model.ViewModel.舗装構成.舗装構成DataModel dm舗装構成称詳細)
        {
            // Returns true at the first of the ten slots (表層1-2, 基層1-4, 路盤1-4) that has a
            // non-blank name code, checked top to bottom. Returns false only when all ten are
            // blank or null. Thicknesses are not looked at.
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.表層1_名称CODE)) { return true; }
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.表層2_名称CODE)) { return true; }
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.基層1_名称CODE)) { return true; }
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.基層2_名称CODE)) { return true; }
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.基層3_名称CODE)) { return true; }
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.基層4_名称CODE)) { return true; }
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.路盤1_名称CODE)) { return true; }
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.路盤2_名称CODE)) { return true; }
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.路盤3_名称CODE)) { return true; }
            if (!string.IsNullOrWhiteSpace(dm舗装構成称詳細.路盤4_名称CODE)) { return true; }

            return false;
        }

        /// <summary>
        /// Asを表基層に使用する（対象が委託の場合、現況舗装を参照する）
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="as路盤面形状 or 切断面形状"></param>
        /// <returns></returns>
        public static bool Is表基層にAs含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Resolves the model through the main selector with the same flag, then delegates to
            // the private overload that works on a DataModel.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            return Is表基層にAs含む(舗装構成詳細);
        }


        /// <summary>
        /// Asを表基層に使用する（対象が委託の場合、現況舗装を参照する）
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="as路盤面形状 or 切断面形状"></param>
        /// <returns></returns>
        private static bool Is表基層にAs含む(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Each slot is matched to the master by コード. FirstOrDefault on the projected bool
            // gives false when no entry matches, so blank or unknown codes count as not As. All
            // six lookups run before the OR is evaluated. Example: 表層1 typed "As" makes the result
            // true whatever the 基層 slots hold.
            var 表層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Contains("As")).FirstOrDefault();
            var 表層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Contains("As")).FirstOrDefault();
            var 基層1_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Contains("As")).FirstOrDefault();
            var 基層2_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Contains("As")).FirstOrDefault();
            var 基層3_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Contains("As")).FirstOrDefault();
            var 基層4_As = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Contains("As")).FirstOrDefault();

            if (表層1_As || 表層2_As || 基層1_As || 基層2_As || 基層3_As || 基層4_As)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Co(無筋・有筋)を表基層に使用する（対象が委託の場合、現況舗装を参照する）
        /// </summary>
        /// <param name="舗装構成詳細"></param>
        /// <returns></returns>
        private static bool Is表基層にCo含む(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Same six-slot scan with Contains("Co"), which also matches "Co有筋".
            var 表層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
            var 表層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
            var 基層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
            var 基層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
            var 基層3_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
            var 基層4_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();

            if (表層1_Co || 表層2_Co || 基層1_Co || 基層2_Co || 基層3_Co || 基層4_Co)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 舗装構成詳細のタイプに無筋Coものを含んでいるか否か
        /// </summary>
        /// <param name="舗装構成詳細"></param>
        /// <returns></returns>

        private static bool Is表基層に無筋Co含む(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Compares タイプ to "Co" with ==, so only plain Co qualifies and "Co有筋" does not.
            var 表層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ == "Co").FirstOrDefault();
            var 表層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ == "Co").FirstOrDefault();
            var 基層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ == "Co").FirstOrDefault();
            var 基層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ == "Co").FirstOrDefault();
            var 基層3_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ == "Co").FirstOrDefault();
            var 基層4_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ == "Co").FirstOrDefault();

            if (表層1_Co || 表層2_Co || 基層1_Co || 基層2_Co || 基層3_Co || 基層4_Co)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 舗装構成詳細のタイプに有筋Coものを含んでいるか否か
        /// </summary>
        /// <param name="舗装構成詳細"></param>
        /// <returns></returns>
        private static bool Is表基層に有筋Co含む(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Contains("Co有筋"); a plain "Co" layer does not match.
            var 表層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Contains("Co有筋")).FirstOrDefault();
            var 表層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Contains("Co有筋")).FirstOrDefault();
            var 基層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Contains("Co有筋")).FirstOrDefault();
            var 基層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Contains("Co有筋")).FirstOrDefault();
            var 基層3_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Contains("Co有筋")).FirstOrDefault();
            var 基層4_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Contains("Co有筋")).FirstOrDefault();

            if (表層1_Co || 表層2_Co || 基層1_Co || 基層2_Co || 基層3_Co || 基層4_Co)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 表基層にILBを含んでいるか否か
        /// </summary>
        /// <param name="舗装構成詳細"></param>
        /// <returns></returns>
        private static bool Is表基層にILB含む(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Contains("ILB") on each of the six 表/基層 slots, with unknown codes counting as false.
            var 表層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Contains("ILB")).FirstOrDefault();
            var 表層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Contains("ILB")).FirstOrDefault();
            var 基層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Contains("ILB")).FirstOrDefault();
            var 基層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Contains("ILB")).FirstOrDefault();
            var 基層3_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Contains("ILB")).FirstOrDefault();
            var 基層4_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Contains("ILB")).FirstOrDefault();

            if (表層1_Co || 表層2_Co || 基層1_Co || 基層2_Co || 基層3_Co || 基層4_Co)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 表基層に特Bを含んでいるか否か
        /// </summary>
        /// <param name="舗装構成詳細"></param>
        /// <returns></returns>
        private static bool Is表基層に特B含む(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Contains("特B") on each of the six 表/基層 slots, with unknown codes counting as false.
            var 表層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Contains("特B")).FirstOrDefault();
            var 表層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Contains("特B")).FirstOrDefault();
            var 基層1_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Contains("特B")).FirstOrDefault();
            var 基層2_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Contains("特B")).FirstOrDefault();
            var 基層3_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Contains("特B")).FirstOrDefault();
            var 基層4_Co = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Contains("特B")).FirstOrDefault();

            if (表層1_Co || 表層2_Co || 基層1_Co || 基層2_Co || 基層3_Co || 基層4_Co)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 交通規制図で使用
        /// 表層1にILBまたは特Bを含んでいるか否か
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool Is表層1にILBまたは特B含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Runs two independent checks. Each resolves the model again through the main selector
            // with the flag left false. The result is true when 表層1's master タイプ contains "ILB" or
            // "特B"; 表層2 and the 基層 slots are not considered.
            if (Is表層1にILB含む(舗装構成vm, 復旧タイプコード)
                || Is表層1に特B含む(舗装構成vm, 復旧タイプコード))
            { return true; }
            else
            { return false; }
        }
        /// <summary>
        /// 交通規制図で使用
        /// 表層1にILBか否か
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool Is表層1にILB含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Always uses the flag-false path, so the model is 現況舗装 or 本復旧 depending on the code
            // threshold.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード);
            // A blank or unknown 表層1 code yields false from FirstOrDefault, and the method then
            // returns false.
            var 表層1ILB = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Contains("ILB")).FirstOrDefault();
            if (表層1ILB == true) { return true; }
            else { return false; }
        }
        /// <summary>
        /// 交通規制図で使用
        /// 表層1に特Bのか否か
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static bool Is表層1に特B含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Same 表層1-only test as the ILB check, with Contains("特B") as the condition.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード);
            var 表層1ILB = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Contains("特B")).FirstOrDefault();
            if (表層1ILB == true) { return true; }
            else { return false; }
        }

        /// <summary>
        /// Public Co check: Contains("Co") over the six 表/基層 slots of the model picked with the
        /// given flag, so it covers both 無筋 and 有筋 layers.
        /// </summary>
        public static bool Is表基層にCo含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            return Is表基層にCo含む(舗装構成詳細);
        }
        /// <summary>
        /// Public 有筋 check: Contains("Co有筋") over the same six slots.
        /// </summary>
        public static bool Is表基層に有筋Co含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            return Is表基層に有筋Co含む(舗装構成詳細);
        }
        /// <summary>
        /// A3歩道上層路盤施工に用いる添字の取得判定
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns></returns>
        public static bool Is表基層にILB含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Contains("ILB") over the 表/基層 slots of the model from the main selector.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            return Is表基層にILB含む(舗装構成詳細);
        }
        /// <summary>
        /// Contains("特B") over the 表/基層 slots of the model from the main selector.
        /// </summary>
        public static bool Is表基層に特B含む(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            return Is表基層に特B含む(舗装構成詳細);
        }

        /// <summary>
        /// 表基層(表層1 → 表層2 → 基層1 → 基層2 → 基層3 → 基層4)の順で As or Coかを判定
        /// ※1止め
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns></returns>
        public static string 表層にAsOrCoを含むPrefix(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Resolves the model with the given flag and applies the 表層1-then-表層2 prefix rule.
            var 舗装構成 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            return 表層にAsOrCoを含むPrefix(舗装構成);
        }

        /// <summary>
        /// Only the first non-blank of 表層1 and 表層2 is examined; when both are blank the result is
        /// "As". Example: 表層1 blank and 表層2 typed "Co有筋" give "Co". A master タイプ containing neither
        /// "Co" nor "As" also falls through to "As".
        /// </summary>
        private static string 表層にAsOrCoを含むPrefix(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成)
        {
            Model.EntityDataModel.Master.舗装EntityDataModel dm舗装;

            if (!string.IsNullOrWhiteSpace(舗装構成.表層1_名称CODE))
            {
                dm舗装 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.表層1_名称CODE)).FirstOrDefault();
            }
            else if (!string.IsNullOrWhiteSpace(舗装構成.表層2_名称CODE))
            {
                dm舗装 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.表層2_名称CODE)).FirstOrDefault();
            }
            else
            {
                return "As"; //見つからない場合はAsを返す（入力に不備があるはずなので）
            }

            // "Co" is tested before "As", so a タイプ containing both strings resolves to "Co".
            if (dm舗装.タイプ.Contains("Co"))
            {
                return "Co";
            }
            else if (dm舗装.タイプ.Contains("As"))
            {
                return "As";
            }

            return "As";
        }

        /// <summary>
        /// 本復旧計算書用の表層1のAs厚を返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns></returns>
        public static decimal 表層1のAs厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Resolves the model with the given flag, then reads only its 表層1.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);
            return 表層1のAs厚の取得(舗装構成詳細);
        }

        /// <summary>
        /// Returns 表層1_厚 / 1000 only when 表層1's master タイプ equals "As" exactly; otherwise it
        /// returns 0. Example: type "As" and 厚 "50" give 0.05, while type "Co" gives 0.
        /// </summary>
        private static decimal 表層1のAs厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成)
        {
            decimal result = 0L;

            if (!string.IsNullOrWhiteSpace(舗装構成.表層1_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.表層1_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定)
                {
                    result = 舗装構成.表層1_厚.ConvertToDecimal();
                }
            }

            return result / 1000m;
        }

        /// <summary>
        /// Counterpart to the As version using Contains("Co"), so "Co" and "Co有筋" both qualify.
        /// Example: 表層1 typed "Co有筋" with 厚 200 gives 0.2.
        /// </summary>
        private static decimal 表層1のCo厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成)
        {
            decimal result = 0L;

            if (!string.IsNullOrWhiteSpace(舗装構成.表層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.表層1_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
                if (Co判定)
                {
                    result = 舗装構成.表層1_厚.ConvertToDecimal();
                }
            }

            return result / 1000m;
        }

        /// <summary>
        /// 本復旧計算書用の表層1のCo厚を返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns></returns>
        public static decimal 表層1のCo厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Resolves the model with the given flag and reads 表層1 through the Contains("Co")
            // rule.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);
            return 表層1のCo厚の取得(舗装構成詳細);
        }

        /// <summary>
        /// 表層 + 基層の厚さの合計値
        /// </summary>
        /// <returns></returns>
        public static decimal 表基層厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // No master lookup: any 表層 or 基層 slot with a non-blank code adds its thickness,
            // whatever its type. A slot with a thickness but a blank code is skipped. Example: 表層1
            // 50 and 基層1 100 with the rest blank give 150 / 1000 = 0.15.
            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE)) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE)) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE)) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE)) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE)) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE)) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            return result / 1000m;
        }

        /// <summary>
        /// Same code-gated rule over 路盤1-4 with no type filter. Example: 路盤1 150 and 路盤2 200 give
        /// 0.35.
        /// </summary>
        public static decimal 路盤厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤1_名称CODE)) { result += 舗装構成詳細.路盤1_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤2_名称CODE)) { result += 舗装構成詳細.路盤2_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤3_名称CODE)) { result += 舗装構成詳細.路盤3_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤4_名称CODE)) { result += 舗装構成詳細.路盤4_厚.ConvertToDecimal(); }

            return result / 1000m;
        }

        /// <summary>
        /// 切断面形状の「舗装構成詳細」から、As部の厚みを返します
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <returns></returns>
        public static decimal 表基層のAs厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Resolves the model through the main selector, then repeats inline the exact-"As"
            // six-slot sum of the DataModel overload; a rule change must be made in both. Example:
            // 表層1 As 50, 基層1 As 50 and 基層2 Co 200 give 0.1.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            }

            return result / 1000m;
        }

        /// <summary>
        /// 「表層からAs部の厚さを計算」serviceで使用するメソッド
        /// 「舗装構成詳細」から、As部の厚みを返します
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <returns></returns>
        public static decimal 表基層のAs厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Shared by the 本復旧計算用 As wrappers. Each slot needs a non-blank code and a master タイプ
            // equal to "As"; unknown codes add nothing.
            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                bool As判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Equals("As")).FirstOrDefault();
                if (As判定) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            }

            return result / 1000m;
        }

        /// <summary>
        /// 切断面形状の「舗装構成詳細」から、Co部の厚みを返します
        /// </summary>
        /// <param name="舗装構成詳細"></param>
        /// <returns></returns>
        private static decimal 表基層の無筋有筋Co厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Sums layers whose タイプ contains "Co", covering both 無筋 and 有筋. Reached through
            // 表基層のCo厚の取得 and the 影響範囲部 表基層 Co wrapper.
            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Contains("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            }

            return result / 1000m;
        }
        /// <summary>
        /// 「表層からCo部の厚さを計算」serviceで使用する
        /// 切断面形状の「舗装構成詳細」から、Co部(無筋)の厚みを返します
        /// </summary>
        /// <param name="舗装構成詳細"></param>
        /// <returns></returns>
        private static decimal 表基層の無筋Co厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Exact "Co" only, so "Co有筋" layers are excluded. This keeps the 無筋 and 有筋 sums
            // separate, and together they equal the Contains-based total whenever only those two
            // Co types occur.
            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Equals("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Equals("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Equals("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Equals("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Equals("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Equals("Co")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            }

            return result / 1000m;
        }

        /// <summary>
        /// 「表層からCo部の厚さを計算」serviceで使用する
        /// 切断面形状の「舗装構成詳細」から、Co部(有筋)の厚みを返します
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <returns></returns>
        private static decimal 表基層の有筋Co厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Exact "Co有筋". Example: 表層1 "Co" 100 and 基層1 "Co有筋" 150 give 0.15 here, 0.1 from the
            // 無筋 sum and 0.25 from the combined sum.
            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Equals("Co有筋")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Equals("Co有筋")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Equals("Co有筋")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Equals("Co有筋")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Equals("Co有筋")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Equals("Co有筋")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            }

            return result / 1000m;
        }

        /// <summary>
        /// 切断面形状の「舗装構成詳細」から、ILB部の厚みを返します
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <returns></returns>
        private static decimal 表基層のILB厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Exact "ILB" across the six 表/基層 slots; each slot still needs a non-blank code before
            // the lookup runs.
            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            }

            return result / 1000m;
        }

        /// <summary>
        /// 切断面形状の「舗装構成詳細」から、特B部の厚みを返します
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <returns></returns>
        private static decimal 表基層の特B厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成詳細)
        {
            // Exact "特B" across the six 表/基層 slots, using the same code gate and scaling as the
            // ILB sum.
            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                bool Co判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (Co判定) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            }

            return result / 1000m;
        }

        /// <summary>
        /// 本復旧計算書用の表基層のCo厚を返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns></returns>
        public static decimal 表基層のCo厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Resolves the model with the given flag and returns the combined 無筋 plus 有筋 Co
            // thickness.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);
            return 表基層の無筋有筋Co厚の取得(舗装構成詳細);
        }

        /// <summary>
        /// 本復旧計算書用　路盤厚（m）を取得
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns></returns>
        public static decimal 路盤厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Unlike the DataModel overload, this adds all four 路盤 thicknesses without checking
            // whether each slot has a name code. Dividing by the integer 1000 is ordinary decimal
            // division. Example: 路盤1 100 and 路盤2 150, with the other two converting to 0, give
            // 0.25.
            var 舗装構成 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            decimal 路盤_厚 = 0;

            路盤_厚 += 舗装構成.路盤1_厚.ConvertToDecimal();
            路盤_厚 += 舗装構成.路盤2_厚.ConvertToDecimal();
            路盤_厚 += 舗装構成.路盤3_厚.ConvertToDecimal();
            路盤_厚 += 舗装構成.路盤4_厚.ConvertToDecimal();

            return 路盤_厚 / 1000;
        }

        /// <summary>
        /// 遮断砂の厚さを合算して返す
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <param name="is本復旧の舗装構成を参照する"></param>
        /// <returns></returns>
        public static decimal 遮断砂厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード, bool is本復旧の舗装構成を参照する = false)
        {
            // Resolves the model with the given flag and sums its 遮断砂 路盤 layers.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード, is本復旧の舗装構成を参照する);

            return 遮断砂厚の取得(舗装構成詳細);
        }
        /// <summary>
        /// Only 路盤1-4 are scanned. A slot counts when its code is non-blank and its master タイプ
        /// equals "遮断砂". Example: 路盤1 遮断砂 50 and 路盤2 of another type 150 give 0.05.
        /// </summary>
        private static decimal 遮断砂厚の取得(Model.ViewModel.舗装構成.舗装構成DataModel 舗装構成)
        {
            decimal m_遮断砂厚 = 0;

            if (!string.IsNullOrWhiteSpace(舗装構成.路盤1_名称CODE))
            {
                bool is遮断砂 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.路盤1_名称CODE)).Select(a => a.タイプ.Equals("遮断砂")).FirstOrDefault();
                if (is遮断砂)
                {
                    m_遮断砂厚 += 舗装構成.路盤1_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤2_名称CODE))
            {
                bool is遮断砂 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.路盤2_名称CODE)).Select(a => a.タイプ.Equals("遮断砂")).FirstOrDefault();
                if (is遮断砂)
                {
                    m_遮断砂厚 += 舗装構成.路盤2_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤3_名称CODE))
            {
                bool is遮断砂 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.路盤3_名称CODE)).Select(a => a.タイプ.Equals("遮断砂")).FirstOrDefault();
                if (is遮断砂)
                {
                    m_遮断砂厚 += 舗装構成.路盤3_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤4_名称CODE))
            {
                bool is遮断砂 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.路盤4_名称CODE)).Select(a => a.タイプ.Equals("遮断砂")).FirstOrDefault();
                if (is遮断砂)
                {
                    m_遮断砂厚 += 舗装構成.路盤4_厚.ConvertToDecimal();
                }
            }

            return m_遮断砂厚 / 1000;
        }


        /// <summary>
        /// 発生材厚（m）を取得
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 発生材厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // The model comes from the 発生材用 selector, so unlisted codes read 本復旧 here. Only 路盤
            // slots typed exactly "路盤発生材" count. Example: 路盤2 of that type at 100 gives 0.1.
            var 舗装構成 = 復旧タイプ別の舗装構成詳細の取得_発生材用(舗装構成vm, 復旧タイプコード);

            decimal 発生材_厚 = 0;

            if (!string.IsNullOrWhiteSpace(舗装構成.路盤1_名称CODE))
            {
                bool is発生材 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.路盤1_名称CODE)).Select(a => a.タイプ.Equals("路盤発生材")).FirstOrDefault();
                if (is発生材)
                {
                    発生材_厚 += 舗装構成.路盤1_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤2_名称CODE))
            {
                bool is発生材 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.路盤2_名称CODE)).Select(a => a.タイプ.Equals("路盤発生材")).FirstOrDefault();
                if (is発生材)
                {
                    発生材_厚 += 舗装構成.路盤2_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤3_名称CODE))
            {
                bool is発生材 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.路盤3_名称CODE)).Select(a => a.タイプ.Equals("路盤発生材")).FirstOrDefault();
                if (is発生材)
                {
                    発生材_厚 += 舗装構成.路盤3_厚.ConvertToDecimal();
                }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成.路盤4_名称CODE))
            {
                bool is発生材 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成.路盤4_名称CODE)).Select(a => a.タイプ.Equals("路盤発生材")).FirstOrDefault();
                if (is発生材)
                {
                    発生材_厚 += 舗装構成.路盤4_厚.ConvertToDecimal();
                }
            }

            return 発生材_厚 / 1000;
        }

        public static bool IsILB_Or_特B(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Uses the flag-false main selector. A 表層1 code with no master entry, blank included,
            // returns false at the first check.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード);
            var 舗装構成的名称 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).FirstOrDefault();
            if (舗装構成的名称 == null) { return false; }

            if (舗装構成詳細.表層1_名称CODE != null)
            {
                舗装構成的名称 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).FirstOrDefault();
            }
            else if (舗装構成詳細.表層2_名称CODE != null)
            {
                舗装構成的名称 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).FirstOrDefault();
            }
            else
            {
                return true; //見つからない場合はILBを返す    
            }

            // True when the resolved master entry's タイプ contains "ILB" or "特B".
            if (舗装構成的名称.タイプ.Contains("ILB") ||
                舗装構成的名称.タイプ.Contains("特B"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 舗装マスタの舗装コードを検索してILBかどうかを返す
        /// 添字algorithmで利用
        /// </summary>
        /// <param name="名称CODE"></param>
        /// <returns></returns>
        public static bool IsILB(string 名称CODE)
        {
            // A code with no master entry, null or blank included, returns false. Otherwise
            // Contains("ILB") on the entry's タイプ decides.
            var 舗装構成的名称 = CacheDataStore.舗装List.Where(a => a.コード.Equals(名称CODE)).FirstOrDefault();
            if (舗装構成的名称 == null) { return false; }

            if (名称CODE != null)
            {
                舗装構成的名称 = CacheDataStore.舗装List.Where(a => a.コード.Equals(名称CODE)).FirstOrDefault();
            }

            if (舗装構成的名称.タイプ.Contains("ILB"))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 舗装マスタの舗装コードを検索して特Bかどうかを返す
        /// 添字algorithmで利用
        /// </summary>
        /// <param name="名称CODE"></param>
        /// <returns></returns>
        public static bool Is特B(string 名称CODE)
        {
            // Same lookup as IsILB, testing Contains("特B") instead.
            var 舗装構成的名称 = CacheDataStore.舗装List.Where(a => a.コード.Equals(名称CODE)).FirstOrDefault();
            if (舗装構成的名称 == null) { return false; }

            if (名称CODE != null)
            {
                舗装構成的名称 = CacheDataStore.舗装List.Where(a => a.コード.Equals(名称CODE)).FirstOrDefault();
            }

            if (舗装構成的名称.タイプ.Contains("特B"))
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// 舗装構成詳細と Master から、表基層のILB部の厚みを返します
        /// </summary>
        /// <returns></returns>
        public static decimal 表基層からILB厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Uses the flag-false main selector, then an exact-"ILB" sum over the six 表/基層 slots.
            // Example: 表層1 ILB 60 gives 0.06.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード);

            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                bool ILB判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (ILB判定) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                bool ILB判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (ILB判定) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                bool ILB判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (ILB判定) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                bool ILB判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (ILB判定) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                bool ILB判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (ILB判定) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                bool ILB判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Equals("ILB")).FirstOrDefault();
                if (ILB判定) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            }

            return result / 1000m;
        }

        /// <summary>
        /// 舗装構成詳細と Master から、表基層の特B部の厚みを返します
        /// </summary>
        /// <returns></returns>
        public static decimal 表基層から特B厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Same as the ILB version with an exact "特B" match. Example: 表層1 特B 80 gives 0.08.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得(舗装構成vm, 復旧タイプコード);

            decimal result = 0;
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE))
            {
                bool 特B判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層1_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (特B判定) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE))
            {
                bool 特B判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.表層2_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (特B判定) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE))
            {
                bool 特B判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層1_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (特B判定) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE))
            {
                bool 特B判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層2_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (特B判定) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE))
            {
                bool 特B判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層3_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (特B判定) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE))
            {
                bool 特B判定 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装構成詳細.基層4_名称CODE)).Select(a => a.タイプ.Equals("特B")).FirstOrDefault();
                if (特B判定) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            }

            return result / 1000m;
        }


        /// <summary>
        /// 新設舗装タブ用
        /// 既設舗装構成を取得する。
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 既設舗装厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Sums all ten slots that have a non-blank code, with no type filter, from the 既設舗装
            // selector's model. Example: 表層1 50, 基層1 50 and 路盤1 150 give 250 / 1000 = 0.25.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得_既設舗装(舗装構成vm, 復旧タイプコード);

            decimal result = 0;

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE)) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE)) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE)) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE)) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE)) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE)) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤1_名称CODE)) { result += 舗装構成詳細.路盤1_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤2_名称CODE)) { result += 舗装構成詳細.路盤2_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤3_名称CODE)) { result += 舗装構成詳細.路盤3_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤4_名称CODE)) { result += 舗装構成詳細.路盤4_厚.ConvertToDecimal(); }

            return result / 1000m;
        }

        /// <summary>
        /// 新設舗装タブ用
        /// 新設舗装構成を取得する
        /// </summary>
        /// <param name="舗装構成vm"></param>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        public static decimal 新設舗装厚の取得(Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm, int 復旧タイプコード)
        {
            // Same ten-slot sum as 既設舗装厚の取得, but on the 新設舗装 selector's model. For a 現ます調整有 code
            // it therefore measures 仮復旧_路盤先行あり.
            var 舗装構成詳細 = 復旧タイプ別の舗装構成詳細の取得_新設舗装(舗装構成vm, 復旧タイプコード);

            decimal result = 0;

            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層1_名称CODE)) { result += 舗装構成詳細.表層1_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.表層2_名称CODE)) { result += 舗装構成詳細.表層2_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層1_名称CODE)) { result += 舗装構成詳細.基層1_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層2_名称CODE)) { result += 舗装構成詳細.基層2_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層3_名称CODE)) { result += 舗装構成詳細.基層3_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.基層4_名称CODE)) { result += 舗装構成詳細.基層4_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤1_名称CODE)) { result += 舗装構成詳細.路盤1_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤2_名称CODE)) { result += 舗装構成詳細.路盤2_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤3_名称CODE)) { result += 舗装構成詳細.路盤3_厚.ConvertToDecimal(); }
            if (!string.IsNullOrWhiteSpace(舗装構成詳細.路盤4_名称CODE)) { result += 舗装構成詳細.路盤4_厚.ConvertToDecimal(); }

            return result / 1000m;
        }

        /// <summary>
        /// Divides by 10, not 1000 like the layer sums: "50" gives 5. Blank or null input returns 0
        /// before any conversion.
        /// </summary>
        public static decimal 舗装厚の取得(string 舗装厚)
        {
            if (string.IsNullOrWhiteSpace(舗装厚))
            {
                return 0m;
            }

            return 舗装厚.ConvertToDecimal() / 10m;
        }


        // 「復旧用」であるかどうかを判定する
        // 発生材はこのメソッドでは使用しない
        public static bool 復旧用_AsOrCo舗装の判定(string 舗装コード)
        {
            // First() throws InvalidOperationException when no master entry matches, so the code
            // must exist in 舗装List. Exact types "As", "Co" and "Co有筋" return true; every other
            // type returns false.
            var ret = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First();

            if (ret.タイプ == "As" || ret.タイプ == "Co" || ret.タイプ == "Co有筋")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// タックorプライムから瀝青材料を取得
        /// </summary>
        /// <param name="瀝青材CODE"></param>
        /// <returns></returns>
        public static string 瀝青材料タイプの取得(string 瀝青材CODE)
        {
            // Expects a matching master entry. Types ﾀｯｸ and ﾌﾟﾗｲﾑ get ｺｰﾄ appended, so ﾀｯｸ gives
            // ﾀｯｸｺｰﾄ; any other type is returned unchanged.
            var rt = CacheDataStore.舗装List.Where(a => a.コード.Equals(瀝青材CODE)).FirstOrDefault();
            if (rt.タイプ == "ﾀｯｸ" || rt.タイプ == "ﾌﾟﾗｲﾑ")
            {
                return rt.タイプ + "ｺｰﾄ";
            }
            else
            {
                return rt.タイプ;
            }
        }

        /// <summary>
        /// 舗装CODEからタイプを取得する
        /// </summary>
        /// <param name="舗装CODE"></param>
        /// <returns></returns>
        public static string 舗装タイプの取得(string 舗装CODE)
        {
            // Expects the code to exist in the master, and returns the first matching entry's タイプ
            // unchanged.
            string 舗装種類 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装CODE)).FirstOrDefault().タイプ;
            return 舗装種類;
        }

        /// <summary>
        /// 舗装CODEから名称1および名称2を取得する
        /// </summary>
        /// <param name="舗装CODE"></param>
        /// <returns></returns>
        public static string 舗装名称の取得(string 舗装CODE)
        {
            // Joins 名称1 and 名称2 with no separator, e.g. "AB" and "C" give "ABC". The code must
            // exist in the master.
            var 舗装 = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装CODE)).FirstOrDefault();
            string 舗装名称 = 舗装.名称1 + 舗装.名称2;
            return 舗装名称;
        }


        /// <summary>
        /// 舗装CODEから該当舗装が遮断砂かどうか判定し，是非を返す．
        /// </summary>
        /// <param name="舗装CODE"></param>
        /// <returns></returns>
        public static bool is遮断砂(string 舗装CODE)
        {
            // Goes through 舗装タイプの取得, so the code must exist in the master. The type must equal
            // "遮断砂" exactly.
            string 舗装種類 = 舗装タイプの取得(舗装CODE);

            return (舗装種類.Equals("遮断砂"));
        }

        /// <summary>
        /// Compares in a fixed order: 地区名, 舗装識別番号, 舗装名称 and 歩車道区分_歩道, then five detail models via
        /// CompareAB. The models are 本復旧, 仮復旧 なし, 仮復旧 あり, 委託復旧 and 現況舗装. The first difference
        /// returns false. Both arguments are dereferenced directly, so neither may be null.
        /// </summary>
        public static bool 舗装構成の比較(Model.ViewModel.舗装構成.舗装構成ViewModel 比較対象舗装構成vm, Model.ViewModel.舗装構成.舗装構成ViewModel 舗装構成vm)
        {
            if (比較対象舗装構成vm.地区名 != 舗装構成vm.地区名) { return false; }
            if (比較対象舗装構成vm.舗装識別番号 != 舗装構成vm.舗装識別番号) { return false; }
            if (比較対象舗装構成vm.舗装名称 != 舗装構成vm.舗装名称) { return false; }
            if (比較対象舗装構成vm.歩車道区分_歩道 != 舗装構成vm.歩車道区分_歩道) { return false; }
            if (CompareAB(比較対象舗装構成vm.舗装構成_本復旧, 舗装構成vm.舗装構成_本復旧) == false) { return false; }
            if (CompareAB(比較対象舗装構成vm.舗装構成_仮復旧_路盤先行なし, 舗装構成vm.舗装構成_仮復旧_路盤先行なし) == false) { return false; }
            if (CompareAB(比較対象舗装構成vm.舗装構成_仮復旧_路盤先行あり, 舗装構成vm.舗装構成_仮復旧_路盤先行あり) == false) { return false; }
            if (CompareAB(比較対象舗装構成vm.舗装構成_委託復旧, 舗装構成vm.舗装構成_委託復旧) == false) { return false; }
            if (CompareAB(比較対象舗装構成vm.舗装構成_現況舗装, 舗装構成vm.舗装構成_現況舗装) == false) { return false; }

            return true;
        }

        /// <summary>
        /// Compares every public property of the compile-time type T with object.Equals and stops
        /// at the first mismatch. object.Equals compares strings and boxed values by value, but
        /// other reference-typed properties only by reference. Properties declared only on a
        /// subtype of T are not compared.
        /// </summary>
        private static bool CompareAB<T>(T a, T b) where T : class
        {
            var properties = typeof(T).GetProperties();
            var result = true;
            foreach (var item in properties)
            {
                object val = item.GetValue(a);
                object val2 = item.GetValue(b);

                if (!object.Equals(val, val2))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 舗装CODEから該当舗装が路盤発生材かどうかを返す
        /// </summary>
        /// <param name="舗装CODE"></param>
        /// <returns></returns>
        public static bool Is発生材(string 舗装CODE)
        {
            // Blank or null codes return false without a lookup. Otherwise a master entry for the
            // code is expected, and the result is an exact match with "路盤発生材".
            if (string.IsNullOrWhiteSpace(舗装CODE))
            {
                return false;
            }

            return CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装CODE)).FirstOrDefault().タイプ == "路盤発生材";
        }
    }
}
