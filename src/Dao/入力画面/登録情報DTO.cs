using System.Collections.Generic;

namespace 精算システム_公ます.Dao.入力画面
{
    /// <summary>
    /// 新規登録情報取得DTO
    /// </summary>
    public class 登録情報DTO
    {
        /// <summary>
        /// 工事情報情報
        /// </summary>
        public Model.EntityDataModel.工事データ.工事情報EntityDataModel 工事情報 { get; set; } = new Model.EntityDataModel.工事データ.工事情報EntityDataModel();
        /// <summary>
        /// 入力情報リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.入力情報EntityDataModel> 入力情報List { get; set; } = new List<Model.EntityDataModel.工事データ.入力情報EntityDataModel>();
        /// <summary>
        /// 公ます詳細リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.公ます詳細EntityDataModel> 公ます詳細List { get; set; } = new List<Model.EntityDataModel.工事データ.公ます詳細EntityDataModel>();
        // 積算報告書
        /// <summary>
        /// 桝断面リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.桝断面EntityDataModel> 桝断面List { get; set; } = new List<Model.EntityDataModel.工事データ.桝断面EntityDataModel>();
        /// <summary>
        /// 桝断面舗装構成リスト
        /// </summary>
        public List<Model.EntityDataModel.Master.桝_取付管_舗装構成EntityDataModel> 桝断面舗装構成List { get; set; } = new List<Model.EntityDataModel.Master.桝_取付管_舗装構成EntityDataModel>();
        /// <summary>
        /// 桝断面舗装構成詳細リスト
        /// </summary>
        public List<Model.EntityDataModel.Master.桝_取付管_舗装構成詳細EntityDataModel> 桝断面舗装構成詳細List { get; set; } = new List<Model.EntityDataModel.Master.桝_取付管_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 取付管断面リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.取付管断面EntityDataModel> 取付管断面List { get; set; } = new List<Model.EntityDataModel.工事データ.取付管断面EntityDataModel>();
        /// <summary>
        /// 取付管断面舗装構成リスト
        /// </summary>
        public List<Model.EntityDataModel.Master.桝_取付管_舗装構成EntityDataModel> 取付管断面舗装構成List { get; set; } = new List<Model.EntityDataModel.Master.桝_取付管_舗装構成EntityDataModel>();
        /// <summary>
        /// 取付管断面舗装構成詳細リスト
        /// </summary>
        public List<Model.EntityDataModel.Master.桝_取付管_舗装構成詳細EntityDataModel> 取付管断面舗装構成詳細List { get; set; } = new List<Model.EntityDataModel.Master.桝_取付管_舗装構成詳細EntityDataModel>();
        // 積算報告書（拡張用）
        /// <summary>
        /// 舗装集計入力リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計入力EntityDataModel> 舗装集計入力List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計入力EntityDataModel>();
        /// <summary>
        /// 舗装集計_舗装構成リスト
        /// </summary>
        public List<Model.EntityDataModel.Master.桝_取付管_舗装構成EntityDataModel> 舗装集計_舗装構成List { get; set; } = new List<Model.EntityDataModel.Master.桝_取付管_舗装構成EntityDataModel>();
        /// <summary>
        /// 舗装集計_舗装構成詳細リスト
        /// </summary>
        public List<Model.EntityDataModel.Master.桝_取付管_舗装構成詳細EntityDataModel> 舗装集計_舗装構成詳細List { get; set; } = new List<Model.EntityDataModel.Master.桝_取付管_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 本復旧単独リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計入力EntityDataModel> 本復旧単独List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計入力EntityDataModel>();
        /// <summary>
        /// 本復旧単独_舗装構成リスト
        /// </summary>
        public List<Model.EntityDataModel.Master.桝_取付管_舗装構成EntityDataModel> 本復旧単独_舗装構成List { get; set; } = new List<Model.EntityDataModel.Master.桝_取付管_舗装構成EntityDataModel>();
        /// <summary>
        /// 本復旧単独_舗装構成詳細リスト
        /// </summary>
        public List<Model.EntityDataModel.Master.桝_取付管_舗装構成詳細EntityDataModel> 本復旧単独_舗装構成詳細List { get; set; } = new List<Model.EntityDataModel.Master.桝_取付管_舗装構成詳細EntityDataModel>();
        /// <summary>
        /// 舗装集計_仮復旧面積リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_仮復旧面積EntityDataModel> 舗装集計_仮復旧面積List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_仮復旧面積EntityDataModel>();
        /// <summary>
        /// 舗装集計_路盤復旧リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_路盤復旧EntityDataModel> 舗装集計_路盤復旧List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_路盤復旧EntityDataModel>();
        /// <summary>
        /// 舗装集計_舗装復旧リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_舗装復旧EntityDataModel> 舗装集計_舗装復旧List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_舗装復旧EntityDataModel>();
        /// <summary>
        /// 舗装集計_街きょ面積リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_街きょ面積EntityDataModel> 舗装集計_街きょ面積List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_街きょ面積EntityDataModel>();
        /// <summary>
        /// 舗装集計_関連補修工事リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_関連補修工事EntityDataModel> 舗装集計_関連補修工事List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_関連補修工事EntityDataModel>();
        /// <summary>
        /// 舗装集計_追加工種リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_追加工種EntityDataModel> 舗装集計_追加工種List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_追加工種EntityDataModel>();
        /// <summary>
        /// 本復旧単独_仮復旧面積リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_仮復旧面積EntityDataModel> 本復旧単独_仮復旧面積List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_仮復旧面積EntityDataModel>();
        /// <summary>
        /// 本復旧単独_路盤復旧リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_路盤復旧EntityDataModel> 本復旧単独_路盤復旧List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_路盤復旧EntityDataModel>();
        /// <summary>
        /// 本復旧単独_舗装復旧リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_舗装復旧EntityDataModel> 本復旧単独_舗装復旧List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_舗装復旧EntityDataModel>();
        /// <summary>
        /// 本復旧単独_街きょ面積リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_街きょ面積EntityDataModel> 本復旧単独_街きょ面積List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_街きょ面積EntityDataModel>();
        /// <summary>
        /// 本復旧単独_関連補修工事リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_関連補修工事EntityDataModel> 本復旧単独_関連補修工事List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_関連補修工事EntityDataModel>();
        /// <summary>
        /// 本復旧単独_追加工種リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.舗装集計_追加工種EntityDataModel> 本復旧単独_追加工種List { get; set; } = new List<Model.EntityDataModel.工事データ.舗装集計_追加工種EntityDataModel>();
        /// <summary>
        /// 断面_舗装集計リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.断面_舗装集計EntityDataModel> 断面_舗装集計List { get; set; } = new List<Model.EntityDataModel.工事データ.断面_舗装集計EntityDataModel>();
        // 積算報告書（他列見合積用）
        /// <summary>
        /// 集計表_修正リスト
        /// </summary>
        public List<Model.EntityDataModel.工事データ.集計表_修正EntityDataModel> 集計表_修正List { get; set; } = new List<Model.EntityDataModel.工事データ.集計表_修正EntityDataModel>();
    }
}
