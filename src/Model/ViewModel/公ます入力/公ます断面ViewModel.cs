/*
 * Holds the inputs for one 桝 cross-section: codes for road surface, cutting, restoration and soil
 * handling, plus measurements and block dimensions kept as strings. A section is created either
 * fresh, with a new GUID string as its ID, or from a stored 桝断面EntityDataModel whose ID and values
 * it copies unchanged. 舗装構成 and 公ます断面計算 attach pavement and calculation data, and neither
 * constructor sets them.
 */
using System;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.舗装構成;
using 精算システム_公ます.Model.EntityDataModel.工事データ;

namespace 精算システム_公ます.Model.ViewModel.公ます入力
{
    /// <summary>
    /// This is needed because 公ます詳細ViewModel holds a list of these, and 入力ListViewModel.CloneCopy
    /// serializes that whole graph with BinaryFormatter.
    /// </summary>
    [Serializable]

  public class 公ます断面ViewModel: BaseViewModel
  {
    public string 桝断面ID { get; set; }
    public int Index { get; set; }
    public int 路面状況CODE { get; set; }
    /// <summary>
    /// Lengths and depths are strings, stored exactly as given; no conversion to numbers or range
    /// check is done in this class.
    /// </summary>
    public string 掘削延長 { get; set; }
    public string 掘削幅 { get; set; }
    public string 掘削深 { get; set; }
    public int 斜め切断タイプCODE { get; set; }
    public string 斜め切断厚 { get; set; }
    public int 復旧タイプCODE { get; set; }
    public int 施工区分CODE { get; set; }
    public int 発生土処分方法CODE { get; set; }
    public int 改良土運搬方法CODE { get; set; }
    public string 桝_裏管土量 { get; set; }
    public string 桝_接続口数 { get; set; }
    public int 桝_L型側溝_ブロックCODE { get; set; }
    public string 桝_L型側溝_幅 { get; set; }
    public string 桝_L型側溝_ブロック厚 { get; set; }
    public string 桝_L型側溝_基礎Co厚 { get; set; }
    public string 桝_L型側溝_砕石厚 { get; set; }
    public int 桝_L型側溝_L形こわしCODE { get; set; }
    public int 境界ブロック_ブロックCODE { get; set; }
    public string 境界ブロック_ブロック厚 { get; set; }
    public string 境界ブロック_基礎Co厚 { get; set; }
    public string 境界ブロック_砕石厚 { get; set; }
    public int 境界ブロック_ブロック施工タイプCODE { get; set; }
    public string 特殊堀_幅 { get; set; }
    public string 特殊堀_高 { get; set; }
    public string 特殊堀_備考 { get; set; }
    public string 共通_掘削埋戻_切断控除長 { get; set; }
    public string 共通_掘削埋戻_舗装控除面積 { get; set; }
    public string 共通_掘削埋戻_掘削路床控除量 { get; set; }
    public string 共通_掘削埋戻_埋戻控除量 { get; set; }
    public 舗装構成ViewModel 舗装構成 { get; set; }
    public 公ます断面計算ViewModel 公ます断面計算 { get; set; }

    public 公ます断面ViewModel() : base()
    {
      // A new GUID string keeps each freshly created section distinct from the others even before
      // it is saved.
      桝断面ID = Guid.NewGuid().ToString();
    }

    public 公ます断面ViewModel(桝断面EntityDataModel edm)
    {
      // Index is not copied and stays 0.
      桝断面ID = edm.桝断面ID;
      路面状況CODE = edm.路面状況CODE;
      掘削延長 = edm.掘削延長;
      掘削幅 = edm.掘削幅;
      掘削深 = edm.掘削深;
      斜め切断タイプCODE = edm.斜め切断タイプCODE;
      斜め切断厚 = edm.斜め切断厚;
      復旧タイプCODE = edm.復旧タイプCODE;
      施工区分CODE = edm.施工区分CODE;
      発生土処分方法CODE = edm.発生土処分方法CODE;
      改良土運搬方法CODE = edm.改良土運搬方法CODE;
      桝_裏管土量 = edm.桝_裏管土量;
      桝_接続口数 = edm.桝_接続口数;
      桝_L型側溝_ブロックCODE = edm.桝_L型側溝_ブロックCODE;
      桝_L型側溝_幅 = edm.桝_L型側溝_幅;
      桝_L型側溝_ブロック厚 = edm.桝_L型側溝_ブロック厚;
      桝_L型側溝_基礎Co厚 = edm.桝_L型側溝_基礎Co厚;
      桝_L型側溝_砕石厚 = edm.桝_L型側溝_砕石厚;
      桝_L型側溝_L形こわしCODE = edm.桝_L型側溝_L形こわしCODE;
      境界ブロック_ブロックCODE = edm.境界ブロック_ブロックCODE;
      境界ブロック_ブロック厚 = edm.境界ブロック_ブロック厚;
      境界ブロック_基礎Co厚 = edm.境界ブロック_基礎Co厚;
      境界ブロック_砕石厚 = edm.境界ブロック_砕石厚;
      境界ブロック_ブロック施工タイプCODE = edm.境界ブロック_ブロック施工タイプCODE;
      特殊堀_幅 = edm.特殊堀_幅;
      特殊堀_高 = edm.特殊堀_高;
      特殊堀_備考 = edm.特殊堀_備考;
      共通_掘削埋戻_切断控除長 = edm.共通_掘削埋戻_切断控除長;
      共通_掘削埋戻_舗装控除面積 = edm.共通_掘削埋戻_舗装控除面積;
      共通_掘削埋戻_掘削路床控除量 = edm.共通_掘削埋戻_掘削路床控除量;
      共通_掘削埋戻_埋戻控除量 = edm.共通_掘削埋戻_埋戻控除量;    
    }
  }

}
