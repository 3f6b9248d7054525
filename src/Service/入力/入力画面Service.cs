/*
 * Drives the main input screen. It resets or loads the current project, builds the screen's header
 * strings, and packs all in-memory input data into one registration DTO that the DAO writes.
 * Opening a project runs in a fixed order: folder dialog, folder check, DataDirPath set to the
 * parent folder, data reset, project name set, DataStore.DBToDataStore, settings applied, and
 * finally the title, office and period strings. A new save creates a project folder, copies a
 * template database into it, then saves the DTO the same way 更新 does. All shared state lives in
 * the static 公ますApplication and DataStore, so call order matters; the remaining methods serve
 * context menus, report precondition checks, date checks and a recursive folder copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_公ます.Dao.入力画面;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.UI;
using Ookii.Dialogs.WinForms;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.入力
{
    /// <summary>
    /// Apart from the DAO instance, the class keeps no state of its own. Every method reads or
    /// writes the static 公ますApplication and DataStore, so separate instances all act on the same
    /// loaded project.
    /// </summary>
    internal class 入力画面Service : BaseService
    {
        /// <summary>
        /// Used only by 新規保存 and 更新, and both pass it a DTO freshly built by
        /// Crate入力情報EntityDataModel from the current DataStore contents.
        /// </summary>
        private 入力画面Dao _入力画面Dao = new 入力画面Dao();

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <returns></returns>
        public 入力画面ViewModel Init()
        {
            // The reset runs before the view model is built because CreateNoDataViewModel calls
            // フォームタイトル生成, which reads 公ますApplication. Reversing the two lines would build the
            // title from whatever project was loaded before.
            公ますApplication.データ初期化();
            return CreateNoDataViewModel();
        }

        /// <summary>
        /// データなし入力画面VM作成
        /// </summary>
        /// <returns></returns>
        private 入力画面ViewModel CreateNoDataViewModel()
        {
            // The placeholder office and period strings use the same word layout that 出張所情報文字列 and
            // 期間情報文字列 produce, but with blank fields and zero dates. The screen therefore shows
            // the same shape whether or not a project is loaded.
            return new 入力画面ViewModel()
            {
                FormTitle = フォームタイトル生成(),
                バージョン = 公ますApplication.バージョン表示,
                出張所 = " 出張所 公ます 号",
                日付 = "0/0/0 ～ 0/0/0 昼間"
            };
        }

        /// <summary>
        /// フォームタイトル文字列作成
        /// </summary>
        /// <returns></returns>
        public string フォームタイトル生成()
        {
            // The title always starts with the era name and era number taken from application
            // state. For example, era "令和" and number "5" give "公ます精算システム(令和5年度版)" before the file
            // part is appended.
            var 表示文字列 = new System.Text.StringBuilder($"公ます精算システム({公ますApplication.元号}{公ますApplication.元号数字}年度版)");

            // 工事名 is compared with the 工事名未設定 sentinel, the same test IsNewData uses. A new file
            // gets "ファイル ： 新規作成" directly after the closing parenthesis. A named project instead
            // gets " ： " followed by its name, for example "...年度版) ： 工事A".
            if (公ますApplication.工事名 == 公ますApplication.工事名未設定)
            {
                表示文字列.Append($"ファイル ： 新規作成");
            }
            else
            {
                表示文字列.Append($" ： ");
                表示文字列.Append(公ますApplication.工事名);
            }

            return 表示文字列.ToString();
        }

        /// <summary>
        /// 出張所画面表示用文字列生成
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        private string 出張所情報生成(工事情報ViewModel viewModel)
        {
            // Only forwards four fields of the project info view model. The lookup of the office
            // name and the formatting both happen in 出張所情報文字列.
            return 出張所情報文字列(
                viewModel.工事番号,
                viewModel.公ます第号,
                viewModel.施工場所1,
                viewModel.施工場所2);
        }

        /// <summary>
        /// 日付表示文字列生成
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        private string 期間情報生成(工事情報ViewModel viewModel)
        {
            // 時間帯 stays empty when neither construction-type flag is set. The daytime flag is
            // tested first, so if both flags were true the text would read 昼間.
            var 時間帯 = string.Empty;
            if (viewModel.主たる施工区分_昼間工事)
            {
                時間帯 = "昼間";
            }
            else if (viewModel.主たる施工区分_夜間工事)
            {
                時間帯 = "夜間";
            }

            // With 着手 5/4/1, 完了 5/9/30 and daytime work, the result is "5/4/1 ～ 5/9/30 昼間". If 時間帯
            // is empty, the string still ends with the separating space.
            return 期間情報文字列(
                viewModel.工期_着手_令和年,
                viewModel.工期_着手_月,
                viewModel.工期_着手_日,
                viewModel.工期_完了_令和年,
                viewModel.工期_完了_月,
                viewModel.工期_完了_日,
                時間帯);
        }

        /// <summary>
        /// 出張所文字列作成
        /// </summary>
        /// <param name="工事番号"></param>
        /// <param name="公ます"></param>
        /// <param name="場所1"></param>
        /// <param name="場所2"></param>
        /// <returns></returns>
        private string 出張所情報文字列(int 工事番号, string 公ます, string 場所1, string 場所2)
        {
            // 出張所名 stays empty for any 工事番号 of -1 or lower, so only the remaining parts appear.
            // For 0 or above, First throws if CacheDataStore.ComboBoxDataList holds no entry whose
            // CODE equals the number, and that aborts whichever open or refresh called it.
            var 出張所名 = string.Empty;
            // 1. 工事番号によって、出張所名をセットする
            if (-1 < 工事番号)
                出張所名 = CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(工事番号)).First().NAME;

            // The values are joined with no trimming or validation. Name "A", number "12" and
            // places "X" and "Y" give "A 出張所 公ます 12号 X Y"; a null part simply adds nothing because
            // StringBuilder.Append ignores null strings.
            var builder = new System.Text.StringBuilder();
            return builder
                .Append(出張所名)
                .Append(" 出張所 公ます ")
                .Append(公ます) // 公ます第号
                .Append("号 ")
                .Append(場所1) // 施工場所1 
                .Append(" ")
                .Append(場所2) // 施工場所2
                .ToString();
        }

        /// <summary>
        /// 期間文字列作成
        /// </summary>
        private string 期間情報文字列(string 着手年, string 着手月, string 着手日, string 完了年, string 完了月, string 完了日, string 時間帯)
        {
            // The parts are joined in the order start date, "～", end date, time slot, with "/"
            // between year, month and day. No padding or date checking is done, so whatever
            // strings the view model holds are shown as they are.
            var builder = new System.Text.StringBuilder();
            return builder
                .Append(着手年)
                .Append("/")
                .Append(着手月)
                .Append("/")
                .Append(着手日)
                .Append(" ～ ")
                .Append(完了年)
                .Append("/")
                .Append(完了月)
                .Append("/")
                .Append(完了日)
                .Append(" ")
                .Append(時間帯)
                .ToString();
        }

        /// <summary>
        /// 既存データ開く
        /// </summary>
        /// <returns>読み込んだDBから作った入力画面ViewModel</returns>
        public 入力画面ViewModel データを開く()
        {
            // FileOpenDialog returns an empty string on cancel or any non-OK result. That result
            // is caught by the check just below, before any application state is touched.
            var 選択フォルダ = FileOpenDialog();
            // データ選択せずに、キャンセルしたときはnullを返す。
            if (string.IsNullOrEmpty(選択フォルダ) || "C:\\" == 選択フォルダ)
            {
                // Both a cancelled dialog and the drive root C:\ count as no selection. Returning
                // null here leaves DataDirPath, 工事名 and the loaded DataStore unchanged, so the
                // project that is currently open stays usable.
                return null;
            }

            // フォルダ名抜く
            var selectName = new System.IO.DirectoryInfo(選択フォルダ).Name;
            // 親フォルダのパスを取得
            var parentPath = new System.IO.DirectoryInfo(選択フォルダ).Parent;
            // The data directory becomes the parent of the chosen folder with a trailing
            // backslash, for example D:\Data\工事A gives "D:\Data\". The Replace fallback runs only
            // when Parent is null. It removes every occurrence of the folder name from the path
            // text.
            var dataDirPath = string.Empty;
            if (null != parentPath)
                dataDirPath = (parentPath.FullName + "\\");
            else
                dataDirPath = 選択フォルダ.Replace(selectName, "");

            // The folder must contain the project database file, and this is checked before
            // DataDirPath is written. A wrong folder therefore throws with the path in the message
            // and leaves the data directory unchanged for the next dialog.
            if (!IsDataFolder(選択フォルダ)) // チェック
            {
                throw new Exception("工事データのフォルダではありません。\r\n" + 選択フォルダ);
            }

            // 選択対象のフォルダの親をデータフォルダとして設定する
            if (!string.IsNullOrWhiteSpace(dataDirPath))
            {
                // DataDirPath must end with a separator because CreateDataDir, CopyDef and
                // Excel図化コピー append 工事名 to it directly. It also becomes the starting folder the
                // next time FileOpenDialog is shown.
                公ますApplication.DataDirPath = dataDirPath;
            }

            // When this returns null, DataDirPath has already been changed above, but the data,
            // the project name and the loaded DataStore are not touched.
            if (string.IsNullOrEmpty(selectName)) // フォルダ名が取れないと
            {
                return null;
            }

            // 次のデータ用に初期化する必要がある
            公ますApplication.データ初期化();
            // 工事名のセット（DBにアクセス判定）
            公ますApplication.工事名 = selectName;
            // メモリデータセット
            DataStore.DBToDataStore();
            // 設定ファイルの反映
            公ますApplication.設定ファイル反映();
            // タイトル文字列、出張所文字列、期間文字列取得
            var vm工事情報 = DataStore.工事情報_保存データ呼出();
            // The screen model is built only after 工事名 is set, the database is loaded into
            // DataStore and the settings file is applied. This ordering is what makes フォームタイトル生成
            // show the newly opened project name rather than the previous one.
            var 入力画面 = new 入力画面ViewModel()
            {
                FormTitle = フォームタイトル生成(),
                バージョン = 公ますApplication.バージョン表示
            };
            // When the loaded database has no saved project info, 出張所 and 日付 remain null. This
            // differs from CreateNoDataViewModel, which fills them with placeholder text.
            if (vm工事情報 != null)
            {
                入力画面.出張所 = 出張所情報生成(vm工事情報);
                入力画面.日付 = 期間情報生成(vm工事情報);
            }
            return 入力画面;
        }

        /// <summary>
        /// データフォルダ確認
        /// </summary> 
        private bool IsDataFolder(string selectPath)
        {
            // A folder is treated as project data only if the database file named by 工事データDBName
            // exists directly inside it, for example D:\Data\工事A\ plus that file name. CopyDef
            // writes the file under the same name, so a newly saved project passes this check.
            return System.IO.File.Exists(selectPath + "\\" + 公ますApplication.工事データDBName);
        }

        /// <summary>
        ///  開く時に工事情報一部更新
        /// </summary>
        public 入力画面ViewModel 一時保存工事情報読み込み(入力画面ViewModel viewModel)
        {
            // Unlike データを開く, this path has no null test. The caller must ensure DataStore already
            // holds project info, because both string builders read its fields directly.
            var vm工事情報 = DataStore.工事情報_保存データ呼出();
            viewModel.出張所 = 出張所情報生成(vm工事情報);
            viewModel.日付 = 期間情報生成(vm工事情報);
            return viewModel;
        }

        /// <summary>
        /// 開く時に入力情報一部更新
        /// </summary>
        public 入力画面ViewModel 一時保存入力情報読み込み(入力画面ViewModel viewModel)
        {
            // The view model's list reference is replaced wholesale with the one DataStore
            // returns. The same view model instance is modified and returned, so the caller's
            // object and the return value are identical.
            var 入力情報List = DataStore.入力情報_保存データ呼出();
            viewModel.入力情報List = 入力情報List;
            return viewModel;
        }

        /// <summary>
        /// ファイルオープンダイアログ処理
        /// </summary>
        /// <returns>選択したフォルダのパス</returns>
        private string FileOpenDialog()
        {
            // The using block disposes the dialog on every path, including the early return of the
            // selected path.
            using (var 選択ダイアログ = new VistaFolderBrowserDialog())
            {
                選択ダイアログ.ShowNewFolderButton = false;
                選択ダイアログ.Description = "フォルダを選択してください";
                // The dialog opens at the current DataDirPath. After a successful open, that is
                // the parent of the last opened project folder.
                選択ダイアログ.SelectedPath = 公ますApplication.DataDirPath;
                var result = 選択ダイアログ.ShowDialog();

                // Any result other than OK, such as Cancel or a closed window, falls through to
                // the empty-string return that データを開く treats as no selection.
                if (result == DialogResult.OK)
                {
                    // フォルダを選択する
                    return 選択ダイアログ.SelectedPath;
                }
            }

            // ファイルの選択に失敗
            return string.Empty;
        }

        /// <summary>
        /// 新規DB作成
        /// </summary>
        /// <param name="登録工事名"></param>
        public void 新規保存(string 登録工事名)
        {
            // 同じ工事名いたら、新規保存せず、呼び出し元に投げる
            if (ExsistDataDir(登録工事名))
                throw new Exception();

            // 工事名
            公ますApplication.工事名 = 登録工事名;
            // 工事フォルダ作成
            CreateDataDir(登録工事名);
            // 保存データフォルダのDBをコピーする
            CopyDef(登録工事名);

            // 初期保存情報
            _入力画面Dao.保存(Crate入力情報EntityDataModel());
        }

        /// <summary>
        /// 保存データ作成
        /// </summary>
        /// <returns></returns>
        private 工事情報EntityDataModel Create工事情報EntityDataModel(工事情報ViewModel vm)
        {
            // 工事情報
            var nowDate = System.DateTime.Now;
            // Boolean options are stored as 1 for true and 0 otherwise. 報告書表示タイプ is the reverse: 0
            // when the 代表取締役 option is true and 1 otherwise. The same timestamp fills both 作成日時
            // and 更新日時 in yyyy/MM/dd HH:mm:ss form, so each save rewrites the creation time as
            // well.
            var 工事情報 = new 工事情報EntityDataModel()
            {
                工事番号 = vm.工事番号,
                公ます第号 = vm.公ます第号,
                施工場所1 = vm.施工場所1,
                施工場所2 = vm.施工場所2,
                工期_着手_令和年 = vm.工期_着手_令和年,
                工期_着手_月 = vm.工期_着手_月,
                工期_着手_日 = vm.工期_着手_日,
                工期_完了_令和年 = vm.工期_完了_令和年,
                工期_完了_月 = vm.工期_完了_月,
                工期_完了_日 = vm.工期_完了_日,
                共通仮設費_他企業復旧に適用を使用する = vm.共通仮設費_他企業復旧に適用を使用する == true ? 1 : 0,
                施工会社名 = vm.施工会社名,
                会社住所1 = vm.会社住所1,
                会社住所2 = vm.会社住所2,
                代表者名 = vm.代表者名,
                電話番号 = vm.電話番号,
                担当者 = vm.担当者,
                完了届備考1 = vm.完了届備考1,
                完了届備考2 = vm.完了届備考2,
                完了届備考3 = vm.完了届備考3,
                完了届備考4 = vm.完了届備考4,
                完了届備考5 = vm.完了届備考5,
                完了届備考6 = vm.完了届備考6,
                完了届備考7 = vm.完了届備考7,
                改良土運搬工の選択_小菅不可平和島使用 = vm.改良土運搬工の選択_小菅不可平和島使用 == true ? 1 : 0,
                発生土運搬工の選択_小菅不可平和島使用 = vm.発生土運搬工の選択_小菅不可平和島使用 == true ? 1 : 0,
                舗装版破砕工_仮復旧CODE = vm.舗装版破砕工_仮復旧CODE, // 20221122
                舗装版破砕工_本復旧CODE = vm.舗装版破砕工_本復旧CODE, // 20221122
                舗装版破砕工_本復旧_補助工法 = vm.舗装版破砕工_本復旧_補助工法 == true ? 1 : 0, // 20221122
                会社番号 = vm.会社番号,
                選任届_令和年 = vm.選任届_令和年,
                選任届_月 = vm.選任届_月,
                選任届_日 = vm.選任届_日,
                下水道事務所 = vm.下水道事務所,
                お客さまサービス課長 = vm.お客さまサービス課長,
                メンテ代表理事 = vm.メンテ代表理事,
                現場管理者 = vm.現場管理者,
                選任届_公ます = vm.選任届_公ます,
                報告書表示タイプ = vm.報告書表示タイプ_代表取締役 != true ? 1 : 0,
                作成日時 = nowDate.ToString("yyyy/MM/dd HH:mm:ss"),
                更新日時 = nowDate.ToString("yyyy/MM/dd HH:mm:ss"),
            };

            // Each pair of radio options becomes a code: the first option gives 0 and anything
            // else gives 1. If neither option were set, the row would get the second option's
            // code.
            if (vm.主たる単価区分_公ます)
            {
                工事情報.主たる単価区分 = 0;
            }
            else
            {
                工事情報.主たる単価区分 = 1;
            }
            if (vm.主たる施工区分_昼間工事)
            {
                工事情報.主たる施工区分 = 0;
            }
            else
            {
                工事情報.主たる施工区分 = 1;
            }
            // A three-way choice: 人力 gives 0 and 機械 gives 1. Anything else, including no selection
            // at all, falls through to 2.
            if (vm.埋戻工の選択_人力)
            {
                工事情報.埋戻工の選択 = 0;
            }
            else if (vm.埋戻工の選択_機械)
            {
                工事情報.埋戻工の選択 = 1;
            }
            else
            {
                工事情報.埋戻工の選択 = 2;
            }
            // The two soil-transport choices use the same two-value scheme: 仮置 gives 0 and every
            // other state gives 1.
            if (vm.改良土運搬工の選択_仮置)
            {
                工事情報.改良土運搬工の選択 = 0;
            }
            else
            {
                工事情報.改良土運搬工の選択 = 1;
            }
            if (vm.発生土運搬工の選択_仮置)
            {
                工事情報.発生土運搬工の選択 = 0;
            }
            else
            {
                工事情報.発生土運搬工の選択 = 1;
            }
            // The three excavation groups share a four-value scheme, tested in priority order: 人力
            // 0, 併用 1, 機械 2, otherwise 3. For example, a row with only 機械 checked stores 2, and a
            // row with nothing checked stores 3.
            if (vm.路床掘削_人力)
            {
                工事情報.路床掘削 = 0;
            }
            else if (vm.路床掘削_併用)
            {
                工事情報.路床掘削 = 1;
            }
            else if (vm.路床掘削_機械)
            {
                工事情報.路床掘削 = 2;
            }
            else
            {
                工事情報.路床掘削 = 3;
            }
            //路盤砕石掘削
            if (vm.路盤砕石掘削_人力)
            {
                工事情報.路盤砕石掘削 = 0;
            }
            else if (vm.路盤砕石掘削_併用)
            {
                工事情報.路盤砕石掘削 = 1;
            }
            else if (vm.路盤砕石掘削_機械)
            {
                工事情報.路盤砕石掘削 = 2;
            }
            else
            {
                工事情報.路盤砕石掘削 = 3;
            }
            //路盤遮断砂掘削
            if (vm.路盤遮断砂掘削_人力)
            {
                工事情報.路盤遮断砂掘削 = 0;
            }
            else if (vm.路盤遮断砂掘削_併用)
            {
                工事情報.路盤遮断砂掘削 = 1;
            }
            else if (vm.路盤遮断砂掘削_機械)
            {
                工事情報.路盤遮断砂掘削 = 2;
            }
            else
            {
                工事情報.路盤遮断砂掘削 = 3;
            }
            return 工事情報;
        }

        /// <summary>
        /// DB登録データ作成
        /// </summary>
        private 登録情報DTO Crate入力情報EntityDataModel()
        {
            // Builds the complete set of rows that the DAO will write. While building, it also
            // writes calculation result files through FileUtil. Those files are therefore saved
            // before the DAO save that 更新 or 新規保存 runs after this method returns.
            var 登録情報Dto = new 登録情報DTO();

            // 1. 工事情報
            登録情報Dto.工事情報 = Create工事情報EntityDataModel(DataStore.工事情報_保存データ呼出());

            // 2. 断面表示舗装集計
            登録情報Dto.断面_舗装集計List = DataStore.Create断面舗装集計List();

            // 3. 集計表修正
            登録情報Dto.集計表_修正List = Create集計表修正DataList();

            // ブロックを含めた入力情報回す
            var 入力件数 = DataStore.入力情報_保存データ呼出().Select((入力情報value, 入力情報index) => (入力情報value, 入力情報index));
            // Each element is a key/value pair from DataStore. The key becomes 入力情報ID on the
            // parent row and on every child row built below, which is how the saved tables link
            // back to their entry.
            foreach (var val in 入力件数)
            {
                var 入力情報Kv = val.入力情報value;
                // 種別 is stored as the enum's integer value. The three count fields pass through
                // the ConvertToInt extension. 並び順 is copied from the view model, so the saved
                // order follows the stored value, not the enumeration position.
                var 入力情報Entity = new 入力情報EntityDataModel()
                {
                    入力情報ID = 入力情報Kv.Key,
                    タイトル = 入力情報Kv.Value.タイトル,
                    種別 = (int)入力情報Kv.Value.種別,
                    取付管_備考 = 入力情報Kv.Value.取付管_備考,
                    取付管_分割数 = 入力情報Kv.Value.取付管_分割数.ConvertToInt(),
                    桝_備考 = 入力情報Kv.Value.桝_備考,
                    桝_分割数 = 入力情報Kv.Value.桝_分割数.ConvertToInt(),
                    本復旧単独_箇所数 = 入力情報Kv.Value.箇所数.ConvertToInt(),
                    並び順 = 入力情報Kv.Value.並び順,
                };
                // The parent row is added before its details. If the default case below throws,
                // the exception leaves this method, nothing is returned and nothing from the
                // partly built DTO is saved.
                登録情報Dto.入力情報List.Add(入力情報Entity);
                // Each entry type writes to its own set of DTO lists. Unknown types end the whole
                // build in the default case.
                switch (入力情報Kv.Value.種別)
                {
                    case Const.公ます属性.入力画面種別.公ます:
                        var 公ます詳細vm = 入力情報Kv.Value.公ます_詳細;
                        // One detail row per 公ます entry, keyed by the entry key. 地下埋がある場所 is
                        // reduced from three flags to a single code by Convert地下埋がある場所.
                        var 公ます詳細 = new 公ます詳細EntityDataModel()
                        {
                            入力情報ID = 入力情報Kv.Key,
                            施工単価使用CODE = 公ます詳細vm.施工単価使用CODE,
                            既設取付管CODE = 公ます詳細vm.既設取付管CODE,
                            新設取付管CODE = 公ます詳細vm.新設取付管CODE,
                            占用延長 = 公ます詳細vm.占用延長,
                            推進ソケット = 公ます詳細vm.推進ソケット,
                            本管土被り = 公ます詳細vm.本管土被り,
                            断面No = 公ます詳細vm.断面No,
                            土被り = 公ます詳細vm.土被り,
                            管外径 = 公ます詳細vm.管外径,
                            地下埋がある場所 = Convert地下埋がある場所(公ます詳細vm),
                            公ます_単価区分 = 公ます詳細vm.公ます_単価区分,
                            公ます_施工区分CODE = 公ます詳細vm.公ます_施工区分CODE,
                            公ます_発生土処分方法CODE = 公ます詳細vm.公ます_発生土処分方法CODE,
                            公ます_改良土運搬方法CODE = 公ます詳細vm.公ます_改良土運搬方法CODE,
                            公ます_復旧タイプCODE = 公ます詳細vm.公ます_復旧タイプCODE,
                            公ます_山留タイプCODE = 公ます詳細vm.公ます_山留タイプCODE,
                            公ます_掘削幅 = 公ます詳細vm.公ます_掘削幅,
                            公ます_新設桝CODE = 公ます詳細vm.公ます_新設桝CODE,
                            公ます_新設桝蓋CODE = 公ます詳細vm.公ます_新設桝蓋CODE,
                            取付管_単価区分 = 公ます詳細vm.取付管_単価区分,
                            取付管_施工区分CODE = 公ます詳細vm.取付管_施工区分CODE,
                            取付管_発生土処分方法CODE = 公ます詳細vm.取付管_発生土処分方法CODE,
                            取付管_改良土運搬方法CODE = 公ます詳細vm.取付管_改良土運搬方法CODE,
                            取付管_復旧タイプCODE = 公ます詳細vm.取付管_復旧タイプCODE,
                            取付管_山留タイプCODE = 公ます詳細vm.取付管_山留タイプCODE,
                            取付管_掘削幅 = 公ます詳細vm.取付管_掘削幅,
                            既設桝CODE = 公ます詳細vm.既設桝CODE,
                            既設桝蓋CODE = 公ます詳細vm.既設桝蓋CODE,
                            新設桝CODE = 公ます詳細vm.新設桝CODE,
                            新設桝蓋CODE = 公ます詳細vm.新設桝蓋CODE,
                        };
                        登録情報Dto.公ます詳細List.Add(公ます詳細);

                        // The Select index supplies 並び順 as index + 1. The first cross-section in
                        // the list is saved as 1 and the third as 3, so list order in the view
                        // model is the saved order.
                        foreach (var 公ます断面 in 公ます詳細vm.公ます断面List.Select((value公ます断面, index公ます断面) => (value公ます断面, index公ます断面)))
                        {
                            var vm桝断面 = 公ます断面.value公ます断面;
                            var index桝断面 = 公ます断面.index公ます断面;
                            // An empty ID means the section has no pavement configuration. It is
                            // stored as-is in 舗装構成ID, and no configuration or detail rows are
                            // produced for it.
                            var 舗装構成ID = string.Empty;
                            // 舗装構成がnullじゃない場合、舗装構成ContキーをGUIDで決定する
                            if (vm桝断面.舗装構成 != null)
                            {
                                // A new GUID is created on every save, so pavement IDs change each
                                // time the project is saved. One configuration row and its five
                                // detail rows share the GUID with the section row that refers to
                                // them. Two sections with configurations therefore add 2
                                // configuration rows and 10 detail rows.
                                舗装構成ID = Guid.NewGuid().ToString();
                                var 桝舗装構成 = Create舗装構成EntityDataModel(舗装構成ID, vm桝断面.舗装構成);
                                var 桝舗装構成詳細 = Create舗装構成詳細EntityDataModel(舗装構成ID, vm桝断面.舗装構成);
                                登録情報Dto.桝断面舗装構成List.Add(桝舗装構成);
                                登録情報Dto.桝断面舗装構成詳細List.AddRange(桝舗装構成詳細);
                            }
                            // 桝断面ID is copied from the view model rather than generated here. That
                            // is why ContextMenu_コピー must give copied sections new IDs before they
                            // reach this point.
                            var 桝断面 = new 桝断面EntityDataModel()
                            {
                                桝断面ID = vm桝断面.桝断面ID,
                                入力情報ID = 入力情報Kv.Key,
                                路面状況CODE = vm桝断面.路面状況CODE,
                                掘削延長 = vm桝断面.掘削延長,
                                掘削幅 = vm桝断面.掘削幅,
                                掘削深 = vm桝断面.掘削深,
                                斜め切断タイプCODE = vm桝断面.斜め切断タイプCODE,
                                斜め切断厚 = vm桝断面.斜め切断厚,
                                復旧タイプCODE = vm桝断面.復旧タイプCODE,
                                施工区分CODE = vm桝断面.施工区分CODE,
                                発生土処分方法CODE = vm桝断面.発生土処分方法CODE,
                                改良土運搬方法CODE = vm桝断面.改良土運搬方法CODE,
                                桝_裏管土量 = vm桝断面.桝_裏管土量,
                                桝_接続口数 = vm桝断面.桝_接続口数,
                                桝_L型側溝_ブロックCODE = vm桝断面.桝_L型側溝_ブロックCODE,
                                桝_L型側溝_幅 = vm桝断面.桝_L型側溝_幅,
                                桝_L型側溝_ブロック厚 = vm桝断面.桝_L型側溝_ブロック厚,
                                桝_L型側溝_基礎Co厚 = vm桝断面.桝_L型側溝_基礎Co厚,
                                桝_L型側溝_砕石厚 = vm桝断面.桝_L型側溝_砕石厚,
                                桝_L型側溝_L形こわしCODE = vm桝断面.桝_L型側溝_L形こわしCODE,
                                境界ブロック_ブロックCODE = vm桝断面.境界ブロック_ブロックCODE,
                                境界ブロック_ブロック厚 = vm桝断面.境界ブロック_ブロック厚,
                                境界ブロック_基礎Co厚 = vm桝断面.境界ブロック_基礎Co厚,
                                境界ブロック_砕石厚 = vm桝断面.境界ブロック_砕石厚,
                                境界ブロック_ブロック施工タイプCODE = vm桝断面.境界ブロック_ブロック施工タイプCODE,
                                特殊堀_幅 = vm桝断面.特殊堀_幅,
                                特殊堀_高 = vm桝断面.特殊堀_高,
                                特殊堀_備考 = vm桝断面.特殊堀_備考,
                                共通_掘削埋戻_切断控除長 = vm桝断面.共通_掘削埋戻_切断控除長,
                                共通_掘削埋戻_舗装控除面積 = vm桝断面.共通_掘削埋戻_舗装控除面積,
                                共通_掘削埋戻_掘削路床控除量 = vm桝断面.共通_掘削埋戻_掘削路床控除量,
                                共通_掘削埋戻_埋戻控除量 = vm桝断面.共通_掘削埋戻_埋戻控除量,
                                並び順 = index桝断面 + 1,
                                舗装構成ID = 舗装構成ID,
                            };
                            登録情報Dto.桝断面List.Add(桝断面);
                        }

                        // Service-pipe sections follow the same pattern as the pit sections above,
                        // but write to their own 取付管断面 lists. Their 並び順 is numbered independently,
                        // starting again at 1.
                        foreach (var 取付管断面 in 公ます詳細vm.取付管断面List.Select((value取付管断面, index取付管断面) => (value取付管断面, index取付管断面)))
                        {
                            var vm桝断面 = 取付管断面.value取付管断面;
                            var index桝断面 = 取付管断面.index取付管断面;
                            var 舗装構成ID = string.Empty;
                            // 舗装構成がnullじゃない場合、舗装構成Contキーをguidで決定する
                            if (vm桝断面.舗装構成 != null)
                            {
                                // This GUID is new and separate from any used for pit sections, so
                                // configuration rows in the two lists never share an ID.
                                舗装構成ID = Guid.NewGuid().ToString();
                                var 桝舗装構成 = Create舗装構成EntityDataModel(舗装構成ID, vm桝断面.舗装構成);
                                var 桝舗装構成詳細 = Create舗装構成詳細EntityDataModel(舗装構成ID, vm桝断面.舗装構成);
                                登録情報Dto.取付管断面舗装構成List.Add(桝舗装構成);
                                登録情報Dto.取付管断面舗装構成詳細List.AddRange(桝舗装構成詳細);
                            }

                            // This row carries upstream and downstream depths and several block
                            // and ditch groups that the pit section row lacks. The linking fields
                            // 入力情報ID and 舗装構成ID are handled the same way.
                            var 桝断面 = new 取付管断面EntityDataModel()
                            {
                                取付管断面ID = vm桝断面.取付管断面ID,
                                入力情報ID = 入力情報Kv.Key,
                                路面状況CODE = vm桝断面.路面状況CODE,
                                掘削延長 = vm桝断面.掘削延長,
                                掘削幅 = vm桝断面.掘削幅,
                                掘削深_上流 = vm桝断面.掘削深_上流,
                                掘削深_下流 = vm桝断面.掘削深_下流,
                                段差 = vm桝断面.段差,
                                斜め切断タイプCODE = vm桝断面.斜め切断タイプCODE,
                                斜め切断厚 = vm桝断面.斜め切断厚,
                                復旧タイプCODE = vm桝断面.復旧タイプCODE,
                                施工区分CODE = vm桝断面.施工区分CODE,
                                発生土処分方法CODE = vm桝断面.発生土処分方法CODE,
                                改良土運搬方法CODE = vm桝断面.改良土運搬方法CODE,
                                街渠_ブロックCODE = vm桝断面.街渠_ブロックCODE,
                                街渠_後厚 = vm桝断面.街渠_後厚,
                                街渠_前厚 = vm桝断面.街渠_前厚,
                                街渠_調整Co厚 = vm桝断面.街渠_調整Co厚,
                                街渠_砕石厚 = vm桝断面.街渠_砕石厚,
                                街渠_ブロック施工タイプCODE = vm桝断面.街渠_ブロック施工タイプCODE,
                                街渠_特殊堀タイプCODE = vm桝断面.街渠_特殊堀タイプCODE,
                                街渠_特殊堀幅 = vm桝断面.街渠_特殊堀幅,
                                街渠_特殊堀高 = vm桝断面.街渠_特殊堀高,
                                L形側溝_ブロックCODE = vm桝断面.L形側溝_ブロックCODE,
                                L形側溝_ブロック厚 = vm桝断面.L形側溝_ブロック厚,
                                L形側溝_基礎Co厚 = vm桝断面.L形側溝_基礎Co厚,
                                L形側溝_砕石厚 = vm桝断面.L形側溝_砕石厚,
                                L形側溝_ブロック施工タイプCODE = vm桝断面.L形側溝_ブロック施工タイプCODE,
                                境界ブロック_ブロックCODE = vm桝断面.境界ブロック_ブロックCODE,
                                境界ブロック_ブロック厚 = vm桝断面.境界ブロック_ブロック厚,
                                境界ブロック_基礎Co厚 = vm桝断面.境界ブロック_基礎Co厚,
                                境界ブロック_砕石厚 = vm桝断面.境界ブロック_砕石厚,
                                境界ブロック_ブロック施工タイプCODE = vm桝断面.境界ブロック_ブロック施工タイプCODE,
                                歩道止石_ブロックCODE = vm桝断面.歩道止石_ブロックCODE,
                                歩道止石_ブロック厚 = vm桝断面.歩道止石_ブロック厚,
                                歩道止石_基礎Co厚 = vm桝断面.歩道止石_基礎Co厚,
                                歩道止石_砕石厚 = vm桝断面.歩道止石_砕石厚,
                                歩道止石_ブロック施工タイプCODE = vm桝断面.歩道止石_ブロック施工タイプCODE,
                                植栽ブロック_ブロックCODE = vm桝断面.植栽ブロック_ブロックCODE,
                                植栽ブロック_ブロック厚 = vm桝断面.植栽ブロック_ブロック厚,
                                植栽ブロック_基礎Co厚 = vm桝断面.植栽ブロック_基礎Co厚,
                                植栽ブロック_砕石厚 = vm桝断面.植栽ブロック_砕石厚,
                                植栽ブロック_ブロック施工タイプCODE = vm桝断面.植栽ブロック_ブロック施工タイプCODE,
                                U字溝_U字構厚 = vm桝断面.U字溝_U字構厚,
                                U字溝_内空幅 = vm桝断面.U字溝_内空幅,
                                U字溝_内空高 = vm桝断面.U字溝_内空高,
                                U字溝_基礎Co厚 = vm桝断面.U字溝_基礎Co厚,
                                U字溝_砕石厚 = vm桝断面.U字溝_砕石厚,
                                植樹帯_客土厚 = vm桝断面.植樹帯_客土厚,
                                特殊堀_幅 = vm桝断面.特殊堀_幅,
                                特殊堀_高 = vm桝断面.特殊堀_高,
                                特殊堀_備考 = vm桝断面.特殊堀_備考,
                                共通_掘削埋戻_切断控除長 = vm桝断面.共通_掘削埋戻_切断控除長,
                                共通_掘削埋戻_舗装控除面積 = vm桝断面.共通_掘削埋戻_舗装控除面積,
                                共通_掘削埋戻_掘削路床控除量 = vm桝断面.共通_掘削埋戻_掘削路床控除量,
                                共通_掘削埋戻_埋戻控除量 = vm桝断面.共通_掘削埋戻_埋戻控除量,
                                並び順 = index桝断面 + 1,
                                舗装構成ID = 舗装構成ID,
                            };
                            登録情報Dto.取付管断面List.Add(桝断面);
                        }

                        // The calculation result file is written under the entry key only when a
                        // result exists. An entry without a result writes no file here.
                        if (公ます詳細vm.計算実行vm != null)
                        {
                            FileUtil.Save計算実行(入力情報Kv.Key, 公ます詳細vm.計算実行vm);
                        }
                        break;
                    // Both entry types share one body and differ only in which view model list
                    // they read and which DTO lists they fill. 種別 is tested again at each point
                    // where they diverge.
                    case Const.公ます属性.入力画面種別.舗装集計:
                    case Const.公ます属性.入力画面種別.本復旧単独:
                        List<舗装集計入力DataModel> dataModels;

                        // 舗装集計 reads from 舗装集計入力, and 本復旧単独 reads from 本復旧単独入力. Both lists hold
                        // the same 舗装集計入力DataModel type, which is what lets the loop below serve
                        // both.
                        if (入力情報Kv.Value.種別 == Const.公ます属性.入力画面種別.舗装集計)
                        {
                            dataModels = 入力情報Kv.Value.舗装集計入力.舗装集計入力DataModelList;
                        }
                        else
                        {
                            dataModels = 入力情報Kv.Value.本復旧単独入力.舗装集計入力DataModelList;
                        }

                        foreach (var 舗装集計入力Data in dataModels.Select((value舗装集計入力, index舗装集計入力) => (value舗装集計入力, index舗装集計入力)))
                        {
                            var 舗装集計入力DataModelVm = 舗装集計入力Data.value舗装集計入力;
                            var index舗装集計入力 = 舗装集計入力Data.index舗装集計入力;
                            var 舗装構成ID = string.Empty;
                            // 舗装構成がnullじゃない場合、舗装構成Contキーをguidで決定する
                            if (舗装集計入力DataModelVm.舗装構成 != null)
                            {
                                // The GUID scheme matches the cross-sections. The configuration
                                // and detail rows go to the 舗装集計 lists or the 本復旧単独 lists
                                // according to the entry type.
                                舗装構成ID = Guid.NewGuid().ToString();
                                var 桝舗装構成 = Create舗装構成EntityDataModel(舗装構成ID, 舗装集計入力DataModelVm.舗装構成);
                                var 桝舗装構成詳細 = Create舗装構成詳細EntityDataModel(舗装構成ID, 舗装集計入力DataModelVm.舗装構成);
                                if (入力情報Kv.Value.種別 == Const.公ます属性.入力画面種別.舗装集計)
                                {
                                    登録情報Dto.舗装集計_舗装構成List.Add(桝舗装構成);
                                    登録情報Dto.舗装集計_舗装構成詳細List.AddRange(桝舗装構成詳細);
                                }
                                else
                                {
                                    登録情報Dto.本復旧単独_舗装構成List.Add(桝舗装構成);
                                    登録情報Dto.本復旧単独_舗装構成詳細List.AddRange(桝舗装構成詳細);
                                }
                            }

                            // The row's 備考 column takes the view model's タイトル. All child rows
                            // built below use 舗装集計入力ID from this same view model row as their
                            // link.
                            var 舗装集計入力Entity = new 舗装集計入力EntityDataModel()
                            {
                                入力情報ID = 入力情報Kv.Key,
                                舗装集計入力ID = 舗装集計入力DataModelVm.舗装集計入力ID,
                                単価区分CODE = 舗装集計入力DataModelVm.単価区分CODE,
                                施工区分CODE = 舗装集計入力DataModelVm.施工区分CODE,
                                復旧タイプCODE = 舗装集計入力DataModelVm.復旧タイプCODE,
                                自己負担率 = 舗装集計入力DataModelVm.自己負担率,
                                発生土処分方法CODE = 舗装集計入力DataModelVm.発生土処分方法CODE,
                                改良土運搬方法CODE = 舗装集計入力DataModelVm.改良土運搬方法CODE,
                                舗装構成ID = 舗装構成ID,
                                備考 = 舗装集計入力DataModelVm.タイトル
                            };

                            // Each child list is materialized with ToList here, before routing.
                            // The same lists are then added to either the 舗装集計 set or the 本復旧単独
                            // set.
                            var 舗装集計_仮復旧面積List = 舗装集計入力DataModelVm.舗装集計_仮復旧面積DataModelList.Select(a => new 舗装集計_仮復旧面積EntityDataModel()
                            {
                                舗装集計入力ID = 舗装集計入力DataModelVm.舗装集計入力ID,
                                施工箇所 = a.施工箇所,
                                他企業チェック = a.他企業チェック,
                                延長 = a.延長,
                                幅 = a.幅,
                                桝タイプ = a.桝タイプ,
                                桝蓋控除_面積 = a.桝蓋控除_面積,
                                舗装控除_名称1 = a.舗装控除_名称1,
                                舗装控除_面積1 = a.舗装控除_面積1,
                                舗装控除_名称2 = a.舗装控除_名称2,
                                舗装控除_面積2 = a.舗装控除_面積2,
                                舗装控除_名称3 = a.舗装控除_名称3,
                                舗装控除_面積3 = a.舗装控除_面積3,
                                舗装控除_名称4 = a.舗装控除_名称4,
                                舗装控除_面積4 = a.舗装控除_面積4,
                                舗装控除_名称5 = a.舗装控除_名称5,
                                舗装控除_面積5 = a.舗装控除_面積5,
                                仮復旧_面積 = a.仮復旧_面積, // 仮復旧切替フラグあるときのみ編集できる
                            }).ToList();

                            var 舗装集計_路盤復旧List = 舗装集計入力DataModelVm.舗装集計_路盤復旧DataModelList.Select(a => new 舗装集計_路盤復旧EntityDataModel()
                            {
                                舗装集計入力ID = 舗装集計入力DataModelVm.舗装集計入力ID,
                                施工箇所 = a.施工箇所,
                                延長 = a.延長,
                                幅 = a.幅,
                                桝タイプ = a.桝タイプ,
                                桝蓋控除_面積 = a.桝蓋控除_面積,
                                路盤控除_名称1 = a.路盤控除_名称1,
                                路盤控除_面積1 = a.路盤控除_面積1,
                                路盤控除_名称2 = a.路盤控除_名称2,
                                路盤控除_面積2 = a.路盤控除_面積2,
                                路盤控除_名称3 = a.路盤控除_名称3,
                                路盤控除_面積3 = a.路盤控除_面積3,
                                路盤控除_名称4 = a.路盤控除_名称4,
                                路盤控除_面積4 = a.路盤控除_面積4,
                                路盤控除_名称5 = a.路盤控除_名称5,
                                路盤控除_面積5 = a.路盤控除_面積5,
                                路盤復旧_面積 = a.路盤復旧_面積,
                                自己負担_面積 = a.自己負担_面積,
                            }).ToList();

                            var 舗装集計_舗装復旧List = 舗装集計入力DataModelVm.舗装集計_舗装復旧DataModelList.Select(a => new 舗装集計_舗装復旧EntityDataModel()
                            {
                                舗装集計入力ID = 舗装集計入力DataModelVm.舗装集計入力ID,
                                施工箇所 = a.施工箇所,
                                延長 = a.延長,
                                幅 = a.幅,
                                桝タイプ = a.桝タイプ,
                                桝蓋控除_面積 = a.桝蓋控除_面積,
                                舗装控除_名称1 = a.舗装控除_名称1,
                                舗装控除_面積1 = a.舗装控除_面積1,
                                舗装控除_名称2 = a.舗装控除_名称2,
                                舗装控除_面積2 = a.舗装控除_面積2,
                                舗装控除_名称3 = a.舗装控除_名称3,
                                舗装控除_面積3 = a.舗装控除_面積3,
                                舗装控除_名称4 = a.舗装控除_名称4,
                                舗装控除_面積4 = a.舗装控除_面積4,
                                舗装控除_名称5 = a.舗装控除_名称5,
                                舗装控除_面積5 = a.舗装控除_面積5,
                                舗装復旧_面積 = a.舗装復旧_面積,
                                自己負担_面積 = a.自己負担_面積,
                                切断延長 = a.切断延長,
                                斜め切断タイプ = a.斜め切断タイプ,
                                斜め切断延長 = a.斜め切断延長,
                                斜め切断厚 = a.斜め切断厚,
                                自己負担切断延長 = a.自己負担切断延長,
                                自己負担斜め切断延長 = a.自己負担斜め切断延長,
                            }).ToList();

                            var 舗装集計_街きょList = 舗装集計入力DataModelVm.舗装集計_街きょ面積DataModelList.Select(a => new 舗装集計_街きょ面積EntityDataModel()
                            {
                                舗装集計入力ID = 舗装集計入力DataModelVm.舗装集計入力ID,
                                施工箇所 = a.施工箇所,
                                計算タイプ = a.計算タイプ,
                                施工延長 = a.施工延長,
                                施工幅 = a.施工幅,
                                ブロックタイプ = a.ブロックタイプ,
                                前厚 = a.前厚,
                                後厚 = a.後厚,
                                調整Co厚 = a.調整Co厚,
                                砕石厚 = a.砕石厚,
                                ブロック施工タイプ = a.ブロック施工タイプ,
                                切断延長 = a.切断延長,
                                舗装控除名称 = a.舗装控除名称,
                                舗装控除面積 = a.舗装控除面積,
                                街きょ面積 = a.街きょ面積,
                                自己負担面積 = a.自己負担面積,
                            }).ToList();

                            var 舗装集計_関連補修工事List = 舗装集計入力DataModelVm.舗装集計_関連補修工事DataModelList.Select(a => new 舗装集計_関連補修工事EntityDataModel()
                            {
                                舗装集計入力ID = 舗装集計入力DataModelVm.舗装集計入力ID,
                                タイプ = a.タイプ,
                                延長 = a.延長,
                                自己負担延長 = a.自己負担延長,
                            }).ToList();

                            var 舗装集計_追加工種List = 舗装集計入力DataModelVm.舗装集計_追加工種DataModelList.Select(a => new 舗装集計_追加工種EntityDataModel()
                            {
                                舗装集計入力ID = 舗装集計入力DataModelVm.舗装集計入力ID,
                                単価コード = a.単価コード,
                                CIVILコード = a.CIVILコード,
                                数量 = a.数量,
                                自己負担数量 = a.自己負担数量,
                            }).ToList();

                            // Routing by entry type keeps the two entry kinds in separate DTO
                            // lists, even though they share the same entity types.
                            if (入力情報Kv.Value.種別 == Const.公ます属性.入力画面種別.舗装集計)
                            {
                                登録情報Dto.舗装集計入力List.Add(舗装集計入力Entity);
                                登録情報Dto.舗装集計_仮復旧面積List.AddRange(舗装集計_仮復旧面積List);
                                登録情報Dto.舗装集計_路盤復旧List.AddRange(舗装集計_路盤復旧List);
                                登録情報Dto.舗装集計_舗装復旧List.AddRange(舗装集計_舗装復旧List);
                                登録情報Dto.舗装集計_街きょ面積List.AddRange(舗装集計_街きょList);
                                登録情報Dto.舗装集計_関連補修工事List.AddRange(舗装集計_関連補修工事List);
                                登録情報Dto.舗装集計_追加工種List.AddRange(舗装集計_追加工種List);
                            }
                            else
                            {
                                登録情報Dto.本復旧単独List.Add(舗装集計入力Entity);
                                登録情報Dto.本復旧単独_仮復旧面積List.AddRange(舗装集計_仮復旧面積List);
                                登録情報Dto.本復旧単独_路盤復旧List.AddRange(舗装集計_路盤復旧List);
                                登録情報Dto.本復旧単独_舗装復旧List.AddRange(舗装集計_舗装復旧List);
                                登録情報Dto.本復旧単独_街きょ面積List.AddRange(舗装集計_街きょList);
                                登録情報Dto.本復旧単独_関連補修工事List.AddRange(舗装集計_関連補修工事List);
                                登録情報Dto.本復旧単独_追加工種List.AddRange(舗装集計_追加工種List);
                            }

                            // These lines sit inside the per-row loop, so an entry with three rows
                            // writes the same result file three times. An entry with no rows
                            // writes none.
                            if (入力情報Kv.Value.種別 == Const.公ます属性.入力画面種別.舗装集計)
                            {
                                if (入力情報Kv.Value.舗装集計入力.舗装集計計算実行vm != null)
                                {
                                    FileUtil.Save舗装集計計算実行(入力情報Kv.Key, 入力情報Kv.Value.舗装集計入力.舗装集計計算実行vm);
                                }
                            }
                            else
                            {
                                if (入力情報Kv.Value.本復旧単独入力.舗装集計計算実行vm != null)
                                {
                                    FileUtil.Save本復旧単独計算実行(入力情報Kv.Key, 入力情報Kv.Value.本復旧単独入力.舗装集計計算実行vm);
                                }
                            }
                        }
                        break;
                    default:
                        // Any 種別 other than the three handled values stops the whole build. The
                        // message carries the entry key so the offending entry can be found.
                        throw new Exception($"公ます・舗装集計・本復旧単独に該当しないデータがあります。Key:{入力情報Kv.Key}");
                }
            }
            // The DTO now holds project info, section summary, summary corrections and every
            // entry's rows. The caller passes it whole to 入力画面Dao.保存.
            return 登録情報Dto;
        }

        /// <summary>
        /// 集計表修正Entity作成
        /// </summary>
        /// <returns></returns>
        private List<集計表_修正EntityDataModel> Create集計表修正DataList()
        {
            // Returns the list held in DataStore as-is. The corrections written to the DTO are
            // whatever DataStore holds at the moment of saving.
            return DataStore.集計表集計Listデータ呼出(); // 2018/03/30 DBが保存元変わった
        }

        /// <summary>
        /// 舗装構成詳細EntityDto作成
        /// </summary>
        /// <param name="舗装構成ID">舗装構成ID</param>
        /// <param name="舗装構成">舗装構成VM</param>
        /// <returns></returns>
        private List<桝_取付管_舗装構成詳細EntityDataModel> Create舗装構成詳細EntityDataModel(string 舗装構成ID, 舗装構成ViewModel 舗装構成)
        {
            // Always produces exactly five detail rows in a fixed order, with 種別CODE 0 to 4: 本復旧,
            // 仮復旧 without 路盤先行, 仮復旧 with 路盤先行, 委託復旧, and 現況舗装. All five sub-objects of the
            // configuration must be present, because each is read field by field.
            var List = new List<桝_取付管_舗装構成詳細EntityDataModel>()
            {
                // 本復旧種別
                new 桝_取付管_舗装構成詳細EntityDataModel()
                {
                    // All five rows carry the ID the caller generated. The caller puts the same ID
                    // on the configuration row and on the section or summary row, and these rows
                    // are grouped by that ID.
                    舗装構成ID = 舗装構成ID,
                    種別CODE = 0,
                    表層1_名称CODE = 舗装構成.舗装構成_本復旧.表層1_名称CODE,
                    表層1_厚 = 舗装構成.舗装構成_本復旧.表層1_厚,
                    表層1_転圧回数 = 舗装構成.舗装構成_本復旧.表層1_転圧回数,
                    表層1_瀝青材CODE = 舗装構成.舗装構成_本復旧.表層1_瀝青材CODE,
                    表層2_名称CODE = 舗装構成.舗装構成_本復旧.表層2_名称CODE,
                    表層2_厚 = 舗装構成.舗装構成_本復旧.表層2_厚,
                    表層2_転圧回数 = 舗装構成.舗装構成_本復旧.表層2_転圧回数,
                    表層2_瀝青材CODE = 舗装構成.舗装構成_本復旧.表層2_瀝青材CODE,
                    基層1_名称CODE = 舗装構成.舗装構成_本復旧.基層1_名称CODE,
                    基層1_厚 = 舗装構成.舗装構成_本復旧.基層1_厚,
                    基層1_転圧回数 = 舗装構成.舗装構成_本復旧.基層1_転圧回数,
                    基層1_瀝青材CODE = 舗装構成.舗装構成_本復旧.基層1_瀝青材CODE,
                    基層2_名称CODE = 舗装構成.舗装構成_本復旧.基層2_名称CODE,
                    基層2_厚 = 舗装構成.舗装構成_本復旧.基層2_厚,
                    基層2_転圧回数 = 舗装構成.舗装構成_本復旧.基層2_転圧回数,
                    基層2_瀝青材CODE = 舗装構成.舗装構成_本復旧.基層2_瀝青材CODE,
                    基層3_名称CODE = 舗装構成.舗装構成_本復旧.基層3_名称CODE,
                    基層3_厚 = 舗装構成.舗装構成_本復旧.基層3_厚,
                    基層3_転圧回数 = 舗装構成.舗装構成_本復旧.基層3_転圧回数,
                    基層3_瀝青材CODE = 舗装構成.舗装構成_本復旧.基層3_瀝青材CODE,
                    基層4_名称CODE = 舗装構成.舗装構成_本復旧.基層4_名称CODE,
                    基層4_厚 = 舗装構成.舗装構成_本復旧.基層4_厚,
                    基層4_転圧回数 = 舗装構成.舗装構成_本復旧.基層4_転圧回数,
                    基層4_瀝青材CODE = 舗装構成.舗装構成_本復旧.基層4_瀝青材CODE,
                    路盤1_名称CODE = 舗装構成.舗装構成_本復旧.路盤1_名称CODE,
                    路盤1_厚 = 舗装構成.舗装構成_本復旧.路盤1_厚,
                    路盤1_転圧回数 = 舗装構成.舗装構成_本復旧.路盤1_転圧回数,
                    路盤1_瀝青材CODE = 舗装構成.舗装構成_本復旧.路盤1_瀝青材CODE,
                    路盤2_名称CODE = 舗装構成.舗装構成_本復旧.路盤2_名称CODE,
                    路盤2_厚 = 舗装構成.舗装構成_本復旧.路盤2_厚,
                    路盤2_転圧回数 = 舗装構成.舗装構成_本復旧.路盤2_転圧回数,
                    路盤2_瀝青材CODE = 舗装構成.舗装構成_本復旧.路盤2_瀝青材CODE,
                    路盤3_名称CODE = 舗装構成.舗装構成_本復旧.路盤3_名称CODE,
                    路盤3_厚 = 舗装構成.舗装構成_本復旧.路盤3_厚,
                    路盤3_転圧回数 = 舗装構成.舗装構成_本復旧.路盤3_転圧回数,
                    路盤3_瀝青材CODE = 舗装構成.舗装構成_本復旧.路盤3_瀝青材CODE,
                    路盤4_名称CODE = 舗装構成.舗装構成_本復旧.路盤4_名称CODE,
                    路盤4_厚 = 舗装構成.舗装構成_本復旧.路盤4_厚,
                    路盤4_転圧回数 = 舗装構成.舗装構成_本復旧.路盤4_転圧回数,
                    路盤4_瀝青材CODE = 舗装構成.舗装構成_本復旧.路盤4_瀝青材CODE,
                },
                // 仮復旧_路盤先行_なし
                new 桝_取付管_舗装構成詳細EntityDataModel()
                {
                    舗装構成ID = 舗装構成ID,
                    種別CODE = 1,
                    表層1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層1_名称CODE,
                    表層1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層1_厚,
                    表層1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層1_転圧回数,
                    表層1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層1_瀝青材CODE,
                    表層2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層2_名称CODE,
                    表層2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層2_厚,
                    表層2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層2_転圧回数,
                    表層2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.表層2_瀝青材CODE,
                    基層1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層1_名称CODE,
                    基層1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層1_厚,
                    基層1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層1_転圧回数,
                    基層1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層1_瀝青材CODE,
                    基層2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層2_名称CODE,
                    基層2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層2_厚,
                    基層2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層2_転圧回数,
                    基層2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層2_瀝青材CODE,
                    基層3_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層3_名称CODE,
                    基層3_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層3_厚,
                    基層3_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層3_転圧回数,
                    基層3_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層3_瀝青材CODE,
                    基層4_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層4_名称CODE,
                    基層4_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層4_厚,
                    基層4_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層4_転圧回数,
                    基層4_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.基層4_瀝青材CODE,
                    路盤1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤1_名称CODE,
                    路盤1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤1_厚,
                    路盤1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤1_転圧回数,
                    路盤1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤1_瀝青材CODE,
                    路盤2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤2_名称CODE,
                    路盤2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤2_厚,
                    路盤2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤2_転圧回数,
                    路盤2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤2_瀝青材CODE,
                    路盤3_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤3_名称CODE,
                    路盤3_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤3_厚,
                    路盤3_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤3_転圧回数,
                    路盤3_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤3_瀝青材CODE,
                    路盤4_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤4_名称CODE,
                    路盤4_厚 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤4_厚,
                    路盤4_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤4_転圧回数,
                    路盤4_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行なし.路盤4_瀝青材CODE,
                },
                // 仮復旧_路盤先行_あり
                new 桝_取付管_舗装構成詳細EntityDataModel()
                {
                    舗装構成ID = 舗装構成ID,
                    種別CODE = 2,
                    表層1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層1_名称CODE,
                    表層1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層1_厚,
                    表層1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層1_転圧回数,
                    表層1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層1_瀝青材CODE,
                    表層2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層2_名称CODE,
                    表層2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層2_厚,
                    表層2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層2_転圧回数,
                    表層2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.表層2_瀝青材CODE,
                    基層1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層1_名称CODE,
                    基層1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層1_厚,
                    基層1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層1_転圧回数,
                    基層1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層1_瀝青材CODE,
                    基層2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層2_名称CODE,
                    基層2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層2_厚,
                    基層2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層2_転圧回数,
                    基層2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層2_瀝青材CODE,
                    基層3_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層3_名称CODE,
                    基層3_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層3_厚,
                    基層3_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層3_転圧回数,
                    基層3_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層3_瀝青材CODE,
                    基層4_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層4_名称CODE,
                    基層4_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層4_厚,
                    基層4_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層4_転圧回数,
                    基層4_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.基層4_瀝青材CODE,
                    路盤1_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤1_名称CODE,
                    路盤1_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤1_厚,
                    路盤1_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤1_転圧回数,
                    路盤1_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤1_瀝青材CODE,
                    路盤2_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤2_名称CODE,
                    路盤2_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤2_厚,
                    路盤2_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤2_転圧回数,
                    路盤2_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤2_瀝青材CODE,
                    路盤3_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤3_名称CODE,
                    路盤3_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤3_厚,
                    路盤3_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤3_転圧回数,
                    路盤3_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤3_瀝青材CODE,
                    路盤4_名称CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤4_名称CODE,
                    路盤4_厚 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤4_厚,
                    路盤4_転圧回数 = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤4_転圧回数,
                    路盤4_瀝青材CODE = 舗装構成.舗装構成_仮復旧_路盤先行あり.路盤4_瀝青材CODE,
                },
                // 委託復旧
                new 桝_取付管_舗装構成詳細EntityDataModel()
                {
                    舗装構成ID = 舗装構成ID,
                    種別CODE = 3,
                    表層1_名称CODE = 舗装構成.舗装構成_委託復旧.表層1_名称CODE,
                    表層1_厚 = 舗装構成.舗装構成_委託復旧.表層1_厚,
                    表層1_転圧回数 = 舗装構成.舗装構成_委託復旧.表層1_転圧回数,
                    表層1_瀝青材CODE = 舗装構成.舗装構成_委託復旧.表層1_瀝青材CODE,
                    表層2_名称CODE = 舗装構成.舗装構成_委託復旧.表層2_名称CODE,
                    表層2_厚 = 舗装構成.舗装構成_委託復旧.表層2_厚,
                    表層2_転圧回数 = 舗装構成.舗装構成_委託復旧.表層2_転圧回数,
                    表層2_瀝青材CODE = 舗装構成.舗装構成_委託復旧.表層2_瀝青材CODE,
                    基層1_名称CODE = 舗装構成.舗装構成_委託復旧.基層1_名称CODE,
                    基層1_厚 = 舗装構成.舗装構成_委託復旧.基層1_厚,
                    基層1_転圧回数 = 舗装構成.舗装構成_委託復旧.基層1_転圧回数,
                    基層1_瀝青材CODE = 舗装構成.舗装構成_委託復旧.基層1_瀝青材CODE,
                    基層2_名称CODE = 舗装構成.舗装構成_委託復旧.基層2_名称CODE,
                    基層2_厚 = 舗装構成.舗装構成_委託復旧.基層2_厚,
                    基層2_転圧回数 = 舗装構成.舗装構成_委託復旧.基層2_転圧回数,
                    基層2_瀝青材CODE = 舗装構成.舗装構成_委託復旧.基層2_瀝青材CODE,
                    基層3_名称CODE = 舗装構成.舗装構成_委託復旧.基層3_名称CODE,
                    基層3_厚 = 舗装構成.舗装構成_委託復旧.基層3_厚,
                    基層3_転圧回数 = 舗装構成.舗装構成_委託復旧.基層3_転圧回数,
                    基層3_瀝青材CODE = 舗装構成.舗装構成_委託復旧.基層3_瀝青材CODE,
                    基層4_名称CODE = 舗装構成.舗装構成_委託復旧.基層4_名称CODE,
                    基層4_厚 = 舗装構成.舗装構成_委託復旧.基層4_厚,
                    基層4_転圧回数 = 舗装構成.舗装構成_委託復旧.基層4_転圧回数,
                    基層4_瀝青材CODE = 舗装構成.舗装構成_委託復旧.基層4_瀝青材CODE,
                    路盤1_名称CODE = 舗装構成.舗装構成_委託復旧.路盤1_名称CODE,
                    路盤1_厚 = 舗装構成.舗装構成_委託復旧.路盤1_厚,
                    路盤1_転圧回数 = 舗装構成.舗装構成_委託復旧.路盤1_転圧回数,
                    路盤1_瀝青材CODE = 舗装構成.舗装構成_委託復旧.路盤1_瀝青材CODE,
                    路盤2_名称CODE = 舗装構成.舗装構成_委託復旧.路盤2_名称CODE,
                    路盤2_厚 = 舗装構成.舗装構成_委託復旧.路盤2_厚,
                    路盤2_転圧回数 = 舗装構成.舗装構成_委託復旧.路盤2_転圧回数,
                    路盤2_瀝青材CODE = 舗装構成.舗装構成_委託復旧.路盤2_瀝青材CODE,
                    路盤3_名称CODE = 舗装構成.舗装構成_委託復旧.路盤3_名称CODE,
                    路盤3_厚 = 舗装構成.舗装構成_委託復旧.路盤3_厚,
                    路盤3_転圧回数 = 舗装構成.舗装構成_委託復旧.路盤3_転圧回数,
                    路盤3_瀝青材CODE = 舗装構成.舗装構成_委託復旧.路盤3_瀝青材CODE,
                    路盤4_名称CODE = 舗装構成.舗装構成_委託復旧.路盤4_名称CODE,
                    路盤4_厚 = 舗装構成.舗装構成_委託復旧.路盤4_厚,
                    路盤4_転圧回数 = 舗装構成.舗装構成_委託復旧.路盤4_転圧回数,
                    路盤4_瀝青材CODE = 舗装構成.舗装構成_委託復旧.路盤4_瀝青材CODE,
                },
                // 現況名称種別
                new 桝_取付管_舗装構成詳細EntityDataModel()
                {
                    舗装構成ID = 舗装構成ID,
                    種別CODE = 4,
                    表層1_名称CODE = 舗装構成.舗装構成_現況舗装.表層1_名称CODE,
                    表層1_厚 = 舗装構成.舗装構成_現況舗装.表層1_厚,
                    表層1_転圧回数 = 舗装構成.舗装構成_現況舗装.表層1_転圧回数,
                    表層1_瀝青材CODE = 舗装構成.舗装構成_現況舗装.表層1_瀝青材CODE,
                    表層2_名称CODE = 舗装構成.舗装構成_現況舗装.表層2_名称CODE,
                    表層2_厚 = 舗装構成.舗装構成_現況舗装.表層2_厚,
                    表層2_転圧回数 = 舗装構成.舗装構成_現況舗装.表層2_転圧回数,
                    表層2_瀝青材CODE = 舗装構成.舗装構成_現況舗装.表層2_瀝青材CODE,
                    基層1_名称CODE = 舗装構成.舗装構成_現況舗装.基層1_名称CODE,
                    基層1_厚 = 舗装構成.舗装構成_現況舗装.基層1_厚,
                    基層1_転圧回数 = 舗装構成.舗装構成_現況舗装.基層1_転圧回数,
                    基層1_瀝青材CODE = 舗装構成.舗装構成_現況舗装.基層1_瀝青材CODE,
                    基層2_名称CODE = 舗装構成.舗装構成_現況舗装.基層2_名称CODE,
                    基層2_厚 = 舗装構成.舗装構成_現況舗装.基層2_厚,
                    基層2_転圧回数 = 舗装構成.舗装構成_現況舗装.基層2_転圧回数,
                    基層2_瀝青材CODE = 舗装構成.舗装構成_現況舗装.基層2_瀝青材CODE,
                    基層3_名称CODE = 舗装構成.舗装構成_現況舗装.基層3_名称CODE,
                    基層3_厚 = 舗装構成.舗装構成_現況舗装.基層3_厚,
                    基層3_転圧回数 = 舗装構成.舗装構成_現況舗装.基層3_転圧回数,
                    基層3_瀝青材CODE = 舗装構成.舗装構成_現況舗装.基層3_瀝青材CODE,
                    基層4_名称CODE = 舗装構成.舗装構成_現況舗装.基層4_名称CODE,
                    基層4_厚 = 舗装構成.舗装構成_現況舗装.基層4_厚,
                    基層4_転圧回数 = 舗装構成.舗装構成_現況舗装.基層4_転圧回数,
                    基層4_瀝青材CODE = 舗装構成.舗装構成_現況舗装.基層4_瀝青材CODE,
                    路盤1_名称CODE = 舗装構成.舗装構成_現況舗装.路盤1_名称CODE,
                    路盤1_厚 = 舗装構成.舗装構成_現況舗装.路盤1_厚,
                    路盤1_転圧回数 = 舗装構成.舗装構成_現況舗装.路盤1_転圧回数,
                    路盤1_瀝青材CODE = 舗装構成.舗装構成_現況舗装.路盤1_瀝青材CODE,
                    路盤2_名称CODE = 舗装構成.舗装構成_現況舗装.路盤2_名称CODE,
                    路盤2_厚 = 舗装構成.舗装構成_現況舗装.路盤2_厚,
                    路盤2_転圧回数 = 舗装構成.舗装構成_現況舗装.路盤2_転圧回数,
                    路盤2_瀝青材CODE = 舗装構成.舗装構成_現況舗装.路盤2_瀝青材CODE,
                    路盤3_名称CODE = 舗装構成.舗装構成_現況舗装.路盤3_名称CODE,
                    路盤3_厚 = 舗装構成.舗装構成_現況舗装.路盤3_厚,
                    路盤3_転圧回数 = 舗装構成.舗装構成_現況舗装.路盤3_転圧回数,
                    路盤3_瀝青材CODE = 舗装構成.舗装構成_現況舗装.路盤3_瀝青材CODE,
                    路盤4_名称CODE = 舗装構成.舗装構成_現況舗装.路盤4_名称CODE,
                    路盤4_厚 = 舗装構成.舗装構成_現況舗装.路盤4_厚,
                    路盤4_転圧回数 = 舗装構成.舗装構成_現況舗装.路盤4_転圧回数,
                    路盤4_瀝青材CODE = 舗装構成.舗装構成_現況舗装.路盤4_瀝青材CODE,
                },
            };
            // The caller adds these rows with AddRange, so the five-row order here is also their
            // order in the DTO list.
            return List;
        }

        /// <summary>
        /// 舗装構成EntityDto作成
        /// </summary>
        private 桝_取付管_舗装構成EntityDataModel Create舗装構成EntityDataModel(string 舗装構成ID, 舗装構成ViewModel 舗装構成)
        {
            // 識別番号 is filled from 舗装識別番号. 歩車道区分 is stored as 0 when the 歩道 flag is true and 1
            // otherwise, including when it is null.
            var model = new 桝_取付管_舗装構成EntityDataModel()
            {
                舗装構成ID = 舗装構成ID,
                地区名 = 舗装構成.地区名,
                識別番号 = 舗装構成.舗装識別番号,
                歩車道区分 = 舗装構成.歩車道区分_歩道 != true ? 1 : 0,
                舗装名称 = 舗装構成.舗装名称
            };

            return model;
        }

        /// <summary>
        /// EntityKeyとキーが逆であるため変換
        /// </summary>
        private int Convert地下埋がある場所(公ます詳細ViewModel 公ます_詳細)
        {
            // The flags are tested in priority order なし, 桝, 取付管. If none is set, the method
            // returns 0, the same code as なし.
            if (公ます_詳細.地下埋がある場所_なし)
            {
                return 0;
            }
            else if (公ます_詳細.地下埋がある場所_桝)
            {
                return 1;
            }
            else if (公ます_詳細.地下埋がある場所_取付管)
            {
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void 更新()
        {
            // Every update rebuilds the whole DTO from DataStore and writes it, so the DAO always
            // receives the complete current data, not only what changed.
            _入力画面Dao.保存(Crate入力情報EntityDataModel());
        }

        /// <summary>
        /// データフォルダ作成
        /// </summary>
        private void CreateDataDir(string 登録工事名)
        {
            // The path is formed by plain concatenation, so DataDirPath must already end with a
            // backslash, as データを開く sets it. DirectoryInfo.Create does nothing if the folder
            // already exists.
            var info = new System.IO.DirectoryInfo(公ますApplication.DataDirPath + 登録工事名);
            info.Create();
        }

        /// <summary>
        /// デフォルトDBを新規データフォルダにコピーする
        /// </summary>
        private void CopyDef(string 登録工事名)
        {
            // The template database is copied from DefDirPath under DataBase. The target gets the
            // 工事データDBName file name that IsDataFolder looks for. File.Copy without an overwrite
            // flag throws if that file is already present.
            System.IO.File.Copy(
                公ますApplication.DefDirPath + @"DataBase\DB_工事データ.mdb",
                公ますApplication.DataDirPath + 登録工事名 + "\\" + 公ますApplication.工事データDBName);
        }

        /// <summary>
        /// 新規入力かどうか
        /// </summary>
        /// <returns></returns>
        public bool IsNewData()
        {
            // True while 工事名 still holds the unset sentinel, the same condition under which
            // フォームタイトル生成 shows the new-file title.
            return 公ますApplication.工事名 == 公ますApplication.工事名未設定;
        }

        /// <summary>
        /// 帳票出力
        /// </summary>
        /// <param name="帳票種別"></param>
        /// <returns></returns>
        private bool 帳票出力データチェック(Const.入力画面出力帳票.種類 帳票種別)
        {
            // Returns true at the first entry that has output data. The report type decides what
            // counts: drawing layout needs section or summary lists, while every other report
            // needs a calculation result.
            var 保存情報 = DataStore.入力情報_保存データ呼出();

            if (帳票種別 == Const.入力画面出力帳票.種類.図面配置)
            {
                foreach (var 入力情報Kv in 保存情報)
                {
                    switch (入力情報Kv.Value.種別)
                    {
                        case Const.公ます属性.入力画面種別.公ます:
                            // A 公ます entry qualifies when at least one of its two section lists is
                            // non-null. A non-null but empty list still counts, because only null
                            // is tested.
                            if (入力情報Kv.Value.公ます_詳細.公ます断面List == null
                                && 入力情報Kv.Value.公ます_詳細.取付管断面List == null)
                            {
                                continue;
                            }
                            return true;
                        case Const.公ます属性.入力画面種別.舗装集計:
                            if (入力情報Kv.Value.舗装集計入力.舗装集計入力DataModelList == null)
                            {
                                continue;
                            }
                            return true;
                        case Const.公ます属性.入力画面種別.本復旧単独:
                            if (入力情報Kv.Value.本復旧単独入力.舗装集計入力DataModelList != null)
                            {
                                return true;
                            }
                            // This break and the continue statements above both move on to the
                            // next entry. An entry that does not qualify never ends the loop
                            // early.
                            break;
                    }
                }
            }
            else
            {
                foreach (var 入力情報Kv in 保存情報)
                {
                    switch (入力情報Kv.Value.種別)
                    {
                        case Const.公ます属性.入力画面種別.公ます:
                            // For non-layout reports, only entries with a stored calculation
                            // result count. An entry with sections but no calculation does not
                            // make a report possible.
                            if (入力情報Kv.Value.公ます_詳細.計算実行vm == null)
                            {
                                continue;
                            }
                            return true;
                        case Const.公ます属性.入力画面種別.舗装集計:
                            if (入力情報Kv.Value.舗装集計入力.舗装集計計算実行vm == null)
                            {
                                continue;
                            }
                            return true;
                        case Const.公ます属性.入力画面種別.本復旧単独:
                            if (入力情報Kv.Value.本復旧単独入力.舗装集計計算実行vm != null)
                            {
                                return true;
                            }
                            break;
                    }
                }
            }

            // Reached when no entry qualifies, which includes an empty DataStore. The caller then
            // gets false and produces no report.
            return false;
        }

        /// <summary>
        /// 帳票出力
        /// </summary>
        /// <param name="帳票種別">何を出力するかのフラグ</param>
        public bool 帳票出力(Const.入力画面出力帳票.種類 帳票種別)
        {
            // The result is the data check alone: true when at least one entry has the data the
            // chosen report type needs, and false otherwise.
            if (!帳票出力データチェック(帳票種別))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// patch用メールプログラム立ち上げ
        /// 現在未使用。コード残しておく（30/05/16）
        /// </summary>
        public void デフォルトメール立ち上げ()
        {
            // Hands the configured default mail target to ProcessUtil.開く. What opens depends
            // entirely on that setting.
            ProcessUtil.開く(公ますApplication.メール送信先デフォルト設定);
        }

        /// <summary>
        /// - 20230630 -
        /// 自動送信メールウィンドウ立ち上げフラグがない場合、メール立ち上げを行わない。
        /// </summary>
        public void 自動送信()
        {
            // When the flag is false, nothing is opened and the method returns without any effect.
            if (公ますApplication.自動送信メールウィンドウ立ち上げフラグ)
            {
                ProcessUtil.開く(公ますApplication.自動送信メール送信先);
            }
        }

        /// <summary>
        /// 公ます路面状況のコンボボックス用コレクションデータ取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> 公ます路面状況データ取得()
        {
            // Both combo box sources go through ComboBoxUtil.ListConvertToDic with a code string
            // and the same boolean flag. The returned dictionary maps int codes to display text.
            return ComboBoxUtil.ListConvertToDic("C003", true); // %_01(*)
        }

        /// <summary>
        /// 取付管路面状況のコンボボックス用コレクションデータ取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> 取付管路面状況データ取得()
        {
            return ComboBoxUtil.ListConvertToDic("C004", true); // %_02(*)
        }

        /// <summary>
        /// コンテキストメニューコピー
        /// </summary>
        public void ContextMenu_コピー(入力ListViewTag tag)
        {
            // Only a top-level item can be copied. For middle and lower levels the method does
            // nothing.
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                    // The stored view model is cloned by key, and the indexer throws if the key is
                    // not in DataStore. New IDs are then assigned so that the copy's rows do not
                    // share IDs with the original when Crate入力情報EntityDataModel saves both.
                    var copiedViewModel = DataStore.入力情報_保存データ呼出()[tag.Key].CloneCopy();
                    // 公ますならUSE_IDを振りなおす
                    if (copiedViewModel.種別 == Const.公ます属性.入力画面種別.公ます)
                    {
                        // Both section lists are walked without a null test. A 公ます entry being
                        // copied is expected to have non-null 公ます断面List and 取付管断面List.
                        foreach (var shadan in copiedViewModel.公ます_詳細.公ます断面List)
                        {
                            shadan.桝断面ID = Guid.NewGuid().ToString();
                        }

                        foreach (var shadan in copiedViewModel.公ます_詳細.取付管断面List)
                        {
                            shadan.取付管断面ID = Guid.NewGuid().ToString();
                        }
                    }
                    // 舗装集計ならUSE_IDを振りなおす
                    else if (copiedViewModel.種別 == Const.公ます属性.入力画面種別.舗装集計)
                    {
                        foreach (var shadan in copiedViewModel.舗装集計入力.舗装集計入力DataModelList)
                        {
                            shadan.舗装集計入力ID = Guid.NewGuid().ToString();
                        }
                    }
                    // 本復旧単独ならUSE_IDを振りなおす
                    else
                    {
                        // This else branch handles 本復旧単独 and also any other type value, so such an
                        // entry would be treated as 本復旧単独 here.
                        foreach (var shadan in copiedViewModel.本復旧単独入力.舗装集計入力DataModelList)
                        {
                            shadan.舗装集計入力ID = Guid.NewGuid().ToString();
                        }
                    }

                    // KEYをGUIDに変更しそのViewModelをマージする
                    DataStore.入力情報_追加(copiedViewModel);
                    break;
                case 入力ListViewTag.LevelEnum.中項目:
                case 入力ListViewTag.LevelEnum.小項目:
                    break;
            }
        }

        /// <summary>
        /// コンテキストメニュー削除
        /// </summary>
        public void ContextMenu_削除(入力ListViewTag tag)
        {
            // A whole entry is deleted by key at the top level. At the middle level nothing
            // happens for 公ます entries. For other types the row number and type are passed on. At
            // the lower level the row number and the 公ます middle-level item are passed on.
            switch (tag.Level)
            {
                case 入力ListViewTag.LevelEnum.大項目:
                    DataStore.入力情報_削除_大項目(tag.Key);
                    break;
                case 入力ListViewTag.LevelEnum.中項目:
                    if (tag.Type != Const.公ます属性.入力画面種別.公ます)
                    {
                        DataStore.入力情報_削除_中項目(tag.Key, tag.LevelRowNum, tag.Type);
                        break;
                    }
                    break;

                case 入力ListViewTag.LevelEnum.小項目:
                    DataStore.入力情報_削除_小項目(tag.Key, tag.LevelRowNum, tag.公ます中項目);
                    break;
            }
        }

        /// <summary>
        /// コンテキストメニュー挿入（大項目）
        /// </summary>
        public void ContextMenu_挿入(入力ListViewTag tag)
        {
            // Dispatch depends on the entry type only. A type outside the three handled values
            // does nothing.
            switch (tag.Type)
            {
                case Const.公ます属性.入力画面種別.公ます:
                    DataStore.入力情報_挿入_公ます(tag);
                    break;
                case Const.公ます属性.入力画面種別.本復旧単独:
                    DataStore.入力情報_挿入_本復旧単独(tag);
                    break;
                case Const.公ます属性.入力画面種別.舗装集計:
                    DataStore.入力情報_挿入_舗装集計(tag);
                    break;
            }
        }

        /// <summary>
        /// コンテキストメニュー追加（中項目）
        /// </summary>
        public void ContextMenu_追加(入力ListViewTag tag)
        {
            // Mirrors ContextMenu_挿入 but calls the 追加 methods. Again, an unmatched type leaves
            // DataStore unchanged.
            switch (tag.Type)
            {
                case Const.公ます属性.入力画面種別.公ます:
                    DataStore.入力情報_追加_公ます(tag);
                    break;
                case Const.公ます属性.入力画面種別.本復旧単独:
                    DataStore.入力情報_追加_本復旧単独(tag);
                    break;
                case Const.公ます属性.入力画面種別.舗装集計:
                    DataStore.入力情報_追加_舗装集計(tag);
                    break;
            }
        }

        /// <summary>
        /// Checks whether a date falls in the year range derived from 元号数字. The range runs from
        /// April 1 of 元号数字 + 2018 to March 31 of the next year, inclusive. With 元号数字 "5" the range
        /// is 2023-04-01 to 2024-03-31, so (5, 12, 1) is true and (6, 4, 1) is false.
        /// </summary>
        public bool 添付ファイル作成チェック(int yaer, int month, int day)
        {
            // 和暦チェック
            try
            {
                var CVM = DataStore.工事情報_保存データ呼出();
                var 元号 = 公ますApplication.元号数字.ConvertToInt() + 2018;
                var 開始期日 = new DateTime(元号, 4, 1);
                var 完了期日 = new DateTime(元号 + 1, 3, 31);
                // An impossible date such as month 13 or February 30 makes the DateTime
                // constructor throw. The catch below turns that into false rather than passing the
                // exception up.
                var 工期期日 = new DateTime(yaer + 2018, month, day);

                // All three values are built without a time of day, so both ends of the range are
                // included.
                if (開始期日.Date <= 工期期日.Date && 工期期日.Date <= 完了期日)
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 20221206 工期チェック
        /// </summary>
        public bool 添付ファイル作成工期チェック(int from_yaer, int from_month, int from_day, int to_yaer, int to_month, int to_day)
        {
            // Returns false only when the start date is later than the end date, or when either
            // date cannot be built. A same-day period passes. For example, (5, 4, 1) to (5, 3, 31)
            // gives 2023-04-01 after 2023-03-31, so the result is false.
            try
            {
                var CVM = DataStore.工事情報_保存データ呼出();

                var 開始期日 = new DateTime(from_yaer + 2018, from_month, from_day);
                var 完了期日 = new DateTime(to_yaer + 2018, to_month, to_day);
                if (開始期日 > 完了期日)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// VBAデータコピー処理
        /// </summary>
        /// <param name="fromDataDir">VBAデータのフルパス</param>
        /// <param name="fromName">VBAデータの名前</param>
        public void Excel図化コピー(string fromDataDir, string fromName)
        {
            try
            {
                // The source path is formed by plain concatenation, so fromDataDir must end with a
                // backslash. The destination is the Excel図化 folder inside the currently loaded
                // project. If the source folder is missing, nothing is copied and no error occurs.
                string sourceFolder = fromDataDir + fromName + @"\Excel図化";
                string destFolder = 公ますApplication.DataDirPath + 公ますApplication.工事名 + @"\Excel図化";

                if (System.IO.Directory.Exists(sourceFolder))
                {
                    CopyDirectory(sourceFolder, destFolder);
                }
            }
            catch (Exception)
            {
                // メインの処理ではないので、エラーは無視する
            }
        }

        // フォルダコピー用
        private static void CopyDirectory(string sourceDir, string destDir)
        {
            // 保存先のフォルダを作成
            System.IO.Directory.CreateDirectory(destDir);

            // ファイルのコピー
            foreach (string file in System.IO.Directory.GetFiles(sourceDir))
            {
                // Existing files at the destination are overwritten. Because errors are swallowed
                // in Excel図化コピー, a failure partway through leaves the files copied so far in
                // place.
                string destFile = System.IO.Path.Combine(destDir, System.IO.Path.GetFileName(file));
                System.IO.File.Copy(file, destFile, true); // 上書き許可
            }

            // フォルダのコピー（再帰呼び出し）
            foreach (string folder in System.IO.Directory.GetDirectories(sourceDir))
            {
                // Subfolders are copied depth-first through recursion. Each call creates its
                // destination folder first, so nested folders such as Excel図化\A\B are reproduced
                // at the same depth.
                string destSubDir = System.IO.Path.Combine(destDir, System.IO.Path.GetFileName(folder));
                CopyDirectory(folder, destSubDir);
            }
        }
    }
}
