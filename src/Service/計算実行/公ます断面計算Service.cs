/*
 * Builds one 公ます断面計算ViewModel for each entry of data.公ます断面List, in list order, and returns them as
 * a list. Each segment goes to a per-surface service chosen by its 路面状況CODE; for 桝 segments the
 * 新設桝CODE then picks the round or L-type service. Every chosen service is called twice in a fixed
 * order: first 計算諸元作成 builds the shared calculation basis, then each List作成 method builds one cost
 * list from it. The 掘削深 of the first segment with code 0 and the 桝 master record are read once and
 * shared by all segments. Each finished model is also written back onto its source segment.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.計算諸元Data.公ます断面;
using 精算システム_公ます.Service.計算実行.公ます断面;
using 精算システム_公ます.Util;

namespace 精算システム_公ます.Service.計算実行
{
    public class 公ます断面計算Service : 計算BaseService
    {
        /// <summary>
        /// One instance of each per-surface service belongs to this object and is reused for every
        /// segment of every call.
        /// </summary>
        private 丸ます計算Service _丸ます計算Service = new 丸ます計算Service();
        private Lます計算Service _Lます計算Service = new Lます計算Service();
        private 境界ブロック計算Service _境界ブロック計算Service = new 境界ブロック計算Service();
        private 土砂堀計算Service _土砂堀計算Service = new 土砂堀計算Service();
        private 特殊堀計算Service _特殊堀計算Service = new 特殊堀計算Service();
        private セットバック舗装計算Service _セットバック舗装計算Service = new セットバック舗装計算Service();

        /// <summary>
        /// 公ます断面計算ViewModelを作成
        /// </summary>
        /// <param name="data">公ます詳細データ</param>
        /// <returns>公ます断面計算ViewModel</returns>
        public List<精算システム_公ます.Model.ViewModel.計算実行.公ます断面計算ViewModel> CreateViewModel(精算システム_公ます.Model.ViewModel.公ます入力.公ます詳細ViewModel data)
        {
            var viewModelList = new List<精算システム_公ます.Model.ViewModel.計算実行.公ます断面計算ViewModel>();
            //桝Masterから桝の情報を取得し利用する
            var masu = Util.桝Util.桝データの取得(data.公ます_新設桝CODE);

            //掘削深は最初に登録されているレコードを使用するため先に取得しておく
            var headSeg = data.公ます断面List.Where((公ます断面ViewModel a) => { return a.路面状況CODE.Equals(0); }).FirstOrDefault();
            // Stays an empty string when no segment has 路面状況CODE 0, and that empty value is then
            // what the 境界ブロック, 土砂堀 and セットバック舗装 branches receive as their 掘削深.
            var buriHaba = string.Empty;
            //施工単価を使うか
            var isUseSekoTanka = data.施工単価使用CODE.Equals((int)Const.施工単価使用.使用する);
            if (headSeg != null)
            {
                buriHaba = headSeg.掘削深;
            }

            // A segment whose code matches no branch still gets a model with only 桝断面ID set, so
            // the returned list always has one entry per input segment.
            foreach (var seg in data.公ます断面List)
            {
                var model = new 精算システム_公ます.Model.ViewModel.計算実行.公ます断面計算ViewModel();
                model.桝断面ID = seg.桝断面ID;
                // Compares by reference against the final element. The loop body runs only on a
                // non-empty list, so the index here is never negative.
                var isLastSegment = seg == data.公ます断面List[data.公ます断面List.Count() - 1];
                //切断の掘削幅を取得する
                var sekkanHaba = 取付管掘削幅の取得(data.公ます_掘削幅, seg.掘削幅, data.取付管_掘削幅, data.取付管断面List);
                if (seg.路面状況CODE.Equals((int)Const.公ます属性.公ます_路面状況.桝))
                {
                    model.路面状況 = Const.公ます属性.公ます_路面状況.桝;
                    // A 桝 that is not round goes down the L-type path, so any code the round check
                    // rejects is handled as an L 桝.
                    if (Util.桝Util.Is丸型桝(data.公ます_新設桝CODE))
                    {
                        LogService.PrintDebugLog("[計算実行][データ作成]:丸ます");
                        // The round path builds its basis from the 桝 and lid codes. It does not
                        // use the master record fetched above.
                        var keisanShogen = _丸ます計算Service.計算諸元作成(data.公ます_掘削幅, data.公ます_新設桝CODE, data.公ます_新設桝蓋CODE, seg);
                        model.計算諸元List = _丸ます計算Service.計算諸元List作成(seg, keisanShogen);
                        model.舗装版切断工List = _丸ます計算Service.舗装版切断工List作成(seg, sekkanHaba, keisanShogen, isLastSegment);
                        model.舗装版切断工_斜め切断工List = _丸ます計算Service.共通_舗装版切断工_斜め切断List作成(seg, sekkanHaba, keisanShogen, isLastSegment);
                        model.舗装版破砕工List = _丸ます計算Service.舗装版破砕工List作成(seg, keisanShogen);
                        model.掘削工_路盤_砕石_掘削List = _丸ます計算Service.掘削工_路盤_砕石_掘削List作成(seg, keisanShogen);
                        model.掘削工_路盤_遮断砂_掘削List = _丸ます計算Service.掘削工_路盤_遮断砂_掘削List作成(seg, keisanShogen);
                        model.掘削工_路床掘削List = _丸ます計算Service.掘削工_路床掘削List作成(seg, keisanShogen);
                        model.埋戻工List = _丸ます計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, data.公ます_新設桝CODE, data.公ます_掘削幅, keisanShogen);
                        // The second argument is true exactly when the attachment-pipe segment
                        // list is empty. The same flag is passed to 桝接続工List作成 on the next line.
                        model.管布設工List = _丸ます計算Service.管布設工List作成(seg, !data.取付管断面List.Any(), data.公ます_新設桝CODE, data.公ます_掘削幅, data.新設取付管CODE, data.施工単価使用CODE);
                        model.桝接続工List = _丸ます計算Service.桝接続工List作成(seg, !data.取付管断面List.Any());
                    }
                    else
                    {
                        LogService.PrintDebugLog("[計算実行][データ作成]:Lます");
                        // The L path builds its basis from the 桝 master record instead of from the
                        // codes.
                        var keisanShogen = _Lます計算Service.計算諸元作成(data.公ます_掘削幅, masu, seg);

                        model.計算諸元List = _Lます計算Service.計算諸元List作成(seg, keisanShogen);
                        model.舗装版切断工List = _Lます計算Service.舗装版切断工List作成(seg, sekkanHaba, keisanShogen, isLastSegment);
                        model.舗装版切断工_斜め切断工List = _Lます計算Service.共通_舗装版切断工_斜め切断List作成(seg, sekkanHaba, keisanShogen, isLastSegment);
                        model.舗装版破砕工List = _Lます計算Service.舗装版破砕工List作成(seg, keisanShogen);
                        model.掘削工_路盤_砕石_掘削List = _Lます計算Service.掘削工_路盤_砕石_掘削List作成(seg, keisanShogen);
                        model.掘削工_路盤_遮断砂_掘削List = _Lます計算Service.掘削工_路盤_遮断砂_掘削List作成(seg, keisanShogen);
                        // This method never assigns L桝用計算諸元List, so these two calls get whatever
                        // the new model holds at this point.
                        model.掘削工_路床掘削List = _Lます計算Service.掘削工_路床掘削List作成(seg, keisanShogen, model.L桝用計算諸元List);
                        model.埋戻工List = _Lます計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, data.公ます_掘削幅, masu, keisanShogen, model.L桝用計算諸元List);
                        model.桝接続工List = _Lます計算Service.桝接続工List作成(seg, !data.取付管断面List.Any());
                        model.管布設工List = _Lます計算Service.管布設工List作成(seg, !data.取付管断面List.Any(), data.公ます_新設桝CODE, data.公ます_掘削幅, data.新設取付管CODE, data.施工単価使用CODE);
                        // Among the 桝 paths only the L-type one fills 復旧List; round 桝 leave it as
                        // the model created it.
                        model.復旧List = _Lます計算Service.復旧List作成(seg, keisanShogen);
                    }
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.公ます_路面状況.境界ブロック))
                {
                    LogService.PrintDebugLog("[計算実行][データ作成]:境界ブロック");
                    // Uses the 掘削深 of the first code-0 segment rather than a value from this
                    // segment.
                    var keisanShogen = _境界ブロック計算Service.計算諸元作成(data.公ます_掘削幅, buriHaba, seg);
                    model.路面状況 = Const.公ます属性.公ます_路面状況.境界ブロック;
                    model.計算諸元List = _境界ブロック計算Service.計算諸元List作成(seg, keisanShogen);
                    model.舗装版切断工List = _境界ブロック計算Service.舗装切断工List作成(seg, keisanShogen);
                    model.舗装版破砕工List = _境界ブロック計算Service.舗装版破砕工List作成(seg, keisanShogen);
                    model.掘削工_路盤_砕石_掘削List = _境界ブロック計算Service.掘削工_砕石掘削工List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _境界ブロック計算Service.掘削工_路床掘削工List作成(seg, keisanShogen);
                    model.埋戻工List = _境界ブロック計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                    model.復旧List = _境界ブロック計算Service.復旧List作成(seg, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.公ます_路面状況.土砂堀))
                {
                    LogService.PrintDebugLog("[計算実行][データ作成]:土砂堀");
                    // The basis comes from the 土砂堀 service, but the excavation and backfill lists
                    // are built by the 特殊堀 service from that basis.
                    var keisanShogen = _土砂堀計算Service.計算諸元作成(data.公ます_掘削幅, buriHaba, seg);
                    model.路面状況 = Const.公ます属性.公ます_路面状況.土砂堀;

                    model.計算諸元List = _土砂堀計算Service.計算諸元List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _特殊堀計算Service.路床掘削工List作成(seg, keisanShogen);
                    model.埋戻工List = _特殊堀計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.公ます_路面状況.特殊堀))
                {
                    LogService.PrintDebugLog("[計算実行][データ作成]:特殊堀");
                    // Unlike the other surfaces, this basis is built from the segment alone,
                    // without any width or depth.
                    var keisanShogen = _特殊堀計算Service.計算諸元作成(seg);
                    model.路面状況 = Const.公ます属性.公ます_路面状況.特殊堀;
                    model.計算諸元List = _特殊堀計算Service.計算諸元List作成(seg, keisanShogen);
                    model.掘削工_路床掘削List = _特殊堀計算Service.路床掘削工List作成(seg, keisanShogen);
                    model.埋戻工List = _特殊堀計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                }
                else if (seg.路面状況CODE.Equals((int)Const.公ます属性.公ます_路面状況.セットバック舗装))
                {
                    LogService.PrintDebugLog("[計算実行][データ作成]:セットバック舗装");
                    // Uses the same shared 掘削深 as the 境界ブロック and 土砂堀 branches.
                    var keisanShogen = _セットバック舗装計算Service.計算諸元作成(data.公ます_掘削幅, buriHaba, seg);
                    model.路面状況 = Const.公ます属性.公ます_路面状況.セットバック舗装;
                    model.計算諸元List = _セットバック舗装計算Service.計算諸元List作成(seg, keisanShogen);

                    model.掘削工_路床掘削List = _セットバック舗装計算Service.路床掘削工List作成(seg, keisanShogen);
                    model.埋戻工List = _セットバック舗装計算Service.埋戻工List作成(seg, isUseSekoTanka, data.新設取付管CODE, keisanShogen);
                }
                else
                {
                    // Only logs the unknown code. 路面状況 and every cost list stay as the new model
                    // left them.
                    LogService.PrintDebugLog("[計算実行][データ作成]:その他 路面状況CODE:" + seg.路面状況CODE.ToString());
                }
                viewModelList.Add(model);
                // Writes the result back onto the input segment, so callers holding data see it
                // without using the returned list.
                seg.公ます断面計算 = model;
            }
            return viewModelList;
        }
    }
}
