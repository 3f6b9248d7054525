/*
 * Builds and updates the entries of the input list kept in DataStore from the calculation-type
 * screen, where one of three kinds is chosen: 公ます, 本復旧単独, or 舗装集計 when neither flag is set. 一時保存
 * builds a fresh entry and appends it. 一時保存の上書き loads the stored entry under the selected tag's
 * key, edits it and saves it back under that same key. Both paths size the child row lists to the
 * counts typed on the screen. The two 舗装 kinds seed each new row with default extra work items
 * from CacheDataStore, switched to night unit prices when the job is not marked as daytime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Util.Extension;
using System.Diagnostics.Eventing.Reader;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算タイプ;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;

namespace 精算システム_公ます.Service.計算タイプ
{
    public class 計算タイプService : BaseService
    {
        //　一時保存フェーズ２
        public void 一時保存(計算タイプViewModel viewModel)
        {
            //　作成データを入力情報に追加して終了
            DataStore.入力情報_追加(追加データViewModel作成(viewModel));
        }

        // 一時保存(上書き)フェーズ２
        public void 一時保存の上書き(計算タイプViewModel viewModel, 入力ListViewTag tag選択データ)
        {
            // The stored entry is edited rather than rebuilt, so rows already entered under this
            // key keep their details and only the difference in count is added or removed.
            DataStore.入力情報_保存(tag選択データ.Key, 更新データViewModel作成(viewModel, tag選択データ));
        }

        //　対象の入力情報を変更して返す
        private 入力ListViewModel 更新データViewModel作成(計算タイプViewModel viewModel, 入力ListViewTag tag選択データ)
        {
            // 対象の入力情報を取得
            入力ListViewModel result = DataStore.入力情報_保存データ呼出()[tag選択データ.Key];

            //　計算タイプ画面の公ますが押されていたら
            if (viewModel.公ます選択)
            {
                // The before counts are read from the stored header strings, so the trimming below
                // assumes each stored list still holds exactly that many rows. For example, stored
                // 5 and typed 3 removes rows 3 and 4 from the end. Stored 3 and typed 5 appends
                // two rows. Equal counts leave the list as it is.
                int before桝_分割数 = result.桝_分割数.ConvertToInt();
                int before取付管_分割数 = result.取付管_分割数.ConvertToInt();
                int after桝_分割数 = viewModel.公ますviewModel.公ます_分割数.ConvertToInt();
                int after取付管_分割数 = viewModel.公ますviewModel.取付管_分割数.ConvertToInt();

                // Header fields are overwritten before resizing, but the before counts were
                // already captured above, so the comparison still sees the old values.
                result.種別 = Const.公ます属性.入力画面種別.公ます;
                result.タイトル = viewModel.タイトル;
                result.桝_備考 = viewModel.公ますviewModel.公ます_備考;
                result.桝_分割数 = viewModel.公ますviewModel.公ます_分割数;
                result.取付管_備考 = viewModel.公ますviewModel.取付管_備考;
                result.取付管_分割数 = viewModel.公ますviewModel.取付管_分割数;

                //　もとの分割数を見て追加削除を行う
                if (before桝_分割数 > after桝_分割数)
                {
                    //　多い
                    result.公ます_詳細.公ます断面List.RemoveRange(after桝_分割数, before桝_分割数 - after桝_分割数);
                }
                else if (before桝_分割数 < after桝_分割数)
                {
                    //　少ない
                    for (int i = 0; i < after桝_分割数 - before桝_分割数; i++)
                    {
                        // Appended 公ます rows start with 路面状況CODE -1, while appended 取付管 rows below
                        // start with 0. The other codes are copied from the section-wide defaults
                        // held in 公ます_詳細, and existing rows are not changed.
                        result.公ます_詳細.公ます断面List.Add(
                            new 公ます断面ViewModel()
                            {
                                路面状況CODE = -1,
                                斜め切断タイプCODE = 0,
                                復旧タイプCODE = result.公ます_詳細.公ます_復旧タイプCODE,
                                施工区分CODE = result.公ます_詳細.公ます_施工区分CODE,
                                発生土処分方法CODE = result.公ます_詳細.公ます_発生土処分方法CODE,
                                改良土運搬方法CODE = result.公ます_詳細.公ます_改良土運搬方法CODE,
                            }
                        );
                    }
                }
                // The 取付管 list is resized separately from the 公ます list, using the same
                // trim-from-the-end or append rule.
                if (before取付管_分割数 > after取付管_分割数)
                {
                    //　多い
                    result.公ます_詳細.取付管断面List.RemoveRange(after取付管_分割数, before取付管_分割数 - after取付管_分割数);
                }
                else if (before取付管_分割数 < after取付管_分割数)
                {
                    //　少ない
                    for (int i = 0; i < after取付管_分割数 - before取付管_分割数; i++)
                    {
                        result.公ます_詳細.取付管断面List.Add(
                            new 取付管断面ViewModel()
                            {
                                路面状況CODE = 0,
                                斜め切断タイプCODE = 0,
                                復旧タイプCODE = result.公ます_詳細.取付管_復旧タイプCODE,
                                施工区分CODE = result.公ます_詳細.取付管_施工区分CODE,
                                発生土処分方法CODE = result.公ます_詳細.取付管_発生土処分方法CODE,
                                改良土運搬方法CODE = result.公ます_詳細.取付管_改良土運搬方法CODE,
                            }
                        );
                    }
                }
            }
            else
            {
                // When 公ます is not selected, the 本復旧単独 flag chooses between the two 舗装 kinds.
                // 公ます_詳細 is not touched in either branch.
                if (viewModel.本復旧単独選択)
                {
                    //　変更データに格納して戻す
                    result.種別 = Const.公ます属性.入力画面種別.本復旧単独;
                    result.タイトル = viewModel.タイトル;
                    result.箇所数 = viewModel.本復旧単独viewModel.箇所数;

                    // 本復旧単独入力がnull場合は初期化する
                    if (result.本復旧単独入力 == null)
                    {
                        // An entry first saved as another kind has no 本復旧単独入力 from
                        // 追加データViewModel作成, so an empty container is created before rows are
                        // counted.
                        result.本復旧単独入力 = new 舗装集計入力ViewModel();
                        result.本復旧単独入力.舗装集計入力DataModelList = new List<舗装集計入力DataModel>();
                    }

                    int after = viewModel.本復旧単独viewModel.箇所数.ConvertToInt();
                    int before = result.本復旧単独入力.舗装集計入力DataModelList.Count;
                    // diffInt is the number of rows to add. Zero or a negative value goes to the
                    // removal loop, which runs before − after times. With 4 stored and 2 typed,
                    // the last two rows are dropped one at a time. With equal counts, nothing
                    // happens.
                    int diffInt = after - before;

                    if (diffInt > 0)
                    {
                        for (int i = 0; i < diffInt; i++)
                        {
                            // Each new row gets a fresh GUID as its ID, 単価区分CODE 1, and the 本復旧単独
                            // default extra work items. Its title is rewritten again by the loop
                            // further down.
                            result.本復旧単独入力.舗装集計入力DataModelList.Add(new 舗装集計入力DataModel
                            {
                                舗装集計入力ID = Guid.NewGuid().ToString(),
                                単価区分CODE = 1,
                                タイトル = viewModel.本復旧単独viewModel.DataList[i].備考,
                                舗装集計_追加工種DataModelList = Create追加工種デフォルトList(is本復旧単独Data: true)
                            }
                            );
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (before - after); i++)
                        {
                            result.本復旧単独入力.舗装集計入力DataModelList.Remove(result.本復旧単独入力.舗装集計入力DataModelList.Last());
                        }
                    }

                    // After resizing, every row's title is rewritten from the screen's DataList by
                    // position. DataList must not hold more entries than the list now has, or the
                    // List indexer throws.
                    foreach (var (value, index) in viewModel.本復旧単独viewModel.DataList.Select((value, index) => (value, index)))
                    {
                        result.本復旧単独入力.舗装集計入力DataModelList[index].タイトル = value.備考;
                    }
                }
                else
                {
                    //　変更データに格納して戻す
                    result.種別 = Const.公ます属性.入力画面種別.舗装集計;
                    // This branch mirrors the 本復旧単独 one, but works on 舗装集計入力 and seeds new rows
                    // with the 舗装集計 defaults.
                    result.タイトル = viewModel.タイトル;
                    result.箇所数 = viewModel.舗装集計viewModel.箇所数;

                    // 舗装集計入力がnull場合は初期化する
                    if (result.舗装集計入力 == null)
                    {
                        result.舗装集計入力 = new 舗装集計入力ViewModel();
                        result.舗装集計入力.舗装集計入力DataModelList = new List<舗装集計入力DataModel>();
                    }

                    int after = viewModel.舗装集計viewModel.箇所数.ConvertToInt();
                    int before = result.舗装集計入力.舗装集計入力DataModelList.Count;
                    int diffInt = after - before;

                    if (diffInt > 0)
                    {
                        for (int i = 0; i < diffInt; i++)
                        {
                            result.舗装集計入力.舗装集計入力DataModelList.Add(new 舗装集計入力DataModel
                            {
                                舗装集計入力ID = Guid.NewGuid().ToString(),
                                単価区分CODE = 1,
                                タイトル = viewModel.舗装集計viewModel.DataList[i].備考,
                                舗装集計_追加工種DataModelList = Create追加工種デフォルトList(is本復旧単独Data: false)
                            }
                            );
                        }
                    }
                    else
                    {
                        for (int i = 0; i < (before - after); i++)
                        {
                            result.舗装集計入力.舗装集計入力DataModelList.Remove(result.舗装集計入力.舗装集計入力DataModelList.Last());
                        }
                    }

                    foreach (var (value, index) in viewModel.舗装集計viewModel.DataList.Select((value, index) => (value, index)))
                    {
                        result.舗装集計入力.舗装集計入力DataModelList[index].タイトル = value.備考;
                    }
                }
            }
            // Returns the edited entry, which 一時保存の上書き saves under the original key.
            return result;
        }

        //　入力した計算タイプ画面の情報から入力情報ViewModelを作成する
        private 入力ListViewModel 追加データViewModel作成(計算タイプViewModel viewModel)
        {
            入力ListViewModel result = new 入力ListViewModel();
            // 並び順 places the new entry after all stored ones: with three entries already saved, it
            // gets 4.
            result.並び順 = DataStore.入力情報_保存データ呼出().Count + 1;

            //　画面で公ますにチェックされていたら
            if (viewModel.公ます選択)
            {
                result.種別 = Const.公ます属性.入力画面種別.公ます;

                result.タイトル = viewModel.タイトル;
                result.桝_備考 = viewModel.公ますviewModel.公ます_備考;
                result.桝_分割数 = viewModel.公ますviewModel.公ます_分割数;
                result.取付管_備考 = viewModel.公ますviewModel.取付管_備考;
                result.取付管_分割数 = viewModel.公ますviewModel.取付管_分割数;
                // A new 公ます entry gets one blank row per 公ます division and one per 取付管 division. No
                // codes are copied into these rows, unlike the rows appended later during an
                // overwrite.
                result.公ます_詳細 = new 公ます詳細ViewModel();

                for (int i = 0; i < viewModel.公ますviewModel.公ます_分割数.ConvertToInt(); i++)
                {
                    result.公ます_詳細.公ます断面List.Add(new 公ます断面ViewModel());
                }
                for (int i = 0; i < viewModel.公ますviewModel.取付管_分割数.ConvertToInt(); i++)
                {
                    result.公ます_詳細.取付管断面List.Add(new 取付管断面ViewModel());
                }
            }
            else if (viewModel.本復旧単独選択)
            {
                result.種別 = Const.公ます属性.入力画面種別.本復旧単独;

                result.タイトル = viewModel.タイトル;
                result.箇所数 = viewModel.本復旧単独viewModel.箇所数;

                result.本復旧単独入力 = new 舗装集計入力ViewModel();
                result.本復旧単独入力.舗装集計入力DataModelList = new List<舗装集計入力DataModel>();

                // One row is created per 箇所数, each titled from DataList at the same index, so
                // DataList needs at least that many entries.
                for (int i = 0; i < viewModel.本復旧単独viewModel.箇所数.ConvertToInt(); i++)
                {
                    // 施工区分CODE is 1 when the stored job info has 主たる施工区分_夜間工事 set, and 0
                    // otherwise. The job info is read again for each row.
                    result.本復旧単独入力.舗装集計入力DataModelList.Add(new 舗装集計入力DataModel
                    {
                        舗装集計入力ID = Guid.NewGuid().ToString(),
                        単価区分CODE = 1,
                        施工区分CODE = DataStore.工事情報_保存データ呼出().主たる施工区分_夜間工事 ? 1 : 0,
                        タイトル = viewModel.本復旧単独viewModel.DataList[i].備考,
                        舗装集計_追加工種DataModelList = Create追加工種デフォルトList(is本復旧単独Data: true)
                    }
                    );
                }
            }
            else
            {
                // Reached when neither 公ます nor 本復旧単独 is selected.
                result.種別 = Const.公ます属性.入力画面種別.舗装集計;

                result.タイトル = viewModel.タイトル;
                result.箇所数 = viewModel.舗装集計viewModel.箇所数;

                result.舗装集計入力 = new 舗装集計入力ViewModel();
                result.舗装集計入力.舗装集計入力DataModelList = new List<舗装集計入力DataModel>();

                // Rows are built the same way as in the 本復旧単独 branch, but take the 舗装集計 default
                // extra work items.
                for (int i = 0; i < viewModel.舗装集計viewModel.箇所数.ConvertToInt(); i++)
                {
                    result.舗装集計入力.舗装集計入力DataModelList.Add(new 舗装集計入力DataModel
                    {
                        舗装集計入力ID = Guid.NewGuid().ToString(),
                        単価区分CODE = 1,
                        施工区分CODE = DataStore.工事情報_保存データ呼出().主たる施工区分_夜間工事 ? 1 : 0,
                        タイトル = viewModel.舗装集計viewModel.DataList[i].備考,
                        舗装集計_追加工種DataModelList = Create追加工種デフォルトList(is本復旧単独Data: false)
                    }
                    );
                }
            }
            return result;
        }

        /// <summary>
        /// 追加工種のデフォルトのリストを返す。
        /// </summary>
        /// <returns>追加したデフォルトのリスト</returns>
        private List<舗装集計_追加工種DataModel> Create追加工種デフォルトList(bool is本復旧単独Data)
        {
            var list = new List<舗装集計_追加工種DataModel>();
            // Defaults are filtered by 種別コード: 1 for 本復旧単独 rows and 0 for 舗装集計 rows. Each matching
            // default yields exactly one item, in the cache's order.
            foreach (var v in CacheDataStore.追加工種デフォルトList.Where(a => a.種別コード == (is本復旧単独Data ? 1 : 0)))
            {
                //　CIVILコードから単価をもとめ、コードを取得検索
                単価EntityDataModel 単価 = Util.単価Util.単価情報の取得(v.CIVILコード);
                string CIVILコード = v.CIVILコード;
                // The CIVIL code and the unit price code found for it are used as they are, unless
                // the night switch below succeeds.
                string 単価コード = 単価.単価コード;

                //　夜間工事かどうか検査する
                if (!DataStore.工事情報_保存データ呼出().主たる施工区分_昼間工事)
                {
                    // The switch runs whenever 主たる施工区分_昼間工事 is false, which is a separate flag
                    // from the 夜間工事 flag used for 施工区分CODE. Codes recognised as 本復旧単独 unit prices
                    // pass "舗" as the category; all others pass an empty string.
                    bool is本復旧単独 = Util.単価Util.is本復旧単独の単価(v.CIVILコード);

                    //　夜間単価への切り替え
                    var (_, _, after単価) = Util.単価Util.計算実行用_区分の変更(v.CIVILコード, is本復旧単独 ? "舗" : "", "夜");

                    //　未変換だったらNG;
                    if (after単価.単価コード != "?")
                    {
                        //　CIVILと単価コードの更新
                        CIVILコード = after単価.CIVILコード;
                        // A 単価コード of "?" means no night price was found, so the daytime codes
                        // stay. Otherwise both codes are taken from the converted price so they
                        // remain a matching pair.
                        単価コード = after単価.単価コード;
                    }
                }

                // Each extra work item carries only the two codes.
                var tmp = new 舗装集計_追加工種DataModel() { CIVILコード = CIVILコード, 単価コード = 単価コード };
                list.Add(tmp);
            }

            return list;
        }
    }
}
