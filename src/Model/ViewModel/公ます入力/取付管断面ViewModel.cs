/*
 * Holds the inputs for one 取付管 cross-section: road-surface and work codes, excavation sizes with
 * separate upstream and downstream depths, and dimension sets for several kinds of curb, gutter
 * and block. It is built either fresh, with a new GUID string as its ID, or from a stored
 * 取付管断面EntityDataModel whose values it copies unchanged. The Cal_ members at the end hold computed
 * display values, and neither constructor sets them.
 */
using System;
using 精算システム_公ます.Model. ViewModel.舗装構成;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.EntityDataModel.工事データ;

namespace 精算システム_公ます.Model.ViewModel.公ます入力
{
    /// <summary>
    /// This is required for BinaryFormatter, since 公ます詳細ViewModel holds these in 取付管断面List and
    /// 入力ListViewModel.CloneCopy serializes that graph.
    /// </summary>
    [Serializable]

  public class 取付管断面ViewModel : BaseViewModel
  {
    public string 取付管断面ID { get; set; }
    public int Index { get; set; }
    public int 路面状況CODE { get; set; }
    public string 掘削延長 { get; set; }
    public string 掘削幅 { get; set; }
    /// <summary>
    /// Depth is given at both ends plus a 段差 value, all as strings, with no parsing or range check
    /// here.
    /// </summary>
    public string 掘削深_上流 { get; set; }
    public string 掘削深_下流 { get; set; }
    public string 段差 { get; set; }
    public int 斜め切断タイプCODE { get; set; }
    public string 斜め切断厚 { get; set; }
    public int 復旧タイプCODE { get; set; }
    public int 施工区分CODE { get; set; }
    public int 発生土処分方法CODE { get; set; }
    public int 改良土運搬方法CODE { get; set; }
    /// <summary>
    /// Each structure group below follows one pattern: an int CODE choosing the block, thickness
    /// strings, and an int CODE for the construction type. 街渠 also has a special-excavation type
    /// with its own width and height.
    /// </summary>
    public int 街渠_ブロックCODE { get; set; }
    public string 街渠_後厚 { get; set; }
    public string 街渠_前厚 { get; set; }
    public string 街渠_調整Co厚 { get; set; }
    public string 街渠_砕石厚 { get; set; }
    public int 街渠_ブロック施工タイプCODE { get; set; }
    public int 街渠_特殊堀タイプCODE { get; set; }
    public string 街渠_特殊堀幅 { get; set; }
    public string 街渠_特殊堀高 { get; set; }
    public int L形側溝_ブロックCODE { get; set; }
    public string L形側溝_ブロック厚 { get; set; }
    public string L形側溝_基礎Co厚 { get; set; }
    public string L形側溝_砕石厚 { get; set; }
    public int L形側溝_ブロック施工タイプCODE { get; set; }
    public int 境界ブロック_ブロックCODE { get; set; }
    public string 境界ブロック_ブロック厚 { get; set; }
    public string 境界ブロック_基礎Co厚 { get; set; }
    public string 境界ブロック_砕石厚 { get; set; }
    public int 境界ブロック_ブロック施工タイプCODE { get; set; }
    public int 歩道止石_ブロックCODE { get; set; }
    public string 歩道止石_ブロック厚 { get; set; }
    public string 歩道止石_基礎Co厚 { get; set; }
    public string 歩道止石_砕石厚 { get; set; }
    public int 歩道止石_ブロック施工タイプCODE { get; set; }
    public int 植栽ブロック_ブロックCODE { get; set; }
    public string 植栽ブロック_ブロック厚 { get; set; }
    public string 植栽ブロック_基礎Co厚 { get; set; }
    public string 植栽ブロック_砕石厚 { get; set; }
    public int 植栽ブロック_ブロック施工タイプCODE { get; set; }
    /// <summary>
    /// The U字溝 group has no block code or construction-type code, only dimension strings.
    /// </summary>
    public string U字溝_U字構厚 { get; set; }
    public string U字溝_内空幅 { get; set; }
    public string U字溝_内空高 { get; set; }
    public string U字溝_基礎Co厚 { get; set; }
    public string U字溝_砕石厚 { get; set; }
    public string 植樹帯_客土厚 { get; set; }
    public string 特殊堀_幅 { get; set; }
    public string 特殊堀_高 { get; set; }
    public string 特殊堀_備考 { get; set; }
    /// <summary>
    /// The four 共通_掘削埋戻 values are deduction amounts stored as strings, like those in
    /// 公ます断面ViewModel.
    /// </summary>
    public string 共通_掘削埋戻_切断控除長 { get; set; }
    public string 共通_掘削埋戻_舗装控除面積 { get; set; }
    public string 共通_掘削埋戻_掘削路床控除量 { get; set; }
    public string 共通_掘削埋戻_埋戻控除量 { get; set; }
    public 舗装構成ViewModel 舗装構成 { get; set; }
    public 取付管断面計算ViewModel 取付管断面計算 { get; set; }



