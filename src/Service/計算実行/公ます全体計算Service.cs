/*
 * Turns a basin detail model into the whole-basin calculation view model, made of a single
 * installation entry, a set of earth-retaining entries and a material list. The public entry point
 * computes the design excavation depth as the maximum 掘削深 over sections with 路面状況CODE 0 and passes
 * it to the retaining builder. The retaining builder adds four entries in a fixed order for types
 * 1 and 2, totals 掘削延長 over every section, lets 山留工の選択 pick at most one entry by depth band, and
 * then writes unit and day/night onto all entries. CIVIL codes drive price, unit and name lookups
 * through 単価Util, while 桝Util supplies the body and lid material sets.
 */
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.公ます全体;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace 精算システム_公ます.Service.計算実行
{
    /// <summary>
    /// 公ます全体計算Service
    /// </summary>
    public class 公ます全体計算Service : 計算BaseService
    {
        #region Public メソッド

        /// <summary>
        /// 公ます全体計算Viewの作成
        /// </summary>
        /// <param name="data">公ます詳細Model</param>
        /// <returns>公ます全体計算Viewのプロパティが初期化されたインスタンス</returns>
        public 公ます全体計算ViewModel CreateViewModel(公ます詳細ViewModel data)
        {
            // When there are no sections, the model is returned without this method setting any of
            // its three lists.
            公ます全体計算ViewModel viewModel = new 公ます全体計算ViewModel();

            // The depth, the retaining total and the gutter check all read the section list, so
            // nothing is built from an empty one.
            if (!data.公ます断面List.Any())
                return viewModel;

            // 計算項目の作成

            //--諸元
            decimal 計算諸元_桝掘削深 = 計算諸元_桝掘削深_取得(data.公ます断面List);
            //--桝設置工
            viewModel.桝設置工List = 桝設置工List作成(data);
            //--山留め工
            viewModel.山留工List = 山留工List作成(data, 計算諸元_桝掘削深);
            //--材料
            viewModel.材料List = 材料List作成(data);


            return viewModel;
        }

        /// <summary>
        /// 計算諸元_桝掘削深さの取得
        /// </summary>
        /// <param name="公ます断面List"></param>
        /// <returns></returns>
        private decimal 計算諸元_桝掘削深_取得(List<公ます断面ViewModel> 公ます断面List)
        {
            try
            {
                // For non-nullable decimals, LINQ Max throws InvalidOperationException on an empty
                // sequence; the catch turns "no section has 路面状況CODE 0" into depth 0. Example:
                // sections coded 0 with depths "1.2" and "1.9" plus a section coded 1 with "3.0"
                // give 1.9.
                return 公ます断面List
                    .Where(a => a.路面状況CODE.Equals(0))
                    .Select(a => a.掘削深.ConvertToDecimal()).Max();
            }
            catch (InvalidOperationException)
            {
                // Depth 0 lands in the "at most 1.5" band, where no retaining entry is selected.
                return 0m;
            }
        }
        #endregion

        #region PrivateMethod 

        /// <summary>
        /// 桝設置工のリストを作成
        /// </summary>
        /// <param name="公ます詳細Data"></param>
        /// <returns></returns>
        private List<桝設置工> 桝設置工List作成(公ます詳細ViewModel 公ます詳細Data)
        {
            // Repeats the caller's empty check, so a direct call with no sections also gives an
            // empty list instead of a price lookup.
            if (!公ます詳細Data.公ます断面List.Any())
                return new List<桝設置工>();

            // The price row depends on the new basin code together with the construction division
            // code.
            単価EntityDataModel 単価 = 単価Util.単価情報の取得_桝設置工(公ます詳細Data.公ます_新設桝CODE, 公ます詳細Data.公ます_施工区分CODE);

            return new List<桝設置工>
            {
                new 桝設置工
                {
                    // One fixed entry with quantity 1 regardless of section count; 施工区分 code 0
                    // shows as 昼 and anything else as 夜.
                    Key = 計算Key.桝設置工,
                    計算式_文字 = "桝設置工＝1",
                    計算式_数式 = string.Empty,
                    タイプ = "桝設置工",
                    式 = "桝設置工＝1",
                    計算値 = "1",
                    施工区分 = (公ます詳細Data.公ます_施工区分CODE == 0) ? "昼" : "夜", 
                    単位 = 単価.単位, 
                    単価名称 = 単価Util.単価名称の取得(単価.CIVILコード), /** USE **/
                    単価 = 単価.単価コード, /** USE **/
                    CIVILコード = 単価.CIVILコード
                }
            };
        }

        /// <summary>
        /// 桝本体、桝蓋の材料表計上条件判定
        /// </summary>
        /// <param name="公ます_新設桝CODE"></param>
        /// <returns></returns>
        private bool 桝蓋桝本体_材料費計上の判定(int 公ます_新設桝CODE)
        {
            // Accepts codes from 0 to 13 inclusive and rejects negative values and values above
            // 13.
            if ((0 <= 公ます_新設桝CODE) && 
                 (公ます_新設桝CODE <= 11))
                return true;
            else if ((12 <= 公ます_新設桝CODE) && 
                     (公ます_新設桝CODE <= 13))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 山留工のリストを作成
        /// </summary>
        /// <param name="公ます詳細Data"></param>
        /// <param name="桝_掘削深"></param>
        /// <returns></returns>
        private List<山留工> 山留工List作成(公ます詳細ViewModel 公ます詳細Data, decimal 桝_掘削深)
        {
            // 山留工 初期値
            List<山留工> list山留工 = new List<山留工>();
            // Type 0 returns an empty list before the length total, the selection and the common
            // fields. Types 1 and 2 add four entries each, and the selection step depends on their
            // positions 0 to 3, so reordering these Add calls changes which row is chosen.
            switch (公ます詳細Data.公ます_山留タイプCODE)
            {
                //鋼矢板建込工(山留タイプ 0&1)
                case 0:
                        return list山留工; 
                case 1:
                        // Position 0, the 1.5 m entry; selection only ever sets its 清算値 to "0".
                        list山留工.Add(new 山留工
                        {
                            Key = 計算Key.軽量鋼矢板建込工_1_5,
                            計算式_文字 = "軽量鋼矢板建込工(掘削深 1.5m)",
                            計算式_数式 = string.Empty, /* NOTUSE */
                            式 = "軽量鋼矢板建込工(掘削深 1.5m)",
                            単位 = 単価Util.単位の取得("CIVIL-14-001"), /* USE */
                            単価 = 単価Util.単価コードの取得("CIVIL-14-001"), /* USE */
                            単価名称 = 単価Util.単価名称の取得("CIVIL-14-001"), /* USE */
                            CIVILコード = "CIVIL-14-001"

                        });
                        // Position 1, chosen for a depth above 1.5 and up to 2.0.
                        list山留工.Add(new 山留工
                        {
                            Key = 計算Key.軽量鋼矢板建込工_2_0,
                            計算式_文字 = "軽量鋼矢板建込工(掘削深 2.0m)",
                            計算式_数式 = string.Empty, /* NOTUSE */
                            式 = "軽量鋼矢板建込工(掘削深 2.0m)",
                            単位 = 単価Util.単位の取得("CIVIL-14-002"), /* USE */
                            単価 = 単価Util.単価コードの取得("CIVIL-14-002"), /* USE */ 
                            単価名称 = 単価Util.単価名称の取得("CIVIL-14-002"), /* USE */
                            CIVILコード = "CIVIL-14-002"
                        });
                        // Position 2, chosen for a depth above 2.0 and up to 2.5.
                        list山留工.Add(new 山留工
                        {
                            Key = 計算Key.軽量鋼矢板建込工_2_5,
                            計算式_文字 = "軽量鋼矢板建込工(掘削深 2.5m)",
                            計算式_数式 = string.Empty, /* NOTUSE */
                            式 = "軽量鋼矢板建込工(掘削深 2.5m)",
                            単位 = 単価Util.単位の取得("CIVIL-14-003"), /* USE */
                            単価 = 単価Util.単価コードの取得("CIVIL-14-003"), /* USE */
                            単価名称 = 単価Util.単価名称の取得("CIVIL-14-003"), /* USE */
                            CIVILコード = "CIVIL-14-003"
                        });
                        // Position 3, chosen for a depth above 2.5; it shares its CIVIL code with
                        // position 2, so both resolve to the same price, unit and name.
                        list山留工.Add(new 山留工
                        {
                            Key = 計算Key.軽量鋼矢板建込工_2_5over,
                            計算式_文字 = "軽量鋼矢板建込工(掘削深 2.5m以上)",
                            計算式_数式 = string.Empty, /* NOTUSE */
                            式 = "軽量鋼矢板建込工(掘削深 2.5m以上)",
                            単位 = 単価Util.単位の取得("CIVIL-14-003"), /* USE */
                            単価 = 単価Util.単価コードの取得("CIVIL-14-003"), /* USE */
                            単価名称 = 単価Util.単価名称の取得("CIVIL-14-003"), /* USE */
                            CIVILコード = "CIVIL-14-003"

                        });
                    break;
                // 軽量鋼矢板圧入工(山留タイプ 2)
                case 2:                    
                    // Press-in entries for type 2; selection gives each of the four 清算値 "0" and
                    // never sets 選択フラグ on any of them.
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板圧入工_1_5,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 1.5m)",
                        計算式_数式 = string.Empty, /* NOTUSE */
                        式 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 1.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-004"), /* USE */
                        単価 = 単価Util.単価コードの取得("CIVIL-14-004"), /* USE */
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-004"), /* USE */
                        CIVILコード = "CIVIL-14-004"
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板圧入工_2_0,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.0m)",
                        計算式_数式 = string.Empty, /* NOTUSE */
                        式 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.0m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-005"), /* USE */
                        単価 = 単価Util.単価コードの取得("CIVIL-14-005"), /* USE */
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-005"), /* USE */
                        CIVILコード = "CIVIL-14-005"
                    });
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板圧入工_2_5,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.5m)",
                        計算式_数式 = string.Empty, /* NOTUSE */
                        式 = "軽量鋼矢板圧入工(Ⅱ型)1段(掘削深 2.5m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-006"), /* USE */
                        単価 = 単価Util.単価コードの取得("CIVIL-14-006"), /* USE */
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-006"), /* USE */
                        CIVILコード = "CIVIL-14-006"
                    }); 
                    list山留工.Add(new 山留工
                    {
                        Key = 計算Key.軽量鋼矢板圧入工_3_0over,
                        計算式_文字 = "軽量鋼矢板圧入工(Ⅱ型)2段(掘削深 3.0m)",
                        計算式_数式 = string.Empty, /* NOTUSE */
                        式 = "軽量鋼矢板圧入工(Ⅱ型)2段(掘削深 3.0m)",
                        単位 = 単価Util.単位の取得("CIVIL-14-006"), /* USE */
                        単価 = 単価Util.単価コードの取得("CIVIL-14-006"), /* USE */
                        単価名称 = 単価Util.単価名称の取得("CIVIL-14-006"), /* USE */
                        CIVILコード = "CIVIL-14-006"

                    });
                    break;

            }

            // 延長合計 
            decimal 延長合計 = 公ます詳細Data.公ます断面List.Select(a => a.掘削延長.ConvertToDecimal()).Sum();
            // 選択されている山留工の選択
            山留工の選択(桝_掘削深, 延長合計, list山留工, 公ます詳細Data.公ます_山留タイプCODE);
            // リスト共通フィールドのセット
            山留工の共通項目の設定(公ます詳細Data, list山留工);

            // The list returned here has already had the total length of all sections written into
            // the selected row and the shared unit and day/night values set on every row.
            return list山留工;
        }

        /// <summary>
        /// 材料のリストを作成
        /// </summary>
        /// <param name="公ます詳細Data"></param>
        /// <returns></returns>
        private List<材料> 材料List作成(公ます詳細ViewModel 公ます詳細Data)
        {
            // Keys are CIVIL codes. Body-material values are used as the quantity strings
            // directly, but lid-material values are unused because every lid row gets "1.000".
            Dictionary<string, string> dic桝材料 = 桝Util.桝材料のデータの取得(公ます詳細Data.公ます_新設桝CODE);
            Dictionary<string, string> dic桝蓋材料 = 桝Util.桝蓋材料のデータの取得(公ます詳細Data.公ます_新設桝CODE, 公ます詳細Data.公ます_新設桝蓋CODE);
            bool is丸形桝フラグ = 桝Util.Is丸型桝(公ます詳細Data.公ます_新設桝CODE);
            bool is小L型桝フラグ = 桝Util.Is小L型桝(公ます詳細Data.公ます_新設桝CODE);
            // 材料List
            List<材料> list材料 = new List<材料>();
            //--桝蓋
            if (dic桝蓋材料 != null && dic桝蓋材料.Count != 0)
            {
                // Lid rows go in first, ahead of body rows.
                foreach (var v in dic桝蓋材料)
                {
                    list材料.Add(new 材料
                    {
                        Key = 計算Key.材料,
                        式 = 単価Util.単価名称の取得(v.Key),
                        計算値 = "1.000",
                        単位 = 単価Util.単位の取得(v.Key),
                        単価 = 単価Util.単価コードの取得(v.Key),
                        CIVILコード = v.Key,
                        デフォルト材料単価フラグ = true,
                        デフォルト材料CIVILコード = v.Key
                    });
                }
            }
            // No null check is made on this dictionary, so a null from 桝Util would throw during
            // enumeration.
            foreach (var v in dic桝材料)
            {
                list材料.Add(new 材料
                {
                    Key = 計算Key.材料,
                    式 = 単価Util.単価名称の取得(v.Key),
                    計算値 = v.Value,
                    単位 = 単価Util.単位の取得(v.Key),
                    単価 = 単価Util.単価コードの取得(v.Key),
                    CIVILコード = v.Key,
                    デフォルト材料単価フラグ = true,
                    デフォルト材料CIVILコード = v.Key
                });
            }

            // A gutter-block row is possible only when the basin is not round, not small L-type,
            // and has at least one lid material; a small L-type basin with lid materials gets
            // none.
            bool isデフォルト計上フラグ = (!is丸形桝フラグ && dic桝蓋材料 != null && dic桝蓋材料.Count != 0 && !is小L型桝フラグ);
            if (isデフォルト計上フラグ)
            {
                // Only the first road-status-0 section in list order decides whether the gutter
                // row is added.
                公ます断面ViewModel 公ます断面Data = 
                    公ます詳細Data.公ます断面List.Where(a => a.路面状況CODE == 0).FirstOrDefault();
                // The row is skipped when the block code is -1 or when 桝_L型側溝_L形こわしCODE is
                // anything other than 1.
                if (公ます断面Data != null 
                    && 公ます断面Data.桝_L型側溝_ブロックCODE != -1 
                        && 公ます断面Data.桝_L型側溝_L形こわしCODE == 1)
                {
                    // One record looked up by block code supplies price, unit and CIVIL code, and
                    // the quantity is fixed at "1.000".
                    単価EntityDataModel 単価 = 単価Util.単価情報の取得_L形側溝材料(公ます断面Data.桝_L型側溝_ブロックCODE);
                    list材料.Add(new 材料
                    {
                        Key = 計算Key.材料,
                        式 = 単価Util.単価名称の取得(単価.CIVILコード),
                        計算値 = "1.000",
                        単位 = 単価.単位,
                        単価 = 単価.単価コード,
                        CIVILコード = 単価.CIVILコード,
                        デフォルト材料単価フラグ = true,
                        デフォルト材料CIVILコード = 単価.CIVILコード
                    });
                }
            }
            // Final order is lid rows, then body rows, then at most one gutter-block row.
            return list材料;
        }

        /// <summary>
        /// 山留工List内の計算ロジック
        /// </summary>
        /// <param name="計算諸元_桝掘削深"></param>
        /// <param name="延長合計"></param>
        /// <param name="list山留工"></param>
        /// <param name="公ます_山留タイプCODE"></param>
        private void 山留工の選択(decimal 計算諸元_桝掘削深, decimal 延長合計, List<精算システム_公ます.Model.ViewModel.計算実行.タイプ.山留工> list山留工, int 公ます_山留タイプCODE)
        {
            // Expects four entries at positions 0 to 3, which only types 1 and 2 supply. Type 2
            // zeroes all four 清算値 and returns without looking at depth.
            if (公ます_山留タイプCODE == 2)
            {
                //⇒式 全clear 計算不要
                list山留工[0].清算値 = "0";
                list山留工[1].清算値 = "0";
                list山留工[2].清算値 = "0";
                list山留工[3].清算値 = "0";
                return;
            }

            // Type 1 bands: up to 1.5 no row; above 1.5 to 2.0 row 1; above 2.0 to 2.5 row 2;
            // above 2.5 row 3. Example: depth 1.6 with total length 8 selects row 1, whose 計算値
            // becomes 8 formatted by ConvertTo3DP_Str_計算用, with "＝" and that string appended to 式
            // and 計算式_文字.
            if (計算諸元_桝掘削深 <= decimal.Parse("1.5"))
            {
                //⇒式 カラにする　計算不要
                list山留工[0].清算値 = "0";
                list山留工[1].清算値 = "0";
                list山留工[2].清算値 = "0";
                list山留工[3].清算値 = "0";
            }
            else if (計算諸元_桝掘削深 > decimal.Parse("1.5")  && 計算諸元_桝掘削深 <= decimal.Parse("2.0"))
            {
                //1:⇒式 選択フラグ->true, 数量 = 延長合計  2,3,4：カラにする 
                list山留工[1].選択フラグ = true;
                // One formatted total feeds the selected row's 計算値 and both appended texts, while
                // the other three rows get 清算値 "0".
                list山留工[1].計算値 = 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[0].清算値 = "0";
                list山留工[2].清算値 = "0";
                list山留工[3].清算値 = "0";
                list山留工[1].式 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[1].計算式_文字 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
            }
            else if (計算諸元_桝掘削深 > decimal.Parse("2.0") && 計算諸元_桝掘削深 <= decimal.Parse("2.5"))
            {
                //2:⇒式 選択フラグ->true, 数量 = 延長合計  1,3,4：カラにする 
                list山留工[2].選択フラグ = true;
                list山留工[2].計算値 = 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[0].清算値 = "0";
                list山留工[1].清算値 = "0";
                list山留工[3].清算値 = "0";
                list山留工[2].式 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[2].計算式_文字 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
            }
            else if(計算諸元_桝掘削深 > decimal.Parse("2.5"))
            {
                //3:⇒式 選択フラグ->true, 数量 = 延長合計  1,2,4：カラにする 
                list山留工[3].選択フラグ = true;
                list山留工[3].計算値 = 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[0].清算値 = "0";
                list山留工[1].清算値 = "0";
                list山留工[2].清算値 = "0";
                list山留工[3].式 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
                list山留工[3].計算式_文字 += "＝" + 延長合計.ConvertTo3DP_Str_計算用();
            }

        }

        /// <summary>
        /// 山留工List内の共用フィールドのセット
        /// </summary>
        /// <param name="公ます詳細Data"></param>
        /// <param name="list山留工"></param>
        private void 山留工の共通項目の設定(公ます詳細ViewModel 公ます詳細Data, List<山留工> list山留工)
        {
            // Runs after the price lookups, so each retaining entry's looked-up unit is
            // overwritten with the meter constant; 施工区分 uses the same 0 means 昼, else 夜 rule as
            // the installation entry.
            foreach (var v in list山留工)
            {
                v.単位 = Const.単位.長さm;
                v.施工区分 = 公ます詳細Data.公ます_施工区分CODE == 0 ? "昼" : "夜";
            }
        }
        #endregion
    }
}
