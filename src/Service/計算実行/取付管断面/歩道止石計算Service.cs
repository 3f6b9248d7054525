/*
 * Builds calculation inputs for an attachment-pipe section finished with a 歩道止石 block and formats
 * them for the 計算過程 tab, reading the 歩道止石_ fields of 取付管断面ViewModel. 計算諸元作成 must run first. Its
 * 歩道止石_計算諸元 result is then only read by 計算諸元List作成, which returns the display rows, and by
 * 復旧List作成, which returns the restoration line items priced from the block code.
 */
using System;
using System.Collections.Generic;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.計算実行.取付管断面
{
    /// <summary>
    /// 歩道止石計算Service
    /// </summary>
    public class 歩道止石計算Service : 取付管断面計算BaseService
    {
        public 歩道止石_計算諸元 計算諸元作成(string 取付管_掘削幅, Model.ViewModel.公ます入力.取付管断面ViewModel 取付管断面vm)
        {
            // A non-whitespace 掘削幅 in the view model is used; a null, empty or blank one falls
            // back to the caller's 取付管_掘削幅.
            decimal 掘削幅;
            if (string.IsNullOrWhiteSpace(取付管断面vm.掘削幅))
            {
                掘削幅 = DecimalExtension.ConvertTo3DP_計算用(取付管_掘削幅);
            }
            else
            {
                掘削幅 = DecimalExtension.ConvertTo3DP_計算用(取付管断面vm.掘削幅);
            }

            decimal 掘削延長 = DecimalExtension.ConvertTo3DP_計算用(取付管断面vm.掘削延長);

            decimal 舗装控除面積 = DecimalExtension.ConvertTo3DP_計算用(取付管断面vm.共通_掘削埋戻_舗装控除面積);
            // ブロック面積 and 復旧面積 keep the raw difference of 面積計算 and 舗装控除面積 without a further
            // ConvertTo3DP_計算用 pass, so whatever precision the subtraction yields is stored as is.
            // Only the display strings go through ConvertTo3DP_Str_計算用. A deduction larger than
            // the area makes both negative.
            decimal ブロック面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            // 埋戻面積 is the same undeducted excavation area.
            decimal 埋戻面積 = 掘削面積;
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            decimal ブロック厚 = DecimalExtension.ConvertTo3DP_計算用(取付管断面vm.歩道止石_ブロック厚);
            decimal 基礎Co厚 = DecimalExtension.ConvertTo3DP_計算用(取付管断面vm.歩道止石_基礎Co厚);
            decimal 砕石厚 = DecimalExtension.ConvertTo3DP_計算用(取付管断面vm.歩道止石_砕石厚);
            // 総厚 is the sum of the converted layers, e.g. 0.12 + 0.10 + 0.10 gives 0.32.
            decimal 総厚 = ブロック厚 + 基礎Co厚 + 砕石厚;

            // Depths come straight from the view model's Cal_ fields. ブロック施工タイプ is copied
            // unconverted for the material check in 復旧List作成.
            return new 歩道止石_計算諸元()
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = DecimalExtension.ConvertTo3DP_計算用(取付管断面vm.Cal_上流側掘削深),
                下流側掘削深 = DecimalExtension.ConvertTo3DP_計算用(取付管断面vm.Cal_下流側掘削深),
                平均掘削深 = DecimalExtension.ConvertTo3DP_計算用(取付管断面vm.Cal_平均掘削深),
                舗装控除面積 = 舗装控除面積,
                ブロック面積 = ブロック面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 埋戻面積,
                復旧面積 = 復旧面積,
                ブロック厚 = ブロック厚,
                基礎Co厚 = 基礎Co厚,
                砕石厚 = 砕石厚,
                総厚 = 総厚,
                ブロック施工タイプ = 取付管断面vm.歩道止石_ブロック施工タイプCODE
            };
        }

        /// <summary>
        /// 計算過程タブで使用するリストの作成
        /// </summary>
        /// <param name="item"></param>
        public List<計算諸元> 計算諸元List作成(Model.ViewModel.公ます入力.取付管断面ViewModel item, 歩道止石_計算諸元 計算諸元)
        {
            // Six rows are appended in a fixed order, each formatted from values already stored in
            // 計算諸元.
            List<Model.ViewModel.計算実行.タイプ.計算諸元> list = new List<Model.ViewModel.計算実行.タイプ.計算諸元>();
            list.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("掘削幅＝{0} 掘削延長＝{1}",
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅), DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削延長)),
                単位 = 単位.長さm
            });
            // The printed average is the stored Cal_ value, not a result recomputed from the two
            // depths shown with it.
            list.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("平均掘削深＝（上流側掘削深＋下流側掘削深）/2" + Environment.NewLine +
                                     "（{0}＋{1}）/2＝{2}",
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.上流側掘削深), DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.下流側掘削深),
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.平均掘削深)),
                単位 = 単位.長さm
            });
            list.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("ブロック面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                                     "{0}×{1}－{2}＝{3}",
                                        DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅), DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削延長),
                                        DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.舗装控除面積),
                                        DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.ブロック面積)),
                単位 = 単位.面積,
            });
            list.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("掘削面積＝埋戻面積＝掘削幅×掘削延長＝{0}×{1}＝{2}",
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅), DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削延長),
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削面積)),
                単位 = 単位.面積
            });
            // This is the only row carrying a Key and a separate 計算諸元用_計算値 string, here the
            // restoration area.
            list.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                Key = 公ます属性.計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.復旧面積),
                式 = string.Format("復旧面積＝掘削幅×掘削延長－舗装控除面積" + Environment.NewLine +
                                        "{0}×{1}－{2}＝{3}",
                                        DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅), DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削延長),
                                        DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.舗装控除面積),
                                        DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.復旧面積)),
                単位 = 単位.面積
            });
            // The thickness row shows the three layers and the total summed in 計算諸元作成, with no
            // further arithmetic.
            list.Add(new Model.ViewModel.計算実行.タイプ.計算諸元
            {
                式 = string.Format("歩道止石 ブロック厚＝{0} 基礎Co厚＝{1} 基礎砕石厚＝{2}" + Environment.NewLine +
                                    "      総厚＝{3}",
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.ブロック厚),
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.基礎Co厚),
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.砕石厚),
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.総厚)),
                単位 = 単位.長さm
            });

            return list;
        }

        /// <summary>
        /// 計算過程タブで使用する断面情報リストの作成
        /// </summary>
        /// <param name="item"></param>
        public List<復旧> 復旧List作成(Model.ViewModel.公ます入力.取付管断面ViewModel item, 歩道止石_計算諸元 計算諸元)
        {
            List<復旧> list = new List<復旧>();

            #region 共通

            // The installation row is always added. Its price, unit, CIVILコード and name come from
            // the record looked up by 歩道止石_ブロックCODE.
            単価EntityDataModel 設置工_単価 = 単価Util.単価情報の取得_歩道止石設置工(item.歩道止石_ブロックCODE);
            string 設置工_計算式 = string.Format("歩道止石設置工＝掘削幅＝{0}",
                                      DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅));

            string 設置工_数式 = string.Empty;
            // The quantity is the excavation width, so 計算値 repeats the number in the formula text.
            // 施工区分 comes from the base class's 施工区分判定.
            list.Add(new 復旧
            {
                Key = 公ます属性.計算Key.歩道止石設置工,
                タイプ = "歩道止石設置",
                計算式_文字 = 設置工_計算式,
                計算式_数式 = 設置工_数式,
                式 = 設置工_計算式,
                計算値 = DecimalExtension.ConvertTo3DP_Str_計算用(計算諸元.掘削幅),
                単位 = 設置工_単価.単位,
                単価 = 設置工_単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(設置工_単価.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 設置工_単価.CIVILコード
            });

            //ブロック数調整がありの場合
            if (計算諸元.ブロック施工タイプ.Equals(1))
            {
                //固定追加
                単価EntityDataModel 材料_単価 = 単価Util.単価情報の取得_歩道止石材料(item.歩道止石_ブロックCODE);
                // The material row has a fixed quantity of "1" and sets no formula text, 式 or
                // 施工区分, only price data from its own lookup.
                list.Add(new 復旧
                {
                    Key = 公ます属性.計算Key.歩道止石材料,
                    タイプ = "歩道止石材料",
                    計算値 = "1",
                    単位 = 材料_単価.単位,
                    単価 = 材料_単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(材料_単価.CIVILコード),
                    CIVILコード = 材料_単価.CIVILコード
                });
            }
            #endregion

            // The result holds one row, or two when the block type equals 1.
            return list;
        }
    }
}
