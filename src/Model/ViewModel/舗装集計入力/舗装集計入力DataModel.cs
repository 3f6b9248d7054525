/*
 * Gathers one pavement summary input set: header codes, the chosen pavement composition, a 自己負担
 * rate and six row lists, one for each input table. Each list starts empty, so callers can add
 * rows without checking for null. The entity constructor copies only header values, so the
 * composition, the row lists and SheetData keep their defaults and must be filled separately.
 */
using System;
using System.Collections.Generic;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Model.ViewModel.舗装構成;

namespace 精算システム_公ます.Model.ViewModel.舗装集計入力
{
    [Serializable]
    public class 舗装集計入力DataModel : BaseViewModel
    {
        public string 舗装集計入力ID { get; set; }
        public string タイトル { get; set; }
        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }
        public 舗装構成ViewModel 舗装構成 { get; set; }
        public int 復旧タイプCODE { get; set; }
        public string 自己負担率 { get; set; }
        public List<舗装集計_仮復旧面積DataModel> 舗装集計_仮復旧面積DataModelList { get; set; } = new List<舗装集計_仮復旧面積DataModel>();
        public List<舗装集計_路盤復旧DataModel> 舗装集計_路盤復旧DataModelList { get; set; } = new List<舗装集計_路盤復旧DataModel>();
        public List<舗装集計_舗装復旧DataModel> 舗装集計_舗装復旧DataModelList { get; set; } = new List<舗装集計_舗装復旧DataModel>();
        public List<舗装集計_街きょ面積DataModel> 舗装集計_街きょ面積DataModelList { get; set; } = new List<舗装集計_街きょ面積DataModel>();
        public List<舗装集計_関連補修工事DataModel> 舗装集計_関連補修工事DataModelList { get; set; } = new List<舗装集計_関連補修工事DataModel>();
        public List<舗装集計_追加工種DataModel> 舗装集計_追加工種DataModelList { get; set; } = new List<舗装集計_追加工種DataModel>() ;
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }

        /// <summary>
        /// A rectangular grid of object cells; a cell can hold any type, so readers must cast each
        /// value.
        /// </summary>
        public object[,] SheetData { get; set; }

        public 舗装集計入力DataModel()
        {
        }

        public 舗装集計入力DataModel(舗装集計入力EntityDataModel edm)
        {
            舗装集計入力ID = edm.舗装集計入力ID;
            // The entity's 備考 is used as this model's title.
            タイトル = edm.備考;
            単価区分CODE = edm.単価区分CODE;
            施工区分CODE = edm.施工区分CODE;
            復旧タイプCODE = edm.復旧タイプCODE;
            自己負担率 = edm.自己負担率;
            発生土処分方法CODE = edm.発生土処分方法CODE;
            改良土運搬方法CODE = edm.改良土運搬方法CODE;
        }
    }
}
