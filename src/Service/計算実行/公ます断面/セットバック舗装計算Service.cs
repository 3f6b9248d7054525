/*
 * Computes setback-paving cross-section quantities. 計算諸元作成 turns the header's inputs into a
 * セットバック舗装_計算諸元 holding width, depth, length and three areas. 計算諸元List作成 and 埋戻工List作成 both read
 * that object to build display rows of formula text, values and unit prices, so 計算諸元作成 has to run
 * first. 復旧工List作成 returns an empty list.
 */
using System.Collections.Generic;
using 精算システム_公ます.Const;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Service.計算実行.公ます断面;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.計算実行.公ます断面
{
    /// <summary>
    /// セットバック舗装計算Service
    /// 処理概要：セットバック舗装固有の共通計算処理
    /// </summary>
    public class セットバック舗装計算Service : 断面計算BaseService
    {
        /// <summary>
        /// 計算諸元作成
        /// </summary>
        /// <remarks>
        /// 掘削幅・掘削深が未入力の場合は公ますの値を使用し、掘削面積・埋戻面積・復旧面積を算出する
        /// </remarks>
        /// <param name="item">公ます断面ヘッダ情報</param>
        public セットバック舗装_計算諸元 計算諸元作成(string 公ます_掘削幅,string 桝掘削深,公ます断面ViewModel item)
        {
            //入力項目の値を全て取得
            decimal 掘削幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? 公ます_掘削幅.ConvertTo3DP_計算用() : item.掘削幅.ConvertTo3DP_計算用();
            // Like the width above, a blank or whitespace-only depth on the item falls back to the
            // passed-in 桝掘削深. Length and paving deduction have no fallback and are converted
            // straight from the item.
            decimal 掘削深 = string.IsNullOrWhiteSpace(item.掘削深) ? 桝掘削深.ConvertTo3DP_計算用() : item.掘削深.ConvertTo3DP_計算用();
            decimal 掘削延長 = item.掘削延長.ConvertTo3DP_計算用();
            decimal 舗装控除面積 = item.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();

            // Excavation and backfill areas are both width×length. The restoration area also
            // subtracts the paving deduction, e.g. 0.8×2.5=2.0, minus 0.3 gives 1.7. No lower
            // bound is applied, so a deduction above width×length gives a negative restoration
            // area.
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            decimal 埋戻面積 = 計算Util.面積計算(掘削幅, 掘削延長);
            decimal 復旧面積 = 計算Util.面積計算(掘削幅, 掘削延長) - 舗装控除面積;

            // The paving deduction itself is not stored here, so the restoration formula row reads
            // it again from the view model.
            return new セットバック舗装_計算諸元 { 掘削幅 = 掘削幅, 掘削深 = 掘削深, 掘削延長 = 掘削延長, 埋戻面積 = 埋戻面積, 掘削面積 = 掘削面積, 復旧面積 = 復旧面積 };
        }

        /// <summary>
        /// 計算諸元List作成
        /// </summary>
        /// <param name="data">公ます断面情報</param>
        public List<計算諸元> 計算諸元List作成(公ます断面ViewModel data, セットバック舗装_計算諸元 計算諸元)
        {
            // Builds three rows: the dimensions, the shared excavation/backfill area, and the
            // restoration area. Only the third row gets a Key and a 計算諸元用_計算値.
            List<計算諸元> 計算諸元List = new List<計算諸元>();

            //1
            計算諸元List.Add(new 計算諸元
            {

                式 = string.Format("掘削幅＝{0} 掘削延長＝{1} 掘削深＝{2}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                                                             計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                                                             計算諸元.掘削深.ConvertTo3DP_Str_計算用()),
                単位 = 単位.長さm
            });

            //2
            計算諸元List.Add(new 計算諸元
            {

                式 = string.Format("掘削面積＝埋戻面積＝掘削幅×掘削延長={0}×{1}＝{2}", 計算諸元.掘削幅.ConvertTo3DP_Str_計算用(),
                                                                          計算諸元.掘削延長.ConvertTo3DP_Str_計算用(),
                                                                          計算Util.面積計算(計算諸元.掘削幅, 計算諸元.掘削延長).ConvertTo3DP_Str_計算用()),
                単位 = 単位.面積
            });

            //3
            計算諸元List.Add(new 計算諸元
            {
            Key = 計算Key.計算諸元_復旧面積,
                計算諸元用_計算値 = 計算諸元.復旧面積.ConvertTo3DP_Str_計算用(),
                式 = string.Format("復旧面積＝掘削幅×掘削延長－舗装控除面積" + System.Environment.NewLine +  "{0}×{1}－{2}＝{3}",
                                                                計算諸元.掘削幅.ConvertTo3DP_Str_計算用(), 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(), data.共通_掘削埋戻_舗装控除面積.StrConvertTo3DP_Str() ,
                                                                計算諸元.復旧面積.ConvertTo3DP_Str_計算用()),
                単位 = 単位.面積

            });

            // Row 2 recomputes width×length instead of reading 掘削面積, which holds the same value.
            return 計算諸元List;

        }

        /// <summary>
        /// 埋戻工List作成
        /// </summary>
        /// <returns>断面List</returns>
        public List<埋戻工> 埋戻工List作成(公ます断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, セットバック舗装_計算諸元 計算諸元)
        {
            // Backfill volume is backfill area × (depth − new paving thickness) − pipe deduction −
            // backfill deduction. The pipe deduction is per-metre deduction × length, per the row
            // text below. E.g. 2.0×(1.2−0.2)=2.0, minus 0.01×2.5=0.025, minus 0.1 gives 1.875.
            List<埋戻工> 断面List = new List<埋戻工>();

            //取付管掘削埋戻控除量取得
            decimal 新設取付管控除量 = 取付管Util.m当り掘削埋戻控除量の取得(新設取付管CODE, 施工単価使用);
            //管控除計算
            decimal 管控除計算値 = 管控除の計算(新設取付管控除量, item.掘削延長);
            //新設舗装厚取得
            decimal 新設舗装厚計算値 = 舗装Util.新設舗装厚の取得(item.舗装構成, item.復旧タイプCODE);
            //掘削埋戻計算値計算
            decimal 埋戻計算 = 計算Util.体積計算(計算諸元.埋戻面積, 計算諸元.掘削深 - 新設舗装厚計算値) -
                                                                       管控除計算値 -
                                                                       item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal();

            //埋戻工単価取得
            単価EntityDataModel 単価_埋戻工 = 単価Util.単価情報の取得_埋戻工();
            //改良土単価取得
            単価EntityDataModel 単価_改良土 = 単価Util.単価情報の取得_改良土運搬工(item.施工区分CODE, item.改良土運搬方法CODE);

            /*
            計算式_数式
            計算値*/
            //作成
            const string 埋戻式 = "埋戻面積×(掘削深－新設舗装厚)－管控除－埋戻控除量";
            // Prints the numbers in the same order as the terms of 埋戻式. The backfill deduction is
            // converted to decimal again only for display.
            string 埋戻計算式_数式 = string.Format("{0}×({1}－{2})－{3}－{4}＝{5}", 計算諸元.埋戻面積.ConvertTo3DP_Str_計算用(), 計算諸元.掘削深.ConvertTo3DP_Str_計算用(), 新設舗装厚計算値.ConvertTo3DP_Str_計算用(), 管控除計算値.ConvertTo3DP_Str_計算用(), item.共通_掘削埋戻_埋戻控除量.ConvertToDecimal().ConvertTo3DP_Str_計算用(), 埋戻計算.ConvertTo3DP_Str_計算用());

            // Backfill-work row, priced with the 埋戻工 unit price and its CIVIL code.
            断面List.Add(new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻埋戻工,
                タイプ = "埋戻" + System.Environment.NewLine + "埋戻工",
                計算式_文字 = 埋戻式,
                計算式_数式 = 埋戻計算式_数式,
                式 = string.Format("{0}" + System.Environment.NewLine + "{1}", 埋戻式, 埋戻計算式_数式),
                計算値 = 埋戻計算.ConvertTo3DP_Str_計算用(),
                単位 = 単価_埋戻工.単位,
                単価 = 単価_埋戻工.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_埋戻工.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード =単価_埋戻工.CIVILコード
            });

            // Transport row: it reuses the backfill quantity unchanged, but is priced with the
            // improved-soil price chosen by construction class and transport method. It sets no
            // タイプ.
            断面List.Add(new 埋戻工
            {
                Key = 計算Key.埋戻工_埋戻運搬工,
                計算式_文字 = "埋戻運搬工＝埋戻工",
                計算式_数式 = string.Empty,
                式 = "埋戻運搬工＝埋戻工",
                計算値 = 埋戻計算.ConvertTo3DP_Str_計算用(),
                単位 = 単価_改良土.単位,
                単価 = 単価_改良土.単価コード,
                単価名称 = 単価Util.単価名称の取得(単価_改良土.CIVILコード),
                施工区分 = 施工区分判定(item.施工区分CODE),
                CIVILコード = 単価_改良土.CIVILコード
            });


            //控除量
            //管控除追加
            断面List.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                式 = string.Format("管控除"),
            });
            // Detail text for the locked pipe-deduction row, which follows the locked heading row
            // that carries only 式.
            string m当り控除量_数式 = string.Format("m当り控除量×掘削延長＝{0}×{1}＝{2}", 新設取付管控除量.ConvertTo3DP_Str_計算用(), 計算諸元.掘削延長.ConvertTo3DP_Str_計算用(), 管控除計算値.ConvertTo3DP_Str_計算用());
            // Left empty, so the detail row's 計算式_数式 is blank.
            string m当り控除量_任意 = string.Empty;

            // No 計算値 is set and the unit is fixed as m3. The deduction is shown only as text,
            // since it was already subtracted from the backfill volume.
            断面List.Add(new 埋戻工
            {
                変更不可行フラグ = true,
                タイプ = "新設取付管",
                計算式_文字 = m当り控除量_数式,
                計算式_数式 = m当り控除量_任意,
                式 = m当り控除量_数式,
                単位 = "m3"
            });

            // Rows come out in a fixed order: backfill, transport, deduction heading, new
            // connection pipe detail.
            return 断面List;
        }

        /// <summary>
        /// 復旧工List作成
        /// </summary>
        /// <returns>断面List</returns>
        public List<復旧> 復旧工List作成(公ます断面ViewModel item, セットバック舗装_計算諸元 計算諸元)
        {
            // No restoration rows are produced; the result is empty whatever the inputs.
            return new List<復旧>();
        }


    }
}