    public 取付管断面ViewModel() : base()
    {
      // A new GUID string gives each freshly created section its own ID before it is saved.
      取付管断面ID = Guid.NewGuid().ToString();
    }

    public 取付管断面ViewModel(取付管断面EntityDataModel edm)
    {
      // Index, 舗装構成 and 取付管断面計算 are not copied and stay at 0 or null.
      取付管断面ID = edm.取付管断面ID;
      路面状況CODE = edm.路面状況CODE;
      掘削延長 = edm.掘削延長;
      掘削幅 = edm.掘削幅;
      掘削深_上流 = edm.掘削深_上流;
      掘削深_下流 = edm.掘削深_下流;
      段差 = edm.段差;
      斜め切断タイプCODE = edm.斜め切断タイプCODE;
      斜め切断厚 = edm.斜め切断厚;
      復旧タイプCODE = edm.復旧タイプCODE;
      施工区分CODE = edm.施工区分CODE;
      発生土処分方法CODE = edm.発生土処分方法CODE;
      改良土運搬方法CODE = edm.改良土運搬方法CODE;
      街渠_ブロックCODE = edm.街渠_ブロックCODE;
      街渠_後厚 = edm.街渠_後厚;
      街渠_前厚 = edm.街渠_前厚;
      街渠_調整Co厚 = edm.街渠_調整Co厚;
      街渠_砕石厚 = edm.街渠_砕石厚;
      街渠_ブロック施工タイプCODE = edm.街渠_ブロック施工タイプCODE;
      街渠_特殊堀タイプCODE = edm.街渠_特殊堀タイプCODE;
      街渠_特殊堀幅 = edm.街渠_特殊堀幅;
      街渠_特殊堀高 = edm.街渠_特殊堀高;
      L形側溝_ブロックCODE = edm.L形側溝_ブロックCODE;
      L形側溝_ブロック厚 = edm.L形側溝_ブロック厚;
      L形側溝_基礎Co厚 = edm.L形側溝_基礎Co厚;
      L形側溝_砕石厚 = edm.L形側溝_砕石厚;
      L形側溝_ブロック施工タイプCODE = edm.L形側溝_ブロック施工タイプCODE;
      境界ブロック_ブロックCODE = edm.境界ブロック_ブロックCODE;
      境界ブロック_ブロック厚 = edm.境界ブロック_ブロック厚;
      境界ブロック_基礎Co厚 = edm.境界ブロック_基礎Co厚;
      境界ブロック_砕石厚 = edm.境界ブロック_砕石厚;
      境界ブロック_ブロック施工タイプCODE = edm.境界ブロック_ブロック施工タイプCODE;
      歩道止石_ブロックCODE = edm.歩道止石_ブロックCODE;
      歩道止石_ブロック厚 = edm.歩道止石_ブロック厚;
      歩道止石_基礎Co厚 = edm.歩道止石_基礎Co厚;
      歩道止石_砕石厚 = edm.歩道止石_砕石厚;
      歩道止石_ブロック施工タイプCODE = edm.歩道止石_ブロック施工タイプCODE;
      植栽ブロック_ブロックCODE = edm.植栽ブロック_ブロックCODE;
      植栽ブロック_ブロック厚 = edm.植栽ブロック_ブロック厚;
      植栽ブロック_基礎Co厚 = edm.植栽ブロック_基礎Co厚;
      植栽ブロック_砕石厚 = edm.植栽ブロック_砕石厚;
      植栽ブロック_ブロック施工タイプCODE = edm.植栽ブロック_ブロック施工タイプCODE;
      U字溝_U字構厚 = edm.U字溝_U字構厚;
      U字溝_内空幅 = edm.U字溝_内空幅;
      U字溝_内空高 = edm.U字溝_内空高;
      U字溝_基礎Co厚 = edm.U字溝_基礎Co厚;
      U字溝_砕石厚 = edm.U字溝_砕石厚;
      植樹帯_客土厚 = edm.植樹帯_客土厚;
      特殊堀_幅 = edm.特殊堀_幅;
      特殊堀_高 = edm.特殊堀_高;
      特殊堀_備考 = edm.特殊堀_備考;
      共通_掘削埋戻_切断控除長 = edm.共通_掘削埋戻_切断控除長;
      共通_掘削埋戻_舗装控除面積 = edm.共通_掘削埋戻_舗装控除面積;
      共通_掘削埋戻_掘削路床控除量 = edm.共通_掘削埋戻_掘削路床控除量;
      共通_掘削埋戻_埋戻控除量 = edm.共通_掘削埋戻_埋戻控除量;
    }

    #region 表示用 管掘削深計算
    /// <summary>
    /// Unlike the other Cal_ members, the average depth is a decimal, so it defaults to 0 rather
    /// than null.
    /// </summary>
    public decimal Cal_平均掘削深 { get; set; }
    public string Cal_上流側掘削深 { get; set; }
    public string Cal_下流側掘削深 { get; set;}
    public string Cal_掘削延長 { get; set; }
    #endregion
  }
}
