/*
 * Holds the detail inputs of one 公ます entry: shared settings, a 公ます group and a 取付管 group of codes
 * and strings, two lists of cross-sections, and two dictionaries that keep saved settlement
 * values. The loading constructor copies the scalar fields from 公ます詳細EntityDataModel and turns its
 * single 地下埋がある場所 number into three flags. The section lists are not filled from the model.
 */
using Dapper;
using System;
using System.Collections.Generic;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;

namespace 精算システム_公ます.Model.ViewModel.公ます入力
{
    [Serializable]
    public class 公ます詳細ViewModel : BaseViewModel
  {
    public int 施工単価使用CODE { get; set; }
    public int 既設取付管CODE { get; set; }
    /// <summary>
    /// This defaults to -1 rather than 0 for a fresh instance; the loading constructor overwrites
    /// it with the stored value.
    /// </summary>
    public int 新設取付管CODE { get; set; } = -1;
    public string 占用延長 { get; set; }
    public string 推進ソケット { get; set; }
    public string 本管土被り { get; set; }
    public string 断面No { get; set; }
    public string 土被り { get; set; }
    public string 管外径 { get; set; }
    /// <summary>
    /// Exactly one of these three flags is true when the stored value is 0, 1 or 2; any other
    /// stored value, or the parameterless constructor, leaves all three false.
    /// </summary>
    public bool 地下埋がある場所_なし { get; set; }
    public bool 地下埋がある場所_桝 { get; set; }
    public bool 地下埋がある場所_取付管 { get; set; }

    public string 公ます_単価区分 { get; set; }
    public int 公ます_施工区分CODE { get; set; }
    public int 公ます_発生土処分方法CODE { get; set; }
    public int 公ます_改良土運搬方法CODE { get; set; }
    public int 公ます_復旧タイプCODE { get; set; }
    public int 公ます_山留タイプCODE { get; set; }
    public string 公ます_掘削幅 { get; set; }
    public int 公ます_新設桝CODE { get; set; }
    public int 公ます_新設桝蓋CODE { get; set; }

    /// <summary>
    /// Property initializers run for both constructors, so this list and 取付管断面List are not null
    /// after construction, but they start empty.
    /// </summary>
    public List<公ます断面ViewModel> 公ます断面List { get; set; } = new List<公ます断面ViewModel>();

    public string 取付管_単価区分 { get; set; }
    public int 取付管_施工区分CODE { get; set; }
    public int 取付管_発生土処分方法CODE { get; set; }
    public int 取付管_改良土運搬方法CODE { get; set; }
    public int 取付管_復旧タイプCODE { get; set; }
    public int 取付管_山留タイプCODE { get; set; }
    public string 取付管_掘削幅 { get; set; }
    public int 既設桝CODE { get; set; }
    public int 既設桝蓋CODE { get; set; }
    public int 新設桝CODE { get; set; }
    public int 新設桝蓋CODE { get; set; }

    public List<取付管断面ViewModel> 取付管断面List { get; set; } = new List<取付管断面ViewModel>();

    /// <summary>
    /// Value-tuple keys compare component by component, so two entries with the same path, 計算Key
    /// and 項目 map to the same slot.
    /// </summary>
    public Dictionary<(string path, 計算Key 計算Key, string 項目), 工種データ> 清算値保存dic { get; set; } = new Dictionary<(string path, 計算Key 計算Key, string 項目), 工種データ>();
    /// <summary>
    /// This dictionary is keyed the same way, but by path, 項目 and an int road state in place of
    /// 計算Key.
    /// </summary>
    public Dictionary<(string path, string 項目, int 路面状態), 工種データ> 復旧清算値保存dic { get; set; } = new Dictionary<(string path, string 項目, int 路面状態), 工種データ>();


    // View
    public 計算実行ViewModel 計算実行vm { get; set; }

    public 公ます詳細ViewModel() : base()
    {
    }

    public 公ます詳細ViewModel(公ます詳細EntityDataModel edm)
    {
      施工単価使用CODE = edm.施工単価使用CODE;
      既設取付管CODE = edm.既設取付管CODE;
      新設取付管CODE = edm.新設取付管CODE;
      占用延長 = edm.占用延長;
      推進ソケット = edm.推進ソケット;
      本管土被り = edm.本管土被り;
      断面No = edm.断面No;
      土被り = edm.土被り;
      管外径 = edm.管外径;
      地下埋がある場所_なし = edm.地下埋がある場所 == 0;
      地下埋がある場所_桝 = edm.地下埋がある場所 == 1;
      地下埋がある場所_取付管 = edm.地下埋がある場所 == 2;
      公ます_単価区分 = edm.公ます_単価区分;
      公ます_施工区分CODE = edm.公ます_施工区分CODE;
      公ます_発生土処分方法CODE = edm.公ます_発生土処分方法CODE;
      公ます_改良土運搬方法CODE = edm.公ます_改良土運搬方法CODE;
      公ます_復旧タイプCODE = edm.公ます_復旧タイプCODE;
      公ます_山留タイプCODE = edm.公ます_山留タイプCODE;
      公ます_掘削幅 = edm.公ます_掘削幅;
      公ます_新設桝CODE = edm.公ます_新設桝CODE;
      公ます_新設桝蓋CODE = edm.公ます_新設桝蓋CODE;
      取付管_単価区分 = edm.取付管_単価区分;
      取付管_施工区分CODE = edm.取付管_施工区分CODE;
      取付管_発生土処分方法CODE = edm.取付管_発生土処分方法CODE;
      取付管_改良土運搬方法CODE = edm.取付管_改良土運搬方法CODE;
      取付管_復旧タイプCODE = edm.取付管_復旧タイプCODE;
      取付管_山留タイプCODE = edm.取付管_山留タイプCODE;
      取付管_掘削幅 = edm.取付管_掘削幅;
      既設桝CODE = edm.既設桝CODE;
      既設桝蓋CODE = edm.既設桝蓋CODE;
      新設桝CODE = edm.新設桝CODE;
      新設桝蓋CODE = edm.新設桝蓋CODE;
    }

  }
}
