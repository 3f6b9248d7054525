/*
 * Builds one 取付管断面計算ViewModel for each entry of data.取付管断面List, in list order, and returns them as
 * a list. Each segment's 路面状況CODE picks a per-surface service; for 街渠 the 特殊堀 type then picks one
 * of two services. Each service first builds a calculation basis with 計算諸元作成, and its List作成
 * methods then read that basis. Before the loop, values are taken from the first 公ます断面 with code
 * 0: an excavation width and a flag comparing 掘削延長 with the L-type gutter width. Only the paved
 * branches use them. Each finished model is also written back onto its source segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.取付管断面;
using 精算システム_公ます.Service.計算実行.取付管断面;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.計算実行
{
    public class 取付管断面計算Service
    {
        /// <summary>
        /// One instance of each per-surface service belongs to this object and is reused for every
        /// segment and call.
        /// </summary>
        private 舗装計算Service _舗装計算Service = new 舗装計算Service();
        private L形側溝計算Service _L形側溝計算Service = new L形側溝計算Service();
        private U字溝計算Service _U字溝計算Service = new U字溝計算Service();
        private 街渠_特殊堀あり計算Service _街渠_特殊堀あり計算Service = new 街渠_特殊堀あり計算Service();
        private 街渠_特殊堀なし計算Service _街渠_特殊堀なし計算Service = new 街渠_特殊堀なし計算Service();
        private 境界ブロック計算Service _境界ブロック計算Service = new 境界ブロック計算Service();
        private 植栽ブロック計算Service _植栽ブロック計算Service = new 植栽ブロック計算Service();
        private 植樹帯計算Service _植樹帯計算Service = new 植樹帯計算Service();
        private 土砂堀計算Service _土砂堀計算Service = new 土砂堀計算Service();
        private 特殊堀計算Service _特殊堀計算Service = new 特殊堀計算Service();
        private 歩道止石計算Service _歩道止石計算Service = new 歩道止石計算Service();

        /// <summary>
        /// 取付管断面計算ViewModelを作成
        /// </summary>
        /// <param name="data">公ます詳細データ</param>
        /// <returns>取付管断面計算ViewModel</returns>
        public List<精算システム_公ます.Model.ViewModel.計算実行.取付管断面計算ViewModel> CreateViewModel(精算システム_公ます.Model.ViewModel.公ます入力.公ます詳細ViewModel data)
        {
            // Starts as the 公ます excavation width and is replaced below only by a non-blank width
            // from the first code-0 公ます segment. It feeds only the two paved cutting lists.
            var 掘削幅 = data.公ます_掘削幅;
            var modelList = new List<精算システム_公ます.Model.ViewModel.計算実行.取付管断面計算ViewModel>();
            var isUseSekoTanka = data.施工単価使用CODE.Equals((int) Const.施工単価使用.使用する);
            var isL型桝 = Util.桝Util.IsL型桝(data.公ます_新設桝CODE);
            // Filters the 公ます segments, not the attachment-pipe ones, keeping the first whose
            // 路面状況CODE is 0.
            var 掘削延長Seg = data.公ます断面List.Where(a => a.路面状況CODE == 0).FirstOrDefault();
            //掘削延長Segで最初に登録されている路面状況「舗装」のデータからL型側溝ｂと掘削延長を比較し、汎用調書を出力に使用する
            var isHanyou = false;
            if (掘削延長Seg != null)
            {
                // A null, empty or whitespace width keeps the 公ます_掘削幅 value.
                if (!string.IsNullOrWhiteSpace(掘削延長Seg.掘削幅))
                {
                    掘削幅 = 掘削延長Seg.掘削幅;
                }
                // Both strings pass through ConvertTo3DP_計算用 before the comparison. With no code-0
                // segment the flag stays false.
                isHanyou = 掘削延長Seg.掘削延長.ConvertTo3DP_計算用() == 掘削延長Seg.桝_L型側溝_幅.ConvertTo3DP_計算用();
            }

            // Pairs each segment with its zero-based position so the first segment can be
            // recognised by index.
            foreach (var (seg, index) in data.取付管断面List.Select((value, index) => (value, index)))
            {
                var model = new 精算システム_公ます.Model.ViewModel.計算実行.取付管断面計算ViewModel();
                model.取付管断面ID = seg.取付管断面ID;
                var isFirstSegment = index == 0;
                // Compares by reference against the final element, so the first and last flags can
                // both be true when there is one segment.
                var isLastSegment = seg == data.取付管断面List.Last();
                //路面状況が公ますの幅を代用して使うか
                var isKousyuUseOhimasu = (data.公ます断面List == null || !data.公ます断面List.Any()) ? false : true;
                // The total number of attachment-pipe segments, not this segment's position. It is
                // passed only to the paved cutting lists.
                var kousuu = data.取付管断面List.Count();

                // The walkway and roadway paved codes share one calculation path. Only the 路面状況
                // stored on the model tells them apart.
                if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.舗装_歩) ||
                    seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.舗装_車))
                {
                    if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.舗装_歩))
                    {
                        model.路面状況 = Const.公ます属性.取付管_路面状況.舗装_歩;
                    }
                    else
                    {
                        model.路面状況 = Const.公ます属性.取付管_路面状況.舗装_車;
                    }

                    // Every branch builds its basis from data.取付管_掘削幅; the overridden 掘削幅 above is
                    // not used here.
                    var keisanShogen = _舗装計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                    model.計算諸元List = _舗装計算Service.計算諸元List作成(seg, keisanShogen);
                    // Only the paved branch gets the position flags, the 公ます-derived width,
                    // segment count, L-type flag and 汎用 flag. Every other surface is calculated
                    // from the segment and its basis alone.
                    model.舗装版切断工List = _舗装計算Service.舗装版切断工List作成(seg, keisanShogen, isFirstSegment, isLastSegment, 掘削幅, isKousyuUseOhimasu, kousuu, isL型桝, isHanyou);
                    model.舗装版切断工_斜め切断工List = _舗装計算Service.舗装版切断工_斜め切断List作成(seg, keisanShogen, 掘削幅, isFirstSegment, isLastSegment, isKousyuUseOhimasu, kousuu, isL型桝, isHanyou);
                    model.舗装版破砕工List = _舗装計算Service.舗装版破砕工List作成(seg, keisanShogen);

                    model.掘削工_路盤_砕石_掘削List = _舗装計算Service.掘削工_路盤_砕石_掘削List作成(seg, keisanShogen);
                    model.掘削工_路盤_遮断砂_掘削List = _舗装計算Service.掘削工_路盤_遮断砂_掘削List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _舗装計算Service.掘削工_路床掘削List作成(seg, keisanShogen);
                    model.埋戻工List = _舗装計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.街渠))
                {
                    // 街渠 dispatches again on the 特殊堀 type string. A type matching neither constant
                    // leaves 路面状況 unset and no cost lists built.
                    if (seg.街渠_特殊堀タイプCODE.Equals(文字属性.街渠_タイプ_特殊堀無し))
                    {
                        model.路面状況 = Const.公ます属性.取付管_路面状況.街渠;
                        var keisanShogen = _街渠_特殊堀なし計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                        model.計算諸元List = _街渠_特殊堀なし計算Service.計算諸元List作成(seg, keisanShogen);
                        model.舗装版切断工List = _街渠_特殊堀なし計算Service.舗装版切断工List作成(seg, keisanShogen);
                        model.舗装版破砕工List = _街渠_特殊堀なし計算Service.舗装版破砕工List作成(seg, keisanShogen);

                        model.掘削工_路盤_砕石_掘削List = _街渠_特殊堀なし計算Service.掘削工_砕石掘削List作成(seg, keisanShogen);
                        model.掘削工_路床掘削List = _街渠_特殊堀なし計算Service.掘削工_路床掘削List作成(seg, keisanShogen);
                        model.埋戻工List = _街渠_特殊堀なし計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                        model.復旧List = _街渠_特殊堀なし計算Service.復旧List作成(seg, keisanShogen);
                    }
                    else if (seg.街渠_特殊堀タイプCODE.Equals(文字属性.街渠_タイプ_特殊堀あり))
                    {
                        model.路面状況 = Const.公ます属性.取付管_路面状況.街渠;
                        // With 特殊堀, only subgrade excavation and backfill are built. There are no
                        // cutting, crushing, crushed-stone or restoration lists.
                        var keisanShogen = _街渠_特殊堀あり計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                        model.計算諸元List = _街渠_特殊堀あり計算Service.計算諸元List作成(seg, keisanShogen);
                        model.掘削工_路床掘削List = _街渠_特殊堀あり計算Service.掘削工_路床掘削List作成(seg, keisanShogen);
                        model.埋戻工List = _街渠_特殊堀あり計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                    }
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.L形側溝))
                {
                    model.路面状況 = Const.公ます属性.取付管_路面状況.L形側溝;
                    var keisanShogen = _L形側溝計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                    model.計算諸元List = _L形側溝計算Service.計算諸元List作成(seg, keisanShogen);
                    // L形側溝 is the one block-type surface using the 計上あり cutting variant. The
                    // others use 計上なし, each passing its own block and base-concrete thickness
                    // fields.
                    model.舗装版切断工List = _L形側溝計算Service.共通_計上あり_舗装版切断工List作成(seg, keisanShogen,
                                                    seg.L形側溝_ブロック厚, seg.L形側溝_基礎Co厚);
                    model.舗装版破砕工List = _L形側溝計算Service.共通_ブロック系_舗装版破砕工List作成(seg, keisanShogen, Const.公ます属性.取付管_路面状況.L形側溝);
                    model.掘削工_路盤_砕石_掘削List = _L形側溝計算Service.共通_ブロック系_掘削工_砕石掘削List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _L形側溝計算Service.共通_ブロック系_掘削工_路床掘削List作成(seg, keisanShogen);
                    model.埋戻工List = _L形側溝計算Service.共通_ブロック系_埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                    model.復旧List = _L形側溝計算Service.復旧List作成(seg, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.境界ブロック))
                {
                    model.路面状況 = Const.公ます属性.取付管_路面状況.境界ブロック;
                    var keisanShogen = _境界ブロック計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                    model.計算諸元List = _境界ブロック計算Service.計算諸元List作成(seg, keisanShogen);
                    // The 境界ブロック passed to the crushing call identifies the surface to the shared
                    // block-type method.
                    model.舗装版切断工List = _境界ブロック計算Service.共通_計上なし_舗装版切断工List作成(seg, keisanShogen,
                                                    seg.境界ブロック_ブロック厚, seg.境界ブロック_基礎Co厚);
                    model.舗装版破砕工List = _境界ブロック計算Service.共通_ブロック系_舗装版破砕工List作成(seg, keisanShogen, Const.公ます属性.取付管_路面状況.境界ブロック);
                    model.掘削工_路盤_砕石_掘削List = _境界ブロック計算Service.共通_ブロック系_掘削工_砕石掘削List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _境界ブロック計算Service.共通_ブロック系_掘削工_路床掘削List作成(seg, keisanShogen);
                    model.埋戻工List = _境界ブロック計算Service.共通_ブロック系_埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                    model.復旧List = _境界ブロック計算Service.復旧List作成(seg, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.歩道止石))
                {
                    model.路面状況 = Const.公ます属性.取付管_路面状況.歩道止石;
                    // Follows the same block-type sequence as 境界ブロック, with the 歩道止石 thickness
                    // fields.
                    var keisanShogen = _歩道止石計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                    model.計算諸元List = _歩道止石計算Service.計算諸元List作成(seg, keisanShogen);
                    model.舗装版切断工List = _歩道止石計算Service.共通_計上なし_舗装版切断工List作成(seg,
                                                keisanShogen, seg.歩道止石_ブロック厚, seg.歩道止石_基礎Co厚);
                    model.舗装版破砕工List = _歩道止石計算Service.共通_ブロック系_舗装版破砕工List作成(seg, keisanShogen, Const.公ます属性.取付管_路面状況.歩道止石);
                    model.掘削工_路盤_砕石_掘削List = _歩道止石計算Service.共通_ブロック系_掘削工_砕石掘削List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _歩道止石計算Service.共通_ブロック系_掘削工_路床掘削List作成(seg, keisanShogen);
                    model.埋戻工List = _歩道止石計算Service.共通_ブロック系_埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                    model.復旧List = _歩道止石計算Service.復旧List作成(seg, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.U字溝))
                {
                    model.路面状況 = Const.公ます属性.取付管_路面状況.U字溝;
                    var keisanShogen = _U字溝計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                    model.計算諸元List = _U字溝計算Service.計算諸元List作成(seg, keisanShogen);
                    model.舗装版切断工List = _U字溝計算Service.共通_計上なし_舗装版切断工List作成(seg, keisanShogen,
                                                        seg.U字溝_U字構厚, seg.U字溝_基礎Co厚);
                    // U字溝 builds crushing and crushed-stone excavation with its own methods, not
                    // the shared block-type ones. It then returns to the shared methods for
                    // subgrade excavation and backfill.
                    model.舗装版破砕工List = _U字溝計算Service.舗装版破砕工List作成(seg, keisanShogen);
                    model.掘削工_路盤_砕石_掘削List = _U字溝計算Service.掘削工_砕石掘削List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _U字溝計算Service.共通_ブロック系_掘削工_路床掘削List作成(seg, keisanShogen);
                    model.埋戻工List = _U字溝計算Service.共通_ブロック系_埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                    model.復旧List = _U字溝計算Service.復旧List作成(seg, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.植栽ブロック))
                {
                    model.路面状況 = Const.公ます属性.取付管_路面状況.植栽ブロック;
                    var keisanShogen = _植栽ブロック計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                    model.計算諸元List = _植栽ブロック計算Service.計算諸元List作成(seg, keisanShogen);
                    model.舗装版切断工List = _植栽ブロック計算Service.共通_計上なし_舗装版切断工List作成(seg, keisanShogen,
                                                        seg.植栽ブロック_ブロック厚, seg.植栽ブロック_基礎Co厚);
                    model.舗装版破砕工List = _植栽ブロック計算Service.共通_ブロック系_舗装版破砕工List作成(seg, keisanShogen, Const.公ます属性.取付管_路面状況.植栽ブロック);
                    model.掘削工_路盤_砕石_掘削List = _植栽ブロック計算Service.共通_ブロック系_掘削工_砕石掘削List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _植栽ブロック計算Service.共通_ブロック系_掘削工_路床掘削List作成(seg, keisanShogen);
                    model.埋戻工List = _植栽ブロック計算Service.共通_ブロック系_埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                    model.復旧List = _植栽ブロック計算Service.復旧List作成(seg, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.植樹帯))
                {
                    model.路面状況 = Const.公ます属性.取付管_路面状況.植樹帯;
                    // 植樹帯 adds 客土 excavation and 客土 backfill lists beside the normal subgrade
                    // excavation and backfill, and builds no paving lists.
                    var keisanShogen = _植樹帯計算Service.計算諸元作成(data.取付管_掘削幅, seg);

                    model.計算諸元List = _植樹帯計算Service.計算諸元List作成(seg, keisanShogen);
                    model.客土掘削工List = _植樹帯計算Service.掘削工_客土掘削List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _植樹帯計算Service.掘削工_路床掘削List作成(seg, keisanShogen);
                    model.埋戻工List = _植樹帯計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                    model.客土埋戻工List = _植樹帯計算Service.客土埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.土砂堀))
                {
                    model.路面状況 = Const.公ます属性.取付管_路面状況.土砂堀;
                    var keisanShogen = _土砂堀計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                    model.計算諸元List = _土砂堀計算Service.計算諸元List作成(seg, keisanShogen);

                    // Soil excavation builds only subgrade excavation and backfill, through the
                    // shared 共通_ methods of its service.
                    model.掘削工_路床掘削List = _土砂堀計算Service.共通_掘削工_路床掘削List作成(seg, keisanShogen);
                    model.埋戻工List = _土砂堀計算Service.共通_埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.取付管_路面状況.特殊堀))
                {
                    model.路面状況 = Const.公ます属性.取付管_路面状況.特殊堀;
                    // This 特殊堀 service takes the attachment-pipe width here, unlike the 公ます 特殊堀
                    // basis that is built from the segment alone.
                    var keisanShogen = _特殊堀計算Service.計算諸元作成(data.取付管_掘削幅, seg);
                    model.計算諸元List = _特殊堀計算Service.計算諸元List作成(seg, keisanShogen);

                    model.掘削工_路床掘削List = _特殊堀計算Service.掘削工_路床掘削List作成(seg, keisanShogen);
                    model.埋戻工List = _特殊堀計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                }
                // There is no fallback branch: an unknown code still adds a model carrying only
                // 取付管断面ID, keeping one entry per segment.
                modelList.Add(model);
                // Writes the result back onto the input segment, so callers holding data see it
                // without the returned list.
                seg.取付管断面計算 = model;
            }
            return modelList;
        }
    }
}
