/*
 * Builds the data for a screen that lists registered pavement records: a dictionary of district
 * names, the selected district, and that district's records sorted by their identifier. All of
 * this is read from the lists in CacheDataStore. Init selects the first district. UpdateViewModel
 * rebuilds everything for the district held in the incoming model. 削除 deletes a record by ID
 * through the DAO and does not change the cache.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NLog;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Util.UI;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using System.Data;
using System;
using 精算システム_公ます.Dao.舗装構成;

namespace 精算システム_公ます.Service.登録されている舗装データ呼出
{
    public class 登録されている舗装データ呼出Service : BaseService
    {
        /// <summary>
        /// One DAO per service instance, used by 削除.
        /// </summary>
        private 舗装構成Dao _舗装構成Dao = new 舗装構成Dao();

       

        public 登録されている舗装データ呼出ViewModel Init()
        {
            登録されている舗装データ呼出ViewModel movm = new 登録されている舗装データ呼出ViewModel();
            movm.地区リスト = 地区名リスト作成();
            // With no districts the selection is blank, and 舗装データList作成 returns an empty list for
            // a blank name.
            if (movm.地区リスト.Count.Equals(0))
            {
                movm.選択地区名 = string.Empty;
                movm.舗装データList = 舗装データList作成(string.Empty);
            }
            else
            {
                // Takes whichever entry the dictionary enumerates first; key and value are the
                // same name.
                movm.選択地区名 = movm.地区リスト.First().Value;
                movm.舗装データList = 舗装データList作成(movm.選択地区名);
            }

            return movm;
        }

        public Dictionary<string,string>地区名リスト作成()
        {
            Dictionary<string, string> list = new Dictionary<string, string>();

            if (CacheDataStore.舗装構成地区名List.Count == 0)
            {
                return list;
            }

            foreach (var item in CacheDataStore.舗装構成地区名List)
            {
                // Districts with no record in 舗装構成List are left out, so the list shows only
                // districts that have data.
                var chk = CacheDataStore.舗装構成List.Where(a => a.地区名 == item.地区名).Any();
                if (!chk)
                {
                    continue;
                }

                string str_key = item.地区名;

                // A district name repeated in the cache is added once; Add would throw on a
                // duplicate key.
                if (!list.ContainsKey(str_key))
                {
                    list.Add(str_key, str_key);
                }
            }

            return list;
        }

        /// <summary>
        /// 名称リストの作成
        /// </summary>
        Dictionary<int, string> 名称リスト作成(DataTable dt)
        {
            return ComboBoxUtil.DtConvertToDic(dt);
        }
        /// <summary>
        /// 瀝青材料リストの作成
        /// </summary>
        Dictionary<int, string> 瀝青材料リスト作成(DataTable dt)
        {
            return ComboBoxUtil.DtConvertToDic(dt);
        }

        /// <summary>
        /// 舗装構成詳細リストの作成
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        List<舗装構成ViewModel> 舗装構成詳細リスト作成(DataTable dt)
        {
            List<舗装構成ViewModel> vms = new List<舗装構成ViewModel>();

            if (dt.Rows.Count == 0)
            {
                return vms;
            }

            foreach (DataRow dr in dt.Rows)
            {
                var vm = new 舗装構成ViewModel()
                {
                    地区名 = dr.Field<string>("地区名").ToString(),
                    舗装名称 = dr.Field<string>("舗装名称").ToString(),
                    舗装識別番号 = dr.Field<string>("識別番号").ToString(),
                    歩車道区分_歩道 = dr.Field<int>("識別番号").Equals(0) ? true : false,
                    歩車道区分_車道 = dr.Field<int>("識別番号").Equals(1) ? true : false,
                };

                vms.Add(vm);
            }
            return vms;
        }

        /// <summary>
        /// 舗装データListの作成
        /// </summary>
        /// <returns></returns>
        List<舗装データListViewModel> 舗装データList作成(string 地区名)
        {
            List<舗装データListViewModel> vms = new List<舗装データListViewModel>();

            if (CacheDataStore.舗装構成List.Count == 0)
            {
                return vms;
            }
            if (string.IsNullOrWhiteSpace(地区名))
            {
                return vms;
            }

            // 識別番号を数字・並列区分・独立仕様区分に分解して並び替える
            var 表示する舗装構成List = CacheDataStore.舗装構成List
                .Where(a => a.地区名.Equals(地区名))
                .Select(Value =>
                {
                    try
                    {
                        // Splits the identifier into leading digits, a category letter, its
                        // number, a type letter and its number. For example "12A3" gives digits
                        // "12" and rest "A3", category 'A' and number "3", then an empty
                        // remainder, so the type is ' ' and the sequence is "0", giving
                        // (12,'A',3,' ',0).
                        var digit識別番号 = new string(Value.識別番号.TakeWhile(char.IsDigit).ToArray());
                        var 文字列 = Value.識別番号.Substring(digit識別番号.Length);
                        var 並列区分文字 = 文字列.Length > 0 ? 文字列[0].ToString() : " ";

                        // With no character after the category letter the number is "0"; a space
                        // stands in for a missing letter.
                        var digit並列区分_番号 = 文字列.Length > 1 ? new string(文字列.Skip(1).TakeWhile(char.IsDigit).ToArray()) : "0";

                        var 文字列Ｉｉ = 文字列.Substring(1 + digit並列区分_番号.Length);
                        var 独立仕様区分文字 = 文字列Ｉｉ.Length > 0 ? 文字列Ｉｉ[0].ToString() : " ";

                        var digit独立仕様区分_番号 = 文字列Ｉｉ.Length > 1 ? new string(文字列Ｉｉ.Skip(1).TakeWhile(char.IsDigit).ToArray()) : "0";

                        return new
                        {
                            District = int.Parse(digit識別番号),
                            Category = 並列区分文字[0],
                            Value = int.Parse(digit並列区分_番号),
                            Type = 独立仕様区分文字[0],
                            Sequence = int.Parse(digit独立仕様区分_番号),
                            Original = Value
                        };
                    }
                    catch
                    {
                        // Anything that throws while splitting falls back to 999 and 'Z', so it
                        // sorts after the parsed identifiers. For example "A1" gives empty leading
                        // digits, and int.Parse("") fails.
                        return new
                        {
                            District = 999,
                            Category = 'Z',
                            Value = 999,
                            Type = 'Z',
                            Sequence = 999,
                            Original = Value
                        };
                    }
                })
                .Where(x => x != null)
                .OrderBy(x => x.District) // 整理番号
                .ThenBy(x => x.Category) // 並列区分
                .ThenBy(x => x.Value) // 並列区分番号
                .ThenBy(x => x.Type) // 独立仕様区分
                .ThenBy(x => x.Sequence) // 独立仕様区分番号
                .Select(x => x.Original)
                .ToList();

            // Each projected row keeps its cache ID, so 削除 can later delete the row chosen on
            // screen.
            foreach (var item in 表示する舗装構成List)
            {
                var vm = new 舗装データListViewModel()
                {
                    ID = item.ID,
                    地区名 = item.地区名,
                    名称 = item.舗装名称,
                    識別番号_歩車道区分 = 識別番号作成(item.識別番号, item.歩車道区分),
                    識別番号 = item.識別番号,
                };

                vms.Add(vm);
            }

            return vms;
        }

        string 識別番号作成(string 識別番号, int 歩車道区分)
        {
            // Produces text such as "12A3:歩" for 0 or "12A3:車" for 1. Any other value gets a
            // message that the division is not selected.
            StringBuilder sb = new StringBuilder(識別番号).Append(":");
            if (歩車道区分.Equals(0))
            {
                sb.Append("歩");
            }
            else if (歩車道区分.Equals(1))
            {
                sb.Append("車");
            }
            else
            {
                sb.Append("歩車道区分が未選択です。");
            }

            return sb.ToString();
        }

        /// <summary>
        /// 舗装構成登録ViewModel更新
        /// </summary>
        /// <param name="vm"></param>
        public 登録されている舗装データ呼出ViewModel UpdateViewModel(登録されている舗装データ呼出ViewModel vm)
        {
            // Builds a new model rather than changing the one passed in. It keeps the caller's
            // selected name even if that district is no longer in the rebuilt list, and in that
            // case the record list comes back empty.
            登録されている舗装データ呼出ViewModel vm2 = new 登録されている舗装データ呼出ViewModel()
            {
                地区リスト = 地区名リスト作成()
            ,
                選択地区名 = vm.選択地区名
            ,
                舗装データList = 舗装データList作成(vm.選択地区名)
            };

            return vm2;
        }

        public void 削除(舗装データListViewModel tag)
        {
            // Only the database row is removed. Lists built afterwards reflect whatever
            // CacheDataStore still holds.
            _舗装構成Dao.Delete(tag.ID);
        }

    }
}
