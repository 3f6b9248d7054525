/*
 * Moves pavement-tally grid data between two shapes: 2-D object arrays and typed row models. The
 * ConvertTo methods read arrays by fixed column position, one model per row. The
 * DataListConvertToArray methods go the other way and write only some of each model's fields. Most
 * of them also keep only the rows whose area field is filled in. The ComboBox methods build
 * dropdown item lists from code-keyed lookups in ComboBoxUtil and from CacheDataStore, and the two
 * 取得 lookups search CacheDataStore lists by display name. None of the methods keeps state between
 * calls, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Util;
using 精算システム_公ます.Util.Extension;
using 精算システム_公ます.Util.UI;

namespace 精算システム_公ます.Service.舗装構成
{
    /// <summary>
    /// Holds no fields of its own; every method reads only its arguments, ComboBoxUtil or the
    /// shared CacheDataStore lists.
    /// </summary>
    public class 舗装集計入力Service : BaseService
    {
        /// <summary>
        /// 復旧タイプのコンボボックスデータ作成
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> 復旧タイプComboBoxData取得(bool blankData = true)
        {
            // Passes blankData straight through to ComboBoxUtil and returns its dictionary
            // unchanged.
            return ComboBoxUtil.ListConvertToDic("C028", blankData);
        }

        /// <summary>
        /// 単価区分のコンボボックスデータ作成
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> 単価区分ComboBoxData取得(bool blankData = true)
        {
            // Same pattern as the 復旧タイプ list, but with a different lookup code.
            return ComboBoxUtil.ListConvertToDic("C032", blankData);
        }

        /// <summary>
        /// 桝タイプのコンボボックスデータ作成
        /// </summary>
        /// <returns></returns>
        public object[] 桝タイプComboBoxListData作成()
        {
            // The list starts with one empty string, so index 0 of the returned array is a blank
            // choice and the real names start at index 1.
            List<string> 結果 = new List<string>() { "" };
            List<string> 桝タイプ = new List<string>();
            // The null check is on CacheDataStore.桝List, but the names come from 桝蓋タイプList. If
            // 桝List is null, the result is just the single blank entry.
            if (CacheDataStore.桝List != null)
            {
                // Keeps cache order and any duplicate names. The blank entry plus N cached types
                // gives an array of N+1 items.
                桝タイプ = CacheDataStore.桝蓋タイプList.Select(a => a.桝タイプ名称).ToList();
            }
            結果.AddRange(桝タイプ);
            // Returned as object[] so the items can be added as a group to a combo box's item
            // collection.
            object[] comboBoxListData = 結果.ToArray();
            return comboBoxListData;
        }

        /// <summary>
        /// 企業チェックのコンボボックスデータ作成
        /// </summary>
        /// <returns></returns>
        public object[] 企業チェックComboBoxListData作成()
        {
            // Adds a leading blank, as the 桝タイプ list does. The other object[] builders below
            // follow the same steps with their own lookup codes.
            List<string> 結果 = new List<string>() { "" };
            List<string> 企業チェック = new List<string>();
            // Passes false for blankData because this method adds its own blank as the first item;
            // only the dictionary values (display strings) are used, not the int keys.
            var 企業チェックDictionary = ComboBoxUtil.ListConvertToDic("C029", false);
            if (企業チェックDictionary != null)
            {
                // Keeps the dictionary's enumeration order, so the item order depends on what
                // ComboBoxUtil returns.
                企業チェック = 企業チェックDictionary.Select(a => a.Value).ToList();
            }
            結果.AddRange(企業チェック);
            object[] comboBoxListData = 結果.ToArray();
            return comboBoxListData;
        }

        /// <summary>
        /// 計算タイプのコンボボックスデータ作成
        /// </summary>
        /// <returns></returns>
        public object[] 計算タイプComboBoxListData作成()
        {
            List<string> 結果 = new List<string>() { "" };
            List<string> 計算タイプ = new List<string>();
            var 計算タイプDictionary = ComboBoxUtil.ListConvertToDic("C030", false);
            if (計算タイプDictionary != null)
            {
                計算タイプ = 計算タイプDictionary.Select(a => a.Value).ToList();
            }
            結果.AddRange(計算タイプ);
            object[] comboBoxListData = 結果.ToArray();
            return comboBoxListData;
        }

        /// <summary>
        /// 斜め切断タイプのコンボボックスデータ作成
        /// </summary>
        /// <returns></returns>
        public object[] 斜め切断タイプComboBoxListData作成()
        {
            // Unlike the other builders, this one adds no leading blank, so the first lookup value
            // is at index 0 and there is no empty choice.
            List<string> 結果 = new List<string>();
            List<string> ナシアリ = new List<string>();
            var ナシアリTypeDictionary = ComboBoxUtil.ListConvertToDic("C014", false);
            if (ナシアリTypeDictionary != null)
            {
                ナシアリ = ナシアリTypeDictionary.Select(a => a.Value).ToList();
            }
            // If the lookup returns null, the result is an empty array rather than one holding
            // only a blank.
            結果.AddRange(ナシアリ);
            object[] comboBoxListData = 結果.ToArray();
            return comboBoxListData;
        }

        /// <summary>
        /// 街渠ブロックタイプのコンボボックスデータ作成
        /// </summary>
        /// <returns></returns>
        public object[] 街渠ブロックタイプComboBoxListData作成()
        {
            // Builds blank + values for lookup code C020. The display strings placed here are
            // later matched by 街きょブロックタイプの取得 against 街きょList names.
            List<string> 結果 = new List<string>() { "" };
            List<string> ブロックType = new List<string>();
            var ブロックTypeDictionary = ComboBoxUtil.ListConvertToDic("C020", false);
            if (ブロックTypeDictionary != null)
            {
                ブロックType = ブロックTypeDictionary.Select(a => a.Value).ToList();
            }
            結果.AddRange(ブロックType);
            object[] comboBoxListData = 結果.ToArray();
            return comboBoxListData;
        }

        /// <summary>
        /// 街渠ブロック施工タイプのコンボボックスデータ作成
        /// </summary>
        /// <returns></returns>
        public object[] 街渠ブロック施工タイプComboBoxListData作成()
        {
            List<string> 結果 = new List<string>() { "" };
            List<string> ブロック施工Type = new List<string>();
            var ブロック施工TypeDictionary = ComboBoxUtil.ListConvertToDic("C021", false);
            if (ブロック施工TypeDictionary != null)
            {
                ブロック施工Type = ブロック施工TypeDictionary.Select(a => a.Value).ToList();
            }
            結果.AddRange(ブロック施工Type);
            object[] comboBoxListData = 結果.ToArray();
            return comboBoxListData;
        }

        /// <summary>
        /// 補修工事関連タイプのコンボボックスデータ作成
        /// </summary>
        /// <returns></returns>
        public object[] 補修工事関連タイプComboBoxListData作成()
        {
            List<string> 結果 = new List<string>() { "" };
            List<string> 補修工事関連タイプ = new List<string>();
            var 補修工事関連タイプDictionary = ComboBoxUtil.ListConvertToDic("C031", false);
            if (補修工事関連タイプDictionary != null)
            {
                補修工事関連タイプ = 補修工事関連タイプDictionary.Select(a => a.Value).ToList();
            }
            結果.AddRange(補修工事関連タイプ);
            object[] comboBoxListData = 結果.ToArray();
            return comboBoxListData;
        }

        /// <summary>
        /// 仮復旧面積DataGridViewのDataSourceを作成
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<舗装集計_仮復旧面積DataModel> ConvertTo仮復旧面積DataList(object[,] data)
        {
            // Reads each array row by fixed column position, 0 through 16. If the array has fewer
            // than 17 columns, indexing throws IndexOutOfRangeException.
            var dataList = new List<舗装集計_仮復旧面積DataModel>();

            // GetLength(0) is the row count, so a 0×N array returns an empty list.
            for (int rowIndex = 0; rowIndex < data.GetLength(0); rowIndex++)
            {
                // Column 2 goes to 幅 and column 3 to 延長. 仮復旧面積DataListConvertToArray writes those
                // two in the other order.
                舗装集計_仮復旧面積DataModel d = new 舗装集計_仮復旧面積DataModel()
                {
                    施工箇所 = data[rowIndex, 0].ConvertToString(),
                    他企業チェック = data[rowIndex, 1].ConvertToString(),
                    幅 = data[rowIndex, 2].ConvertToString(),
                    延長 = data[rowIndex, 3].ConvertToString(),
                    桝タイプ = data[rowIndex, 4].ConvertToString(),
                    桝蓋控除_面積 = data[rowIndex, 5].ConvertToString(),
                    舗装控除_名称1 = data[rowIndex, 6].ConvertToString(),
                    舗装控除_面積1 = data[rowIndex, 7].ConvertToString(),
                    舗装控除_名称2 = data[rowIndex, 8].ConvertToString(),
                    舗装控除_面積2 = data[rowIndex, 9].ConvertToString(),
                    舗装控除_名称3 = data[rowIndex, 10].ConvertToString(),
                    舗装控除_面積3 = data[rowIndex, 11].ConvertToString(),
                    舗装控除_名称4 = data[rowIndex, 12].ConvertToString(),
                    舗装控除_面積4 = data[rowIndex, 13].ConvertToString(),
                    舗装控除_名称5 = data[rowIndex, 14].ConvertToString(),
                    舗装控除_面積5 = data[rowIndex, 15].ConvertToString(),
                    仮復旧_面積 = data[rowIndex, 16].ConvertToString()
                };

                //全部nullまたはEmptyチェック
                if (!d.GetType().GetProperties().Where(prop => prop.PropertyType == typeof(String))
                                                 .Where(prop => prop.Name != "仮復旧_面積")
                                                 .All(prop => String.IsNullOrWhiteSpace((string)prop.GetValue(d))))
                {
                    dataList.Add(d);
                }
            }
            return dataList;
        }

        /// <summary>
        /// 路盤面積DataGridViewのDataSourceを作成
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<舗装集計_路盤復旧DataModel> ConvertTo路盤復旧DataList(object[,] data)
        {
            var dataList = new List<舗装集計_路盤復旧DataModel>();

            for (int rowIndex = 0; rowIndex < data.GetLength(0); rowIndex++)
            {
                // Reads columns 0 to 16 in order. Unlike the 仮復旧 version there is no 他企業チェック
                // column, so 幅 is column 1 and 延長 is column 2.
                舗装集計_路盤復旧DataModel d = new 舗装集計_路盤復旧DataModel()
                {
                    施工箇所 = data[rowIndex, 0].ConvertToString(),
                    幅 = data[rowIndex, 1].ConvertToString(),
                    延長 = data[rowIndex, 2].ConvertToString(),
                    桝タイプ = data[rowIndex, 3].ConvertToString(),
                    桝蓋控除_面積 = data[rowIndex, 4].ConvertToString(),
                    路盤控除_名称1 = data[rowIndex, 5].ConvertToString(),
                    路盤控除_面積1 = data[rowIndex, 6].ConvertToString(),
                    路盤控除_名称2 = data[rowIndex, 7].ConvertToString(),
                    路盤控除_面積2 = data[rowIndex, 8].ConvertToString(),
                    路盤控除_名称3 = data[rowIndex, 9].ConvertToString(),
                    路盤控除_面積3 = data[rowIndex, 10].ConvertToString(),
                    路盤控除_名称4 = data[rowIndex, 11].ConvertToString(),
                    路盤控除_面積4 = data[rowIndex, 12].ConvertToString(),
                    路盤控除_名称5 = data[rowIndex, 13].ConvertToString(),
                    路盤控除_面積5 = data[rowIndex, 14].ConvertToString(),
                    路盤復旧_面積 = data[rowIndex, 15].ConvertToString(),
                    自己負担_面積 = data[rowIndex, 16].ConvertToString()
                };
                // Every row is added, including fully blank ones, so the list length always equals
                // the array's row count.
                dataList.Add(d);
            }
            return dataList;

        }

        /// <summary>
        /// 舗装復旧DataGridViewのDataSourceを作成
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<舗装集計_舗装復旧DataModel> ConvertTo舗装復旧DataList(object[,] data)
        {
            var dataList = new List<舗装集計_舗装復旧DataModel>();

            for (int rowIndex = 0; rowIndex < data.GetLength(0); rowIndex++)
            {
                // Needs at least 23 columns, 0 to 22. The last six hold 切断延長, the 斜め切断 fields and
                // the 自己負担 cutting lengths.
                舗装集計_舗装復旧DataModel d = new 舗装集計_舗装復旧DataModel()
                {
                    施工箇所 = data[rowIndex, 0].ConvertToString(),
                    幅 = data[rowIndex, 1].ConvertToString(),
                    延長 = data[rowIndex, 2].ConvertToString(),
                    桝タイプ = data[rowIndex, 3].ConvertToString(),
                    桝蓋控除_面積 = data[rowIndex, 4].ConvertToString(),
                    舗装控除_名称1 = data[rowIndex, 5].ConvertToString(),
                    舗装控除_面積1 = data[rowIndex, 6].ConvertToString(),
                    舗装控除_名称2 = data[rowIndex, 7].ConvertToString(),
                    舗装控除_面積2 = data[rowIndex, 8].ConvertToString(),
                    舗装控除_名称3 = data[rowIndex, 9].ConvertToString(),
                    舗装控除_面積3 = data[rowIndex, 10].ConvertToString(),
                    舗装控除_名称4 = data[rowIndex, 11].ConvertToString(),
                    舗装控除_面積4 = data[rowIndex, 12].ConvertToString(),
                    舗装控除_名称5 = data[rowIndex, 13].ConvertToString(),
                    舗装控除_面積5 = data[rowIndex, 14].ConvertToString(),
                    舗装復旧_面積 = data[rowIndex, 15].ConvertToString(),
                    自己負担_面積 = data[rowIndex, 16].ConvertToString(),
                    切断延長 = data[rowIndex, 17].ConvertToString(),
                    斜め切断タイプ = data[rowIndex, 18].ConvertToString(),
                    斜め切断延長 = data[rowIndex, 19].ConvertToString(),
                    斜め切断厚 = data[rowIndex, 20].ConvertToString(),
                    自己負担切断延長 = data[rowIndex, 21].ConvertToString(),
                    自己負担斜め切断延長 = data[rowIndex, 22].ConvertToString()
                };
                dataList.Add(d);
            }
            return dataList;
        }

        /// <summary>
        /// 街きょ面積DataGridViewのDataSourceを作成
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<舗装集計_街きょ面積DataModel> ConvertTo街きょ面積DataList(object[,] data)
        {
            var dataList = new List<舗装集計_街きょ面積DataModel>();

            for (int rowIndex = 0; rowIndex < data.GetLength(0); rowIndex++)
            {
                // Reads 15 columns, 0 to 14. Every value becomes a string through ConvertToString,
                // so numeric cells such as 前厚 or 砕石厚 reach the model as text.
                舗装集計_街きょ面積DataModel d = new 舗装集計_街きょ面積DataModel()
                {
                    施工箇所 = data[rowIndex, 0].ConvertToString(),
                    計算タイプ = data[rowIndex, 1].ConvertToString(),
                    施工延長 = data[rowIndex, 2].ConvertToString(),
                    施工幅 = data[rowIndex, 3].ConvertToString(),
                    ブロックタイプ = data[rowIndex, 4].ConvertToString(),
                    前厚 = data[rowIndex, 5].ConvertToString(),
                    後厚 = data[rowIndex, 6].ConvertToString(),
                    調整Co厚 = data[rowIndex, 7].ConvertToString(),
                    砕石厚 = data[rowIndex, 8].ConvertToString(),
                    ブロック施工タイプ = data[rowIndex, 9].ConvertToString(),
                    切断延長 = data[rowIndex, 10].ConvertToString(),
                    舗装控除名称 = data[rowIndex, 11].ConvertToString(),
                    舗装控除面積 = data[rowIndex, 12].ConvertToString(),
                    街きょ面積 = data[rowIndex, 13].ConvertToString(),
                    自己負担面積 = data[rowIndex, 14].ConvertToString()


                };
                dataList.Add(d);

            }

            return dataList;
        }

        /// <summary>
        /// 関連補修工事DataGridViewのDataSourceを作成
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<舗装集計_関連補修工事DataModel> ConvertTo関連補修工事DataList(object[,] data)
        {
            var dataList = new List<舗装集計_関連補修工事DataModel>();

            for (int rowIndex = 0; rowIndex < data.GetLength(0); rowIndex++)
            {
                // Only three columns are read: タイプ, 延長 and 自己負担延長.
                舗装集計_関連補修工事DataModel d = new 舗装集計_関連補修工事DataModel()
                {
                    タイプ = data[rowIndex, 0].ConvertToString(),
                    延長 = data[rowIndex, 1].ConvertToString(),
                    自己負担延長 = data[rowIndex, 2].ConvertToString(),
                };
                dataList.Add(d);

            }
            return dataList;

        }

        /// <summary>
        /// 追加工種DataGridViewのDataSourceを作成
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<舗装集計_追加工種DataModel> ConvertTo追加工種DataList(object[,] data)
        {
            var dataList = new List<舗装集計_追加工種DataModel>();

            for (int rowIndex = 0; rowIndex < data.GetLength(0); rowIndex++)
            {
                // Reads 単価コード, 数量 and 自己負担数量 from columns 0 to 2. The model's CIVILコード is not set
                // here, though 追加工種DataListConvertToArray writes it.
                舗装集計_追加工種DataModel d = new 舗装集計_追加工種DataModel()
                {
                    単価コード = data[rowIndex, 0].ConvertToString(),
                    数量 = data[rowIndex, 1].ConvertToString(),
                    自己負担数量 = data[rowIndex, 2].ConvertToString()
                };
                dataList.Add(d);
            }
            return dataList;
        }

        /// <summary>
        /// 桝タイプ選択値から桝蓋情報を取得
        /// </summary>
        /// <param name="選択値"></param>
        /// <returns></returns>
        public 桝蓋タイプEntityDataModel 桝蓋控除の取得(string 選択値)
        {
            // Exact, case-sensitive match on 桝タイプ名称. The first match wins, and null is returned if
            // nothing matches, including when 選択値 is null.
            return CacheDataStore.桝蓋タイプList
                .Where(a => a.桝タイプ名称.Equals(選択値))
                .FirstOrDefault();
        }

        /// <summary>
        /// ブロックタイプ選択値から街きょ情報を取得
        /// </summary>
        /// <param name="選択値"></param>
        /// <returns></returns>
        public 街きょEntityDataModel 街きょブロックタイプの取得(string 選択値)
        {
            // Looks up by 名称 with the same first-match-or-null rule. The argument is meant to be a
            // display string from the 街渠ブロックタイプ combo list.
            return CacheDataStore.街きょList
                .Where(a => a.名称.Equals(選択値))
                .FirstOrDefault();
        }

        /// <summary>
        /// 仮復旧面積データテーブル用の配列のデータを作成
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public object[,] 仮復旧面積DataListConvertToArray(List<舗装集計_仮復旧面積DataModel> dataList)
        {
            // The array has one row per input model, but only filtered rows are written. Rows
            // after the last kept one stay null.
            var data = new object[dataList.Count, 16];

            // Index is the position within the filtered sequence, not in dataList, so kept rows
            // are packed to the top. Example: 5 models where only models 1 and 4 have 仮復旧_面積 →
            // model 1 goes to row 0, model 4 to row 1, and rows 2 to 4 stay null.
            foreach ((舗装集計_仮復旧面積DataModel Value, int Index)
                in dataList.Where(a => !String.IsNullOrWhiteSpace(a.仮復旧_面積))
                .Select((舗装集計_仮復旧面積DataModel value, int index) => (value, index)))
            {
                // Writes 16 columns, 0 to 15. 仮復旧_面積, the field that decides which rows are kept,
                // is not written.
                data[Index, 0] = Value.施工箇所;
                data[Index, 1] = Value.他企業チェック;
                // 延長 goes to column 2 and 幅 to column 3, the reverse of what
                // ConvertTo仮復旧面積DataList reads. Feeding this array back through that method would
                // swap the two values.
                data[Index, 2] = Value.延長;
                data[Index, 3] = Value.幅;
                data[Index, 4] = Value.桝タイプ;
                data[Index, 5] = Value.桝蓋控除_面積;
                data[Index, 6] = Value.舗装控除_名称1;
                data[Index, 7] = Value.舗装控除_面積1;
                data[Index, 8] = Value.舗装控除_名称2;
                data[Index, 9] = Value.舗装控除_面積2;
                data[Index, 10] = Value.舗装控除_名称3;
                data[Index, 11] = Value.舗装控除_面積3;
                data[Index, 12] = Value.舗装控除_名称4;
                data[Index, 13] = Value.舗装控除_面積4;
                data[Index, 14] = Value.舗装控除_名称5;
                data[Index, 15] = Value.舗装控除_面積5;
            }

            return data;
        }

        /// <summary>
        /// 路盤面積データテーブル用の配列のデータを作成
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public object[,] 路盤面積DataListConvertToArray(List<舗装集計_路盤復旧DataModel> dataList)
        {
            // Fifteen columns. 路盤復旧_面積 and 自己負担_面積 are used only for the row filter and are not
            // written.
            var data = new object[dataList.Count, 15];

            // Same packing as the 仮復旧 version: only models with a non-blank 路盤復旧_面積 are written,
            // one after another from row 0.
            foreach ((舗装集計_路盤復旧DataModel Value, int Index)
                in dataList.Where(a => !String.IsNullOrWhiteSpace(a.路盤復旧_面積))
                .Select((舗装集計_路盤復旧DataModel value, int index) => (value, index)))
            {
                data[Index, 0] = Value.施工箇所;
                // Column 1 is 延長 and column 2 is 幅, the reverse of what ConvertTo路盤復旧DataList
                // reads.
                data[Index, 1] = Value.延長;
                data[Index, 2] = Value.幅;
                data[Index, 3] = Value.桝タイプ;
                data[Index, 4] = Value.桝蓋控除_面積;
                data[Index, 5] = Value.路盤控除_名称1;
                data[Index, 6] = Value.路盤控除_面積1;
                data[Index, 7] = Value.路盤控除_名称2;
                data[Index, 8] = Value.路盤控除_面積2;
                data[Index, 9] = Value.路盤控除_名称3;
                data[Index, 10] = Value.路盤控除_面積3;
                data[Index, 11] = Value.路盤控除_名称4;
                data[Index, 12] = Value.路盤控除_面積4;
                data[Index, 13] = Value.路盤控除_名称5;
                data[Index, 14] = Value.路盤控除_面積5;
            }

            return data;
        }

        /// <summary>
        /// 舗装復旧面積データテーブル用の配列のデータを作成
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public object[,] 舗装復旧DataListConvertToArray(List<舗装集計_舗装復旧DataModel> dataList)
        {
            // Twenty columns. Unlike the other area arrays, this one includes the filtered area
            // itself (column 15) and 自己負担_面積 (column 16).
            var data = new object[dataList.Count, 20];

            // Rows are kept only when 舗装復旧_面積 is non-blank, packed from row 0, with unused
            // trailing rows left null.
            foreach ((舗装集計_舗装復旧DataModel Value, int Index)
                in dataList.Where(a => !String.IsNullOrWhiteSpace(a.舗装復旧_面積))
                .Select((舗装集計_舗装復旧DataModel value, int index) => (value, index)))
            {
                data[Index, 0] = Value.施工箇所;
                // 延長 and 幅 are in columns 1 and 2, in the reverse order of the ConvertTo method's
                // columns.
                data[Index, 1] = Value.延長;
                data[Index, 2] = Value.幅;
                data[Index, 3] = Value.桝タイプ;
                data[Index, 4] = Value.桝蓋控除_面積;
                data[Index, 5] = Value.舗装控除_名称1;
                data[Index, 6] = Value.舗装控除_面積1;
                data[Index, 7] = Value.舗装控除_名称2;
                data[Index, 8] = Value.舗装控除_面積2;
                data[Index, 9] = Value.舗装控除_名称3;
                data[Index, 10] = Value.舗装控除_面積3;
                data[Index, 11] = Value.舗装控除_名称4;
                data[Index, 12] = Value.舗装控除_面積4;
                data[Index, 13] = Value.舗装控除_名称5;
                data[Index, 14] = Value.舗装控除_面積5;
                data[Index, 15] = Value.舗装復旧_面積;
                data[Index, 16] = Value.自己負担_面積;
                // Columns 17 to 19 take the 斜め切断 fields directly after 自己負担_面積. 切断延長 and the two
                // 自己負担 cutting lengths are not written, so this layout does not match the
                // 23-column one read by ConvertTo舗装復旧DataList.
                data[Index, 17] = Value.斜め切断タイプ;
                data[Index, 18] = Value.斜め切断延長;
                data[Index, 19] = Value.斜め切断厚;
            }
            return data;
        }

        /// <summary>
        /// 街きょ面積データテーブル用の配列のデータを作成
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public object[,] 街きょDataListConvertToArray(List<舗装集計_街きょ面積DataModel> dataList)
        {
            // Thirteen columns. 街きょ面積, which decides which rows are kept, and 自己負担面積 are left out.
            var data = new object[dataList.Count, 13];

            // Same filter-and-pack rule, keyed on 街きょ面積 being non-blank.
            foreach ((舗装集計_街きょ面積DataModel Value, int Index)
                in dataList.Where(a => !String.IsNullOrWhiteSpace(a.街きょ面積))
                .Select((舗装集計_街きょ面積DataModel value, int index) => (value, index)))
            {
                // Columns 0 to 12 follow the same order that ConvertTo街きょ面積DataList reads, so
                // these positions line up with that method, unlike the area arrays above.
                data[Index, 0] = Value.施工箇所;
                data[Index, 1] = Value.計算タイプ;
                data[Index, 2] = Value.施工延長;
                data[Index, 3] = Value.施工幅;
                data[Index, 4] = Value.ブロックタイプ;
                data[Index, 5] = Value.前厚;
                data[Index, 6] = Value.後厚;
                data[Index, 7] = Value.調整Co厚;
                data[Index, 8] = Value.砕石厚;
                data[Index, 9] = Value.ブロック施工タイプ;
                data[Index, 10] = Value.切断延長;
                data[Index, 11] = Value.舗装控除名称;
                data[Index, 12] = Value.舗装控除面積;
            }

            return data;
        }

        /// <summary>
        /// 関連補修工事データテーブル用の配列のデータを作成
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public object[,] 関連補修工事DataListConvertToArray(List<舗装集計_関連補修工事DataModel> dataList)
        {
            // No filter here, so every model gets a row, blank ones included. Only タイプ and 延長 are
            // written; 自己負担延長 is left out.
            var data = new object[dataList.Count, 2];

            foreach ((舗装集計_関連補修工事DataModel Value, int Index)
                in dataList.Select((舗装集計_関連補修工事DataModel value, int index) => (value, index)))
            {
                data[Index, 0] = Value.タイプ;
                data[Index, 1] = Value.延長;
            }

            return data;
        }

        /// <summary>
        /// 追加工種データテーブル用の配列のデータを作成
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public object[,] 追加工種DataListConvertToArray(List<舗装集計_追加工種DataModel> dataList)
        {
            // Three columns, one row for each model, with no filter.
            var data = new object[dataList.Count, 3];

            foreach ((舗装集計_追加工種DataModel Value, int Index)
                in dataList.Select((舗装集計_追加工種DataModel value, int index) => (value, index)))
            {
                // Column 0 gets CIVILコード and 単価コード moves to column 1. ConvertTo追加工種DataList reads
                // 単価コード from column 0, so the two methods use different column layouts.
                data[Index, 0] = Value.CIVILコード;
                data[Index, 1] = Value.単価コード;
                data[Index, 2] = Value.数量;
            }

            return data;
        }

    }
}
