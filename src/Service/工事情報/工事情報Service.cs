/*
 * Loads, resets and saves the data behind the 工事情報 screen. GetData returns prefilled values when
 * 公ますApplication.工事名 equals 工事名未設定, and otherwise wraps the record read by 工事情報Dao. お客様サービス課長呼出
 * fills the office fields from 工事番号. デフォルト登録 flattens the current view model into key/value pairs,
 * numbering each radio group's choice, and adds the office lines from DataStore. It then rewrites
 * 初期設定.txt with them and calls 公ますApplication.設定ファイル反映.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using 精算システム_公ます.Dao.工事情報;
using 精算システム_公ます.Model.EntityDataModel.Master.複合テーブル;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Util.UI;

namespace 精算システム_公ます.Service.工事情報
{
    internal class 工事情報Service : BaseService
    {
        private readonly 工事情報Dao _工事情報Dao = new 工事情報Dao();

        /// <summary>
        /// The path is a plain string join, so DefDirPath has to end with a directory separator for
        /// 初期設定.txt to land inside that directory.
        /// </summary>
        private readonly string デフォルト設定のファイルパス = 公ますApplication.DefDirPath +
                                              "初期設定.txt";

        /// <summary>
        /// With no 工事名 set, a filled view model is returned instead of a database read. Its 工事番号 of
        /// -1 makes the Excel services skip the office lookup, and its zero 選任届 date parts make
        /// 選任届ExcelService fall back to the start date.
        /// </summary>
        public 工事情報ViewModel GetData()
        {
            if (公ますApplication.工事名.Equals(公ますApplication.工事名未設定))
            {
                return new 工事情報ViewModel()
                {
                    工事番号 = -1,
                    工期_着手_令和年 = "0",
                    工期_着手_月 = "0",
                    工期_着手_日 = "0",
                    工期_完了_令和年 = "0",
                    工期_完了_月 = "0",
                    工期_完了_日 = "0",
                    施工会社名 = "○×建設株式会社",
                    会社住所1 = "東京都△△区××三丁目八番20号",
                    代表者名 = "□□□□□□□□□",
                    電話番号 = "03-1234-5678",
                    完了届備考2 = "小型ます　　　　　　内径　　　cm・深　　　m・取付管 内径　　　mm 延長　　　m",
                    会社番号 = "1234",
                    埋戻工の選択_BF併用 = true,
                    改良土運搬工の選択_民間プラント = true,
                    発生土運搬工の選択_民間プラント = true,
                    舗装版破砕工_仮復旧CODE = 1,
                    舗装版破砕工_本復旧CODE = 2,
                    路床掘削_BF併用 = true,
                    路盤砕石掘削_BF併用 = true,
                    路盤遮断砂掘削_BF併用 = true,
                    選任届_令和年 = "0",
                    選任届_月 = "0",
                    選任届_日 = "0",
                    メンテ代表理事 = "山田 太郎",
                    報告書表示タイプ_代表取締役 = true
                };
            }

            // A missing record gives an empty view model rather than null, so every path of this
            // method returns a new instance.
            工事情報EntityDataModel edm = _工事情報Dao.Select工事情報();

            if (edm == null)
            {
                return new 工事情報ViewModel();
            }

            return BindToViewModel(edm);
        }

        public Dictionary<int, string> Create舗装版破砕工ComboBoxData()
        {
            return ComboBoxUtil.ListConvertToDic("C002", true);
        }

        public Dictionary<int, string> Create工事番号ComboBoxData()
        {
            return ComboBoxUtil.ListConvertToDic("C001", true);
        }

        private 工事情報ViewModel BindToViewModel(工事情報EntityDataModel edm)
        {
            var viewmodel = new 工事情報ViewModel(edm);

            return viewmodel;
        }

        /// <summary>
        /// Updates and returns the same instance it was given. When the Dao finds no office for
        /// 工事番号, the instance comes back unchanged, keeping any 下水道事務所 and お客さまサービス課長 already typed
        /// in.
        /// </summary>
        public 工事情報ViewModel お客様サービス課長呼出(工事情報ViewModel 工事情報ViewModel)
        {
            東京都23区_下水道事務所EntityDataModel edm = _工事情報Dao.Selectお客様サービス課長情報(工事情報ViewModel.工事番号);

            if (edm == null)
            {
                return 工事情報ViewModel;
            }

            工事情報ViewModel.下水道事務所 = edm.下水道事務所名;
            工事情報ViewModel.お客さまサービス課長 = edm.お客様サービス課長;

            return 工事情報ViewModel;
        }

        public 工事情報ViewModel 初期化(工事情報ViewModel viewModel)
        {
            viewModel.完了届備考1 = "";
            viewModel.完了届備考2 = "小型ます　　　　　　内径　　　cm・深　　　m・取付管 内径　　　mm 延長　　　m";
            viewModel.完了届備考3 = "";
            viewModel.完了届備考4 = "";
            viewModel.完了届備考5 = "";
            viewModel.完了届備考6 = "";
            viewModel.完了届備考7 = "";
            return viewModel;
        }

        /// <summary>
        /// 設定ファイル反映 is called only after デフォルトデータファイル作成 has written and closed the file.
        /// </summary>
        public void デフォルト登録(工事情報ViewModel viewModel)
        {
            Dictionary<string, string> data = デフォルトデータ作成(viewModel);
            デフォルトデータファイル作成(data);
            // 同じ初期設定.txt にあるデータフォルダと自動送信の設定を書き戻す
            公ますApplication.設定ファイル反映();
        }

        /// <summary>
        /// Each radio group is stored as a digit string indexed in the same order that
        /// 印刷ExcelService checks its flags; for example, 埋戻工 人力, 機械 and BF併用 become "0", "1" and
        /// "2". Keys must be unique because Dictionary.Add throws ArgumentException on a repeat.
        /// </summary>
        private Dictionary<string, string> デフォルトデータ作成(工事情報ViewModel viewModel)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();


            string 埋戻工;
            string 改良土運搬工;
            string 発生土運搬工;
            string 路床掘削;
            string 路盤砕石掘削;
            string 路盤遮断砂掘削;
            string 主たる施工区分;
            string 主たる単価区分;

            // With neither flag set, both 主たる groups fall back to "0", the same code as 昼間工事 or
            // 公ます.
            if (viewModel.主たる施工区分_昼間工事)
            {
                主たる施工区分 = "0";
            }
            else if (viewModel.主たる施工区分_夜間工事)
            {
                主たる施工区分 = "1";
            }
            else
            {
                主たる施工区分 = "0";
            }

            if (viewModel.主たる単価区分_公ます)
            {
                主たる単価区分 = "0";
            }
            else if (viewModel.主たる単価区分_本復旧単独)
            {
                主たる単価区分 = "1";
            }
            else
            {
                主たる単価区分 = "0";
            }

            // The final else takes every other case, so BF併用 and no selection both save as "2";
            // the excavation groups below do the same with "3".
            if (viewModel.埋戻工の選択_人力)
            {
                埋戻工 = "0";
            }
            else if (viewModel.埋戻工の選択_機械)
            {
                埋戻工 = "1";
            }
            else
            {
                埋戻工 = "2";
            }

            if (viewModel.改良土運搬工の選択_仮置)
            {
                改良土運搬工 = "0";
            }
            else
            {
                改良土運搬工 = "1";
            }

            if (viewModel.発生土運搬工の選択_仮置)
            {
                発生土運搬工 = "0";
            }
            else
            {
                発生土運搬工 = "1";
            }

            if (viewModel.路床掘削_人力)
            {
                路床掘削 = "0";
            }
            else if (viewModel.路床掘削_併用)
            {
                路床掘削 = "1";
            }
            else if (viewModel.路床掘削_機械)
            {
                路床掘削 = "2";
            }
            else
            {
                路床掘削 = "3";
            }

            if (viewModel.路盤砕石掘削_人力)
            {
                路盤砕石掘削 = "0";
            }
            else if (viewModel.路盤砕石掘削_併用)
            {
                路盤砕石掘削 = "1";
            }
            else if (viewModel.路盤砕石掘削_機械)
            {
                路盤砕石掘削 = "2";
            }
            else
            {
                路盤砕石掘削 = "3";
            }

            if (viewModel.路盤遮断砂掘削_人力)
            {
                路盤遮断砂掘削 = "0";
            }
            else if (viewModel.路盤遮断砂掘削_併用)
            {
                路盤遮断砂掘削 = "1";
            }
            else if (viewModel.路盤遮断砂掘削_機械)
            {
                路盤遮断砂掘削 = "2";
            }
            else
            {
                路盤遮断砂掘削 = "3";
            }


            dic.Add("主たる施工区分", 主たる施工区分);
            dic.Add("主たる単価区分", 主たる単価区分);
            dic.Add("会社番号", viewModel.会社番号);
            dic.Add("施工会社名", viewModel.施工会社名);
            dic.Add("会社住所", viewModel.会社住所1);
            dic.Add("会社住所２", viewModel.会社住所2);
            dic.Add("代表者名", viewModel.代表者名);
            dic.Add("電話番号", viewModel.電話番号);
            dic.Add("担当者", viewModel.担当者);
            dic.Add("埋戻工", 埋戻工);
            dic.Add("改良土運搬工", 改良土運搬工);
            dic.Add("発生土運搬工", 発生土運搬工);
            // Keys with no matching screen field are still written, with empty strings or "0", so
            // every save produces the same fixed keys before the office lines.
            dic.Add("路盤材運搬工", "");
            dic.Add("アスコン運搬工", "");
            dic.Add("無筋ＣＯ運搬工", "");
            dic.Add("有筋ＣＯ運搬工", "");
            // The two 舗装版破砕工 codes are saved as their numbers, so -1 is written as "-1", and the
            // 補助工法 flag becomes "1" or "0".
            dic.Add("舗装版破砕工・仮復旧", viewModel.舗装版破砕工_仮復旧CODE.ToString());
            dic.Add("舗装版破砕工・本復旧", viewModel.舗装版破砕工_本復旧CODE.ToString());
            dic.Add("舗装版破砕工・本復旧・補助工法", viewModel.舗装版破砕工_本復旧_補助工法 ? "1" : "0");

            dic.Add("路床掘削", 路床掘削);

            dic.Add("路盤砕石掘削", 路盤砕石掘削);

            dic.Add("路盤遮断砂掘削", 路盤遮断砂掘削);
            dic.Add("本管基礎掘削", "");
            dic.Add("完了届備考1", viewModel.完了届備考1);
            dic.Add("完了届備考2", viewModel.完了届備考2);
            dic.Add("完了届備考3", viewModel.完了届備考3);
            dic.Add("完了届備考4", viewModel.完了届備考4);
            dic.Add("完了届備考5", viewModel.完了届備考5);
            dic.Add("完了届備考6", viewModel.完了届備考6);
            dic.Add("完了届備考7", viewModel.完了届備考7);
            dic.Add("完了届丸付1", "");
            dic.Add("完了届丸付2", "");
            dic.Add("完了届丸付3", "");
            dic.Add("完了届丸付4", "");
            dic.Add("完了届丸付5", "");
            dic.Add("完了届丸付6", "");
            dic.Add("完了届丸付check1", "0");
            dic.Add("完了届丸付check2", "0");
            dic.Add("完了届丸付check3", "0");
            dic.Add("完了届丸付check4", "0");
            dic.Add("完了届丸付check5", "0");
            dic.Add("完了届丸付check6", "0");
            dic.Add("メンテの代表理事", viewModel.メンテ代表理事);
            dic.Add("現場管理者", viewModel.現場管理者);
            // This value is inverted relative to the flag: 代表取締役 saves "0" and the other type
            // saves "1". Convert.ToInt32 turns the two 小菅 flags into "1" for true and "0" for
            // false.
            dic.Add("内訳書の代表取締役タイプ", viewModel.報告書表示タイプ_代表取締役 ? "0" : "1");
            dic.Add("改良土運搬工小菅は使用が不可", (System.Convert.ToInt32(viewModel.改良土運搬工の選択_小菅不可平和島使用)).ToString());
            dic.Add("発生土運搬工小菅は使用が不可", (System.Convert.ToInt32(viewModel.発生土運搬工の選択_小菅不可平和島使用)).ToString());

            // Each office line must have at least five tab-separated fields. The first becomes the
            // key, and fields two to five are joined back with tabs as the value, so
            // "A\tB\tC\tD\tE\tF" saves as key A with "B\tC\tD\tE" and drops F. Fewer fields throw
            // IndexOutOfRangeException, and a first field equal to an existing key throws
            // ArgumentException.
            foreach
            (string line in DataStore.デフォルトデータから下水道事務所を取得())
            {
                string[] values = line.Split('\t');
                dic.Add(values[0], values[1] + "\t" + values[2] + "\t" + values[3] + "\t" + values[4]);
            }





            return dic;
        }

        /// <summary>
        /// The file is overwritten, since append is false, in Shift_JIS, with one line per entry
        /// and a tab between key and value; a null value leaves just the key and the tab. The using
        /// block closes the file before デフォルト登録 moves on.
        /// </summary>
        private void デフォルトデータファイル作成(Dictionary<string, string> data)
        {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            using (StreamWriter sw = new StreamWriter(デフォルト設定のファイルパス, false, enc))
            {
                foreach (var item in data)
                {
                    sw.WriteLine(item.Key + '\t' + item.Value);
                }
            }


        }
    }
}
