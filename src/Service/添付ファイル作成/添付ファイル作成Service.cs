/*
 * Builds the attachment folder for a construction record: it copies the work data file, writes two
 * Shift_JIS text files (construction details and unit prices), and fills a copy of the unit-price
 * database. Create添付ファイル is the only entry point that sets the shared fields (_工事情報, _集計データ,
 * _folderPath and the two file names). Every other method reads those fields, so it must run
 * first. The text files are made by replacing <-name-> tokens in templates from 添付ファイルテキスト. The
 * getters at the end supply the folder path, a title and a body for the caller to use.
 */
using System;
using 精算システム_公ます.Const;
using 精算システム_公ます.Dao.添付ファイル作成;
using 精算システム_公ます.Model.ViewModel.工事情報;
using 精算システム_公ます.Util;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using 精算システム_公ます.Model.ExcelModel.入力画面.完了届_内訳書;
using 精算システム_公ます.Service.入力画面;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Model.EntityDataModel.使用単価;
using 精算システム_公ます.Model.ViewModel;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Service.計算実行;
using 入力画面種別 = 精算システム_公ます.Const.公ます属性.入力画面種別;

namespace 精算システム_公ます.Service.添付ファイル作成
{
    public class 添付ファイル作成Service
    {
        private readonly 完了届内訳書出力Service _完了届内訳書出力Service = new 完了届内訳書出力Service();
        private readonly 取付管全体計算Service _取付管全体計算Service = new 取付管全体計算Service();
        private readonly 添付ファイル作成Dao _添付ファイル作成Dao = new 添付ファイル作成Dao();
        /// <summary>
        /// This field and the four below it are null until Create添付ファイル runs; the private writers
        /// and the public getters all read them.
        /// </summary>
        private 工事情報ViewModel _工事情報;
        private string _folderPath;
        private string _工事FileName;
        private string _単価FileName;
        private List<完了届内訳書ExcelDataModel> _集計データ;

        public void Create添付ファイル()
        {
            // The saved construction info and the summary rows are loaded once here and reused by
            // every later step, so the two text files and the database rows come from the same
            // snapshot.
            _工事情報 = DataStore.工事情報_保存データ呼出();
            _集計データ = _完了届内訳書出力Service.Create添付ファイル用データ();
            _folderPath = 公ますApplication.データフォルダ() + @"\添付ファイル";

            //  工事番号
            var generateCode = string.Empty;
            // The work number is used as-is if it contains any non-digit, or if it is 1000000 or
            // more. Otherwise it is zero-padded to six digits. For example, "123" becomes "000123"
            // and "1234567" stays unchanged.
            if (_工事情報.公ます第号.ContainsNonNumeric())
                generateCode = _工事情報.公ます第号;
            else
                generateCode = _工事情報.公ます第号.ConvertToInt() >= 1000000
                    ? _工事情報.公ます第号
                    : _工事情報.公ます第号.ConvertToInt().ToString("D6");

            // The two names differ only in the K or T suffix, for example "<office>_000123K.txt"
            // and "<office>_000123T.txt".
            _工事FileName = $"{名称Util.工事番号名称(_工事情報.工事番号)}_{generateCode}K.txt";
            _単価FileName = $"{名称Util.工事番号名称(_工事情報.工事番号)}_{generateCode}T.txt";

            // The folder is created first because the copies and text writes below need it to
            // exist. Create使用単価一覧 runs last because it renames its database copy after inserting
            // into it.
            Create添付ファイルDir();
            CopyDataFile();
            Create工事情報テキストファイル();
            Create単価情報テキストファイル();
            Create使用単価一覧();
        }

        private void Create添付ファイルDir()
        {
            // Directory.CreateDirectory also succeeds when the folder already exists; the check
            // only skips the call.
            if (!Directory.Exists(_folderPath)) Directory.CreateDirectory(_folderPath);
        }

        private void CopyDataFile()
        {
            var sourceFile = 公ますApplication.データフォルダ() + @"\DB_工事データ.mdb";
            var destFile = _folderPath + "\\DB_工事データ.png";
            // The overwrite flag lets a rerun replace an earlier copy instead of throwing
            // IOException. The database is stored under a .png name.
            File.Copy(sourceFile, destFile, true);
        }

