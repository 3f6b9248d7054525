/*
 * Builds a pavement composition view model from the cached master lists, supplies ComboBox item
 * lists drawn from the pavement master, and turns an edited view model back into entity models for
 * the Dao to insert or update. Each composition is one parent row plus detail rows keyed by 種別CODE
 * 0 to 4. CreateViewModel and Create舗装構成詳細EntityDataModel share the same code-to-section mapping,
 * so changing one means changing the other. Reads go through CacheDataStore; writes go through one
 * Dao instance per service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using 精算システム_公ます.Dao.舗装構成;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Model.ViewModel.舗装構成;

namespace 精算システム_公ます.Service.舗装構成
{
    public class 舗装構成Service : BaseService
    {
        /// <summary>
        /// Created once per service instance and shared by 新規登録 and 更新 for all writes.
        /// </summary>
        private 舗装構成Dao _舗装構成Dao = new 舗装構成Dao();

        #region 画面表示

        /// <summary>
        /// ViewModel作成
        /// </summary>
        /// <param name="舗装構成ID"></param>
        /// <returns></returns>
        public 舗装構成ViewModel CreateViewModel(int 舗装構成ID)
        {
            //舗装構成情報取得
            舗装構成EntityDataModel 舗装構成 = CacheDataStore.舗装構成List.Where(a => a.ID.Equals(舗装構成ID)).First();

            //舗装構成詳細情報取得
            List<舗装構成詳細EntityDataModel> 舗装構成詳細List = CacheDataStore.舗装構成詳細List.Where(a => a.舗装構成ID.Equals(舗装構成ID)).ToList();

            // First throws if no cached composition has this ID. For each 種別CODE it takes the
            // first matching detail row, or null if there is none. 歩車道区分 becomes two flags, so a
            // stored value other than 0 or 1 leaves both false.
            return new 舗装構成ViewModel()
            {
                地区名 = 舗装構成.地区名,
                歩車道区分_歩道 = 舗装構成.歩車道区分 == 0 ,
                歩車道区分_車道 = 舗装構成.歩車道区分 == 1 ,
                舗装名称 = 舗装構成.舗装名称,
                舗装識別番号 = 舗装構成.識別番号,
                舗装構成_本復旧 = ConvertEDMtoDM(舗装構成詳細List.FirstOrDefault(a=>a.種別CODE.Equals(0))),
                舗装構成_仮復旧_路盤先行なし = ConvertEDMtoDM(舗装構成詳細List.FirstOrDefault(a=>a.種別CODE.Equals(1))),
                舗装構成_仮復旧_路盤先行あり = ConvertEDMtoDM(舗装構成詳細List.FirstOrDefault(a=>a.種別CODE.Equals(2))),
                舗装構成_委託復旧 = ConvertEDMtoDM(舗装構成詳細List.FirstOrDefault(a=>a.種別CODE.Equals(3))),
                舗装構成_現況舗装 = ConvertEDMtoDM(舗装構成詳細List.FirstOrDefault(a=>a.種別CODE.Equals(4))),
            };
        }

        /// <summary>
        /// 瀝青材料のComboBox用ListData作成
        /// </summary>
        /// <returns></returns>
        public object[] 瀝青材料ComboBoxListData作成()
        {
            // The empty string is always the first item, ahead of any master names, so the list
            // has at least one entry.
            List<string> ComboBoxListData = new List<string> { "" };

            //舗装コード取得
            List<string> 名称 = new List<string>();
            // When the master list is null, the result is just the single empty entry.
            if (CacheDataStore.舗装List != null)
            {
                // The display text joins 名称1 and 名称2 with no separator. A null part adds nothing,
                // so 名称1 "A" with a null 名称2 gives "A". Only rows whose 瀝青材フラグ equals 1 are
                // included.
                名称 = CacheDataStore.舗装List.Where(a => a.瀝青材フラグ.Equals(1)).Select(a => a.名称1 + a.名称2).ToList();
            }
            ComboBoxListData.AddRange(名称);

            object[] retObjectList = ComboBoxListData.ToArray();
            return retObjectList;
        }

        /// <summary>
        /// 表基層舗装名称のComboBox用ListData作成
        /// </summary>
        /// <returns></returns>
        public object[] 表基層舗装名称ComboBoxListData作成()
        {
            // Same construction as the bitumen list, but filtered on the surface/base flag.
            List<string> ComboBoxListData = new List<string> { "" };

            //舗装コード取得
            List<string> 名称 = new List<string>();
            if (CacheDataStore.舗装List != null)
            {
                // Keeps rows whose 表基層フラグ equals 1, in cached order, with the same name joining.
                名称 = CacheDataStore.舗装List.Where(a => a.表基層フラグ.Equals(1)).Select(a => a.名称1 + a.名称2).ToList();
            }
            ComboBoxListData.AddRange(名称);

            object[] retObjectList = ComboBoxListData.ToArray();
            return retObjectList;
        }

        /// <summary>
        /// 路盤舗装名称のComboBox用ListData作成
        /// </summary>
        /// <returns></returns>
        public object[] 路盤舗装名称ComboBoxListData作成()
        {
            // Same construction again, filtered on the roadbed flag.
            List<string> ComboBoxListData = new List<string> { "" };

            //舗装コード取得
            List<string> 名称 = new List<string>();
            if (CacheDataStore.舗装List != null)
            {
                // Keeps rows whose 路盤フラグ equals 1, in cached order, with the same name joining.
                名称 = CacheDataStore.舗装List.Where(a => a.路盤フラグ.Equals(1)).Select(a => a.名称1 + a.名称2).ToList();
            }
            ComboBoxListData.AddRange(名称);

            object[] retObjectList = ComboBoxListData.ToArray();
            return retObjectList;
        }

        /// <summary>
        /// Builds the name the same way as the ComboBox lists, so the returned text matches a list
        /// item for that code. Unlike those methods, it does no null check on the master list.
        /// </summary>
        public string 舗装名称取得(string 舗装コード)
        {
            return CacheDataStore.舗装List.Where(a => a.コード.Equals(舗装コード)).Select(a => a.名称1 + a.名称2).FirstOrDefault() ?? string.Empty; // グリッドに null を入れるとプルダウンが消える
        }

        #endregion

        #region EDMを表示用データに変換

        /// <summary>
        /// Copies a detail entity into the display model field by field, covering every layer's
        /// name code, thickness, rolling count and bitumen code.
        /// </summary>
        private 舗装構成DataModel ConvertEDMtoDM(舗装構成詳細EntityDataModel edm)
        {
            // A missing detail row for a 種別CODE gives an empty model rather than null, so the view
            // model always has all five sections filled.
            if(edm == null)
            {
                return new 舗装構成DataModel();
            }

            // Ten layers (two surface, four base, four roadbed) with four fields each, 40
            // assignments in total. These must mirror 舗装構成DataModelConvertToEdm.
            return new 舗装構成DataModel()
            {
                表層1_名称CODE = edm.表層1_名称CODE,
                表層1_厚 = edm.表層1_厚,
                表層1_転圧回数 = edm.表層1_転圧回数,
                表層1_瀝青材CODE = edm.表層1_瀝青材CODE,

                表層2_名称CODE = edm.表層2_名称CODE,
                表層2_厚 = edm.表層2_厚,
                表層2_転圧回数 = edm.表層2_転圧回数,
                表層2_瀝青材CODE = edm.表層2_瀝青材CODE,

                基層1_名称CODE = edm.基層1_名称CODE,
                基層1_厚 = edm.基層1_厚,
                基層1_転圧回数 = edm.基層1_転圧回数,
                基層1_瀝青材CODE = edm.基層1_瀝青材CODE,

                基層2_名称CODE = edm.基層2_名称CODE,
                基層2_厚 = edm.基層2_厚,
                基層2_転圧回数 = edm.基層2_転圧回数,
                基層2_瀝青材CODE = edm.基層2_瀝青材CODE,

                基層3_名称CODE = edm.基層3_名称CODE,
                基層3_厚 = edm.基層3_厚,
                基層3_転圧回数 = edm.基層3_転圧回数,
                基層3_瀝青材CODE = edm.基層3_瀝青材CODE,

                基層4_名称CODE = edm.基層4_名称CODE,
                基層4_厚 = edm.基層4_厚,
                基層4_転圧回数 = edm.基層4_転圧回数,
                基層4_瀝青材CODE = edm.基層4_瀝青材CODE,

                路盤1_名称CODE = edm.路盤1_名称CODE,
                路盤1_厚 = edm.路盤1_厚,
                路盤1_転圧回数 = edm.路盤1_転圧回数,
                路盤1_瀝青材CODE = edm.路盤1_瀝青材CODE,

                路盤2_名称CODE = edm.路盤2_名称CODE,
                路盤2_厚 = edm.路盤2_厚,
                路盤2_転圧回数 = edm.路盤2_転圧回数,
                路盤2_瀝青材CODE = edm.路盤2_瀝青材CODE,

                路盤3_名称CODE = edm.路盤3_名称CODE,
                路盤3_厚 = edm.路盤3_厚,
                路盤3_転圧回数 = edm.路盤3_転圧回数,
                路盤3_瀝青材CODE = edm.路盤3_瀝青材CODE,

                路盤4_名称CODE = edm.路盤4_名称CODE,
                路盤4_厚 = edm.路盤4_厚,
                路盤4_転圧回数 = edm.路盤4_転圧回数,
                路盤4_瀝青材CODE = edm.路盤4_瀝青材CODE,
            };
        }

        #endregion

        #region 登録・更新

        /// <summary>
        /// 登録チェック
        /// </summary>
        /// <param name="地区名"></param>
        /// <param name="舗装識別番号"></param>
        /// <returns></returns>
        public bool 登録チェック(string 地区名, string 舗装識別番号)
        {
            // True when a cached composition already has this 地区名 and 識別番号. 更新 later relies on
            // this pair to find a single ID.
            return CacheDataStore.舗装構成List.Any(a => a.地区名.Equals(地区名) && a.識別番号.Equals(舗装識別番号));
        }

        /// <summary>
        /// 新規登録
        /// </summary>
        /// <param name="vm"></param>
        public void 新規登録(舗装構成ViewModel vm)
        {
            //登録しようとしている地区名を含む舗装構成地区名(DD単位)が登録されているか
            if (CacheDataStore.舗装構成地区名List.Any(a => a.地区名.Equals(vm.地区名)))
            {
                //されている場合
                _舗装構成Dao.Insert(Create舗装構成EntityDataModel(vm), Create舗装構成詳細EntityDataModel(vm), null);
            }
            else
            {
                //されていない場合
                _舗装構成Dao.Insert(Create舗装構成EntityDataModel(vm), Create舗装構成詳細EntityDataModel(vm), Create舗装構成地区名EntityDataModel(vm));
            }

        }

        /// <summary>
        /// 新規登録 passes this to the Dao only when the 地区名 is not yet in 舗装構成地区名List; otherwise it
        /// passes null in its place.
        /// </summary>
        private 舗装構成地区名EntityDataModel Create舗装構成地区名EntityDataModel(舗装構成ViewModel vm)
        {
            return new 舗装構成地区名EntityDataModel()
            {
                地区名 = vm.地区名,
            };
        }

        /// <summary>
        /// id defaults to 0 for new records; 更新 passes the existing ID instead. 歩道 true saves 0 and
        /// anything else saves 1, so a model with both flags false saves as 1.
        /// </summary>
        private 舗装構成EntityDataModel Create舗装構成EntityDataModel(舗装構成ViewModel vm, int id = 0)
        {
            return new 舗装構成EntityDataModel()
            {
                ID = id,
                地区名 = vm.地区名,
                舗装名称 = vm.舗装名称,
                識別番号 = vm.舗装識別番号,
                歩車道区分 = (vm.歩車道区分_歩道) ? 0 : 1
            };
        }

        /// <summary>
        /// Always produces exactly five detail entities with 種別CODE 0 to 4, in the same order
        /// CreateViewModel reads them. Every entity carries the same 舗装構成ID as the parent.
        /// </summary>
        private List<舗装構成詳細EntityDataModel> Create舗装構成詳細EntityDataModel(舗装構成ViewModel vm, int id = 0)
        {
            return new List<舗装構成詳細EntityDataModel>() {
                舗装構成DataModelConvertToEdm(vm.舗装構成_本復旧, 0, id),
                舗装構成DataModelConvertToEdm(vm.舗装構成_仮復旧_路盤先行なし, 1, id),
                舗装構成DataModelConvertToEdm(vm.舗装構成_仮復旧_路盤先行あり, 2, id),
                舗装構成DataModelConvertToEdm(vm.舗装構成_委託復旧, 3, id),
                舗装構成DataModelConvertToEdm(vm.舗装構成_現況舗装, 4, id),
            };
        }

        /// <summary>
        /// dm is dereferenced directly, so each section of the view model must be non-null.
        /// CreateViewModel guarantees this through ConvertEDMtoDM.
        /// </summary>
        private 舗装構成詳細EntityDataModel 舗装構成DataModelConvertToEdm(舗装構成DataModel dm, int 種別CODE, int id)
        {
            return new 舗装構成詳細EntityDataModel()
            {
                舗装構成ID = id,
                種別CODE = 種別CODE,

                表層1_名称CODE = dm.表層1_名称CODE,
                表層1_厚 = dm.表層1_厚,
                表層1_転圧回数 = dm.表層1_転圧回数,
                表層1_瀝青材CODE = dm.表層1_瀝青材CODE,

                表層2_名称CODE = dm.表層2_名称CODE,
                表層2_厚 = dm.表層2_厚,
                表層2_転圧回数 = dm.表層2_転圧回数,
                表層2_瀝青材CODE = dm.表層2_瀝青材CODE,

                基層1_名称CODE = dm.基層1_名称CODE,
                基層1_厚 = dm.基層1_厚,
                基層1_転圧回数 = dm.基層1_転圧回数,
                基層1_瀝青材CODE = dm.基層1_瀝青材CODE,

                基層2_名称CODE = dm.基層2_名称CODE,
                基層2_厚 = dm.基層2_厚,
                基層2_転圧回数 = dm.基層2_転圧回数,
                基層2_瀝青材CODE = dm.基層2_瀝青材CODE,

                基層3_名称CODE = dm.基層3_名称CODE,
                基層3_厚 = dm.基層3_厚,
                基層3_転圧回数 = dm.基層3_転圧回数,
                基層3_瀝青材CODE = dm.基層3_瀝青材CODE,

                基層4_名称CODE = dm.基層4_名称CODE,
                基層4_厚 = dm.基層4_厚,
                基層4_転圧回数 = dm.基層4_転圧回数,
                基層4_瀝青材CODE = dm.基層4_瀝青材CODE,

                路盤1_名称CODE = dm.路盤1_名称CODE,
                路盤1_厚 = dm.路盤1_厚,
                路盤1_転圧回数 = dm.路盤1_転圧回数,
                路盤1_瀝青材CODE = dm.路盤1_瀝青材CODE,

                路盤2_名称CODE = dm.路盤2_名称CODE,
                路盤2_厚 = dm.路盤2_厚,
                路盤2_転圧回数 = dm.路盤2_転圧回数,
                路盤2_瀝青材CODE = dm.路盤2_瀝青材CODE,

                路盤3_名称CODE = dm.路盤3_名称CODE,
                路盤3_厚 = dm.路盤3_厚,
                路盤3_転圧回数 = dm.路盤3_転圧回数,
                路盤3_瀝青材CODE = dm.路盤3_瀝青材CODE,

                路盤4_名称CODE = dm.路盤4_名称CODE,
                路盤4_厚 = dm.路盤4_厚,
                路盤4_転圧回数 = dm.路盤4_転圧回数,
                路盤4_瀝青材CODE = dm.路盤4_瀝青材CODE,
            };

        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="vm"></param>
        public void 更新(舗装構成ViewModel vm)
        {
            // The record's identity comes from the 地区名 plus 識別番号 pair, not from an ID held in the
            // view model. First throws when no cached row matches, so this requires an existing
            // composition.
            int id = CacheDataStore.舗装構成List.Where(a => a.地区名.Equals(vm.地区名)).Where(a => a.識別番号.Equals(vm.舗装識別番号)).Select(a => a.ID).First();
            // The parent and all five detail rows are written with the same looked-up ID.
            _舗装構成Dao.Update(Create舗装構成EntityDataModel(vm,id), Create舗装構成詳細EntityDataModel(vm,id));
        }

        #endregion
    }
}
