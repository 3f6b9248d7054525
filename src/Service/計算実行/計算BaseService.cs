/*
 * Base helpers for calculation services: they map work-class and price codes to short labels,
 * choose the lateral-pipe excavation width and classify restoration types. None of these methods
 * reads or writes fields, so they can be called in any order.
 */
using System;
using System.Linq;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.計算実行
{
    public class 計算BaseService : BaseService
    {
        #region 定数

        /// <summary>
        /// Code 0 gives 昼 and code 1 gives 夜; any other code gives an empty string, so rows built
        /// with it show no day/night label.
        /// </summary>
        public string 施工区分判定(int 施工区分CODE)
        {
            if (施工区分CODE.Equals(0))
            {
                return "昼";
            }
            else if (施工区分CODE.Equals(1))
            {
                return "夜";
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The result depends only on whether civilコード is a standalone final-restoration price.
        /// </summary>
        public string 単価区分判定(int 単価区分CODE, string civilコード)
        {
            if (単価Util.is本復旧単独の単価(civilコード))
            {
                return "舗";
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion


        #region 取付管の掘削専用計算サービス

        /// <summary>
        /// 公ます掘削幅 > 掘削幅 
        /// </summary>
        protected decimal 取付管掘削幅の取得(string 公ます掘削幅, string 公ます断面掘削幅, string 取付管掘削幅, System.Collections.Generic.List<取付管断面ViewModel> 取付管断面vmList)
        {
            try
            {
                //公ます掘削幅が入力されていれば将来性も見込んでこちらを使う
                var 公ます掘削幅算定 = string.IsNullOrWhiteSpace(公ます掘削幅) ? 公ます断面掘削幅.ConvertToDecimal() : 公ます掘削幅.ConvertToDecimal();


                // With no lateral-pipe sections the width is 0, whatever the box width is.
                if (!取付管断面vmList.Any())
                {
                    return 0;
                }
                decimal 取付管掘削幅算定 = string.IsNullOrWhiteSpace(取付管掘削幅) ? 取付管断面vmList.FirstOrDefault().掘削幅.ConvertToDecimal() : 取付管掘削幅.ConvertToDecimal();

                // This block sets the value actually used. The first section's width wins, and the
                // 取付管掘削幅 argument is used only when that width converts to 0.
                var firstSet = 取付管断面vmList.FirstOrDefault();
                if (firstSet != null)
                {
                    取付管掘削幅算定 = firstSet.掘削幅.ConvertToDecimal();
                    if (取付管掘削幅算定 == 0)
                    {
                        取付管掘削幅算定 = 取付管掘削幅.ConvertToDecimal();
                    }
                }
                else
                {
                    取付管掘削幅算定 = 取付管掘削幅.ConvertToDecimal();
                }


                //(IF(設計書出力確認!I4 < 取付管掘削幅.,設計書出力確認!I4,取付管掘削幅.))
                if (公ます掘削幅算定 < 取付管掘削幅算定)
                {
                    return 公ます掘削幅算定;
                }
                else
                {
                    return 取付管掘削幅算定;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        #endregion

        #region 復旧タイプ ＞ 路盤先行タイプの判定

        /// <summary>
        /// 復旧タイプが路盤先行タイプか判定する 
        /// </summary>
        protected bool Is路盤先行(int 復旧タイプコード)
        {

            // Codes 1, 4, 6, 9, 12 and 15 are base-first types; every other value, including
            // unknown ones, returns false.
            switch (復旧タイプコード)
            {
                case 0:
                case 2:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 11:
                case 13:
                case 14:
                    return false;
                case 1:
                case 4:
                case 6:
                case 9:
                case 12:
                case 15:
                    //先行タイプ
                    return true;
                default:
                    return false;

            }


        }


        #endregion

    }
}
