/*
 * Builds the restoration calculation view model for one 公ます detail. Sections that have a 舗装構成 are
 * split by 復旧タイプCODE into temporary lists (any code but 2) and same-day lists (code 2). Sections
 * are grouped by pavement, work class and type, and the areas are summed. Each group becomes a row
 * block: a pavement-name header, a "<<復旧面積>>" block listing each section's area and a total, and
 * then a "<<舗装1cm換算>>" block of surface, base, 路盤 and bitumen quantities priced through 単価Util.
 * 取付管 sections with 路面状況CODE 2 are kept out of the grouping and use their own 街渠 thicknesses.
 * 断面の連番調整 must run before any rows are built, and the materials list is either reused from a saved
 * calculation or built from cached defaults.
 */
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using System;
using System.Collections.Generic;
using System.Linq;
using static 精算システム_公ます.Const.公ます属性;

namespace 精算システム_公ます.Service.計算実行
{
    /// <summary>
    /// Inherits Is路盤先行 and 施工区分判定 from 計算BaseService and declares no fields of its own. Every
    /// method therefore works only on its arguments, CacheDataStore and the static Util lookups,
    /// and rows are rebuilt from scratch on each call.
    /// </summary>
    public class 復旧計算Service : 計算BaseService
    {
        /// <summary>
        /// Changes the passed sections in place (Index and several 舗装構成 fields) before filtering
        /// them. Sections whose 舗装構成 is null end up in none of the four lists, so they produce no
        /// restoration rows. The temporary 取付管 list keeps every 路面状況, while the same-day 取付管 list
        /// drops 路面状況CODE 2.
        /// </summary>
        public 復旧計算ViewModel CreateViewModel(公ます詳細ViewModel data)
        {
            // Has to come first. The rows print "断面(Index + 1)", and the grouping keys read 舗装構成
            // fields that this call synchronises from the section.
            断面の連番調整(data.公ます断面List, data.取付管断面List);
            // Takes every 公ます section with a pavement whose 復旧タイプCODE is anything other than 2.
            // This covers both the 路盤先行 and non-路盤先行 temporary variants; the builders later choose
            // between them with Is路盤先行.
            List<公ます断面ViewModel> 公ます_仮復旧路盤先行なしList_掘削 = data.公ます断面List.Where(a => a.舗装構成 != null).Where(a => !a.復旧タイプCODE.Equals(2)).ToList();
            List<取付管断面ViewModel> 取付管_仮復旧路盤先行なしList_掘削 = data.取付管断面List.Where(a => a.舗装構成 != null).Where(a => !a.復旧タイプCODE.Equals(2)).ToList();
            List<公ます断面ViewModel> 公ます_即日復旧路盤先行なしList_掘削 = data.公ます断面List.Where(a => a.舗装構成 != null).Where(a => a.復旧タイプCODE.Equals(2)).ToList();
            // Besides code 2, this keeps out 取付管 sections on 路面状況CODE 2. The same-day side
            // therefore only ever receives 取付管 sections that are not 街渠.
            List<取付管断面ViewModel> 取付管_即日復旧路盤先行なしList_掘削 = data.取付管断面List.Where(a => a.舗装構成 != null).Where(a => a.復旧タイプCODE.Equals(2)).Where(a => a.路面状況CODE != 2).ToList();
            // The two restoration lists are built from the filtered lists, and the materials list
            // is built from the whole detail; none of the three depends on the others.
            復旧計算ViewModel result = new 復旧計算ViewModel
            {
                仮復旧List = 仮復旧List作成_集計あり(公ます_仮復旧路盤先行なしList_掘削, 取付管_仮復旧路盤先行なしList_掘削, data.公ます_新設桝CODE, data.公ます_掘削幅),
                即日復旧List = 即日復旧List作成_集計あり(公ます_即日復旧路盤先行なしList_掘削, 取付管_即日復旧路盤先行なしList_掘削, data.公ます_新設桝CODE, data.公ます_掘削幅),
                材料List = 材料List作成(data),
            };
            // The returned model holds three separate lists. Nothing in it links a temporary row
            // to a same-day row.
            return result;
        }
        #region 仮復旧計算
        /// <summary>
        /// Emits one block per section, with no grouping and no total row. The 公ます sections are
        /// processed first, then the 取付管 sections, each in list order. Sections whose area converts
        /// to zero produce nothing at all, not even a header.
        /// </summary>
        private List<仮復旧> 仮復旧List作成(List<公ます断面ViewModel> 公ます断面List, List<取付管断面ViewModel> 取付管断面List
            , int 新設桝コード, string 公ます_掘削幅)
        {
            List<仮復旧> result = new List<仮復旧>();

            //--公ます
            foreach (公ます断面ViewModel 断面 in 公ます断面List)
            {
                // The three-decimal string is used both in the displayed text and, converted back,
                // as the area for the quantity rows. For example, a stored area of 1.2344 becomes
                // "1.234" here, and 1.234 is then what gets multiplied by the layer thicknesses.
                string 復旧面積合計 = 公ます断面復旧面積取得(断面, 新設桝コード, 公ます_掘削幅).StrConvertTo3DP_Str();

                // The zero check runs on the already converted value, so a tiny area that becomes
                // "0.000" is skipped just like a missing one.
                if (復旧面積合計.ConvertToDecimal() == 0) { continue; }

                string 復旧 = "";
                // The label only changes the header text. The layer data is chosen separately from
                // the same 復旧タイプCODE by 復旧タイプ別_舗装データの取得.
                if (Is路盤先行(断面.復旧タイプCODE))
                {
                    復旧 = "（仮復旧路盤先行）";
                }
                else
                {
                    復旧 = "（仮復旧）";
                }

                // The header text takes 舗装識別番号, 地区名 and 舗装名称 from the section's own pavement view
                // model.
                舗装構成ViewModel tmp_舗装 = 断面.舗装構成;
                // 未設定項目なしのための１項目
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = tmp_舗装.舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                // A plain header row with no Key. It separates the pavement-name row from the area
                // rows.
                result.Add(new 仮復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                // The area row is the only row in this block that carries both a value and the
                // 復旧_復旧面積 key. The label uses Index + 1 as set by 断面の連番調整, and the road-surface
                // name comes from the 公ます lookup.
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.復旧_復旧面積,
                    変更不可行フラグ = true,
                    式 = "桝 断面(" + (断面.Index + 1).ToString() + ") " + 名称Util.公ます路面状況名称の取得(断面.路面状況CODE) + " 面積＝" + 復旧面積合計,
                    計算値 = 復旧面積合計,
                    単位 = 単位.面積
                });

                // Uses the default arguments, so is街渠 is false and the 路盤 layers are priced layer
                // by layer rather than from the 街渠 thicknesses.
                result.AddRange(Create舗装1cm換算List(復旧タイプ別_舗装データの取得(tmp_舗装, 断面.復旧タイプCODE), 復旧面積合計.ConvertToDecimal(), 断面.施工区分CODE));
            }

            // -- 取付管
            foreach (取付管断面ViewModel 断面 in 取付管断面List)
            {
                // 取付管 areas always come from the 計算諸元_復旧面積 entry, whatever the road surface.
                string 復旧面積合計 = 取付管断面復旧面積取得(断面).StrConvertTo3DP_Str();

                if (復旧面積合計.ConvertToDecimal() == 0) { continue; }

                string 復旧 = "";
                if (Is路盤先行(断面.復旧タイプCODE))
                {
                    復旧 = "（仮復旧路盤先行）";
                }
                else
                {
                    復旧 = "（仮復旧）";
                }

                舗装構成ViewModel tmp_舗装 = 断面.舗装構成;
                // 未設定項目なしのための１項目
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = tmp_舗装.舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                result.Add(new 仮復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                // Uses the 取付管 road-surface name lookup instead of the 公ます one, so the same code
                // can print a different name than in the 公ます loop.
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.復旧_復旧面積,
                    変更不可行フラグ = true,
                    式 = "取付管 断面(" + (断面.Index + 1).ToString() + ") " + 名称Util.取付管路面状況名称の取得(断面.路面状況CODE) + " 面積＝" + 復旧面積合計,
                    計算値 = 復旧面積合計,
                    単位 = 単位.面積
                });

                // Passes 路面状況CODE == 2 as is街渠 together with the type code and the section itself.
                // That branch then reads the section's 街渠 thicknesses to build the 路盤 rows.
                result.AddRange(Create舗装1cm換算List(復旧タイプ別_舗装データの取得(tmp_舗装, 断面.復旧タイプCODE), 復旧面積合計.ConvertToDecimal(), 断面.施工区分CODE, 断面.路面状況CODE == 2, 断面.復旧タイプCODE, 断面));
            }