        private void Create使用単価一覧()
        {
            var defPath = 公ますApplication.DefDirPath + "Database\\" + 公ますApplication.使用単価DBName;
            var destFile = _folderPath + "\\" + 公ますApplication.使用単価DBName;
            // Each run starts from the template database copied from the definition folder,
            // overwriting any earlier copy.
            File.Copy(defPath, destFile, true);

            var 使用単価EntityDataModelList = new List<使用単価EntityDataModel>();
            // Only summary rows with a non-blank 単価コード become records, matching the rows written
            // to the T text file.
            foreach (var completeReport in _集計データ.Where(a => !string.IsNullOrWhiteSpace(a.単価コード)))
            {
                // Each 数量 list must have at least one entry, because Last() throws on an empty
                // sequence. 施工区分 has every "舗" removed, as in the T text file.
                使用単価EntityDataModelList.Add(new 使用単価EntityDataModel
                {
                    CIVILコード = 単価Util.CIVILコードの取得(completeReport.単価コード),
                    年度 = "R" + 公ますApplication.元号数字,
                    出張所 = 名称Util.工事番号名称(_工事情報.工事番号),
                    工事番号 = _工事情報.公ます第号,
                    施工会社 = _工事情報.施工会社名,
                    会社番号 = _工事情報.会社番号,
                    数量_小数第三位 = completeReport.数量.Last().ConvertToDecimal(),
                    清算値 = completeReport.清算値,
                    数量_小数第一位 = completeReport.合計.ConvertToDecimal(),
                    単価 = completeReport.単価.ConvertToDecimal(),
                    金額 = completeReport.金額.ConvertToDecimal(),
                    単価区分 = completeReport.単価区分,
                    施工区分 = completeReport.施工区分.Replace("舗", ""),
                    名称 = completeReport.工種,
                    形状 = completeReport.形状
                });
            }


            // The records are inserted before the rename below, while the file still has its
            // database name.
            _添付ファイル作成Dao.Insert使用単価(使用単価EntityDataModelList);

            //  pngに変更

            if (File.Exists((_folderPath + @"\" + 公ますApplication.使用単価DBName).Replace("mdb","png")))
            {
                // File.Move throws if the destination exists, so a .png left by a previous run is
                // deleted first.
                File.Delete((_folderPath + @"\" + 公ますApplication.使用単価DBName).Replace("mdb","png"));
            }
            File.Move((_folderPath + @"\" + 公ますApplication.使用単価DBName), (_folderPath + @"\" + 公ますApplication.使用単価DBName).Replace("mdb","png"));
        }

        private void Create工事情報テキストファイル()
        {
            // The file is opened with append set to false, so an existing K file is overwritten.
            var filePath = _folderPath + "\\" + _工事FileName;
            var writerText = Create工事情報();
            using (var writer = new StreamWriter(filePath, false, Encoding.GetEncoding("Shift_JIS")))
            {
                writer.Write(writerText);
            }
        }

        private void Create単価情報テキストファイル()
        {
            var filePath = _folderPath + "\\" + _単価FileName;
            var writerText = Create単価情報();
            using (var writer = new StreamWriter(filePath, false, Encoding.GetEncoding("Shift_JIS")))
            {
                writer.Write(writerText);
            }
        }

        /// <summary>
        /// Each Replace substitutes every occurrence of its token. When a value is null,
        /// StringBuilder.Replace removes the token, so missing data leaves blanks rather than the
        /// raw token.
        /// </summary>
        private string Create工事情報()
        {
            var dateTimeNow = DateTime.Now;

            var sb = new StringBuilder(添付ファイルテキスト.工事情報, 1024);
            sb.Replace("<-送付日付->", dateTimeNow.ToString("yyyy/MM/dd"));
            sb.Replace("<-送付時間->", dateTimeNow.ToString("HH:mm"));
            sb.Replace("<-年度->", "R" + 公ますApplication.元号数字);
            sb.Replace("<-出張所->", 名称Util.工事番号名称(_工事情報.工事番号));
            sb.Replace("<-工事番号->", _工事情報.公ます第号);
            sb.Replace("<-施工場所1->", _工事情報.施工場所1);
            sb.Replace("<-施工場所2->", _工事情報.施工場所2);
            // Dates are written as Western year/month/day. Month and day are copied as stored,
            // without padding.
            sb.Replace("<-選任届年月日->",
                $"{和暦を西暦に変換(_工事情報.選任届_令和年)}/{_工事情報.選任届_月}/{_工事情報.選任届_日}");
            sb.Replace("<-着手年月日->",
                $"{和暦を西暦に変換(_工事情報.工期_着手_令和年)}/{_工事情報.工期_着手_月}/{_工事情報.工期_着手_日}");
            sb.Replace("<-完了年月日->",
                $"{和暦を西暦に変換(_工事情報.工期_完了_令和年)}/{_工事情報.工期_完了_月}/{_工事情報.工期_完了_日}");
            sb.Replace("<-主たる単価区分->", _工事情報.主たる単価区分_公ます ? "公ます" : "本復旧単独");
            sb.Replace("<-主たる施工分->", _工事情報.主たる施工区分_昼間工事 ? "昼間工事" : "夜間工事");
            sb.Replace("<-他企業復旧に適用->", _工事情報.共通仮設費_他企業復旧に適用を使用する ? "◯" : "×");
            sb.Replace("<-施工会社名->", _工事情報.施工会社名);
            sb.Replace("<-会社番号->", _工事情報.会社番号);
            sb.Replace("<-会社住所1->", _工事情報.会社住所1);
            sb.Replace("<-会社住所2->", _工事情報.会社住所2);
            sb.Replace("<-代表者名->", _工事情報.代表者名);
            sb.Replace("<-電話番号->", _工事情報.電話番号);
            sb.Replace("<-担当者->", _工事情報.担当者);
            sb.Replace("<-現場管理者->", _工事情報.現場管理者);

            // Summary amounts are picked by their Key. FirstOrDefault gives null when a key is
            // absent.
            var 共通費を除く金額 = _集計データ.Where(a => a.Key == "小計_共通費以外").Select(a => a.金額).FirstOrDefault();
            var 共通費 = _集計データ.Where(a => a.Key == "小計_共通費").Select(a => a.金額).FirstOrDefault();
            var 合計 = _集計データ.Where(a => a.Key == "合計").Select(a => a.金額).FirstOrDefault();

            string 配分用金額;
            // With no common-cost row, the distribution amount is the grand total. Otherwise it is
            // the amount excluding common costs plus the tax from 計算Util.消費税額計算. For "100000",
            // that is 100000 plus whatever that method returns for 100000.
            if (共通費 == null)
            {
                配分用金額 = 合計;
            }
            else
            {
                var 配分対象金額 = 共通費を除く金額.ConvertToDecimal();
                var 消費税分を引く = StringExtension.ConvertToString(配分対象金額 + 計算Util.消費税額計算(配分対象金額));
                配分用金額 = 消費税分を引く;
            }

            sb.Replace("<-共通仮設費を除く金額->", 共通費を除く金額);
            sb.Replace("<-共通仮設費金額->", 共通費);
            sb.Replace("<-消費税相当額->", _集計データ.Where(a => a.Key == "消費税相当額").Select(a => a.金額).FirstOrDefault());
            sb.Replace("<-合計金額->", 合計);
            sb.Replace("<-配分用金額->", 配分用金額);
            sb.Replace("<-元ファイル名->", 公ますApplication.工事名);

            var index = 1;
            // Only the first two qualifying entries fill <-工事内容1-> and <-工事内容2->. Entries of other
            // kinds are skipped without using a slot. If fewer than two qualify, the leftover
            // tokens stay in the text.
            foreach (var (value, _) in DataStore.入力情報_保存データ呼出().Select((value, i) => (value, i)))
            {
                if (index == 3)
                    break;

                if (value.Value.種別 == 入力画面種別.公ます)
                {
                    //　公ます断面入力のみの場合は仮復旧
                    //　公ます断面入力の対象場所に舗装集計入力が紐付いていたら本復旧
                    var has本復旧対象1 = value.Value.公ます_詳細.公ます断面List.Any(a =>
                        DataStore.断面舗装集計_紐付確認_断面ID(a.桝断面ID));
                    var has本復旧対象2 = value.Value.公ます_詳細.取付管断面List.Any(a =>
                        DataStore.断面舗装集計_紐付確認_断面ID(a.取付管断面ID));

                    // An entry counts as permanent restoration if any of its 桝 sections or 取付管
                    // sections is linked to a pavement summary.
                    var has本復旧对象 = new[] { has本復旧対象1, has本復旧対象2 }.Any(a => a);

                    var value1 = has本復旧对象 ? "ます(本復旧)" : "ます(仮復旧)";

                    sb.Replace($"<-工事内容{index}->", value1);
                    index++;
                }
                else if (value.Value.種別 == 入力画面種別.本復旧単独)
                {
                    var value1 = "本復旧単独";
                    sb.Replace($"<-工事内容{index}->", value1);
                    index++;
                }
            }
        
            //  交通誘導員は使用しない事になってるがテキストには項目がある為、０で対応
            sb.Replace("<-交通誘導員A->", "0.0");
            sb.Replace("<-交通誘導員B->", "0.0");
            // The 本復旧情報 block is built separately and inserted at a single token, so the number of
            // repeated blocks can vary.
            sb.Replace("<-ます本復旧情報->", Createます本復旧情報());

            return sb.ToString();
        }

        /// <summary>
        /// Walks every saved input entry in order. Each 公ます entry appends one ます情報 block, numbered
        /// from 1; the counter advances only for those entries. Every other entry appends one 本復旧情報
        /// block per calculated pavement item.
        /// </summary>
        private string Createます本復旧情報()
        {
            var sb = new StringBuilder("", 1024);
            var index = 1;
            foreach (var (value, _) in DataStore.入力情報_保存データ呼出().Select((value, i) => (value, i)))
            {
                if (value.Value.種別 == 入力画面種別.公ます)
                {
                    // 公ます本復旧情報取得
                    var 路面状況CODE = value.Value.公ます_詳細.公ます断面List.FirstOrDefault(a => a.路面状況CODE == 0);
                    var 桝CODE = CacheDataStore.桝List.Where(a => a.ComboBoxCode == value.Value.公ます_詳細.公ます_新設桝CODE).FirstOrDefault();
                    // When the 新設桝 code is not found in the cache, depth is written as "0.0" and
                    // the type name is blank. Otherwise depth has one decimal place, for example 1
                    // becomes "1.0".
                    var ds路面状況の掘削深 = 桝CODE == null ? "0.0" : 桝CODE.桝深.ToString("0.0");
                    var ds路面状況の掘削深ComboBoxName = 桝CODE == null ? "" : $"{桝CODE.名称} {ds路面状況の掘削深}";
                    // The depth comes from the first 公ます section whose 路面状況CODE is 0, and is blank
                    // if none exists.
                    var ds路面状況の掘削深list = 路面状況CODE == null ? "" : 路面状況CODE.掘削深;

                    //  桝掘削延長
                    var ds桝掘削延長 = value.Value.公ます_詳細.公ます断面List.Select(a => a.掘削延長.ConvertTo3DP_計算用())
                                       .Sum()
                                       + value.Value.公ます_詳細.取付管断面List.Select(a => a.掘削延長.ConvertTo3DP_計算用()).Sum();

                    //  書込
                    var sbます情報 = new StringBuilder(添付ファイルテキスト.ます情報, 512);
                    sbます情報.Replace("<-ますNum->", index.ToString());
                    sbます情報.Replace("<-ます種類->", ds路面状況の掘削深ComboBoxName);
                    sbます情報.Replace("<-ます掘削深->", ds路面状況の掘削深list);
                    sbます情報.Replace("<-取付管種類->",
                        取付管Util.取付管名称の取得(value.Value.公ます_詳細.新設取付管CODE,
                            value.Value.公ます_詳細.施工単価使用CODE == 1));
                    sbます情報.Replace("<-取付管平均掘削深->", 取付管平均掘削深の計算(value.Value.公ます_詳細.取付管断面List));
                    // The 取付管延長 token receives the summed excavation lengths of both the 公ます
                    // sections and the 取付管 sections.
                    sbます情報.Replace("<-取付管延長->", ds桝掘削延長.ConvertTo3DP_Str_計算用());
                    sb.Append(sbます情報.ToString());
                    index++;
                }
                else if (value.Value.種別 == 入力画面種別.舗装集計)
                {
                    //  舗装本復旧情報取得
                    if (value.Value.舗装集計入力.舗装集計計算実行vm != null)
                        foreach (var (value舗装集計, index舗装集計) in value.Value.舗装集計入力.舗装集計計算実行vm.計算DataList.Select(
                            (value舗装集計, index舗装集計) => (value舗装集計, index舗装集計)))
                        {
                            // The i-th calculation result is paired with the i-th input row that
                            // has a non-null 舗装構成. ElementAt throws if there are fewer such rows
                            // than results.
                            var 舗装構成 = value.Value.舗装集計入力.舗装集計入力DataModelList.Where(a => a.舗装構成 != null).ElementAt(index舗装集計).舗装構成;
                            var 地区名 = 舗装構成.地区名;
                            var 舗装識別番号 = 舗装構成.舗装識別番号;
                            var 舗装名称 = 舗装構成.舗装名称;

                            // Areas are chosen by their type label. A missing label gives null,
                            // which removes the token.
                            var 仮復旧面積 = value舗装集計.計算諸元List.Where(a => a.タイプ == "仮復旧面積合計").Select(a => a.計算値)
                                .FirstOrDefault();
                            var 本復旧面積 = value舗装集計.計算諸元List.Where(a => a.タイプ == "舗装面積合計").Select(a => a.計算値).FirstOrDefault();

                            var sb本復旧情報 = new StringBuilder(添付ファイルテキスト.本復旧情報, 512);
                            sb本復旧情報.Replace("<-舗装番号->", 舗装識別番号);
                            sb本復旧情報.Replace("<-地区名->", 地区名);
                            sb本復旧情報.Replace("<-舗装名称->", 舗装名称);
                            sb本復旧情報.Replace("<-仮復旧面積->", 仮復旧面積);
                            sb本復旧情報.Replace("<-本復旧面積->", 本復旧面積);

                            sb.Append(sb本復旧情報.ToString());
                        }
                }
                else
                {
                    //  本復旧単独
                    if (value.Value.本復旧単独入力.舗装集計計算実行vm != null)
                        foreach (var (value舗装集計, index舗装集計) in value.Value.本復旧単独入力.舗装集計計算実行vm.計算DataList.Select(
                            (value舗装集計, index舗装集計) => (value舗装集計, index舗装集計)))
                        {
                            // This branch covers every entry that is neither 公ます nor 舗装集計, and
                            // reads the 本復旧単独 input the same way as the branch above.
                            var 舗装構成 = value.Value.本復旧単独入力.舗装集計入力DataModelList.Where(a => a.舗装構成 != null).ElementAt(index舗装集計).舗装構成;
                            var 地区名 = 舗装構成.地区名;
                            var 舗装識別番号 = 舗装構成.舗装識別番号;
                            var 舗装名称 = 舗装構成.舗装名称;

                            var 仮復旧面積 =
                                value舗装集計.計算諸元List.Where(a => a.タイプ == "仮復旧面積合計").Select(a => a.計算値).FirstOrDefault();
                            var 本復旧面積 =
                                value舗装集計.計算諸元List.Where(a => a.タイプ == "舗装面積合計").Select(a => a.計算値).FirstOrDefault();

                            var sb本復旧情報 = new StringBuilder(添付ファイルテキスト.本復旧情報, 512);
                            sb本復旧情報.Replace("<-舗装番号->", 舗装識別番号);
                            sb本復旧情報.Replace("<-地区名->", 地区名);
                            sb本復旧情報.Replace("<-舗装名称->", 舗装名称);
                            sb本復旧情報.Replace("<-仮復旧面積->", 仮復旧面積);
                            sb本復旧情報.Replace("<-本復旧面積->", 本復旧面積);

                            sb.Append(sb本復旧情報.ToString());
                        }
                }
            }

            return sb.ToString();
        }


        /// <summary>
        /// 取付管平均掘削深
        /// </summary>
        /// <param name="取付管断面List"></param>
        private string 取付管平均掘削深の計算(List<取付管断面ViewModel> 取付管断面List)
        {
            // An empty or null list gives "0" and skips the whole-pipe calculation.
            if (取付管断面List == null || !取付管断面List.Any()) return "0";

            //  取付管全体計算サービス
            //  平均掘削深の計算
            _取付管全体計算Service.平均掘削深の計算(取付管断面List);

            // The result is the depth at the midpoint of the total length, interpolated linearly
            // from the first section's upstream depth to the last section's downstream depth. With
            // upstream 1.2, downstream 1.8 and length 10, this gives 1.2 + 0.6 × 5 / 10 = 1.5
            // before formatting.
            var dsL = 取付管断面List.Select(a => a.掘削延長.ConvertTo3DP_計算用()).Sum();
            var dsH = 取付管断面List.Any()
                ? 取付管断面List.Last().Cal_下流側掘削深.ConvertToDecimal() -
                  取付管断面List.First().Cal_上流側掘削深.ConvertToDecimal()
                : 0;
            var Difference = dsL / 2;
            // A total length of zero adds nothing, so the division never runs with a zero divisor
            // and the upstream depth is returned.
            var add = dsL == 0 ? 0 : dsH * (Difference) / dsL;
            var sum = 取付管断面List.First().Cal_上流側掘削深.ConvertToDecimal() + add;

            return sum.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位以下切り捨て);
        }


        private string 和暦を西暦に変換(string 令和年)
        {
            // The Reiwa year is converted by adding 2018, so "3" gives "2021". A value that
            // ConvertToInt cannot parse becomes whatever that method returns plus 2018.
            return (令和年.ConvertToInt() + 2018).ToString();
        }

        private string Create単価情報()
        {
            var sb = new StringBuilder(添付ファイルテキスト.単価情報, 1024);
            sb.Replace("<-年度->", ("R" + 公ますApplication.元号数字));
            sb.Replace("<-出張所->", 名称Util.工事番号名称(_工事情報.工事番号));
            sb.Replace("<-工事番号->", _工事情報.公ます第号);

            var sb1 = new StringBuilder();
            // Each line is tab-separated, in this field order: code, unit, total, unit price,
            // amount, price class, work class without "舗", work type, shape. AppendLine ends every
            // line, including the last, with a newline.
            foreach (var 完了届内訳書ExcelDataModel in _集計データ.Where(a => !string.IsNullOrWhiteSpace(a.単価コード)))
            {
                sb1.AppendLine(完了届内訳書ExcelDataModel.単価コード + "\t" +
                               完了届内訳書ExcelDataModel.単位 + "\t" +
                               完了届内訳書ExcelDataModel.合計 + "\t" +
                               完了届内訳書ExcelDataModel.単価 + "\t" +
                               完了届内訳書ExcelDataModel.金額 + "\t" +
                               完了届内訳書ExcelDataModel.単価区分 + "\t" +
                               完了届内訳書ExcelDataModel.施工区分.Replace("舗", "") + "\t" +
                               完了届内訳書ExcelDataModel.工種 + "\t" +
                               完了届内訳書ExcelDataModel.形状
                );
            }

            sb.Replace("<-単価コード->", sb1.ToString());

            sb.Replace("<-小計1->", _集計データ.Where(a => a.Key == "小計_共通費以外").Select(a => a.金額).FirstOrDefault());
            sb.Replace("<-小計2->", _集計データ.Where(a => a.Key == "小計_共通費").Select(a => a.金額).FirstOrDefault());
            sb.Replace("<-計->", _集計データ.Where(a => a.Key == "計").Select(a => a.金額).FirstOrDefault());
            sb.Replace("<-消費税相当額->", _集計データ.Where(a => a.Key == "消費税相当額").Select(a => a.金額).FirstOrDefault());
            sb.Replace("<-合計->", _集計データ.Where(a => a.Key == "合計").Select(a => a.金額).FirstOrDefault());
            return sb.ToString();
        }

        /// <summary>
        /// This returns null until Create添付ファイル has set the folder.
        /// </summary>
        public string Get添付ファイルPath()
        {
            return _folderPath;
        }

        /// <summary>
        /// The title has the form "R&lt;era number&gt;,公ます自動送信,&lt;office&gt;-&lt;work number&gt;".
        /// It reads _工事情報, so it throws NullReferenceException if called before Create添付ファイル.
        /// </summary>
        public string Getタイトル()
        {
            return "R" + 公ますApplication.元号数字 + ",公ます自動送信," + 名称Util.工事番号名称(_工事情報.工事番号) + "-" +
                   _工事情報.公ます第号;
        }

        /// <summary>
        /// Like the title, the body depends on _工事情報 having been loaded by Create添付ファイル.
        /// </summary>
        public string Get本文()
        {
            return "サンプル団体殿" + Environment.NewLine
                                          + "ご苦労様です。" + Environment.NewLine
                                          + "[施工会社名]" + _工事情報.施工会社名;
        }
    }
}
