/*
 * Builds the display rows for extra work items (追加工種) in a paving tally calculation, and formats
 * deduction-name and deduction-area strings for several input models. 追加工種List作成 starts from the
 * previous calculation's rows and re-resolves unit prices for rows whose day/night no longer
 * matches the input. It then merges each input row into the list by CIVILコード, either updating a
 * matching row or appending a new one. The deduction helpers come in name/area pairs: for each
 * model, both builders test the same area fields, so their "－"-joined outputs line up slot by
 * slot.
 */
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行;
using 精算システム_公ます.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace 精算システム_公ます.Service.舗装集計計算実行
{
    public partial class 舗装集計計算実行Service : 計算BaseService
    {
        /// <summary>
        /// 追加工種データを元に、表示する追加工種用データを作成
        /// </summary>
        /// <param name="計算諸元">表示する厚さ情報</param>
        /// <param name="item">舗装集計入力DataModel</param>
        /// <param name="old計算DataList">前回の計算データ</param>
        /// <returns><see cref="List{追加工種}"/></returns>
        private List<追加工種> 追加工種List作成(舗装集計計算_計算諸元 計算諸元, 舗装集計入力DataModel item, 舗装集計計算DataModel old計算DataList)
        {
            // Result list; it is returned empty when there is no previous data and no input rows.
            List<追加工種> 追加工種List = new List<追加工種>();

            // Previous rows are carried over so that rows flagged with 単価変更フラグ keep their price
            // data across a recalculation; with no previous data, or an empty previous list, only
            // input rows are added.
            if (old計算DataList != null && old計算DataList.追加工種List.Any())
            {
                追加工種List.AddRange(old計算DataList.追加工種List);
            }

            // リストにある取得した単価コードを回って、（★改修_20200414_昼夜除外コード対応と昼夜入れ替えコード対応★）該当してたら入替
            // 単価変更フラグがfalseで、昼夜区分が入力と異なるものを捜す
            追加工種List.ForEach(既存data =>
            {
                // Maps the stored text onto the input's code scheme: "昼" is 0 and anything else
                // counts as 1, including the empty string written for CIVIL-03 rows.
                int 施工区分 = 既存data.施工区分 == "昼" ? 0 : 1;

                // Only rows without 単価変更フラグ whose day/night differs from item.施工区分CODE are
                // re-resolved; for example, a stored "昼" row (0) with input code 1 is looked up
                // again with "夜".
                if (!既存data.単価変更フラグ && 施工区分 != item.施工区分CODE)
                {
                    // 単価変更コードが入っていなく、昼夜が入力マスタのコードと一致しない場合のみ、該当単価取得
                    bool is本復旧単価 = 単価Util.is本復旧単独の単価(既存data.CIVILコード);
                    (string 基礎本体区分, string 昼夜区分, 単価EntityDataModel 単価) r = 単価Util.計算実行用_区分の変更(既存data.CIVILコード, is本復旧単価 ? "舗" : string.Empty, item.施工区分CODE == 0 ? "昼" : "夜");

                    // These flags come from the lookup result, not from the input, and feed 単価区分判定
                    // and 施工区分判定 below.
                    var flg単価区分 = r.基礎本体区分 == "舗" ? 1 : 0;
                    var flg施工区分 = r.昼夜区分 == "夜" ? 1 : 0;
                    既存data.式 = r.単価.名称 + r.単価.形状;
                    // CIVIL-03 codes get a null 単価区分 and an empty 施工区分; all other codes are
                    // classified from the flags.
                    既存data.単価区分 = r.単価.CIVILコード.StartsWith("CIVIL-03") ? null : 単価区分判定(flg単価区分, r.単価.CIVILコード);
                    既存data.単価 = r.単価.単価コード;
                    既存data.施工区分 = r.単価.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(flg施工区分);
                    // CIVILコード is overwritten with the resolved code, so the merge loop below
                    // finds this row under the new code.
                    既存data.CIVILコード = r.単価.CIVILコード;
                }
            });

            // Each input row is matched against the list by CIVILコード; First picks only the
            // earliest match, so a later row with a duplicate code is never updated.
            foreach (var item追加工種 in item.舗装集計_追加工種DataModelList)
            {
                // 単価情報の取得
                単価EntityDataModel 単価情報 = 単価Util.単価情報の取得(item追加工種.CIVILコード);

                // 単価情報の再取得・数量の計算
                bool is本復旧単価 = 単価Util.is本復旧単独の単価(item追加工種.CIVILコード);
                (string 基礎本体区分, string 昼夜区分, 単価EntityDataModel 単価) = 単価Util.計算実行用_区分の変更(item追加工種.CIVILコード, is本復旧単価 ? "舗" : string.Empty, item.施工区分CODE == 0 ? "昼" : "夜");
                var flg単価区分 = 基礎本体区分 == "舗" ? 1 : 0;
                var flg施工区分 = 昼夜区分 == "夜" ? 1 : 0;

                // A resolved CIVILコード of "?" means the day/night or 舗 re-resolution gave no usable
                // price; in that case the plain lookup from 単価情報の取得 is kept.
                if (単価.CIVILコード != "?")
                {
                    単価情報 = 単価;
                }

                var myComment = string.Empty;
                // The remark stays empty when there is no 自己負担数量 or the rate equals 1; otherwise
                // it reads quantity × rate = burden amount, e.g. 数量 10 at rate 0.5 with 自己負担数量 5,
                // with the rate formatted by ConvertTo4DP_計算用.
                if (string.IsNullOrWhiteSpace(item追加工種.自己負担数量))
                {
                    myComment = string.Empty;
                }
                else if (計算諸元.自己負担率 != 1)
                {
                    myComment = string.Format("自己負担数量＝{0}×{1}＝{2}", item追加工種.数量, 計算諸元.自己負担率.ConvertTo4DP_計算用(), item追加工種.自己負担数量);
                }

                // Case one: the resolved code differs from the input code and the list still holds
                // a row under the input code, so that row is moved to the resolved price.
                if (item追加工種.CIVILコード != 単価情報.CIVILコード && 追加工種List.Any(a => a.CIVILコード == item追加工種.CIVILコード))
                {
                    // ＣＩＶＩＬコード変更がある場合、追加リストのデータを修正
                    var tuika = 追加工種List.First(a => a.CIVILコード == item追加工種.CIVILコード);

                    // A flagged row takes only the new quantity and remark; its price, name and
                    // classifications stay as they were.
                    if (tuika.単価変更フラグ)
                    {
                        // 単価変更時はデータの置き換えはしない
                        tuika.計算値 = item追加工種.自己負担数量;
                        tuika.単価名称 = myComment;
                    }
                    else
                    {
                        // An unflagged row is rebuilt from 単価情報, CIVILコード included, so later
                        // recalculations find it under the resolved code.
                        tuika.タイプ = string.Empty;
                        tuika.式 = 単価情報.名称 + 単価情報.形状;
                        tuika.計算値 = item追加工種.自己負担数量;
                        tuika.単位 = 単価情報.単位;
                        tuika.単価区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? null : 単価区分判定(flg単価区分, 単価情報.CIVILコード);
                        tuika.単価 = 単価情報.単価コード;
                        tuika.単価名称 = myComment;
                        tuika.施工区分 = 単価情報.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(flg施工区分);
                        tuika.CIVILコード = 単価情報.CIVILコード;
                    }
                }
                else if (追加工種List.Any(a => a.CIVILコード == 単価情報.CIVILコード))
                {
                    // ＣＩＶＩＬコード変更がない場合
                    var tuika = 追加工種List.First(a => a.CIVILコード == 単価情報.CIVILコード);

                    // Case two: a row already exists under the resolved code, either because the
                    // code did not change or because an earlier pass rewrote it.
                    if (tuika.単価変更フラグ)
                    {
                        // 単価変更時はデータの置き換えはしない
                        tuika.計算値 = item追加工種.自己負担数量;
                        tuika.単価名称 = myComment;
                    }
                    else
                    {
                        // Quantity and remark are always refreshed; name, unit and price code are
                        // kept, and only the day/night and 舗 markers are realigned below.
                        tuika.計算値 = item追加工種.自己負担数量;
                        tuika.単価名称 = myComment;

                        // 昼夜入れ替えコードへの変更避け処理・舗装基礎本体/未舗装区分の入れ替え避け処理
                        if (tuika.施工区分 != (flg施工区分 == 0 ? "昼" : "夜") && tuika.CIVILコード.StartsWith("CIVIL-03") == false)
                        {
                            tuika.施工区分 = flg施工区分 == 0 ? "昼" : "夜";
                        }
                        // Here 単価区分 is written directly as "舗" or empty rather than through
                        // 単価区分判定, and CIVIL-03 rows keep their stored value.
                        if (tuika.単価区分 != (flg単価区分 == 0 ? string.Empty : "舗") && tuika.CIVILコード.StartsWith("CIVIL-03") == false)
                        {
                            tuika.単価区分 = flg単価区分 == 0 ? string.Empty : "舗";
                        }
                    }
                }
                else
                {
                    // Case three: no row matches either code, so a new row is appended. Its
                    // classifications come from item.単価区分CODE and item.施工区分CODE rather than from
                    // the resolved flags, and it keeps the input CIVILコード.
                    追加工種List.Add(new 追加工種()
                    {
                        タイプ = string.Empty,
                        式 = 単価情報.名称 + 単価情報.形状,
                        計算値 = item追加工種.自己負担数量,
                        単位 = 単価情報.単位,
                        単価区分 = item追加工種.CIVILコード.StartsWith("CIVIL-03") ? null : 単価区分判定(item.単価区分CODE, item追加工種.CIVILコード),
                        単価 = 単価情報.単価コード,
                        単価名称 = myComment,
                        施工区分 = item追加工種.CIVILコード.StartsWith("CIVIL-03") ? "" : 施工区分判定(item.施工区分CODE),
                        CIVILコード = item追加工種.CIVILコード
                    });
                }
            }

            // Carried-over rows come first, in their previous order, followed by appended rows in
            // input order.
            return 追加工種List;
        }

        /// <summary>
        /// 舗装集計計算の控除名称作成(桝蓋控除用)
        /// </summary>
        /// <param name="桝タイプ">
        /// null値の場合、string.Emptyを返す
        /// </param>
        private string 桝蓋控除名称作成(string 桝タイプ)
        {
            // Null, empty or whitespace-only types all yield an empty string; otherwise e.g. "A"
            // gives "－A桝蓋控除".
            if (string.IsNullOrWhiteSpace(桝タイプ))
            {
                return string.Empty;
            }

            return $"－{桝タイプ}桝蓋控除";
        }

        /// <summary>
        /// 舗装集計計算の控除面積作成(桝蓋控除面積用)
        /// </summary>
        private string 桝蓋控除面積作成(string 桝蓋控除面積)
        {
            // Only the exact text "0.000" counts as zero here; other spellings of zero such as "0"
            // are still returned with the "－" prefix, and e.g. "1.250" gives "－1.250".
            if (桝蓋控除面積 == "0.000" || string.IsNullOrWhiteSpace(桝蓋控除面積))
            {
                return string.Empty;
            }

            return $"－{桝蓋控除面積}";
        }

        /// <summary>
        /// 舗装集計計算の控除名称作成(仮復旧面積値用)
        /// </summary>
        private string 仮復旧面積_舗装控除名称作成(舗装集計_仮復旧面積DataModel dm)
        {
            // Each of the five slots adds "－" plus its name only when that slot's area is filled.
            // A name without an area is dropped, and a blank name with an area leaves a bare "－";
            // e.g. areas 1 and 3 filled with names A and C give "－A－C".
            var sb = new StringBuilder();

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称1);
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称2);
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称3);
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称4);
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称5);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 舗装集計計算の控除面積作成(仮復旧面積値用)
        /// </summary>
        private string 仮復旧面積_舗装控除面積作成(舗装集計_仮復旧面積DataModel dm)
        {
            // Tests the same area fields as 仮復旧面積_舗装控除名称作成, so the two strings list the same slots
            // in the same order; each area is formatted by StrConvertTo3DP_Str, and empty slots
            // leave no placeholder.
            var sb = new StringBuilder();

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積1.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積2.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積3.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積4.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積5.StrConvertTo3DP_Str());
            }

            return sb.ToString();
        }

        /// <summary>
        /// 舗装集計計算の控除名称作成(路盤復旧値用)
        /// </summary>
        private string 路盤復旧_路盤控除名称作成(舗装集計_路盤復旧DataModel dm)
        {
            // Same slot rule as the other name builders, applied to 路盤控除: each name is included
            // only when its matching 路盤控除_面積 field is filled.
            var sb = new StringBuilder();

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称1);
            }

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称2);
            }

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称3);
            }

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称4);
            }

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_名称5);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 舗装集計計算の控除面積作成(路盤復旧値用)
        /// </summary>
        private string 路盤復旧_路盤控除面積作成(舗装集計_路盤復旧DataModel dm)
        {
            // Pairs with 路盤復旧_路盤控除名称作成: the same area fields decide which slots appear, and each
            // present area is formatted by StrConvertTo3DP_Str.
            var sb = new StringBuilder();

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積1.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積2.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積3.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積4.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.路盤控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.路盤控除_面積5.StrConvertTo3DP_Str());
            }

            return sb.ToString();
        }

        /// <summary>
        /// 舗装集計計算の控除名称作成(舗装復旧値用)
        /// </summary>
        private string 舗装復旧_舗装控除名称作成(舗装集計_舗装復旧DataModel dm)
        {
            // Same slot rule for 舗装復旧: a name is included only when its matching 舗装控除_面積 field is
            // filled, so this output lines up with 舗装復旧_舗装控除面積作成.
            var sb = new StringBuilder();

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称1);
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称2);
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称3);
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称4);
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_名称5);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 舗装集計計算の控除面積作成(舗装復旧値用)
        /// </summary>
        private string 舗装復旧_舗装控除面積作成(舗装集計_舗装復旧DataModel dm)
        {
            // Emits "－" plus each filled area formatted by StrConvertTo3DP_Str, in slot order 1 to
            // 5; if all five are blank, the result is an empty string.
            var sb = new StringBuilder();

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積1))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積1.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積2))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積2.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積3))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積3.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積4))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積4.StrConvertTo3DP_Str());
            }

            if(!string.IsNullOrWhiteSpace(dm.舗装控除_面積5))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除_面積5.StrConvertTo3DP_Str());
            }

            return sb.ToString();
        }

        /// <summary>
        /// 舗装集計計算の控除名称作成(街・きょ値用)
        /// </summary>
        private string 街きょ_舗装控除名称作成(舗装集計_街きょ面積DataModel dm)
        {
            // Single-slot version: the name is included only when 舗装控除面積 is filled; otherwise the
            // result is empty.
            var sb = new StringBuilder();

            if(!string.IsNullOrWhiteSpace(dm.舗装控除面積))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除名称);
            }

            return sb.ToString();
        }

        /// <summary>
        /// 舗装集計計算の控除面積作成(街・きょ値用)
        /// </summary>
        private string 街きょ_舗装控除面積作成(舗装集計_街きょ面積DataModel dm)
        {
            // Single-slot area counterpart of 街きょ_舗装控除名称作成, tested on the same field so both
            // strings are empty or filled together.
            var sb = new StringBuilder();

            if(!string.IsNullOrWhiteSpace(dm.舗装控除面積))
            {
                sb.Append("－");
                sb.Append(dm.舗装控除面積.StrConvertTo3DP_Str());
            }

            return sb.ToString();
        }
    }
}