            return result;
        }
        /// <summary>
        /// The same-day twin of 仮復旧List作成. The header label is always "（本復旧）", and the quantity
        /// rows come from Create舗装1cm換算List_即日復旧, which adds no 路盤 rows when is街渠 is true.
        /// </summary>
        private List<即日復旧> 即日復旧List作成(List<公ます断面ViewModel> 公ます断面List, List<取付管断面ViewModel> 取付管断面List
            , int 新設桝コード, string 公ます_掘削幅)
        {
            List<即日復旧> result = new List<即日復旧>();

            //--公ます
            foreach (公ます断面ViewModel 断面 in 公ます断面List)
            {
                // The area is read and converted exactly as on the temporary side, so both lists
                // show the same area for the same section.
                string 復旧面積合計 = 公ます断面復旧面積取得(断面, 新設桝コード, 公ます_掘削幅).StrConvertTo3DP_Str();

                if (復旧面積合計.ConvertToDecimal() == 0) { continue; }

                string 復旧 = "（本復旧）";

                舗装構成ViewModel tmp_舗装 = 断面.舗装構成;

                result.Add(new 即日復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = tmp_舗装.舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                result.Add(new 即日復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                result.Add(new 即日復旧()
                {
                    Key = 計算Key.復旧_復旧面積,
                    変更不可行フラグ = true,
                    式 = "桝 断面(" + (断面.Index + 1).ToString() + ") " + 名称Util.公ます路面状況名称の取得(断面.路面状況CODE) + " 面積＝" + 復旧面積合計,
                    計算値 = 復旧面積合計,
                    単位 = 単位.面積
                });

                // The 舗装 data still goes through 復旧タイプ別_舗装データの取得. For 復旧タイプCODE 2 that returns the
                // 舗装構成_本復旧 layers.
                result.AddRange(Create舗装1cm換算List_即日復旧(復旧タイプ別_舗装データの取得(tmp_舗装, 断面.復旧タイプCODE), 復旧面積合計.ConvertToDecimal(), 断面.施工区分CODE));
            }

            // -- 取付管
            foreach (取付管断面ViewModel 断面 in 取付管断面List)
            {
                string 復旧面積合計 = 取付管断面復旧面積取得(断面).StrConvertTo3DP_Str();

                if (復旧面積合計.ConvertToDecimal() == 0) { continue; }

                string 復旧 = "（本復旧）";

                舗装構成ViewModel tmp_舗装 = 断面.舗装構成;
                // 未設定項目なしのための１項目
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = tmp_舗装.舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                result.Add(new 即日復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                result.Add(new 即日復旧()
                {
                    Key = 計算Key.復旧_復旧面積,
                    変更不可行フラグ = true,
                    式 = "取付管 断面(" + (断面.Index + 1).ToString() + ") " + 名称Util.取付管路面状況名称の取得(断面.路面状況CODE) + " 面積＝" + 復旧面積合計,
                    計算値 = 復旧面積合計,
                    単位 = 単位.面積
                });

                // Passes the 街渠 flag and the section, but the same-day builder only uses the flag
                // to skip 路盤 rows.
                result.AddRange(Create舗装1cm換算List_即日復旧(復旧タイプ別_舗装データの取得(tmp_舗装, 断面.復旧タイプCODE), 復旧面積合計.ConvertToDecimal(), 断面.施工区分CODE, 断面.路面状況CODE == 2, 断面.復旧タイプCODE, 断面));
            }

            return result;
        }
        /// <summary>
        /// Collects the sections that share one grouping key. 公ます and 取付管 sections are kept in
        /// separate lists, so each part can be summed and labelled with its own area lookup.
        /// </summary>
        public class 集計用グループ
        {
            /// <summary>
            /// Initialised to an empty list so that callers can Add straight away and use Any() to
            /// classify the group without null checks.
            /// </summary>
            public List<公ます断面ViewModel> List公ます断面 { get; set; } = new List<公ます断面ViewModel>();
            public List<取付管断面ViewModel> List取付管断面 { get; set; } = new List<取付管断面ViewModel>();
        }
        /// <summary>
        /// Groups sections by pavement identifier, pavement name, work class and restoration type,
        /// then emits one block per group. The groups are output in four passes: mixed groups (both
        /// 公ます and 取付管), 公ます-only groups, 街渠 取付管 sections one by one, and finally 取付管-only groups.
        /// Within a pass, groups follow the dictionary's enumeration order.
        /// </summary>
        private List<仮復旧> 仮復旧List作成_集計あり(List<公ます断面ViewModel> 公ます断面List, List<取付管断面ViewModel> 取付管断面List
            , int 新設桝コード, string 公ます_掘削幅)
        {
            // The 街渠 取付管 sections go into their own dictionary. That way they can never share a
            // group, or a summed area, with 公ます sections or ordinary 取付管 sections that have the
            // same pavement.
            Dictionary<string, 集計用グループ> 通常舗装Dictionary = new Dictionary<string, 集計用グループ>();
            Dictionary<string, 集計用グループ> 街渠Dictionary2 = new Dictionary<string, 集計用グループ>();
            // The four key parts are joined with this character and split on it again in the
            // output passes. This only works while none of the parts contains a tab.
            char ch = '\t'; // DICTIONARYのキーとして使う文字

            #region グループ化
            // -- 公ます
            foreach (公ます断面ViewModel 断面 in 公ます断面List)
            {
                // Example key: identifier "P1", name "X", work class 1 and type 0 give
                // "P1\tX\t1\t0". Sections that match in all four parts are summed together, even
                // if their 地区名 or layer data differ.
                string 文字グループ = 断面.舗装構成.舗装識別番号 + ch + 断面.舗装構成.舗装名称 + ch + 断面.施工区分CODE + ch + 断面.復旧タイプCODE;
                // Creates the group on first sight of a key and appends afterwards. As a result,
                // each key holds its sections in input order.
                if (!通常舗装Dictionary.ContainsKey(文字グループ))
                {
                    集計用グループ tmpグループ = new 集計用グループ();
                    tmpグループ.List公ます断面.Add(断面);
                    通常舗装Dictionary.Add(文字グループ, tmpグループ);
                }
                else
                {
                    通常舗装Dictionary[文字グループ].List公ます断面.Add(断面);
                }
            }
            // -- 取付管
            foreach (取付管断面ViewModel 断面 in 取付管断面List.Where(a => !a.路面状況CODE.Equals(2)))
            {
                string 文字グループ = 断面.舗装構成.舗装識別番号 + ch + 断面.舗装構成.舗装名称 + ch + 断面.施工区分CODE + ch + 断面.復旧タイプCODE;
                if (!通常舗装Dictionary.ContainsKey(文字グループ))
                {
                    集計用グループ tmpグループ = new 集計用グループ();
                    tmpグループ.List取付管断面.Add(断面);
                    通常舗装Dictionary.Add(文字グループ, tmpグループ);
                }
                else
                {
                    通常舗装Dictionary[文字グループ].List取付管断面.Add(断面);
                }
            }

            // 路面状況CODE 2 sections are grouped here by the same key. They are still emitted one
            // section at a time later, because each one needs its own 街渠 thicknesses.
            foreach (取付管断面ViewModel 断面 in 取付管断面List.Where(a => a.路面状況CODE.Equals(2)))
            {
                string 文字グループ = 断面.舗装構成.舗装識別番号 + ch + 断面.舗装構成.舗装名称 + ch + 断面.施工区分CODE + ch + 断面.復旧タイプCODE;
                if (!街渠Dictionary2.ContainsKey(文字グループ))
                {
                    集計用グループ tmpグループ = new 集計用グループ();
                    tmpグループ.List取付管断面.Add(断面);
                    街渠Dictionary2.Add(文字グループ, tmpグループ);
                }
                else
                {
                    街渠Dictionary2[文字グループ].List取付管断面.Add(断面);
                }
            }
            #endregion

            #region 計算
            List<仮復旧> result = new List<仮復旧>();
            // Mixed groups are output first. The Where selects groups holding both kinds of
            // section, and ToDictionary takes a snapshot of them.
            foreach (var tmpグループ in 通常舗装Dictionary.Where(a => a.Value.List公ます断面.Any() && a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                // Recovers the four key parts by position. The work class and type are parsed back
                // to int because they were appended to the key as text.
                string[] 文字列 = tmpグループ.Key.Split(ch);
                string 舗装識別番号 = 文字列[0];
                // Index 1 holds the 舗装名称 part of the key.
                string 舗装名称コード = 文字列[1];
                int 施工区分 = 文字列[2].ConvertToInt();
                int 復旧区分 = 文字列[3].ConvertToInt();

                string 復旧 = "";
                if (Is路盤先行(復旧区分))
                {
                    復旧 = "<<仮復旧路盤先行>>";
                }
                else
                {
                    復旧 = "<<仮復旧>>";
                }
                // The total adds the unconverted area values, while the area rows show
                // three-decimal strings. For example, sections of 0.1234 and 0.1234 show 0.123
                // each, but the total is 0.2468, printed as 0.247 and used at that precision for
                // the quantities.
                decimal 復旧面積合計 = 0;
                // -- 公ます復旧面積合計
                復旧面積合計 += tmpグループ.Value.List公ます断面.Select(a => 公ます断面復旧面積取得(a, 新設桝コード, 公ます_掘削幅).ConvertToDecimal()).Sum();
                // -- 取付管復旧面積合計
                復旧面積合計 += tmpグループ.Value.List取付管断面.Select(a => 取付管断面復旧面積取得(a).ConvertToDecimal()).Sum();

                // A group whose summed area is zero produces no rows at all, not even the pavement
                // header.
                if (復旧面積合計.Equals(0)) { continue; }

                #region 出力
                // The header and the layer data come from the first 公ます section of the group. The
                // other sections match it only in the four key parts, so their 地区名 or layer values
                // are not shown.
                舗装構成ViewModel tmp_舗装 = tmpグループ.Value.List公ます断面[0].舗装構成;
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = 舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                result.Add(new 仮復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                // -- 公ます
                int 断面数 = 0;
                // Only sections with a non-zero area get a row and add to 断面数. That count decides
                // below whether a separate total row is needed.
                foreach (var tmp断面 in tmpグループ.Value.List公ます断面)
                {
                    string 復旧面積 = 公ます断面復旧面積取得(tmp断面, 新設桝コード, 公ます_掘削幅).StrConvertTo3DP_Str();
                    if (復旧面積.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 仮復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "桝 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.公ます路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積,
                        計算値 = 復旧面積,
                        単位 = 単位.面積
                    });
                    断面数 += 1;
                }

                // -- 取付管
                foreach (var tmp断面 in tmpグループ.Value.List取付管断面)
                {
                    // 取付管 rows follow all 公ます rows of the group. They are counted into the same
                    // 断面数.
                    string 復旧面積 = 取付管断面復旧面積取得(tmp断面).StrConvertTo3DP_Str();
                    if (復旧面積.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 仮復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "取付管 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.取付管路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積,
                        計算値 = 復旧面積,
                        単位 = 単位.面積
                    });
                    断面数 += 1;
                }

                // With two or more listed sections, a separate total row is added. Its display
                // text rounds at the fourth decimal place, and its value uses the calculation
                // formatting.
                if (断面数 > 1)
                {
                    result.Add(new 仮復旧()
                    {
                        Key = 計算Key.復旧_復旧面積合計,
                        変更不可行フラグ = true,
                        式 = "復旧面積合計＝" + 復旧面積合計.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                        計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // With a single listed section, no total row is added; instead the last area
                    // row takes the 復旧_復旧面積合計 key. That row's value is the section's three-decimal
                    // area.
                    result.Last().Key = 計算Key.復旧_復旧面積合計;
                }
                // The quantity rows use the unrounded group total, not the three-decimal row
                // values.
                result.AddRange(Create舗装1cm換算List(復旧タイプ別_舗装データの取得(tmp_舗装, 復旧区分), 復旧面積合計, 施工区分));
                #endregion
            }

            // 公ます-only groups. Unlike the mixed pass, there is no relabelling branch here, so a
            // group with one listed section has no row keyed 復旧_復旧面積合計.
            foreach (var tmpグループ in 通常舗装Dictionary.Where(a => a.Value.List公ます断面.Any() && !a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                string[] 文字列 = tmpグループ.Key.Split(ch);
                string 舗装識別番号 = 文字列[0];
                string 舗装名称コード = 文字列[1];
                int 施工区分 = 文字列[2].ConvertToInt();
                int 復旧区分 = 文字列[3].ConvertToInt();

                decimal 復旧面積合計 = 0;
                // -- 公ます復旧面積合計
                復旧面積合計 += tmpグループ.Value.List公ます断面.Select(a => 公ます断面復旧面積取得(a, 新設桝コード, 公ます_掘削幅).ConvertToDecimal()).Sum();

                // The zero check comes before the label is built, so empty groups cost no Is路盤先行
                // call.
                if (復旧面積合計.Equals(0)) { continue; }
                string 復旧 = "";
                if (Is路盤先行(復旧区分))
                {
                    復旧 = "<<仮復旧路盤先行>>";
                }
                else
                {
                    復旧 = "<<仮復旧>>";
                }


                #region 出力
                舗装構成ViewModel tmp_舗装 = tmpグループ.Value.List公ます断面[0].舗装構成;
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = 舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                result.Add(new 仮復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                // -- 公ます
                int 断面数 = 0;
                // Each area row converts the already converted string a second time for display
                // and value.
                foreach (var tmp断面 in tmpグループ.Value.List公ます断面)
                {
                    string 復旧面積 = 公ます断面復旧面積取得(tmp断面, 新設桝コード, 公ます_掘削幅).StrConvertTo3DP_Str();
                    if (復旧面積.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 仮復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "桝 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.公ます路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積.StrConvertTo3DP_Str(),
                        計算値 = 復旧面積.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });
                    断面数 += 1;
                }
                // As in the mixed pass, the total row appears only when more than one row was
                // listed.
                if (断面数 > 1)
                {
                    result.Add(new 仮復旧()
                    {
                        Key = 計算Key.復旧_復旧面積合計,
                        変更不可行フラグ = true,
                        式 = "復旧面積合計＝" + 復旧面積合計.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                        計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積
                    });
                }
                // The layer data comes from the first section's 舗装構成, chosen by the type code
                // parsed from the key.
                result.AddRange(Create舗装1cm換算List(復旧タイプ別_舗装データの取得(tmp_舗装, 復旧区分), 復旧面積合計, 施工区分));
                #endregion
            }

            // -- 街渠
            foreach (var tmpグループ in 街渠Dictionary2.Where(a => !a.Value.List公ます断面.Any() && a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                string[] 文字列 = tmpグループ.Key.Split(ch);
                string 舗装識別番号 = 文字列[0];
                string 舗装名称コード = 文字列[1];
                int 施工区分 = 文字列[2].ConvertToInt();
                int 復旧区分 = 文字列[3].ConvertToInt();

                #region 出力
                // Every 街渠 section gets a full block of its own: name header, area header, one
                // area row and its own quantity rows. No group total is produced.
                foreach (取付管断面ViewModel tmp断面 in tmpグループ.Value.List取付管断面)
                {
                    // Unlike the other passes, the per-section area here is the three-decimal
                    // string. The quantity rows use that converted value rather than an unrounded
                    // sum.
                    string 復旧面積合計 = 取付管断面復旧面積取得(tmp断面).StrConvertTo3DP_Str();
                    string 復旧 = "";
                    if (Is路盤先行(復旧区分))
                    {
                        復旧 = "<<仮復旧路盤先行>>";
                    }
                    else
                    {
                        復旧 = "<<仮復旧>>";
                    }

                    // Zero-area sections are skipped only after the label is built. Nothing has
                    // been added to result yet at this point, so skipping leaves no partial block.
                    if (復旧面積合計.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 仮復旧()
                    {
                        Key = 計算Key.復旧_舗装名称,
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = 舗装識別番号 + " " + 復旧,
                        式 = tmp断面.舗装構成.地区名 + ":" + tmp断面.舗装構成.舗装名称,
                    });

                    result.Add(new 仮復旧()
                    {
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = "<<復旧面積>>"
                    });

                    result.Add(new 仮復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "取付管 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.取付管路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積合計.StrConvertTo3DP_Str(),
                        計算値 = 復旧面積合計.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });

                    // Passes is街渠 true, the parsed type code and the section. The 路盤 part then
                    // uses the section's apron, adjustment-concrete and crushed-stone thicknesses
                    // instead of the layer thicknesses.
                    result.AddRange(Create舗装1cm換算List(復旧タイプ別_舗装データの取得(tmp断面.舗装構成, 復旧区分), 復旧面積合計.ConvertToDecimal(), 施工区分, true, 復旧区分, tmp断面));

                }
                #endregion
            }

            // 取付管-only groups (not 街渠) are output last, after the 街渠 blocks.
            foreach (var tmpグループ in 通常舗装Dictionary.Where(a => !a.Value.List公ます断面.Any() && a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                string[] 文字列 = tmpグループ.Key.Split(ch);
                string 舗装識別番号 = 文字列[0];
                string 舗装名称コード = 文字列[1];
                int 施工区分 = 文字列[2].ConvertToInt();
                int 復旧区分 = 文字列[3].ConvertToInt();
                string 復旧 = "";

                decimal 復旧面積合計 = 0;
                // -- 取付管復旧面積合計
                復旧面積合計 += tmpグループ.Value.List取付管断面.Select(a => 取付管断面復旧面積取得(a).ConvertToDecimal()).Sum();

                if (復旧面積合計.Equals(0)) { continue; }
                if (Is路盤先行(復旧区分))
                {
                    復旧 = "<<仮復旧路盤先行>>";
                }
                else
                {
                    復旧 = "<<仮復旧>>";
                }
                #region 出力
                // The header and the layer data come from the first 取付管 section of the group.
                舗装構成ViewModel tmp_舗装 = tmpグループ.Value.List取付管断面[0].舗装構成;

                result.Add(new 仮復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = 舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                result.Add(new 仮復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                int 断面数 = 0;
                foreach (var tmp断面 in tmpグループ.Value.List取付管断面)
                {
                    string 復旧面積 = 取付管断面復旧面積取得(tmp断面).StrConvertTo3DP_Str();
                    if (復旧面積.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 仮復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "取付管 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.取付管路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積.StrConvertTo3DP_Str(),
                        計算値 = 復旧面積.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });
                    断面数 += 1;
                }
                // A total row appears only for two or more listed sections. There is no
                // relabelling of a single row in this pass.
                if (断面数 > 1)
                {
                    result.Add(new 仮復旧()
                    {
                        Key = 計算Key.復旧_復旧面積合計,
                        変更不可行フラグ = true,
                        式 = "復旧面積合計＝" + 復旧面積合計.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                        計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積
                    });
                }
                // Here the quantities are based on the summed total, while the 街渠 pass uses
                // per-section values.
                result.AddRange(Create舗装1cm換算List(復旧タイプ別_舗装データの取得(tmp_舗装, 復旧区分), 復旧面積合計, 施工区分));
                #endregion
            }
            #endregion
            return result;
        }

        /// <summary>
        /// The same-day counterpart of 仮復旧List作成_集計あり, with the same grouping and pass order. The
        /// label is "即日復旧", and the quantities come from Create舗装1cm換算List_即日復旧. The total-row
        /// rules differ slightly per pass, as noted below.
        /// </summary>
        private List<即日復旧> 即日復旧List作成_集計あり(List<公ます断面ViewModel> 公ます断面List, List<取付管断面ViewModel> 取付管断面List
            , int 新設桝コード, string 公ます_掘削幅)
        {
            Dictionary<string, 集計用グループ> 通常舗装Dictionary = new Dictionary<string, 集計用グループ>();
            Dictionary<string, 集計用グループ> 街渠Dictionary2 = new Dictionary<string, 集計用グループ>();
            // Same tab separator as the temporary side. The split in the output passes depends on
            // it.
            char ch = '\t'; // DICTIONARYのキーとして使う文字

            #region グループ化
            // -- 公ます
            foreach (公ます断面ViewModel 断面 in 公ます断面List)
            {
                string 文字グループ = 断面.舗装構成.舗装識別番号 + ch + 断面.舗装構成.舗装名称 + ch + 断面.施工区分CODE + ch + 断面.復旧タイプCODE;
                if (!通常舗装Dictionary.ContainsKey(文字グループ))
                {
                    集計用グループ tmpグループ = new 集計用グループ();
                    tmpグループ.List公ます断面.Add(断面);
                    通常舗装Dictionary.Add(文字グループ, tmpグループ);
                }
                else
                {
                    通常舗装Dictionary[文字グループ].List公ます断面.Add(断面);
                }
            }
            // -- 取付管
            foreach (取付管断面ViewModel 断面 in 取付管断面List.Where(a => !a.路面状況CODE.Equals(2)))
            {
                string 文字グループ = 断面.舗装構成.舗装識別番号 + ch + 断面.舗装構成.舗装名称 + ch + 断面.施工区分CODE + ch + 断面.復旧タイプCODE;
                if (!通常舗装Dictionary.ContainsKey(文字グループ))
                {
                    集計用グループ tmpグループ = new 集計用グループ();
                    tmpグループ.List取付管断面.Add(断面);
                    通常舗装Dictionary.Add(文字グループ, tmpグループ);
                }
                else
                {
                    通常舗装Dictionary[文字グループ].List取付管断面.Add(断面);
                }
            }

            // 路面状況CODE 2 sections are grouped separately here too, so they never merge with 公ます
            // sections.
            foreach (取付管断面ViewModel 断面 in 取付管断面List.Where(a => a.路面状況CODE.Equals(2)))
            {
                string 文字グループ = 断面.舗装構成.舗装識別番号 + ch + 断面.舗装構成.舗装名称 + ch + 断面.施工区分CODE + ch + 断面.復旧タイプCODE;
                if (!街渠Dictionary2.ContainsKey(文字グループ))
                {
                    集計用グループ tmpグループ = new 集計用グループ();
                    tmpグループ.List取付管断面.Add(断面);
                    街渠Dictionary2.Add(文字グループ, tmpグループ);
                }
                else
                {
                    街渠Dictionary2[文字グループ].List取付管断面.Add(断面);
                }
            }
            #endregion
            #region 計算
            List<即日復旧> result = new List<即日復旧>();
            // Mixed groups of 公ます and ordinary 取付管 sections are processed first, as on the
            // temporary side.
            foreach (var tmpグループ in 通常舗装Dictionary.Where(a => a.Value.List公ます断面.Any() && a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                string[] 文字列 = tmpグループ.Key.Split(ch);
                string 舗装識別番号 = 文字列[0];
                string 舗装名称コード = 文字列[1];
                int 施工区分 = 文字列[2].ConvertToInt();
                int 復旧区分 = 文字列[3].ConvertToInt();

                // The label is fixed and does not depend on the type code. Only the 舗装 layer
                // choice uses the type.
                string 復旧 = "即日復旧";
                decimal 復旧面積合計 = 0;
                // -- 公ます復旧面積合計
                復旧面積合計 += tmpグループ.Value.List公ます断面.Select(a => 公ます断面復旧面積取得(a, 新設桝コード, 公ます_掘削幅).ConvertToDecimal()).Sum();
                // -- 取付管復旧面積合計
                復旧面積合計 += tmpグループ.Value.List取付管断面.Select(a => 取付管断面復旧面積取得(a).ConvertToDecimal()).Sum();

                // Groups with a zero summed area are dropped whole.
                if (復旧面積合計.Equals(0)) { continue; }

                #region 出力
                舗装構成ViewModel tmp_舗装 = tmpグループ.Value.List公ます断面[0].舗装構成;
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = 舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                result.Add(new 即日復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                // -- 公ます
                int 断面数 = 0;
                foreach (var tmp断面 in tmpグループ.Value.List公ます断面)
                {
                    string 復旧面積 = 公ます断面復旧面積取得(tmp断面, 新設桝コード, 公ます_掘削幅).StrConvertTo3DP_Str();
                    if (復旧面積.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 即日復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "桝 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.公ます路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積,
                        計算値 = 復旧面積,
                        単位 = 単位.面積
                    });
                    断面数 += 1;
                }

                // -- 取付管
                foreach (var tmp断面 in tmpグループ.Value.List取付管断面)
                {
                    string 復旧面積 = 取付管断面復旧面積取得(tmp断面).StrConvertTo3DP_Str();
                    if (復旧面積.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 即日復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "取付管 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.取付管路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積,
                        計算値 = 復旧面積,
                        単位 = 単位.面積
                    });
                    断面数 += 1;
                }

                // On this side the total row is also flagged as a header row, which the temporary
                // side does not do.
                if (断面数 > 1)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = 計算Key.復旧_復旧面積合計,
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        式 = "復旧面積合計＝" + 復旧面積合計.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                        計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積
                    });
                }
                else
                {
                    // A single listed row is relabelled as the total, as on the temporary side.
                    result.Last().Key = 計算Key.復旧_復旧面積合計;
                }
                // The quantity rows use the unrounded group total.
                result.AddRange(Create舗装1cm換算List_即日復旧(復旧タイプ別_舗装データの取得(tmp_舗装, 復旧区分), 復旧面積合計, 施工区分));
                #endregion
            }

            // 公ます-only groups for same-day restoration.
            foreach (var tmpグループ in 通常舗装Dictionary.Where(a => a.Value.List公ます断面.Any() && !a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                string[] 文字列 = tmpグループ.Key.Split(ch);
                string 舗装識別番号 = 文字列[0];
                string 舗装名称コード = 文字列[1];
                int 施工区分 = 文字列[2].ConvertToInt();
                int 復旧区分 = 文字列[3].ConvertToInt();

                decimal 復旧面積合計 = 0;
                // -- 公ます復旧面積合計
                復旧面積合計 += tmpグループ.Value.List公ます断面.Select(a => 公ます断面復旧面積取得(a, 新設桝コード, 公ます_掘削幅).ConvertToDecimal()).Sum();

                if (復旧面積合計.Equals(0)) { continue; }
                string 復旧 = "即日復旧";


                #region 出力
                舗装構成ViewModel tmp_舗装 = tmpグループ.Value.List公ます断面[0].舗装構成;
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = 舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                result.Add(new 即日復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                // -- 公ます
                foreach (var tmp断面 in tmpグループ.Value.List公ます断面)
                {
                    string 復旧面積 = 公ます断面復旧面積取得(tmp断面, 新設桝コード, 公ます_掘削幅).StrConvertTo3DP_Str();
                    if (復旧面積.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 即日復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "桝 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.公ます路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積.StrConvertTo3DP_Str(),
                        計算値 = 復旧面積.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });
                }
                // This condition counts every 公ます section in the group, including those skipped
                // above for a zero area. For example, sections of 1.2 and 0 give Count 2, so a
                // total row follows a single area row.
                if (tmpグループ.Value.List公ます断面.Count > 1)
                {
                    result.Add(new 即日復旧()
                    {
                        Key = 計算Key.復旧_復旧面積合計,
                        変更不可行フラグ = true,
                        式 = "復旧面積合計＝" + 復旧面積合計.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入),
                        計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                        単位 = 単位.面積
                    });
                }
                // No relabelling happens here, so a one-section group has no row keyed 復旧_復旧面積合計.
                result.AddRange(Create舗装1cm換算List_即日復旧(復旧タイプ別_舗装データの取得(tmp_舗装, 復旧区分), 復旧面積合計, 施工区分));
                #endregion
            }

            // -- 街渠
            foreach (var tmpグループ in 街渠Dictionary2.Where(a => !a.Value.List公ます断面.Any() && a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                string[] 文字列 = tmpグループ.Key.Split(ch);
                string 舗装識別番号 = 文字列[0];
                string 舗装名称コード = 文字列[1];
                int 施工区分 = 文字列[2].ConvertToInt();
                int 復旧区分 = 文字列[3].ConvertToInt();

                #region 出力
                foreach (取付管断面ViewModel tmp断面 in tmpグループ.Value.List取付管断面)
                {
                    // Uses the per-section three-decimal area, as on the temporary side.
                    string 復旧面積合計 = 取付管断面復旧面積取得(tmp断面).StrConvertTo3DP_Str();
                    string 復旧 = "即日復旧";

                    if (復旧面積合計.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 即日復旧()
                    {
                        Key = 計算Key.復旧_舗装名称,
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = 舗装識別番号 + " " + 復旧,
                        式 = tmp断面.舗装構成.地区名 + ":" + tmp断面.舗装構成.舗装名称,
                    });

                    result.Add(new 即日復旧()
                    {
                        ヘッダー行フラグ = true,
                        変更不可行フラグ = true,
                        タイプ = "<<復旧面積>>"
                    });

                    result.Add(new 即日復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "取付管 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.取付管路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積合計.StrConvertTo3DP_Str(),
                        計算値 = 復旧面積合計.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });

                    // With is街渠 true, the same-day builder skips the 路盤 layers entirely. Only
                    // surface, base and bitumen rows follow for these sections.
                    result.AddRange(Create舗装1cm換算List_即日復旧(復旧タイプ別_舗装データの取得(tmp断面.舗装構成, 復旧区分), 復旧面積合計.ConvertToDecimal(), 施工区分, true, 復旧区分, tmp断面));
                }
                #endregion
            }

            // 取付管-only groups. On this side no total row is emitted at all, however many sections
            // are listed.
            foreach (var tmpグループ in 通常舗装Dictionary.Where(a => !a.Value.List公ます断面.Any() && a.Value.List取付管断面.Any()).ToDictionary(a => a.Key, a => a.Value))
            {
                string[] 文字列 = tmpグループ.Key.Split(ch);
                string 舗装識別番号 = 文字列[0];
                string 舗装名称コード = 文字列[1];
                int 施工区分 = 文字列[2].ConvertToInt();
                int 復旧区分 = 文字列[3].ConvertToInt();
                string 復旧 = "即日復旧";

                decimal 復旧面積合計 = 0;
                // -- 取付管復旧面積合計
                復旧面積合計 += tmpグループ.Value.List取付管断面.Select(a => 取付管断面復旧面積取得(a).ConvertToDecimal()).Sum();

                if (復旧面積合計.Equals(0)) { continue; }
                #region 出力
                舗装構成ViewModel tmp_舗装 = tmpグループ.Value.List取付管断面[0].舗装構成;

                result.Add(new 即日復旧()
                {
                    Key = 計算Key.復旧_舗装名称,
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = 舗装識別番号 + " " + 復旧,
                    式 = tmp_舗装.地区名 + ":" + tmp_舗装.舗装名称,
                });

                result.Add(new 即日復旧()
                {
                    ヘッダー行フラグ = true,
                    変更不可行フラグ = true,
                    タイプ = "<<復旧面積>>"
                });

                // Every non-zero 取付管 section is listed, and no count is kept.
                foreach (var tmp断面 in tmpグループ.Value.List取付管断面)
                {
                    string 復旧面積 = 取付管断面復旧面積取得(tmp断面).StrConvertTo3DP_Str();
                    if (復旧面積.ConvertToDecimal() == 0) { continue; }
                    result.Add(new 即日復旧()
                    {
                        Key = 計算Key.復旧_復旧面積,
                        変更不可行フラグ = true,
                        式 = "取付管 断面(" + (tmp断面.Index + 1).ToString() + ") " + 名称Util.取付管路面状況名称の取得(tmp断面.路面状況CODE) + " 面積＝" + 復旧面積.StrConvertTo3DP_Str(),
                        計算値 = 復旧面積.StrConvertTo3DP_Str(),
                        単位 = 単位.面積
                    });
                }
                // The quantities are based on the unrounded group total.
                result.AddRange(Create舗装1cm換算List_即日復旧(復旧タイプ別_舗装データの取得(tmp_舗装, 復旧区分), 復旧面積合計, 施工区分));
                #endregion
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Builds the "&lt;&lt;舗装1cm換算&gt;&gt;" block in a fixed order: header, 表層1–2, 基層1–4, then
        /// the 路盤 rows, then bitumen rows 1–10. Pavement and 路盤 rows are dropped when no unit price
        /// is found; bitumen rows are always added. is街渠, 復旧タイプコード and vm matter only in the 路盤
        /// section.
        /// </summary>
        private List<仮復旧> Create舗装1cm換算List(舗装構成DataModel dm, decimal 復旧面積合計, int 施工区分コード, bool is街渠 = false
                                        , int 復旧タイプコード = 0, 取付管断面ViewModel vm = null)
        {
            List<仮復旧> result = new List<仮復旧>();
            // The header row is always added, so a pavement with no usable layers still yields a
            // block holding just this row.
            result.Add(new 仮復旧()
            {
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = "<<舗装1cm換算>>",
            });

            // 表層
            if (!string.IsNullOrWhiteSpace(dm.表層1_名称CODE))
            {
                // Each thickness is divided by 10 before the multiplication; for example, a 厚 of
                // "50" becomes "5.000".
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.表層1_厚);
                仮復旧 temp = Create舗装_仮復旧("表層", dm.表層1_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_表層1);
                // Create舗装_仮復旧 always returns a row, so the check against 単価設定なし is what keeps
                // unpriced layers out of the list.
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }

            }
            // The second surface layer uses the same conversion under its own key. Both surface
            // rows carry the type label "表層".
            if (!string.IsNullOrWhiteSpace(dm.表層2_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.表層2_厚);
                仮復旧 temp = Create舗装_仮復旧("表層", dm.表層2_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_表層2);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }
            }
            // 基層
            if (!string.IsNullOrWhiteSpace(dm.基層1_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層1_厚);
                仮復旧 temp = Create舗装_仮復旧("基層", dm.基層1_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_基層1);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }

            }
            if (!string.IsNullOrWhiteSpace(dm.基層2_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層2_厚);
                仮復旧 temp = Create舗装_仮復旧("基層", dm.基層2_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_基層2);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }
            }
            if (!string.IsNullOrWhiteSpace(dm.基層3_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層3_厚);
                仮復旧 temp = Create舗装_仮復旧("基層", dm.基層3_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_基層3);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }
            }
            if (!string.IsNullOrWhiteSpace(dm.基層4_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層4_厚);
                仮復旧 temp = Create舗装_仮復旧("基層", dm.基層4_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_基層4);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }
            }
            // 路盤
            if (is街渠)
            {
                #region MyRegion
                // Both codes stay empty when no 路盤 layer is set. The later check on 路盤1 then adds
                // no rows.
                string 舗装コード1 = string.Empty;
                string 舗装コード2 = string.Empty;
                // The deepest non-blank layer among 4, 3, 2 and 1 becomes code 1. The next
                // non-blank layer above it becomes code 2, unless a 発生材 layer higher up takes its
                // place. For example, 路盤4=A, 路盤3=B and 路盤2=C with C as 発生材 give code 1 = A and
                // code 2 = C.
                if (!string.IsNullOrWhiteSpace(dm.路盤4_名称CODE))
                {
                    #region TEST
                    舗装コード1 = dm.路盤4_名称CODE;
                    if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                    {
                        舗装コード2 = dm.路盤3_名称CODE;
                    }
                    else if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE)) { 舗装コード2 = dm.路盤2_名称CODE; }
                    else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE)) { 舗装コード2 = dm.路盤1_名称CODE; }
                    if (!string.IsNullOrWhiteSpace(舗装コード2))
                    {

                        // 路盤2 is checked before 路盤1, so when both are 発生材, 路盤2 wins.
                        if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE) && 舗装Util.Is発生材(dm.路盤2_名称CODE))
                        {
                            舗装コード2 = dm.路盤2_名称CODE;
                        }
                        else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE) && 舗装Util.Is発生材(dm.路盤1_名称CODE))
                        {
                            舗装コード2 = dm.路盤1_名称CODE;
                        }
                    }
                    #endregion
                }
                else if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                {
                    舗装コード1 = dm.路盤3_名称CODE;
                    if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                    {
                        舗装コード2 = dm.路盤2_名称CODE;
                    }
                    else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE)) { 舗装コード2 = dm.路盤1_名称CODE; }
                    if (!string.IsNullOrWhiteSpace(舗装コード2))
                    {
                        // With 路盤3 as the deepest layer, only 路盤1 can override code 2 as 発生材.
                        if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE) && 舗装Util.Is発生材(dm.路盤1_名称CODE))
                        {
                            舗装コード2 = dm.路盤1_名称CODE;
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                {
                    // With 路盤2 as the deepest layer, code 2 is 路盤1 when it is set, with no 発生材
                    // check.
                    舗装コード1 = dm.路盤2_名称CODE;
                    if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        舗装コード2 = dm.路盤1_名称CODE;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                {
                    // With only 路盤1 set, both rows are priced from the same code.
                    舗装コード1 = dm.路盤1_名称CODE;
                    舗装コード2 = dm.路盤1_名称CODE;
                }
                #endregion
                // The 路盤先行 variant produces two rows (base crushed stone and upper 路盤). The other
                // variant produces one combined row. Both require 路盤1 to be set.
                if (Is路盤先行(復旧タイプコード))
                {
                    if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        result.AddRange(Create路盤_街渠_仮復旧路盤先行ありRowData(dm, 舗装コード1, 舗装コード2, 復旧面積合計, 施工区分コード, vm, 計算Key.本復旧_舗装復旧_路盤1));
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                    {
                        // Only 路盤1's code and thickness are passed. In that method the thickness
                        // is used just to decide whether a row is produced at all.
                        result.AddRange(Create路盤_街渠_仮復旧路盤先行なしRowData(dm, dm.路盤1_名称CODE, dm.路盤1_厚, 復旧面積合計, 施工区分コード, vm, 計算Key.本復旧_舗装復旧_路盤1));
                    }
                }
            }
            else
            {
                // The ordinary path adds one row per 路盤 layer 1–4 that has a name code and a unit
                // price. Each row's quantity is the area times that layer's converted thickness.
                if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                {
                    string 路盤厚 = 復旧用_舗装1cm換算変換(dm.路盤1_厚);
                    // The value is computed first and then embedded in the formula text, so the
                    // displayed formula and the 計算値 always agree.
                    string 計算値 = 復旧用_計算値(dm.路盤1_名称CODE, 復旧面積合計, 路盤厚);
                    string 計算式 = 復旧用_計算式の作成(dm.路盤1_名称CODE, 復旧面積合計, 路盤厚, 計算値);

                    // The price is looked up per layer and work class. A layer with no price is
                    // skipped, even though its value was already computed.
                    var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_名称CODE, 施工区分コード);
                    if (tmp単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 仮復旧()
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤1,
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = tmp単価.単位,
                            単価 = tmp単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                            CIVILコード = tmp単価.CIVILコード
                        });
                    }

                }
                if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                {
                    string 路盤厚 = 復旧用_舗装1cm換算変換(dm.路盤2_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤2_名称CODE, 復旧面積合計, 路盤厚);
                    string 計算式 = 復旧用_計算式の作成(dm.路盤2_名称CODE, 復旧面積合計, 路盤厚, 計算値);

                    var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_名称CODE, 施工区分コード);
                    if (tmp単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 仮復旧()
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤2,
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = tmp単価.単位,
                            単価 = tmp単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                            CIVILコード = tmp単価.CIVILコード
                        });
                    }

                }
                if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                {
                    string 路盤厚 = 復旧用_舗装1cm換算変換(dm.路盤3_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤3_名称CODE, 復旧面積合計, 路盤厚);
                    string 計算式 = 復旧用_計算式の作成(dm.路盤3_名称CODE, 復旧面積合計, 路盤厚, 計算値);

                    var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_名称CODE, 施工区分コード);
                    if (tmp単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 仮復旧()
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤3,
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = tmp単価.単位,
                            単価 = tmp単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                            CIVILコード = tmp単価.CIVILコード
                        });
                    }

                }
                if (!string.IsNullOrWhiteSpace(dm.路盤4_名称CODE))
                {
                    string 路盤厚 = 復旧用_舗装1cm換算変換(dm.路盤4_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤4_名称CODE, 復旧面積合計, 路盤厚);
                    string 計算式 = 復旧用_計算式の作成(dm.路盤4_名称CODE, 復旧面積合計, 路盤厚, 計算値);

                    var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_名称CODE, 施工区分コード);
                    if (tmp単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 仮復旧()
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤4,
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = tmp単価.単位,
                            単価 = tmp単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                            CIVILコード = tmp単価.CIVILコード
                        });
                    }
                }
            }

            // == 瀝青材
            if (!string.IsNullOrEmpty(dm.表層1_瀝青材CODE))
            {
                // Bitumen rows check only IsNullOrEmpty. Their quantity is simply the restoration
                // area, and they are added whether or not a unit price was found. Each of the ten
                // possible codes maps to its own 瀝青材散布工 key.
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.表層1_瀝青材CODE);
                // The display formula shows the area as the quantity, because spraying is measured
                // by area alone.
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.表層1_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工1,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.表層2_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.表層2_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.表層2_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工2,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            // Base-layer bitumen codes use keys 3 to 6, after the two surface keys.
            if (!string.IsNullOrEmpty(dm.基層1_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.基層1_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.基層1_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工3,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層2_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.基層2_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.基層2_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工4,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層3_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.基層3_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.基層3_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工5,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層4_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.基層4_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.基層4_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工6,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            // 路盤 bitumen codes use keys 7 to 10. Even when is街渠 is true, these rows are still
            // built from the layer data.
            if (!string.IsNullOrEmpty(dm.路盤1_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.路盤1_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工7,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤2_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.路盤2_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工8,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤3_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.路盤3_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工9,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤4_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.路盤4_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_瀝青材CODE, 施工区分コード);
                result.Add(new 仮復旧()
                {
                    Key = 計算Key.瀝青材散布工10,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }

            return result;
        }
        /// <summary>
        /// Same-day twin of Create舗装1cm換算List, with the same layer order and price filtering. The
        /// one difference is that is街渠 true produces no 路盤 rows at all, so 街渠 sections get only
        /// surface, base and bitumen rows here.
        /// </summary>
        private List<即日復旧> Create舗装1cm換算List_即日復旧(舗装構成DataModel dm, decimal 復旧面積合計, int 施工区分コード, bool is街渠 = false
                                        , int 復旧タイプコード = 0, 取付管断面ViewModel vm = null)
        {
            List<即日復旧> result = new List<即日復旧>();
            result.Add(new 即日復旧()
            {
                ヘッダー行フラグ = true,
                変更不可行フラグ = true,
                タイプ = "<<舗装1cm換算>>",
            });

            // 表層
            if (!string.IsNullOrWhiteSpace(dm.表層1_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.表層1_厚);
                // Uses the same-day row factory, which computes quantities exactly as the
                // temporary one does.
                即日復旧 temp = Create舗装_即日復旧("表層", dm.表層1_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_表層1);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }

            }
            if (!string.IsNullOrWhiteSpace(dm.表層2_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.表層2_厚);
                即日復旧 temp = Create舗装_即日復旧("表層", dm.表層2_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_表層2);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }
            }
            // 基層
            if (!string.IsNullOrWhiteSpace(dm.基層1_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層1_厚);
                即日復旧 temp = Create舗装_即日復旧("基層", dm.基層1_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_基層1);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }

            }
            if (!string.IsNullOrWhiteSpace(dm.基層2_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層2_厚);
                即日復旧 temp = Create舗装_即日復旧("基層", dm.基層2_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_基層2);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }
            }
            if (!string.IsNullOrWhiteSpace(dm.基層3_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層3_厚);
                即日復旧 temp = Create舗装_即日復旧("基層", dm.基層3_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_基層3);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }
            }
            if (!string.IsNullOrWhiteSpace(dm.基層4_名称CODE))
            {
                string 舗装厚 = 復旧用_舗装1cm換算変換(dm.基層4_厚);
                即日復旧 temp = Create舗装_即日復旧("基層", dm.基層4_名称CODE, 舗装厚.ConvertTo3DP_計算用(), 施工区分コード, 復旧面積合計, 計算Key.本復旧_舗装復旧_基層4);
                if (temp.CIVILコード != 単価Util.単価設定なし)
                {
                    result.Add(temp);
                }
            }
            // 路盤
            if (!is街渠)
            {
                if (!string.IsNullOrWhiteSpace(dm.路盤1_名称CODE))
                {
                    string 路盤厚 = 復旧用_舗装1cm換算変換(dm.路盤1_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤1_名称CODE, 復旧面積合計, 路盤厚);
                    string 計算式 = 復旧用_計算式の作成(dm.路盤1_名称CODE, 復旧面積合計, 路盤厚, 計算値);

                    var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_名称CODE, 施工区分コード);
                    if (tmp単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 即日復旧()
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤1,
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = tmp単価.単位,
                            単価 = tmp単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                            CIVILコード = tmp単価.CIVILコード
                        });
                    }

                }
                if (!string.IsNullOrWhiteSpace(dm.路盤2_名称CODE))
                {
                    string 路盤厚 = 復旧用_舗装1cm換算変換(dm.路盤2_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤2_名称CODE, 復旧面積合計, 路盤厚);
                    string 計算式 = 復旧用_計算式の作成(dm.路盤2_名称CODE, 復旧面積合計, 路盤厚, 計算値);

                    var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_名称CODE, 施工区分コード);
                    if (tmp単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 即日復旧()
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤2,
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = tmp単価.単位,
                            単価 = tmp単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                            CIVILコード = tmp単価.CIVILコード
                        });
                    }

                }
                if (!string.IsNullOrWhiteSpace(dm.路盤3_名称CODE))
                {
                    string 路盤厚 = 復旧用_舗装1cm換算変換(dm.路盤3_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤3_名称CODE, 復旧面積合計, 路盤厚);
                    string 計算式 = 復旧用_計算式の作成(dm.路盤3_名称CODE, 復旧面積合計, 路盤厚, 計算値);

                    var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_名称CODE, 施工区分コード);
                    if (tmp単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 即日復旧()
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤3,
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = tmp単価.単位,
                            単価 = tmp単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                            CIVILコード = tmp単価.CIVILコード
                        });
                    }

                }
                if (!string.IsNullOrWhiteSpace(dm.路盤4_名称CODE))
                {
                    string 路盤厚 = 復旧用_舗装1cm換算変換(dm.路盤4_厚);
                    string 計算値 = 復旧用_計算値(dm.路盤4_名称CODE, 復旧面積合計, 路盤厚);
                    string 計算式 = 復旧用_計算式の作成(dm.路盤4_名称CODE, 復旧面積合計, 路盤厚, 計算値);

                    var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_名称CODE, 施工区分コード);
                    if (tmp単価.CIVILコード != 単価Util.単価設定なし)
                    {
                        result.Add(new 即日復旧()
                        {
                            Key = 計算Key.本復旧_舗装復旧_路盤4,
                            タイプ = "路盤",
                            計算式_文字 = 計算式,
                            計算式_数式 = string.Empty,
                            式 = 計算式,
                            計算値 = 計算値,
                            施工区分 = 施工区分判定(施工区分コード),
                            単位 = tmp単価.単位,
                            単価 = tmp単価.単価コード,
                            単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                            CIVILコード = tmp単価.CIVILコード
                        });
                    }
                }
            }

            // == 瀝青材
            if (!string.IsNullOrEmpty(dm.表層1_瀝青材CODE))
            {
                // The bitumen rows match the temporary side, with the area as the quantity and no
                // price filter.
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.表層1_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.表層1_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工1,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.表層2_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.表層2_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.表層2_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工2,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層1_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.基層1_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.基層1_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工3,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層2_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.基層2_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.基層2_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工4,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層3_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.基層3_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.基層3_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工5,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.基層4_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.基層4_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.基層4_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工6,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤1_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.路盤1_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤1_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工7,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤2_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.路盤2_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤2_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工8,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤3_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.路盤3_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤3_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工9,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }
            if (!string.IsNullOrEmpty(dm.路盤4_瀝青材CODE))
            {
                string 工種名 = 舗装Util.瀝青材料タイプの取得(dm.路盤4_瀝青材CODE);
                string 表示用数式 = string.Format("瀝青材散布工＝復旧面積＝{0}", 復旧面積合計.ConvertTo3DP_Str_計算用());
                string 実数式 = string.Empty;

                var tmp単価 = 単価Util.単価情報の取得_舗装コード(dm.路盤4_瀝青材CODE, 施工区分コード);
                result.Add(new 即日復旧()
                {
                    Key = 計算Key.瀝青材散布工10,
                    タイプ = 工種名,
                    計算式_文字 = 表示用数式,
                    計算式_数式 = 実数式,
                    式 = 表示用数式,
                    計算値 = 復旧面積合計.ConvertTo3DP_Str_計算用(),
                    施工区分 = 施工区分判定(施工区分コード),
                    単位 = tmp単価.単位,
                    単価 = tmp単価.単価コード,
                    単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                    CIVILコード = tmp単価.CIVILコード
                });
            }

            return result;
        }
        /// <summary>
        /// Builds one surface or base row. Interlocking (ILB) and special-block (特B) codes are
        /// measured by area alone. Every other code is measured as area times converted thickness.
        /// The row is returned even when no price exists, and the caller filters on CIVILコード.
        /// </summary>
        private 仮復旧 Create舗装_仮復旧(string 表基層名, string 舗装名称CODE, decimal 舗装厚, int 施工区分CODE, decimal 舗装_自己負担面積合計, 計算Key key)
        {
            bool ILB = 舗装Util.IsILB(舗装名称CODE);
            bool 特B = 舗装Util.Is特B(舗装名称CODE);

            decimal 舗装_数量;
            string 計算式_文字;
            string 計算式_数式;

            // The unit, price code and CIVIL code all come from this one lookup, keyed by pavement
            // code and work class.
            var tmp単価 = 単価Util.単価情報の取得_舗装コード(舗装名称CODE, 施工区分CODE);

            // 計算式,計算式数式作成
            if (ILB || (特B))
            {
                舗装_数量 = 舗装_自己負担面積合計;
                // ILB takes priority in the work name when a code reports both ILB and 特B.
                var 工種名 = ILB ? "インターロッキング撤去設置工" : "特殊ブロック設置工";
                計算式_文字 = string.Format("{0}＝舗装面積＝{1}", 工種名, 舗装_数量.ConvertTo3DP_Str_計算用());
                計算式_数式 = string.Empty;
            }
            else
            {
                // Example: an area of 2.5 and a thickness of 5.000 (from a 厚 of "50") give 12.5.
                // The formula text prints both factors and the product.
                舗装_数量 = 舗装_自己負担面積合計 * 舗装厚.ConvertTo3DP_計算用();
                計算式_文字 = string.Format("{0}＝舗装面積×舗装厚＝{1}×{2}＝{3}"
                        , "アスファルト舗装工"
                        , 舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()
                        , 舗装厚.ConvertTo3DP_Str_計算用()
                        , 舗装_数量.ConvertTo3DP_Str_計算用());
                計算式_数式 = string.Empty;
            }
            // 式 and 計算式_文字 carry the same text, and 計算式_数式 stays empty.
            return new 仮復旧() { Key = key, タイプ = 表基層名, 計算式_文字 = 計算式_文字, 計算式_数式 = 計算式_数式, 式 = 計算式_文字, 計算値 = 舗装_数量.ConvertTo3DP_Str_計算用(), 施工区分 = 施工区分判定(施工区分CODE), 単位 = tmp単価.単位, 単価 = tmp単価.単価コード, 単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード), CIVILコード = tmp単価.CIVILコード };
        }
        /// <summary>
        /// Same rules as Create舗装_仮復旧, returning a 即日復旧 row instead.
        /// </summary>
        private 即日復旧 Create舗装_即日復旧(string 表基層名, string 舗装名称CODE, decimal 舗装厚, int 施工区分CODE, decimal 舗装_自己負担面積合計, 計算Key key)
        {
            bool ILB = 舗装Util.IsILB(舗装名称CODE);
            bool 特B = 舗装Util.Is特B(舗装名称CODE);

            decimal 舗装_数量;
            string 計算式_文字;
            string 計算式_数式;

            var tmp単価 = 単価Util.単価情報の取得_舗装コード(舗装名称CODE, 施工区分CODE);

            // 計算式,計算式数式作成
            if (ILB || (特B))
            {
                舗装_数量 = 舗装_自己負担面積合計;
                var 工種名 = ILB ? "インターロッキング撤去設置工" : "特殊ブロック設置工";
                計算式_文字 = string.Format("{0}＝舗装面積＝{1}", 工種名, 舗装_数量.ConvertTo3DP_Str_計算用());
                計算式_数式 = string.Empty;
            }
            else
            {
                舗装_数量 = 舗装_自己負担面積合計 * 舗装厚.ConvertTo3DP_計算用();
                計算式_文字 = string.Format("{0}＝舗装面積×舗装厚＝{1}×{2}＝{3}"
                        , "アスファルト舗装工"
                        , 舗装_自己負担面積合計.ConvertTo3DP_Str_計算用()
                        , 舗装厚.ConvertTo3DP_Str_計算用()
                        , 舗装_数量.ConvertTo3DP_Str_計算用());
                計算式_数式 = string.Empty;
            }
            return new 即日復旧() { Key = key, タイプ = 表基層名, 計算式_文字 = 計算式_文字, 計算式_数式 = 計算式_数式, 式 = 計算式_文字, 計算値 = 舗装_数量.ConvertTo3DP_Str_計算用(), 施工区分 = 施工区分判定(施工区分CODE), 単位 = tmp単価.単位, 単価 = tmp単価.単価コード, 単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード), CIVILコード = tmp単価.CIVILコード };
        }



        /// <summary>
        /// Produces two 街渠 路盤 rows for the 路盤先行 case. The first row is area times crushed-stone
        /// thickness, priced from code 1. The second is area times (apron front + adjustment
        /// concrete − surface and base As thickness), priced from code 2.
        /// </summary>
        private List<仮復旧> Create路盤_街渠_仮復旧路盤先行ありRowData(舗装構成DataModel dm, string 舗装名称コード1, string 舗装名称コード2, decimal 復旧面積, int 施工区分コード, 取付管断面ViewModel vm, 計算Key key)
        {
            List<仮復旧> result = new List<仮復旧>();

            // The section's 街渠 thicknesses are multiplied by 100 before use. For example, "0.15"
            // becomes 15, putting them in the same units as the As thickness below.
            decimal 前厚 = vm.街渠_前厚.ConvertToDecimal() * 100;
            decimal 調整Co厚 = vm.街渠_調整Co厚.ConvertToDecimal() * 100;
            decimal 砕石厚 = vm.街渠_砕石厚.ConvertToDecimal() * 100;
            // The combined surface and base As thickness comes from 舗装Util and is scaled by 100,
            // so it can be subtracted from the 街渠 thicknesses.
            decimal 表基層のAs厚の取得 = 舗装Util.表基層のAs厚の取得(dm) * 100;

            var tmp単価 = 単価Util.単価情報の取得_舗装コード(舗装名称コード1, 施工区分コード);

            // The first row uses only the crushed-stone thickness. Its formula text shows area ×
            // thickness = value.
            decimal 計算値 = 計算Util.体積計算(復旧面積, 砕石厚);
            string 計算式_文字 = "路盤工＝復旧面積×基礎砕石厚"
                    + string.Format("＝{0}×{1}＝{2}"
                    , 復旧面積.ConvertTo3DP_Str_計算用()
                    , 砕石厚.ConvertTo3DP_Str_計算用()
                    , 計算値.ConvertTo3DP_Str_計算用());
            string 計算式_数式 = string.Empty;

            result.Add(new 仮復旧()
            {
                Key = 計算Key.路盤工_基礎砕石部,
                タイプ = "路盤(基礎砕石部)",
                計算式_文字 = 計算式_文字,
                計算式_数式 = string.Empty,
                式 = 計算式_文字
                    + Environment.NewLine
                    + 計算式_数式,
                計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                施工区分 = 施工区分判定(施工区分コード),
                単位 = tmp単価.単位,
                単価 = tmp単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                CIVILコード = tmp単価.CIVILコード
            });

            // Example: apron front 0.15, adjustment concrete 0.05 and As thickness 0.05 become 15
            // + 5 − 5 = 15 before being combined with the area. A larger As thickness would make
            // the bracket negative.
            decimal 計算値2 = 計算Util.体積計算(復旧面積, 前厚 + 調整Co厚 - 表基層のAs厚の取得);
            string 計算式_文字2 = "路盤工＝復旧面積×(ｴﾌﾟﾛﾝ前面＋調整Co厚－仮復旧AS厚)";
            string 計算式_数式2 = string.Format("{0}×({1}＋{2}－{3})＝{4}"
                       , 復旧面積.ConvertTo3DP_Str_計算用()
                       , 前厚.ConvertTo3DP_Str_計算用()
                       , 調整Co厚.ConvertTo3DP_Str_計算用()
                       , 表基層のAs厚の取得.ConvertTo3DP_Str_計算用()
                       , 計算値2.ConvertTo3DP_Str_計算用());

            // The second row is priced from code 2, which is a 発生材 layer whenever the selection
            // above found one.
            var tmp単価2 = 単価Util.単価情報の取得_舗装コード(舗装名称コード2, 施工区分コード);
            result.Add(new 仮復旧()
            {
                Key = 計算Key.路盤工,
                タイプ = "路盤",
                計算式_文字 = 計算式_文字2,
                計算式_数式 = string.Empty,
                式 = 計算式_文字2
                   + Environment.NewLine
                   + 計算式_数式2,
                計算値 = 計算値2.ConvertTo3DP_Str_計算用(),
                施工区分 = 施工区分判定(施工区分コード),
                単位 = tmp単価2.単位,
                単価 = tmp単価2.単価コード,
                単価名称 = 単価Util.単価名称の取得(tmp単価2.CIVILコード),
                CIVILコード = tmp単価2.CIVILコード
            });

            return result;
        }
        /// <summary>
        /// Produces the single 街渠 路盤 row for the case without 路盤先行. Its quantity is area times
        /// (apron front + adjustment concrete + crushed stone − As thickness), priced from 路盤1's
        /// code.
        /// </summary>
        private List<仮復旧> Create路盤_街渠_仮復旧路盤先行なしRowData(舗装構成DataModel dm, string 舗装名称コード, string 路盤厚, decimal 復旧面積, int 施工区分コード, 取付管断面ViewModel vm, 計算Key key)
        {
            List<仮復旧> result = new List<仮復旧>();

            decimal 前厚 = vm.街渠_前厚.ConvertToDecimal() * 100;
            decimal 調整Co厚 = vm.街渠_調整Co厚.ConvertToDecimal() * 100;
            decimal 砕石厚 = vm.街渠_砕石厚.ConvertToDecimal() * 100;
            decimal 表基層のAs厚の取得 = 舗装Util.表基層のAs厚の取得(dm) * 100;

            // The converted 路盤1 thickness is only used by the zero check below. It does not enter
            // the quantity.
            string 調整舗装厚 = 復旧用_舗装1cm換算変換(路盤厚);
            // Example: 15 + 5 + 10 − 5 = 25 for thicknesses of "0.15", "0.05" and "0.10" with an
            // As thickness of 0.05.
            decimal 計算値 = 計算Util.体積計算(復旧面積, 前厚 + 調整Co厚 + 砕石厚 - 表基層のAs厚の取得);

            var tmp単価 = 単価Util.単価情報の取得_舗装コード(舗装名称コード, 施工区分コード);
            string 計算式_文字 = "路盤工＝復旧面積×(ｴﾌﾟﾛﾝ前面＋調整Co厚＋基礎砕石厚－仮復旧AS厚)";
            string 計算式_数式 = string.Format("{0}×({1}＋{2}＋{3}－{4})＝{5}"
                       , 復旧面積.ConvertTo3DP_Str_計算用()
                       , 前厚.ConvertTo3DP_Str_計算用()
                       , 調整Co厚.ConvertTo3DP_Str_計算用()
                       , 砕石厚.ConvertTo3DP_Str_計算用()
                       , 表基層のAs厚の取得.ConvertTo3DP_Str_計算用()
                       , 計算値.ConvertTo3DP_Str_計算用()
                       );

            // When 路盤1's converted thickness is zero, an empty list is returned even though the 街渠
            // quantity was already computed.
            if (調整舗装厚.ConvertToDecimal().Equals(0))
            {
                return result;
            }

            result.Add(new 仮復旧()
            {
                Key = 計算Key.路盤工,
                タイプ = "路盤",
                計算式_文字 = 計算式_文字,
                計算式_数式 = string.Empty,
                式 = 計算式_文字
                       + Environment.NewLine
                       + 計算式_数式,
                計算値 = 計算値.ConvertTo3DP_Str_計算用(),
                施工区分 = 施工区分判定(施工区分コード),
                単位 = tmp単価.単位,
                単価 = tmp単価.単価コード,
                単価名称 = 単価Util.単価名称の取得(tmp単価.CIVILコード),
                CIVILコード = tmp単価.CIVILコード
            });

            return result;
        }
        #endregion
        #region 材料
        /// <summary>
        /// Returns the saved materials list when a previous calculation exists. Otherwise it builds
        /// one 材料 per cached default entry, and the work class rule picks each entry's CIVIL code.
        /// </summary>
        private List<材料> 材料List作成(公ます詳細ViewModel data)
        {
            List<材料> result = new List<材料>();
            // A non-null 計算実行vm means a prior calculation. Its 材料List is reused as is, after any
            // blank CIVIL codes are filled in.
            if (!(data.計算実行vm is null))
            {
                foreach (var toSave in data.計算実行vm.復旧計算vm.材料List)
                {
                    // Each lookup is wrapped separately, so one failing 単価 leaves only that item's
                    // CIVIL code blank, and the rest are still processed.
                    try
                    {
                        if (string.IsNullOrWhiteSpace(toSave.CIVILコード))
                        {
                            toSave.CIVILコード = 単価Util.CIVILコードの取得(toSave.単価);
                        }
                    }
                    catch (Exception)
                    {
                        //CIVILコードが取得できない場合はスルー
                    }
                }
                // Returns the very list object held in data, so later changes to the returned list
                // also show up in data.
                result = data.計算実行vm.復旧計算vm.材料List;
                return result;
            }
            // is夜 is true exactly when the detail's 施工区分CODE is 0.
            bool is夜 = data.公ます_施工区分CODE == 0;
            foreach (var item in CacheDataStore.復旧デフォルトList)
            {
                var tmp = 単価Util.単価情報の取得(item.CIVILコード);
                // In this branch each default keeps its own CIVIL code and its own 施工区分コード.
                if (is夜)
                {
                    result.Add(new 材料() { 式 = 単価Util.単価名称の取得(item.CIVILコード), 施工区分 = 施工区分判定(item.施工区分コード), 単位 = 単価Util.単位の取得(item.CIVILコード), 単価 = tmp.単価コード, CIVILコード = item.CIVILコード });
                }
                else
                {
                    // Otherwise the code goes through 計算実行用_区分の変更 with "夜", and the third tuple
                    // item supplies the replacement price data. The row takes the detail's work
                    // class instead of the entry's.
                    tmp = 単価Util.計算実行用_区分の変更(item.CIVILコード, string.Empty, "夜").Item3;
                    result.Add(new 材料() { 式 = 単価Util.単価名称の取得(tmp.CIVILコード), 施工区分 = 施工区分判定(data.公ます_施工区分CODE), 単位 = 単価Util.単位の取得(tmp.CIVILコード), 単価 = tmp.単価コード, CIVILコード = tmp.CIVILコード });
                }

            }
            return result;
        }
        #endregion
        #region 共通
        /// <summary>
        /// 公ます断面の復旧面積の取得
        /// </summary>
        /// <param name="data"></param>
        /// <param name="新設桝コード"></param>
        /// <param name="公ます_掘削幅"></param>
        /// <returns></returns>
        private string 公ます断面復旧面積取得(公ます断面ViewModel data, int 新設桝コード, string 公ます_掘削幅)
        {
            // On 路面状況 0, round 桝 take the 計算諸元_復旧面積 entry and other 桝 take 計算諸元_舗装部復旧面積. Every
            // other surface uses 計算諸元_復旧面積. When no matching entry exists, FirstOrDefault yields
            // null.
            string 復旧面積 = string.Empty;
            //本復旧 : 公ます → 路面状況が非舗装
            if (data.路面状況CODE.Equals(0))
            {
                if (桝Util.Is丸型桝(新設桝コード))
                {
                    復旧面積 = data.公ます断面計算.計算諸元List
                        .Where(a => a.Key.Equals(計算Key.計算諸元_復旧面積))
                        .Select(a => a.計算諸元用_計算値)
                        .FirstOrDefault();
                }
                else
                {
                    復旧面積 = data.公ます断面計算.計算諸元List
                        .Where(a => a.Key.Equals(計算Key.計算諸元_舗装部復旧面積))
                        .Select(a => a.計算諸元用_計算値)
                        .FirstOrDefault();
                }
            }
            else
            {
                復旧面積 = data.公ます断面計算.計算諸元List
                    .Where(a => a.Key.Equals(計算Key.計算諸元_復旧面積))
                    .Select(a => a.計算諸元用_計算値)
                    .FirstOrDefault();
            }

            return 復旧面積;
        }

        /// <summary>
        /// 取付管断面の復旧面積の取得
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string 取付管断面復旧面積取得(取付管断面ViewModel data)
        {
            // Always reads the 計算諸元_復旧面積 entry and yields null when it is absent.
            string 復旧面積 = data.取付管断面計算.計算諸元List
                .Where(a => a.Key.Equals(計算Key.計算諸元_復旧面積))
                .Select(a => a.計算諸元用_計算値)
                .FirstOrDefault();

            return 復旧面積;
        }

        /// <summary>
        /// 復旧用の舗装1cm換算変換
        /// </summary>
        /// <param name="舗装厚">舗装厚</param>
        /// <returns></returns>
        private string 復旧用_舗装1cm換算変換(string 舗装厚)
        {
            // Example: "50" → 50 / 10 = 5 → "5.000", and "35" → "3.500". The result is a string,
            // so callers convert it back before multiplying.
            return (舗装厚.ConvertToDecimal() / 10).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
        }


        /// <summary>
        /// 復旧用 舗装別工種名取得
        /// </summary>
        /// <param name="舗装コード">舗装コード</param>
        /// <returns></returns>
        private string 復旧用_舗装別工種名の取得(string 舗装コード)
        {
            // First() throws InvalidOperationException when the code is not in the cached 舗装List.
            // Unknown タイプ values fall through to "路盤工".
            switch (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ)
            {
                case "As":
                    return "ｱｽﾌｧﾙﾄ舗装工";
                case "Co":
                    return "ｺﾝｸﾘｰﾄ舗装工";
                case "Co有筋":
                    return "ｺﾝｸﾘｰﾄ舗装工";
                case "ILB":
                    return "ｲﾝﾀｰﾛｯｷﾝｸﾞ撤去設置工";
                case "特B":
                    return "特殊ﾌﾞﾛｯｸ設置工";
                case "ﾀｯｸ":
                    return "瀝青材散布工";
                case "ﾌﾟﾗｲﾑ":
                    return "瀝青材散布工";
                case "透水性ｼｰﾄ":
                    return "透水性ｼｰﾄ";
                default:
                    return "路盤工";
            }
        }

        /// <summary>
        /// 復旧用 計算式の作成
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <param name="復旧面積"></param>
        /// <param name="舗装厚"></param>
        /// <param name="計算値"></param>
        /// <returns></returns>
        private string 復旧用_計算式の作成(string 舗装コード, decimal 復旧面積, string 舗装厚, string 計算値)
        {
            // "As", "Co" and "Co有筋" produce an area × 舗装厚 formula, and the three 路盤-like types
            // produce area × 路盤厚. Any other type shows the area alone. This list must stay in step
            // with the type list in 復旧用_計算値, or the text and the value will disagree.
            switch (CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ)
            {
                case "As":
                    return string.Format("{0}＝復旧面積×舗装厚＝{1}×{2}＝{3}", 復旧用_舗装別工種名の取得(舗装コード), 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入), 舗装厚, 計算値);
                case "Co":
                    return string.Format("{0}＝復旧面積×舗装厚＝{1}×{2}＝{3}", 復旧用_舗装別工種名の取得(舗装コード), 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入), 舗装厚, 計算値);
                case "Co有筋":
                    return string.Format("{0}＝復旧面積×舗装厚＝{1}×{2}＝{3}", 復旧用_舗装別工種名の取得(舗装コード), 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入), 舗装厚, 計算値);
                case "路盤":
                    return string.Format("{0}＝復旧面積×路盤厚＝{1}×{2}＝{3}", 復旧用_舗装別工種名の取得(舗装コード), 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入), 舗装厚, 計算値);
                case "路盤発生材":
                    return string.Format("{0}＝復旧面積×路盤厚＝{1}×{2}＝{3}", 復旧用_舗装別工種名の取得(舗装コード), 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入), 舗装厚, 計算値);
                case "遮断砂":
                    return string.Format("{0}＝復旧面積×路盤厚＝{1}×{2}＝{3}", 復旧用_舗装別工種名の取得(舗装コード), 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入), 舗装厚, 計算値);
                default:
                    return string.Format("{0}＝復旧面積＝{1}", 復旧用_舗装別工種名の取得(舗装コード), 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
            }
        }
        /// <summary>
        /// 計算値の取得
        /// </summary>
        /// <param name="舗装コード"></param>
        /// <param name="復旧面積"></param>
        /// <param name="舗装厚"></param>
        /// <returns></returns>
        private string 復旧用_計算値(string 舗装コード, decimal 復旧面積, string 舗装厚)
        {
            // The same six types give a volume from area and thickness. Every other type returns
            // the area, rounded at the fourth decimal place.
            string tmp = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;
            if (tmp == "As" || tmp == "Co" || tmp == "Co有筋"
                || tmp == "路盤" || tmp == "路盤発生材" || tmp == "遮断砂")
            {
                return 計算Util.体積計算(復旧面積, 舗装厚.ConvertToDecimal()).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
            else
            {
                return 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
        }
        /// <summary>
        /// 計算式の取得
        /// </summary>
        /// <returns></returns>
        private string 復旧用_街渠_計算式の作成(string 舗装コード, int 復旧タイプコード, decimal 復旧面積, string 舗装厚, string 計算値
            , 取付管断面ViewModel vm)
        {
            string type = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First().タイプ;

            decimal 前厚 = vm.街渠_前厚.ConvertToDecimal() * 100;
            decimal 後厚 = vm.街渠_後厚.ConvertToDecimal() * 100;
            decimal 調整Co厚 = vm.街渠_調整Co厚.ConvertToDecimal() * 100;
            decimal 砕石厚 = vm.街渠_砕石厚.ConvertToDecimal() * 100;

            // The result stays empty whenever Is路盤先行 is true for the given type code.
            string result = string.Empty;
            if (!Is路盤先行(復旧タイプコード))
            {
                result = "路盤工＝復旧面積×(ｴﾌﾟﾛﾝ前面＋調整Co厚＋基礎砕石厚－仮復旧AS厚)" + Environment.NewLine +
                    string.Format("{0}×({1}＋{2}＋{3}－{4})＝{5}");
            }
            return result;
        }

        /// <summary>
        /// 計算値の取得
        /// </summary>
        /// <returns></returns>
        private string 復旧用_街渠_計算値(string 舗装コード, int 復旧タイプコード, decimal 復旧面積, string 舗装厚
            , 取付管断面ViewModel vm)
        {
            // Like 復旧用_計算値, the result depends only on the pavement type, the area and the
            // thickness string.
            舗装EntityDataModel tmp = CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).First();

            decimal 前厚 = vm.街渠_前厚.ConvertToDecimal() * 100;
            decimal 後厚 = vm.街渠_後厚.ConvertToDecimal() * 100;
            decimal 調整Co厚 = vm.街渠_調整Co厚.ConvertToDecimal() * 100;
            decimal 砕石厚 = vm.街渠_砕石厚.ConvertToDecimal() * 100;

            string type = tmp.タイプ;
            if (type == "As" || type == "Co" || type == "Co有筋"
                || type == "路盤" || type == "路盤発生材" || type == "遮断砂")
            {

                return 計算Util.体積計算(復旧面積, 舗装厚.ConvertToDecimal()).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
            else
            {
                return 復旧面積.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入);
            }
        }

        /// <summary>
        /// 復旧計算の舗装構成DataModel取得
        /// </summary>
        /// <param name="vm">公ます断面 or 取付管断面</param>
        /// <returns>舗装構成DataModel</returns>
        private 舗装構成DataModel 復旧タイプ別_舗装データの取得(舗装構成ViewModel vm, int 復旧タイプコード)
        {
            // Picks which stored layer set of the pavement applies. Codes 2 and 10 take 本復旧, and 7
            // takes 委託復旧. Codes 1, 4, 6, 9, 12 and 15 take 路盤先行あり. Every other code, including
            // unknown ones, takes 路盤先行なし.
            switch (復旧タイプコード)
            {
                case 0:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 1:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 2:
                    return vm.舗装構成_本復旧;
                case 3:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 4:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 5:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 6:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 7:
                    return vm.舗装構成_委託復旧;
                case 8:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 9:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 10:
                    return vm.舗装構成_本復旧;
                case 11:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 12:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                case 13:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 14:
                    return vm.舗装構成_仮復旧_路盤先行なし;
                case 15:
                    return vm.舗装構成_仮復旧_路盤先行あり;
                default:
                    return vm.舗装構成_仮復旧_路盤先行なし;
            }
        }

        /// <summary>
        /// Gives every section an Index equal to its position in its own list, so labels read
        /// 断面(1), 断面(2) and so on. It also copies that index, a section type and the work class
        /// into each non-null 舗装構成.
        /// </summary>
        private void 断面の連番調整(List<公ます断面ViewModel> 公ます断面List, List<取付管断面ViewModel> 取付管断面List)
        {
            // The projection is executed by ToList purely for its side effect: every section,
            // including those without a pavement, gets its position as Index.
            var 公ます断面Finded = 公ます断面List.Select((a, i) =>
            {
                a.Index = i;
                return a;
            }).ToList();

            var 取付管断面Finded = 取付管断面List.Select((a, i) =>
            {
                a.Index = i;
                return a;
            }).ToList();

            // The counter advances for every section, even one without a pavement. For example,
            // sections A (pavement), B (null) and C (pavement) keep indexes 0, 1 and 2, so C still
            // prints as 断面(3).
            int index = 0;
            公ます断面List.ForEach(a =>
            {
                if (a.舗装構成 != null)
                {
                    a.Index = index;
                    a.舗装構成.Index = index;
                    // Marks the pavement as belonging to a 桝 section and copies the section's work
                    // class into it. The grouping keys and later lookups read the work class from
                    // the section itself.
                    a.舗装構成.Type = 舗装情報タイプ.桝断面;
                    a.舗装構成.施工区分CODE = a.施工区分CODE;
                }
                index++;
            });
            index = 0;
            // The 取付管 list is numbered on its own from 0, so a 取付管 section and a 公ます section can
            // both print as 断面(1).
            取付管断面List.ForEach(a =>
            {
                if (a.舗装構成 != null)
                {
                    a.Index = index;
                    a.舗装構成.Index = index;
                    a.舗装構成.Type = 舗装情報タイプ.取付管断面;
                    a.舗装構成.施工区分CODE = a.施工区分CODE;
                }
                index++;
            });
        }
        #endregion
    }
}
