/*
 * Builds a Shift_JIS CSV of drawing data from the saved project and input data, then puts a
 * macro-enabled Excel workbook into the same folder and opens it. 出力 sets the output folder in
 * _excelDir, which CSV出力 and Excle起動 both rely on, then runs those two steps in that order. CSV出力
 * makes every row: a 概要 row and a フッター row first, then for each input item in 並び順 order a タイトル row
 * followed by plan, vertical, pavement-structure and structure rows, depending on the item's 種別.
 * Inside a row, "#" closes one segment, "##" closes a record or one pavement block, and "###"
 * closes a whole pavement-structure row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using 精算システム_公ます.Const;
using 精算システム_公ます.Model.ViewModel.入力画面;
using 精算システム_公ます.Service.計算実行;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;

namespace 精算システム_公ます.Service.入力画面
{
    using 工事情報 = 精算システム_公ます.Model.ViewModel.工事情報;
    using 公ます入力 = 精算システム_公ます.Model.ViewModel.公ます入力;
    using 舗装構成 = 精算システム_公ます.Model.ViewModel.舗装構成;
    using 舗装集計入力 = 精算システム_公ます.Model.ViewModel.舗装集計入力;

    /// <summary>
    /// Holds no state between runs except _excelDir and the calculation service, and _excelDir is
    /// reassigned on every call to 出力.
    /// </summary>
    public class 図面配置CSV出力Service
    {
        /// <summary>
        /// Closes one repeated segment inside a row, such as one section of a plan view or one
        /// pavement layer.
        /// </summary>
        private const string splitChar = "#";
        /// <summary>
        /// Closes single-record rows (概要, フッター, タイトル, plan, vertical, structure) and also closes
        /// each block that Create舗装構成 emits, so a pavement-structure row can contain several "##"
        /// markers.
        /// </summary>
        private const string endChar = "##";
        /// <summary>
        /// Closes a whole pavement-structure row, after its one or two "##"-terminated blocks.
        /// </summary>
        private const string endChar2 = "###";
        /// <summary>
        /// Only 出力 assigns this; CSV出力 and Excle起動 build their paths from it, so they must run
        /// after 出力 has set it.
        /// </summary>
        private string _excelDir;
        /// <summary>
        /// Written with append set to false, so each run replaces the previous CSV in the project
        /// folder.
        /// </summary>
        private const string _excelFileName = "Excel図化.csv";

        /// <summary>
        /// Used only by Create縦断図List, which runs the average excavation depth calculation before
        /// it builds the vertical-section rows for the pipes.
        /// </summary>
        private 取付管全体計算Service _取付管全体計算Service = new 取付管全体計算Service();

        /// <summary>
        /// Written right after the block label of a pavement-structure row. "A" marks a row whose
        /// 仮復旧 and 本復旧 blocks are drawn together in one row.
        /// </summary>
        private const string _図形タイプ_合成図 = "A";
        /// <summary>
        /// "B" marks a row that holds a single block.
        /// </summary>
        private const string _図形タイプ_単独図 = "B";


        public void 出力()
        {
            // The folder is named after the current project, under the data directory. The
            // trailing backslash lets the file names be appended directly.
            _excelDir = 公ますApplication.DataDirPath + 公ますApplication.工事名 + @"\Excel図化\";
            // The CSV is fully written and its writer closed before the workbook is copied and
            // opened.
            CSV出力();
            Excle起動();
        }

        private void CSV出力()
        {
            // Both the project header data and the input screens are read from the saved data
            // store, not from the live screen state.
            var 工事情報 = DataStore.工事情報_保存データ呼出();
            // Only the dictionary values are used. Their order comes from the OrderBy below, not
            // from the dictionary keys.
            var 入力情報 = DataStore.入力情報_保存データ呼出().Values;

            // 出力先のCSVリスト（※外側のリストが行、内側のリストが列）
            List<List<string>> 出力内容List = new List<List<string>>();
            // The 概要 row and the フッター row always come first, even when there are no input items.
            出力内容List.Add(Create概要List(工事情報));
            出力内容List.Add(CreateフッターList(工事情報));

            // OrderBy is a stable sort, so items with equal 並び順 keep the order in which the
            // dictionary enumerates them.
            foreach (var item in 入力情報.OrderBy(a => a.並び順))
            {
                // Every item, whatever its 種別, is introduced by its own タイトル row, so the rows that
                // follow belong to that title.
                出力内容List.Add(CreateタイトルList(item.タイトル));

                // A 公ます item yields one plan row and one vertical row. It then adds zero or more
                // pavement-structure rows and zero or more structure rows, because those lists
                // skip sections without data.
                if (item.種別 == Const.公ます属性.入力画面種別.公ます)
                {
                    出力内容List.Add(Create平面図List(item.タイトル, item.公ます_詳細));
                    出力内容List.Add(Create縦断図List(item.タイトル, item.公ます_詳細));
                    出力内容List.AddRange(Create舗装構成図List(item.公ます_詳細));
                    出力内容List.AddRange(Create構造図List(item.公ます_詳細));
                }
                else if (item.種別 == 公ます属性.入力画面種別.舗装集計)
                {
                    // A 舗装集計 item has no plan or vertical drawing; it only adds pavement-structure
                    // rows labelled 舗装集計.
                    出力内容List.AddRange(Create舗装構成図List(item.舗装集計入力));
                }
                else
                {
                    // Any 種別 that is neither 公ます nor 舗装集計 is treated as 本復旧単独 input. The true flag
                    // sets the third cell of each row to 本復旧単独.
                    出力内容List.AddRange(Create舗装構成図List(item.本復旧単独入力, true));
                }
            }

            // StreamWriter does not create missing folders, so the folder must exist before the
            // file is opened.
            if (!System.IO.Directory.Exists(_excelDir))
            {
                // フォルダがない場合は、フォルダを生成
                System.IO.Directory.CreateDirectory(_excelDir);
            }

            // CSVファイルに書き出し
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(_excelDir + _excelFileName, false, Encoding.GetEncoding("Shift_JIS")))
            {
                // The index from this Select is not read. Rows are written in list order.
                foreach (var itemWithIndex in 出力内容List.Select((value, index) => (value, index)))
                {
                    var 行 = itemWithIndex.value;

                    // Cells are not quoted, so a half-width comma inside a value would split the
                    // cell. It is replaced with a full-width comma, which keeps the column count
                    // of every row fixed.
                    var 列 = 行.Select(a => a.ConvertToString().Replace(",", "，")).ToList();

                    // Each inner list becomes exactly one CSV line. There is no header line, and
                    // the first cell of each line is the row kind.
                    sw.WriteLine(string.Join(",", 列));
                }
            }
        }

        /// <summary>
        /// Row layout: the "フッター" tag, the contractor name, then "##".
        /// </summary>
        private List<string> CreateフッターList(工事情報.工事情報ViewModel 工事情報)
        {
            var d = new List<string>();
            d.Add("フッター");
            d.Add(工事情報.施工会社名);
            d.Add(endChar);
            return d;
        }

        /// <summary>
        /// 概要リストの作成
        /// </summary>
        /// <param name="工事情報"></param>
        /// <returns></returns>
        private List<string> Create概要List(工事情報.工事情報ViewModel 工事情報)
        {
            // Row layout: the "概要" tag, the composed project title, the first work location, the
            // contractor name, then "##".
            var list = new List<string>();
            list.Add("概要");
            list.Add(Create工事件名(工事情報));
            list.Add(工事情報.施工場所1);
            list.Add(工事情報.施工会社名);
            list.Add(endChar);
            return list;
        }


        private string Create工事件名(工事情報.工事情報ViewModel 工事情報)
        {
            // 工事番号に一致するMasterの１つ目の名称を表示
            var 工事番号名称 = string.Empty;
            // -1 means no 工事番号 was chosen. For any other value, a ComboBoxDataList entry with that
            // CODE must exist, because First throws InvalidOperationException when nothing
            // matches.
            if (工事情報.工事番号 > -1)
            {
                工事番号名称 = CacheDataStore.ComboBoxDataList.Where(a => a.CODE.Equals(工事情報.工事番号)).First().NAME;
            }

            // A year of "0" is treated as not entered and is replaced with the application's
            // current era year number. Any other value, including an empty one, is used as it
            // stands.
            var 令和選任 = 工事情報.選任届_令和年;
            if (令和選任 == "0")
            {
                令和選任 = 公ますApplication.元号数字;
            }

            return "令和" + 令和選任 + "年度" + "　" + 工事番号名称 + "出張所" + "　" + "公ます単第" + 工事情報.公ます第号 + "号";
        }

        /// <summary>
        /// Row layout: the "タイトル" tag, the item title, then "##". It marks where the next input
        /// item's rows begin.
        /// </summary>
        private List<string> CreateタイトルList(string title)
        {
            var d = new List<string>();
            d.Add("タイトル");
            d.Add(title);
            d.Add(endChar);
            return d;
        }

        /// <summary>
        /// 平面図List作成
        /// </summary>
        private List<string> Create平面図List(string title, 公ます入力.公ます詳細ViewModel 公ます_詳細)
        {
            // A plan row holds fixed header cells (tag, "横", "50", the title, "平面図"). Then comes
            // one segment per 桝 section and after that one per pipe section, each segment being
            // label, length in mm, width in mm and "#". The row ends with "##".
            List<string> list = new List<string>();
            list.Add("平面図");

            list.Add("横");
            list.Add("50");
            list.Add(title);
            list.Add("平面図");

            // 桝 断面List
            foreach (var itemWithIndex in 公ます_詳細.公ます断面List.Select((value, index) => (value, index)))
            {
                // The 桝 sections come before the pipe sections, in list order, so the drawing
                // reads them in that sequence.
                var item = itemWithIndex.value;
                var index = itemWithIndex.index;
                list.AddRange(Create平面図_桝断面(公ます_詳細, item, index));
            }


            //　取付管 断面List
            foreach (var itemWithIndex in 公ます_詳細.取付管断面List.Select((value, index) => (value, index)))
            {
                // Pipe sections are appended after all 桝 segments in the same row, not in a
                // separate row.
                var item = itemWithIndex.value;
                var index = itemWithIndex.index;
                list.AddRange(Create平面図_取付管断面(公ます_詳細, item, index));
            }

            list.Add(endChar);
            return list;
        }


        /// <summary>
        /// 縦断図List作成
        /// </summary>
        private List<string> Create縦断図List(string title, 公ます入力.公ます詳細ViewModel 公ます_詳細)
        {
            // A vertical row has fixed header cells ("50", "50", "桝+取付管", "縦断図") and then the
            // segments for the 桝 and pipe sections. The 桝 and pipe segments use the same leading
            // cell layout: label, length, two depths, pavement thickness and pipe outer diameter.
            List<string> list = new List<string>();
            list.Add("縦断図");

            list.Add("50");
            list.Add("50");
            list.Add("桝+取付管");
            list.Add("縦断図");

            // 桝 断面List
            foreach (var itemWithIndex in 公ます_詳細.公ます断面List.Select((value, index) => (value, index)))
            {
                // The whole section list and the index are passed so that blank depth and pavement
                // values can be borrowed from neighbouring sections.
                var item = itemWithIndex.value;
                var index = itemWithIndex.index;
                list.AddRange(Create縦断図_桝断面(公ます_詳細, item, index));
            }


            //　取付管 断面List
            var 取付管断面List = 公ます_詳細.取付管断面List;
            // The calculation runs on the same list before the loop, so whatever it computes is in
            // place when Create縦断図_取付管断面 reads the upstream and downstream depth values.
            _取付管全体計算Service.平均掘削深の計算(取付管断面List);
            foreach (var itemWithIndex in 取付管断面List.Select((value, index) => (value, index)))
            {
                var item = itemWithIndex.value;
                var index = itemWithIndex.index;
                list.AddRange(Create縦断図_取付管断面(公ます_詳細, item, index));
            }

            // One "##" closes the whole vertical row after all 桝 and pipe segments.
            list.Add(endChar);
            return list;
        }

        /// <summary>
        /// 平面図 桝断面List作成
        /// </summary>
        private List<string> Create平面図_桝断面(公ます入力.公ます詳細ViewModel 公ます_詳細, 公ます入力.公ます断面ViewModel 断面, int index)
        {
            // One plan segment for a 桝 section: a label chosen by 路面状況CODE, the excavation length,
            // the width, then "#".
            List<string> list = new List<string>();

            // Codes -1 and any unlisted value both give "舗装（歩道）". Code 0 uses the name of the new
            // 桝 taken from the detail record, not a fixed text.
            switch (断面.路面状況CODE)
            {
                case -1:
                    list.Add("舗装（歩道）");
                    break;
                case 0:
                    list.Add(桝Util.桝名称の取得(公ます_詳細.公ます_新設桝CODE));
                    break;
                case 1:
                    list.Add("境界ﾌﾞﾛｯｸ");
                    break;
                case 2:
                    list.Add("土砂堀");
                    break;
                case 3:
                    list.Add("特殊堀");
                    break;
                case 4:
                    list.Add("ｾｯﾄﾊﾞｯｸ舗装");
                    break;
                default:
                    list.Add("舗装（歩道）");
                    break;
            }
            // The length fallback applies only to code 0. Every other code writes the entered
            // length even when it is blank, so that segment can carry an empty length cell.
            if (断面.路面状況CODE == 0 && string.IsNullOrWhiteSpace(断面.掘削延長))
            {
                // 桝-桝で掘削延長が入力されてない場合は、桝掘削延長とする
                list.Add(桝Util.桝掘削延長の取得(公ます_詳細.公ます_新設桝CODE).ConvertMToMm());
            }
            else
            {
                // Lengths are entered in metres and are converted to a millimetre string for the
                // drawing.
                list.Add(断面.掘削延長.ConvertMToMm());
            }
            // Width falls back to the detail-level value when the section has none.
            list.Add(Get平面図_桝断面_幅(公ます_詳細, 断面, index));
            list.Add(splitChar);
            return list;
        }

        /// <summary>
        /// 平面図_桝断面_幅文字の取得
        /// </summary>
        /// <returns></returns>
        private string Get平面図_桝断面_幅(公ます入力.公ます詳細ViewModel 公ます_詳細, 公ます入力.公ます断面ViewModel 断面, int index)
        {
            // 歩車道区分に関わらず、入力した掘削幅を表示する
            if (string.IsNullOrWhiteSpace(断面.掘削幅))
            {
                // 未入力の場合は詳細より取得
                return 公ます_詳細.公ます_掘削幅.ConvertMToMm();
            }
            else
            {
                // A width entered on the section always wins over the detail-level width, whether
                // the section is on the footway or the carriageway.
                return 断面.掘削幅.ConvertMToMm();
            }
        }

        /// <summary>
        /// 平面図_取付管断面List作成
        /// </summary>
        private List<string> Create平面図_取付管断面(公ます入力.公ます詳細ViewModel 公ます_詳細, 公ます入力.取付管断面ViewModel 断面, int index)
        {
            // One plan segment for a pipe section: label, length, width, "#". Unlike the 桝 case,
            // there is no fallback for a blank length.
            List<string> list = new List<string>();

            // Codes 0 to 10 each have their own label. Any other code falls back to the same label
            // as code 0.
            switch (断面.路面状況CODE)
            {
                case 0:
                    list.Add("舗装（歩道）");
                    break;
                case 1:
                    list.Add("舗装（車道）");
                    break;
                case 2:
                    list.Add("街渠");
                    break;
                case 3:
                    list.Add("L形側溝");
                    break;
                case 4:
                    list.Add("境界ﾌﾞﾛｯｸ");
                    break;
                case 5:
                    list.Add("歩道止石");
                    break;
                case 6:
                    list.Add("植栽ﾌﾞﾛｯｸ");
                    break;
                case 7:
                    list.Add("U字溝");
                    break;
                case 8:
                    list.Add("植樹帯");
                    break;
                case 9:
                    list.Add("土砂堀");
                    break;
                case 10:
                    list.Add("特殊堀");
                    break;

                default:
                    list.Add("舗装（歩道）");
                    break;
            }
            // A blank excavation length is written as converted, without any substitute value.
            list.Add(断面.掘削延長.ConvertMToMm());
            list.Add(Get平面図_取付管断面_幅(公ます_詳細, 断面, index));
            list.Add(splitChar);
            return list;
        }

        /// <summary>
        /// 平面図_取付管断面_幅文字の取得
        /// </summary>
        /// <param name="公ます_詳細"></param>
        /// <param name="断面"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private string Get平面図_取付管断面_幅(公ます入力.公ます詳細ViewModel 公ます_詳細, 公ます入力.取付管断面ViewModel 断面, int index)
        {
            // 歩車道区分に関わらず、入力した掘削幅を表示する
            if (string.IsNullOrWhiteSpace(断面.掘削幅))
            {
                // 未入力の場合は詳細より取得
                return 公ます_詳細.取付管_掘削幅.ConvertMToMm();
            }
            else
            {
                // Uses the pipe-level detail width, 取付管_掘削幅, as the fallback, not the 桝 width used
                // for 桝 sections.
                return 断面.掘削幅.ConvertMToMm();
            }
        }

        /// <summary>
        /// 舗装構成図List
        /// </summary>
        /// <param name="公ます_詳細"></param>
        /// <returns></returns>
        private List<List<string>> Create舗装構成図List(公ます入力.公ます詳細ViewModel 公ます_詳細)
        {

            // Puts all 桝 pavement rows before all pipe pavement rows. Each section can add zero to
            // three rows.
            List<List<string>> list = new List<List<string>>();

            list.AddRange(Create_桝_舗装構成図List(公ます_詳細.公ます断面List));
            list.AddRange(Create_取付管_舗装構成図List(公ます_詳細.取付管断面List));

            return list;
        }


        /// <summary>
        /// 舗装構成図_桝_List
        /// </summary>
        /// <param name="公ます断面List"></param>
        /// <returns></returns>
        private List<List<string>> Create_桝_舗装構成図List(List<公ます入力.公ます断面ViewModel> 公ます断面List)
        {
            // For each 桝 section that has a pavement structure, builds three identical row
            // prefixes: tag, district name, type label, 歩 or 車, pavement name. Create復旧タイプ別舗装構成
            // then decides how many of them are completed and added, depending on the 復旧タイプCODE.
            List<List<string>> list = new List<List<string>>();

            foreach (var itemWithIndex in 公ます断面List.Select((value, index) => (value, index)))
            {
                var item = itemWithIndex.value;
                var index = itemWithIndex.index;
                // Sections with no pavement structure add no row here.
                if (item.舗装構成 != null)
                {
                    List<string> d = new List<string>();
                    List<string> s1 = new List<string>();
                    List<string> s2 = new List<string>();
                    d.Add("舗装構造図");
                    s1.Add("舗装構造図");
                    s2.Add("舗装構造図");

                    d.Add(item.舗装構成.地区名);
                    s1.Add(item.舗装構成.地区名);
                    s2.Add(item.舗装構成.地区名);

                    var type = string.Empty;

                    // Same code-to-label mapping as the 桝 plan segments, with a "桝-" prefix. Code
                    // 0 gives the fixed text "桝-桝" here, not the 桝 name.
                    switch (item.路面状況CODE)
                    {
                        case -1:
                            type = "桝-舗装（歩道）";
                            break;
                        case 0:
                            type = "桝-桝";
                            break;
                        case 1:
                            type = "桝-境界ﾌﾞﾛｯｸ";
                            break;
                        case 2:
                            type = "桝-土砂堀";
                            break;
                        case 3:
                            type = "桝-特殊堀";
                            break;
                        case 4:
                            type = "桝-ｾｯﾄﾊﾞｯｸ舗装";
                            break;
                        default:
                            type = "桝-舗装（歩道）";
                            break;
                    }
                    d.Add(type);
                    s1.Add(type);
                    s2.Add(type);

                    // The 歩道 flag gives "歩"; false gives "車".
                    d.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    s1.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    s2.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");

                    d.Add(item.舗装構成.舗装名称);
                    s1.Add(item.舗装構成.舗装名称);
                    s2.Add(item.舗装構成.舗装名称);

                    // d, s1 and s2 are passed in that order as the first, second and third block
                    // rows. A type that needs only one block leaves s1 and s2 unused and not
                    // added.
                    Create復旧タイプ別舗装構成(item.舗装構成, item.復旧タイプCODE, list, d, s1, s2);
                }
            }
            return list;
        }

        /// <summary>
        /// 舗装構成図_取付管_List
        /// </summary>
        /// <param name="取付管断面List"></param>
        /// <returns></returns>
        private List<List<string>> Create_取付管_舗装構成図List(List<公ます入力.取付管断面ViewModel> 取付管断面List)
        {
            // Same construction as the 桝 version, but the label table has the "取付管-" prefix and
            // covers codes 0 to 10.
            List<List<string>> list = new List<List<string>>();

            foreach (var itemWithIndex in 取付管断面List.Select((value, index) => (value, index)))
            {
                var item = itemWithIndex.value;
                var index = itemWithIndex.index;
                if (item.舗装構成 != null)
                {
                    List<string> d = new List<string>();
                    List<string> s1 = new List<string>();
                    List<string> s2 = new List<string>();
                    d.Add("舗装構造図");
                    s1.Add("舗装構造図");
                    s2.Add("舗装構造図");

                    d.Add(item.舗装構成.地区名);
                    s1.Add(item.舗装構成.地区名);
                    s2.Add(item.舗装構成.地区名);

                    var type = string.Empty;

                    // There is no default branch, so a code outside 0 to 10 leaves the type cell
                    // as an empty string rather than a fallback label.
                    switch (item.路面状況CODE)
                    {
                        case 0:
                            type = "取付管-舗装（歩道）";
                            break;
                        case 1:
                            type = "取付管-舗装（車道）";
                            break;
                        case 2:
                            type = "取付管-街渠";
                            break;
                        case 3:
                            type = "取付管-L形側溝";
                            break;
                        case 4:
                            type = "取付管-境界ﾌﾞﾛｯｸ";
                            break;
                        case 5:
                            type = "取付管-歩道止石";
                            break;
                        case 6:
                            type = "取付管-植栽ﾌﾞﾛｯｸ";
                            break;
                        case 7:
                            type = "取付管-U字溝";
                            break;
                        case 8:
                            type = "取付管-植樹帯";
                            break;
                        case 9:
                            type = "取付管-土砂堀";
                            break;
                        case 10:
                            type = "取付管-特殊堀";
                            break;
                    }
                    d.Add(type);
                    s1.Add(type);
                    s2.Add(type);

                    d.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    s1.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    s2.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");

                    d.Add(item.舗装構成.舗装名称);
                    s1.Add(item.舗装構成.舗装名称);
                    s2.Add(item.舗装構成.舗装名称);

                    // As with 桝 sections, the restoration type decides whether this section
                    // produces one, two, three or no rows.
                    Create復旧タイプ別舗装構成(item.舗装構成, item.復旧タイプCODE, list, d, s1, s2);
                }
            }
            return list;
        }

        /// <summary>
        /// 構造図List
        /// </summary>
        /// <param name="公ます_詳細"></param>
        /// <returns></returns>
        private List<List<string>> Create構造図List(公ます入力.公ます詳細ViewModel 公ます_詳細)
        {
            // Builds structure-detail rows for sections whose surface is a block or channel type
            // with a chosen block. Each row has the "構造図" tag, a type label, the block name,
            // sometimes a length, then labelled "#" segments, and ends with "##".
            List<List<string>> list = new List<List<string>>();

            foreach (var itemWithIndex in 公ます_詳細.公ます断面List.Select((value, index) => (value, index)))
            {
                var item = itemWithIndex.value;
                var index = itemWithIndex.index;
                // Only the 境界ﾌﾞﾛｯｸ surface (code 1) gives a 桝 structure row, and only when a block
                // code other than -1 is set.
                if (item.路面状況CODE == 1 && item.境界ブロック_ブロックCODE != -1)
                {
                    var subList = new List<string>();
                    subList.Add("構造図");
                    subList.Add("桝-境界ﾌﾞﾛｯｸ");
                    subList.Add(名称Util.公ます_境界ブロック名称(item.境界ブロック_ブロックCODE));
                    subList.Add("ﾌﾞﾛｯｸ");
                    // Block, base concrete and crushed-stone thicknesses are each converted from
                    // metres to millimetres and closed by a literal "#", which is the same text as
                    // splitChar.
                    subList.Add(item.境界ブロック_ブロック厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("基礎Co");
                    subList.Add(item.境界ブロック_基礎Co厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("砕石");
                    subList.Add(item.境界ブロック_砕石厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add(endChar);
                    list.Add(subList);
                }
            }


            foreach (var itemWithIndex in 公ます_詳細.取付管断面List.Select((value, index) => (value, index)))
            {
                // Each pipe section can yield at most one structure row. The branches test
                // distinct 路面状況CODE values, so at most one of them can match.
                var item = itemWithIndex.value;
                var index = itemWithIndex.index;

                // Unlike the other pipe structures, this 境界ﾌﾞﾛｯｸ row has no excavation length
                // cell, so the name is followed directly by the first labelled segment.
                if (item.路面状況CODE == 4 && item.境界ブロック_ブロックCODE != -1)
                {
                    var subList = new List<string>();
                    subList.Add("構造図");
                    subList.Add("取付管-境界ﾌﾞﾛｯｸ");
                    subList.Add(名称Util.公ます_境界ブロック名称(item.境界ブロック_ブロックCODE));
                    subList.Add("ﾌﾞﾛｯｸ");
                    subList.Add(item.境界ブロック_ブロック厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("基礎Co");
                    subList.Add(item.境界ブロック_基礎Co厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("砕石");
                    subList.Add(item.境界ブロック_砕石厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add(endChar);
                    list.Add(subList);
                }
                else if (item.路面状況CODE == 2 && item.街渠_ブロックCODE != -1)
                {
                    var subList = new List<string>();
                    subList.Add("構造図");
                    subList.Add("取付管-街渠");
                    subList.Add(名称Util.取付管_街渠ブロック名称(item.街渠_ブロックCODE));
                    // For the 街渠, 歩道止石, 植栽ﾌﾞﾛｯｸ, L形側溝 and U字溝 rows, the section's excavation
                    // length sits after the name.
                    subList.Add(item.掘削延長.ConvertMToMm());
                    subList.Add("150");
                    subList.Add("150");
                    subList.Add("#");
                    subList.Add(item.街渠_後厚.ConvertMToMm());
                    subList.Add(item.街渠_前厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("調整Co");
                    subList.Add(item.街渠_調整Co厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("砕石");
                    subList.Add(item.街渠_砕石厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add(endChar);
                    list.Add(subList);
                }
                else if (item.路面状況CODE == 5 && item.歩道止石_ブロックCODE != -1)
                {
                    var subList = new List<string>();
                    subList.Add("構造図");
                    subList.Add("取付管-歩道止石");
                    subList.Add(名称Util.取付管_歩道止石ブロック名称(item.歩道止石_ブロックCODE));
                    subList.Add(item.掘削延長.ConvertMToMm());
                    subList.Add("ﾌﾞﾛｯｸ");
                    subList.Add(item.歩道止石_ブロック厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("基礎Co");
                    subList.Add(item.歩道止石_基礎Co厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("砕石");
                    subList.Add(item.歩道止石_砕石厚.ConvertMToMm());
                    subList.Add("#");

                    subList.Add(endChar);
                    list.Add(subList);
                }
                else if (item.路面状況CODE == 6 && item.植栽ブロック_ブロックCODE != -1)
                {
                    var subList = new List<string>();
                    subList.Add("構造図");
                    subList.Add("取付管-植栽ﾌﾞﾛｯｸ");
                    subList.Add(名称Util.取付管_植栽ブロック名称(item.植栽ブロック_ブロックCODE));
                    subList.Add(item.掘削延長.ConvertMToMm());
                    subList.Add("ﾌﾞﾛｯｸ");
                    subList.Add(item.植栽ブロック_ブロック厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("基礎Co");
                    subList.Add(item.植栽ブロック_基礎Co厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("砕石");
                    subList.Add(item.植栽ブロック_砕石厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add(endChar);
                    list.Add(subList);
                }
                else if (item.路面状況CODE == 3 && item.L形側溝_ブロックCODE != -1)
                {
                    var subList = new List<string>();
                    subList.Add("構造図");
                    subList.Add("取付管-L形側溝");
                    subList.Add(名称Util.取付管_L形側溝ブロック名称(item.L形側溝_ブロックCODE));
                    subList.Add(item.掘削延長.ConvertMToMm());
                    subList.Add("ﾌﾞﾛｯｸ");
                    subList.Add(item.L形側溝_ブロック厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("基礎Co");
                    subList.Add(item.L形側溝_基礎Co厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("砕石");
                    subList.Add(item.L形側溝_砕石厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add(endChar);
                    list.Add(subList);
                }
                else if (item.路面状況CODE == 7)
                {
                    var subList = new List<string>();
                    subList.Add("構造図");
                    subList.Add("取付管-U字溝");
                    subList.Add("U字溝");
                    subList.Add(item.掘削延長.ConvertMToMm());
                    subList.Add("U字溝厚");
                    subList.Add(item.U字溝_U字構厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("内空幅");
                    subList.Add(item.U字溝_内空幅.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("内空高");
                    subList.Add(item.U字溝_内空高.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("基礎Co");
                    subList.Add(item.U字溝_基礎Co厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add("砕石");
                    subList.Add(item.U字溝_砕石厚.ConvertMToMm());
                    subList.Add("#");
                    subList.Add(endChar);
                    list.Add(subList);
                }
            }
            // Pipe sections whose code has no branch here, such as footway, carriageway or soil,
            // add nothing.
            return list;
        }

        /// <summary>
        /// 縦断図 桝断面List作成
        /// </summary>
        private List<string> Create縦断図_桝断面(公ます入力.公ます詳細ViewModel 公ます_詳細, 公ます入力.公ます断面ViewModel 断面, int index)
        {
            // One vertical segment for a 桝 section. Depth and pavement thickness are taken from
            // this section or, when they are missing, from the nearest neighbour.
            List<string> list = new List<string>();

            // 掘削深の設定
            var 掘削深 = 断面.掘削深.ConvertMToMm();
            // Both searches start at the section itself, so a non-blank own value would already
            // have been used. With depths ["", "", "1.2", "1.5"] and index 1, the backward search
            // finds nothing, and the forward search stops at index 2 and uses that value.
            if (string.IsNullOrWhiteSpace(掘削深))
            {
                // 自分から後方探索
                for (int i = index; i >= 0; i--)
                {
                    // The backward search uses the nearest earlier section that has a depth; its
                    // value is converted the same way as the section's own depth.
                    if (!string.IsNullOrWhiteSpace(公ます_詳細.公ます断面List[i].掘削深))
                    {
                        掘削深 = 公ます_詳細.公ます断面List[i].掘削深.ConvertMToMm();
                        break;
                    }
                }
            }
            // The forward search runs only when nothing was found backward. If every section is
            // blank, the depth cell stays empty.
            if (string.IsNullOrWhiteSpace(掘削深))
            {
                // 自分から前方探索
                for (int i = index; i < 公ます_詳細.公ます断面List.Count; i++)
                {
                    // Stops at the first later section with a depth, so the nearest one after this
                    // section wins.
                    if (!string.IsNullOrWhiteSpace(公ます_詳細.公ます断面List[i].掘削深))
                    {
                        掘削深 = 公ます_詳細.公ます断面List[i].掘削深.ConvertMToMm();
                        break;
                    }
                }
            }

            // 舗装厚の設定
            string 舗装厚 = string.Empty;
            // The thickness comes from 舗装Util using both the pavement structure and the
            // restoration type of the section it is borrowed from. That way a borrowed thickness
            // matches that section's own restoration type.
            if (断面.舗装構成 == null)
            {
                // 自分から後方探索
                for (int i = index; i >= 0; i--)
                {
                    if (公ます_詳細.公ます断面List[i].舗装構成 != null)
                    {
                        舗装厚 = 舗装Util.既設舗装厚の取得(公ます_詳細.公ます断面List[i].舗装構成,
                            公ます_詳細.公ます断面List[i].復旧タイプCODE).ConvertMToMm();
                        break;
                    }
                }
                // Forward search runs only when the backward search yields nothing, which includes
                // a found structure whose converted thickness is blank.
                if (string.IsNullOrWhiteSpace(舗装厚))
                {
                    // 自分から前方探索
                    for (int i = index; i < 公ます_詳細.公ます断面List.Count; i++)
                    {
                        if (公ます_詳細.公ます断面List[i].舗装構成 != null)
                        {
                            舗装厚 = 舗装Util.既設舗装厚の取得(公ます_詳細.公ます断面List[i].舗装構成,
                                公ます_詳細.公ます断面List[i].復旧タイプCODE).ConvertMToMm();
                            break;
                        }
                    }
                }
            }
            else
            {
                // With its own pavement structure, the section never looks at its neighbours.
                舗装厚 = 舗装Util.既設舗装厚の取得(断面.舗装構成, 断面.復旧タイプCODE).ConvertMToMm();
            }

            // Code -1 gives "歩道" here, while the plan segment gives "舗装（歩道）". Code 0 turns
            // half-width parentheses in the 桝 name into full-width ones.
            switch (断面.路面状況CODE)
            {
                case -1:
                    list.Add("歩道");
                    break;
                case 0:
                    list.Add(桝Util.桝名称の取得(公ます_詳細.公ます_新設桝CODE).Replace("(", "（").Replace(")", "）"));
                    break;
                case 1:
                    list.Add("境界ﾌﾞﾛｯｸ");
                    break;
                case 2:
                    list.Add("土砂堀");
                    break;
                case 3:
                    list.Add("特殊堀");
                    break;
                case 4:
                    list.Add("ｾｯﾄﾊﾞｯｸ舗装");
                    break;
                default:
                    list.Add("舗装（歩道）");
                    break;
            }
            // Unlike the plan segment, a blank length for code 0 gets no 桝-based fallback here.
            list.Add(断面.掘削延長.ConvertMToMm());
            // The same depth is written twice, filling the upstream and downstream depth positions
            // that pipe segments use, so both segment kinds line up column by column.
            list.Add(掘削深);
            list.Add(掘削深);
            list.Add(舗装厚);
            // The outer diameter depends on the new pipe code and on whether 施工単価使用CODE is 1.
            list.Add(取付管Util.取付管外径の取得(公ます_詳細.新設取付管CODE, 公ます_詳細.施工単価使用CODE == 1));
            // An empty cell keeps the position that follows. A code-0 (桝) section then also gets
            // the 桝 body outer diameter, so its segment is one cell longer than the others.
            list.Add("");
            if (断面.路面状況CODE == 0)
            {
                // The outer diameter value is turned into a string before the metre-to-millimetre
                // conversion.
                list.Add(桝Util.桝本体外径の取得(公ます_詳細.公ます_新設桝CODE).ToString().ConvertMToMm());
            }

            list.Add(splitChar);

            return list;
        }

        /// <summary>
        /// 縦断図 取付管断面List作成
        /// </summary>
        private List<string> Create縦断図_取付管断面(公ます入力.公ます詳細ViewModel 公ます_詳細, 公ます入力.取付管断面ViewModel 断面, int index)
        {
            // One vertical segment for a pipe section: label, length, upstream and downstream
            // depth, pavement thickness, outer diameter and step. 街渠 sections also get their back
            // and front thicknesses.
            List<string> list = new List<string>();

            // 舗装厚の設定
            string 舗装厚 = string.Empty;
            if (断面.舗装構成 == null)
            {
                // 自分から後方探索
                for (int i = index; i >= 0; i--)
                {
                    // Pavement thickness falls back to the nearest earlier section, then the
                    // nearest later one, as for 桝 sections, but only within the pipe section list.
                    if (公ます_詳細.取付管断面List[i].舗装構成 != null)
                    {
                        舗装厚 = 舗装Util.既設舗装厚の取得(公ます_詳細.取付管断面List[i].舗装構成,
                            公ます_詳細.取付管断面List[i].復旧タイプCODE).ConvertMToMm();
                        break;
                    }
                }
                if (string.IsNullOrWhiteSpace(舗装厚))
                {
                    // 自分から前方探索
                    for (int i = index; i < 公ます_詳細.取付管断面List.Count; i++)
                    {
                        // Stops at the first later section that has a pavement structure.
                        if (公ます_詳細.取付管断面List[i].舗装構成 != null)
                        {
                            舗装厚 = 舗装Util.既設舗装厚の取得(公ます_詳細.取付管断面List[i].舗装構成,
                                公ます_詳細.取付管断面List[i].復旧タイプCODE).ConvertMToMm();
                            break;
                        }
                    }
                }
            }
            else
            {
                舗装厚 = 舗装Util.既設舗装厚の取得(断面.舗装構成, 断面.復旧タイプCODE).ConvertMToMm();
            }


            // 街渠があるか取得；あった場合下流側にカッコを付けるフラグ
            var existsKeikyo = false;
            // Scans from this section to the end of the list. With codes [歩道, 街渠, 車道], sections 0
            // and 1 get true and section 2 gets false, so every section at or before a 街渠 has its
            // downstream depth shown in parentheses.
            for (int i = index; i < 公ます_詳細.取付管断面List.Count; i++)
            {
                if (公ます_詳細.取付管断面List[i].路面状況CODE == (int)Const.公ます属性.路面状況.街渠)
                {
                    existsKeikyo = true;
                }
            }
            // The case values are the 路面状況 constants cast to int. Any code not listed is labelled
            // "歩道".
            switch (断面.路面状況CODE)
            {
                case (int)Const.公ます属性.路面状況.歩道:
                    list.Add("歩道");
                    break;
                case (int)Const.公ます属性.路面状況.車道:
                    list.Add("車道");
                    break;
                case (int)Const.公ます属性.路面状況.街渠:
                    list.Add("街渠");
                    break;
                case (int)Const.公ます属性.路面状況.側溝:
                    list.Add("L形側溝");
                    break;
                case (int)Const.公ます属性.路面状況.車道切下げ:
                    list.Add("境界ﾌﾞﾛｯｸ");
                    break;
                case (int)Const.公ます属性.路面状況.歩道切り下げ:
                    list.Add("歩道止石");
                    break;
                case (int)Const.公ます属性.路面状況.植栽帯:
                    list.Add("植栽ﾌﾞﾛｯｸ");
                    break;
                case (int)Const.公ます属性.路面状況.Ｕ字溝:
                    list.Add("U字溝");
                    break;
                case (int)Const.公ます属性.路面状況.植樹帯:
                    list.Add("植樹帯");
                    break;
                case (int)Const.公ます属性.路面状況.土砂堀:
                    list.Add("土砂堀");
                    break;
                case (int)Const.公ます属性.路面状況.特殊堀:
                    list.Add("特殊堀");
                    break;
                default:
                    list.Add("歩道");
                    break;
            }
            list.Add(断面.掘削延長.ConvertMToMm());
            // The upstream and downstream values read here are the Cal_ properties, not an entered
            // depth, so they depend on the calculation run before the loop.
            list.Add(断面.Cal_上流側掘削深.ConvertMToMm());
            // ConvertMToMm runs before Add, so if it throws, no partial cell has been added.
            try
            {
                if (existsKeikyo)
                {
                    // Only the downstream depth is wrapped in half-width parentheses; the upstream
                    // depth is always written plain.
                    list.Add("(" + 断面.Cal_下流側掘削深.ConvertMToMm() + ")");
                }
                else
                {
                    list.Add(断面.Cal_下流側掘削深.ConvertMToMm());
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // On ArgumentOutOfRangeException the value is added again without parentheses. Any
                // other exception is rethrown to the caller of 出力.
                list.Add(断面.Cal_下流側掘削深.ConvertMToMm());
            }
            catch (Exception e)
            {
                throw e;
            }
            // The thickness may be borrowed from a neighbour, and it is empty when no pipe section
            // has a pavement structure.
            list.Add(舗装厚);
            list.Add(取付管Util.取付管外径の取得(公ます_詳細.新設取付管CODE, 公ます_詳細.施工単価使用CODE == 1));

            // 街渠 segments carry three trailing values (step, back thickness, front thickness);
            // every other surface carries only the step.
            if ((int)断面.路面状況CODE == (int)Const.公ます属性.路面状況.街渠)
            {
                list.Add(断面.段差.ConvertMToMm());
                list.Add(断面.街渠_後厚.ConvertMToMm());
                list.Add(断面.街渠_前厚.ConvertMToMm());
            }
            else
            {
                list.Add(断面.段差.ConvertMToMm());
            }

            list.Add(splitChar);
            return list;
        }

        /// <summary>
        /// Emits one block: the restoration label, then one segment per filled layer (layer number,
        /// material name, thickness, compaction count, bitumen type or "0", "#"), then "##". Layers
        /// are checked in a fixed order: 表層1 to 2, 基層1 to 4, then 路盤1 to 4.
        /// </summary>
        private IEnumerable<string> Create舗装構成(string 復旧種別, 舗装構成.舗装構成DataModel 舗装構成dm, bool is路盤先行 = false)
        {
            List<string> list = new List<string>();
            list.Add(復旧種別);
            // Layer numbers count only the layers written, so they stay contiguous. If only 表層1
            // and 路盤1 are filled, they are numbered 1 and 2. With is路盤先行 true, only 表層1 is
            // written, as layer 1.
            int 層数 = 0;
            // A layer is written only when both its name code and its thickness are non-blank. If
            // either is missing, the whole layer is skipped.
            if (!string.IsNullOrWhiteSpace(舗装構成dm.表層1_名称CODE) &&
                !string.IsNullOrWhiteSpace(舗装構成dm.表層1_厚))
            {
                層数++;
                list.Add(層数.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.表層1_名称CODE));
                // The thickness is written as stored, without the metre-to-millimetre conversion
                // that the other drawing rows use.
                list.Add(舗装構成dm.表層1_厚);
                // The compaction count is normalised through an int conversion, so the cell holds
                // an integer string.
                list.Add(舗装構成dm.表層1_転圧回数.ConvertToInt().ToString());
                // "0" stands for "no bitumen material" so that the cell count per layer is always
                // the same.
                if (string.IsNullOrWhiteSpace(舗装構成dm.表層1_瀝青材CODE))
                {
                    list.Add("0");
                }
                else
                {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.表層1_瀝青材CODE));
                }

                list.Add(splitChar);
            }


            if (!string.IsNullOrWhiteSpace(舗装構成dm.表層2_名称CODE) &&
                !string.IsNullOrWhiteSpace(舗装構成dm.表層2_厚))
            {
                層数++;
                list.Add(層数.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.表層2_名称CODE));
                list.Add(舗装構成dm.表層2_厚);
                list.Add(舗装構成dm.表層2_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.表層2_瀝青材CODE))
                {
                    list.Add("0");
                }
                else
                {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.表層2_瀝青材CODE));
                }
                list.Add(splitChar);
            }

            if (!string.IsNullOrWhiteSpace(舗装構成dm.基層1_名称CODE) &&
                !string.IsNullOrWhiteSpace(舗装構成dm.基層1_厚))
            {
                層数++;
                list.Add(層数.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.基層1_名称CODE));
                list.Add(舗装構成dm.基層1_厚);
                list.Add(舗装構成dm.基層1_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.基層1_瀝青材CODE))
                {
                    list.Add("0");
                }
                else
                {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.基層1_瀝青材CODE));
                }
                list.Add(splitChar);
            }


            if (!string.IsNullOrWhiteSpace(舗装構成dm.基層2_名称CODE) &&
                !string.IsNullOrWhiteSpace(舗装構成dm.基層2_厚))
            {
                層数++;
                list.Add(層数.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.基層2_名称CODE));
                list.Add(舗装構成dm.基層2_厚);
                list.Add(舗装構成dm.基層2_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.基層2_瀝青材CODE))
                {
                    list.Add("0");
                }
                else
                {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.基層2_瀝青材CODE));
                }
                list.Add(splitChar);
            }

            if (!string.IsNullOrWhiteSpace(舗装構成dm.基層3_名称CODE) &&
                !string.IsNullOrWhiteSpace(舗装構成dm.基層3_厚))
            {
                層数++;
                list.Add(層数.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.基層3_名称CODE));
                list.Add(舗装構成dm.基層3_厚);
                list.Add(舗装構成dm.基層3_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.基層3_瀝青材CODE))
                {
                    list.Add("0");
                }
                else
                {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.基層3_瀝青材CODE));
                }
                list.Add(splitChar);
            }

            if (!string.IsNullOrWhiteSpace(舗装構成dm.基層4_名称CODE) &&
                !string.IsNullOrWhiteSpace(舗装構成dm.基層4_厚))
            {
                層数++;
                list.Add(層数.ToString());
                list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.基層4_名称CODE));
                list.Add(舗装構成dm.基層4_厚);
                list.Add(舗装構成dm.基層4_転圧回数.ConvertToInt().ToString());
                if (string.IsNullOrWhiteSpace(舗装構成dm.基層4_瀝青材CODE))
                {
                    list.Add("0");
                }
                else
                {
                    list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.基層4_瀝青材CODE));
                }
                list.Add(splitChar);
            }

            // With 路盤先行 the 路盤 layers are left out of this block. In Create復旧タイプ別舗装構成 this happens
            // only for the 本復旧 block of the 路盤先行あり types.
            if (!is路盤先行)
            {
                if (!string.IsNullOrWhiteSpace(舗装構成dm.路盤1_名称CODE) &&
                !string.IsNullOrWhiteSpace(舗装構成dm.路盤1_厚))
                {
                    層数++;
                    list.Add(層数.ToString());
                    list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.路盤1_名称CODE));
                    list.Add(舗装構成dm.路盤1_厚);
                    list.Add(舗装構成dm.路盤1_転圧回数.ConvertToInt().ToString());
                    if (string.IsNullOrWhiteSpace(舗装構成dm.路盤1_瀝青材CODE))
                    {
                        list.Add("0");
                    }
                    else
                    {
                        list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.路盤1_瀝青材CODE));
                    }
                    list.Add(splitChar);
                }

                if (!string.IsNullOrWhiteSpace(舗装構成dm.路盤2_名称CODE) &&
                    !string.IsNullOrWhiteSpace(舗装構成dm.路盤2_厚))
                {
                    層数++;
                    list.Add(層数.ToString());
                    list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.路盤2_名称CODE));
                    list.Add(舗装構成dm.路盤2_厚);
                    list.Add(舗装構成dm.路盤2_転圧回数.ConvertToInt().ToString());
                    if (string.IsNullOrWhiteSpace(舗装構成dm.路盤2_瀝青材CODE))
                    {
                        list.Add("0");
                    }
                    else
                    {
                        list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.路盤2_瀝青材CODE));
                    }
                    list.Add(splitChar);
                }
                if (!string.IsNullOrWhiteSpace(舗装構成dm.路盤3_名称CODE) &&
                   !string.IsNullOrWhiteSpace(舗装構成dm.路盤3_厚))
                {
                    層数++;
                    list.Add(層数.ToString());
                    list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.路盤3_名称CODE));
                    list.Add(舗装構成dm.路盤3_厚);
                    list.Add(舗装構成dm.路盤3_転圧回数.ConvertToInt().ToString());
                    if (string.IsNullOrWhiteSpace(舗装構成dm.路盤3_瀝青材CODE))
                    {
                        list.Add("0");
                    }
                    else
                    {
                        list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.路盤3_瀝青材CODE));
                    }
                    list.Add(splitChar);
                }

                if (!string.IsNullOrWhiteSpace(舗装構成dm.路盤4_名称CODE) &&
                    !string.IsNullOrWhiteSpace(舗装構成dm.路盤4_厚))
                {
                    層数++;
                    list.Add(層数.ToString());
                    list.Add(名称Util.図面作成用_舗装材名称の取得(舗装構成dm.路盤4_名称CODE));
                    list.Add(舗装構成dm.路盤4_厚);
                    list.Add(舗装構成dm.路盤4_転圧回数.ConvertToInt().ToString());
                    if (string.IsNullOrWhiteSpace(舗装構成dm.路盤4_瀝青材CODE))
                    {
                        list.Add("0");
                    }
                    else
                    {
                        list.Add(舗装Util.瀝青材料タイプの取得(舗装構成dm.路盤4_瀝青材CODE));
                    }
                    list.Add(splitChar);
                }
            }
            // The block closes with "##" even when no layer was written, so an empty block is just
            // the label and "##".
            list.Add(endChar);
            return list;
        }

        /// <summary>
        /// Completes the prepared prefix rows according to the restoration type and adds them to
        /// list. Each completed row gets a bracketed label, the figure type, its block or blocks
        /// from Create舗装構成, and "###". Types that use two or three rows fill subList2 and subList3
        /// too. A code not matched by any case adds nothing, so that section has no
        /// pavement-structure row.
        /// </summary>
        private void Create復旧タイプ別舗装構成(舗装構成.舗装構成ViewModel 舗装構成, int 復旧タイプCODE, List<List<string>> list, List<string> subList1, List<string> subList2, List<string> subList3)
        {
            switch (復旧タイプCODE)
            {
                // One combined row holding two blocks, 仮復旧 then 本復旧. The 本復旧 block keeps its 路盤
                // layers.
                case (int)Const.公ます属性.復旧種別コード.仮復旧_本復旧_本復旧_路盤先行なし:
                    subList1.Add("(仮復旧+本復旧)");
                    subList1.Add(_図形タイプ_合成図);
                    subList1.AddRange(
                        Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList1.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    list.Add(subList1);
                    break;
                // As the case above, but the 仮復旧 block uses the 路盤先行あり structure and the 本復旧 block
                // drops its 路盤 layers.
                case (int)Const.公ます属性.復旧種別コード.仮復旧_本復旧_本復旧_路盤先行あり:
                    subList1.Add("(仮復旧+本復旧)");
                    subList1.Add(_図形タイプ_合成図);
                    subList1.AddRange(
                        Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList1.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧, true));
                    subList1.Add(endChar2);
                    list.Add(subList1);
                    break;
                // One single-figure row with one block. The row label and the block label differ
                // only in the kind of brackets they use.
                case (int)Const.公ます属性.復旧種別コード.直復旧:
                    subList1.Add("(本復旧(即日復旧))");
                    subList1.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("本復旧（即日復旧）", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    list.Add(subList1);
                    break;
                // Two single-figure rows: 仮復旧止 in the first and 本復旧 in the second. The 仮復旧止 block
                // uses the structure without 路盤先行.
                case (int)Const.公ます属性.復旧種別コード.仮復旧止_本復旧_仮復旧止_本復旧_路盤先行なし:
                    subList1.Add("(仮復旧止)");
                    subList2.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("仮復旧止", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // Two single rows. The first uses the 路盤先行あり structure, and the 本復旧 row drops its
                // 路盤 layers.
                case (int)Const.公ます属性.復旧種別コード.仮復旧止_本復旧_仮復旧止_本復旧_路盤先行あり:
                    subList1.Add("(仮復旧止)");
                    subList2.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("仮復旧止", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧, true));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // Three single rows in the order 仮復旧, 委託復旧, 本復旧, so all three prepared prefix
                // lists are used.
                case (int)Const.公ます属性.復旧種別コード.仮復旧_委託復旧_本復旧_路盤先行なし:
                    subList1.Add("(仮復旧)");
                    subList2.Add("(委託復旧)");
                    subList3.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList3.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(
                        Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList3.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    subList3.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    list.Add(subList3);
                    break;
                // Same three rows as the case above, with the 路盤先行あり 仮復旧 structure and a 本復旧 block
                // without 路盤 layers. The 委託復旧 block is built as in the case above.
                case (int)Const.公ます属性.復旧種別コード.仮復旧_委託復旧_本復旧_路盤先行あり:
                    subList1.Add("(仮復旧)");
                    subList2.Add("(委託復旧)");
                    subList3.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList3.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(
                        Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList3.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧, true));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    subList3.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    list.Add(subList3);
                    break;
                // Two single rows, 委託復旧 then 本復旧, with no 仮復旧 block.
                case (int)Const.公ます属性.復旧種別コード.委託復旧_本復旧:
                    subList1.Add("(委託復旧)");
                    subList2.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList2.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // Mixes the two figure types: a single 現況 row, then a combined row that holds both
                // the 仮復旧 and the 本復旧 blocks.
                case (int)Const.公ます属性.復旧種別コード.現況_仮復旧_本復旧_路盤先行なし:
                    subList1.Add("(現況)");
                    subList2.Add("(仮復旧+本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_合成図);
                    subList1.AddRange(
                        Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList2.AddRange(
                        Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // Same as the case above, except that the 仮復旧 block uses the 路盤先行あり structure and
                // the 本復旧 block drops its 路盤 layers.
                case (int)Const.公ます属性.復旧種別コード.現況_仮復旧_本復旧_路盤先行あり:
                    subList1.Add("(現況)");
                    subList2.Add("(仮復旧+本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_合成図);
                    subList1.AddRange(
                        Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList2.AddRange(
                        Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧, true));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // Two single rows, 現況 then 本復旧, each with one block.
                case (int)Const.公ます属性.復旧種別コード.現況_本復旧:
                    subList1.Add("(現況)");
                    subList2.Add("(本復旧)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList2.AddRange(
                        Create舗装構成("本復旧", 舗装構成.舗装構成_本復旧));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // Three single rows ending with the existing pavement, 現況, instead of 本復旧.
                case (int)Const.公ます属性.復旧種別コード.仮復旧_委託復旧_現況_路盤先行なし:
                    subList1.Add("(仮復旧)");
                    subList2.Add("(委託復旧)");
                    subList3.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList3.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(
                        Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList3.AddRange(
                        Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    subList3.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    list.Add(subList3);
                    break;
                // Same three rows as the case above, with the 路盤先行あり 仮復旧 structure. No 本復旧 block
                // appears, so no 路盤 layer is dropped.
                case (int)Const.公ます属性.復旧種別コード.仮復旧_委託復旧_現況_路盤先行あり:
                    subList1.Add("(仮復旧)");
                    subList2.Add("(委託復旧)");
                    subList3.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList3.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("仮復旧", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(
                        Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList3.AddRange(
                        Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    subList3.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    list.Add(subList3);
                    break;
                // Two single rows, 委託復旧 then 現況.
                case (int)Const.公ます属性.復旧種別コード.委託復旧_現況:
                    subList1.Add("(委託復旧)");
                    subList2.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("委託復旧", 舗装構成.舗装構成_委託復旧));
                    subList2.AddRange(
                        Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // Two single rows, 仮復旧止 then 現況, with the 仮復旧 structure without 路盤先行.
                case (int)Const.公ます属性.復旧種別コード.仮復旧止_現況_路盤先行なし:
                    subList1.Add("(仮復旧止)");
                    subList2.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                        Create舗装構成("仮復旧止", 舗装構成.舗装構成_仮復旧_路盤先行なし));
                    subList2.AddRange(
                        Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
                // Same as the case above, but with the 路盤先行あり 仮復旧 structure.
                case (int)Const.公ます属性.復旧種別コード.仮復旧止_現況_路盤先行あり:
                    subList1.Add("(仮復旧止)");
                    subList2.Add("(現況)");
                    subList1.Add(_図形タイプ_単独図);
                    subList2.Add(_図形タイプ_単独図);
                    subList1.AddRange(
                               Create舗装構成("仮復旧止", 舗装構成.舗装構成_仮復旧_路盤先行あり));
                    subList2.AddRange(
                        Create舗装構成("現況", 舗装構成.舗装構成_現況舗装));
                    subList1.Add(endChar2);
                    subList2.Add(endChar2);
                    list.Add(subList1);
                    list.Add(subList2);
                    break;
            }
        }

        /// <summary>
        /// 舗装構成図List
        /// </summary>
        /// <param name="舗装集計入力"></param>
        /// <param name="is本復旧単独"></param>
        /// <returns></returns>
        private List<List<string>> Create舗装構成図List(舗装集計入力.舗装集計入力ViewModel 舗装集計入力, bool is本復旧単独 = false)
        {

            // Same prefix and completion as the section-based pavement rows, but the items come
            // from the pavement summary list and the third cell is a fixed label in place of a
            // surface type.
            List<List<string>> list = new List<List<string>>();

            foreach (var itemWithIndex in 舗装集計入力.舗装集計入力DataModelList.Select((value, index) => (value, index)))
            {
                var item = itemWithIndex.value;
                var index = itemWithIndex.index;
                // Entries without a pavement structure add no row.
                if (item.舗装構成 != null)
                {
                    List<string> d = new List<string>();
                    List<string> s1 = new List<string>();
                    List<string> s2 = new List<string>();
                    d.Add("舗装構造図");
                    s1.Add("舗装構造図");
                    s2.Add("舗装構造図");

                    d.Add(item.舗装構成.地区名);
                    s1.Add(item.舗装構成.地区名);
                    s2.Add(item.舗装構成.地区名);


                    // The flag only changes the third cell. The layer data is built the same way
                    // for 舗装集計 and 本復旧単独.
                    if (is本復旧単独)
                    {
                        d.Add("本復旧単独");
                        s1.Add("本復旧単独");
                        s2.Add("本復旧単独");
                    }
                    else
                    {
                        d.Add("舗装集計");
                        s1.Add("舗装集計");
                        s2.Add("舗装集計");
                    }

                    d.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    s1.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");
                    s2.Add(item.舗装構成.歩車道区分_歩道 ? "歩" : "車");

                    d.Add(item.舗装構成.舗装名称);
                    s1.Add(item.舗装構成.舗装名称);
                    s2.Add(item.舗装構成.舗装名称);

                    // The restoration type decides whether each entry yields zero, one, two or
                    // three rows.
                    Create復旧タイプ別舗装構成(item.舗装構成, item.復旧タイプCODE, list, d, s1, s2);
                }
            }
            return list;
        }

        /// <summary>
        /// Excle起動
        /// </summary>
        private void Excle起動()
        {
            // The template comes from the application's base Excel folder, and the copy gets the
            // same file name in the project folder.
            var baseExcelFilePath = 公ますApplication.BaseExcelDirPath + "Excel図化.xlsm";
            string excelFilePath = _excelDir + "Excel図化.xlsm";
            // Repeats the folder check from CSV出力, so this step does not depend on the CSV step
            // having created the folder.
            if (!System.IO.Directory.Exists(_excelDir))
            {
                // フォルダがない場合は、フォルダを生成
                System.IO.Directory.CreateDirectory(_excelDir);
            }

            // The template must exist even when the project folder already holds a copy; without
            // it, the exception below stops the run before anything is opened.
            if (System.IO.File.Exists(baseExcelFilePath))
            {
                // ベースフォルダから対象フォルダにファイルをコピー
                if (!System.IO.File.Exists(excelFilePath))
                {
                    // マクロ付きExcelがコピー先にない場合、コピー
                    System.IO.File.Copy(baseExcelFilePath, excelFilePath, true);
                }


            }
            else
            {
                // ベースファイルがない場合はエラーを返す
                throw new System.Exception(string.Format("テンプレートファイルが存在しません。 ファイル名：{0}", baseExcelFilePath));
            }

            // Opens the workbook in the project folder, where the CSV was just written, not the
            // template itself.
            ProcessUtil.開く(_excelDir + "Excel図化.xlsm");
        }
    }
}
