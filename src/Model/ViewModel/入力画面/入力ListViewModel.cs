/*
 * Represents one entry of the input list, built either empty or from a stored 入力情報EntityDataModel
 * whose kind code and counts become an enum and strings. CloneCopy deep-copies the whole object
 * graph through BinaryFormatter.
 */
using System;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.EntityDataModel.工事データ;
using 精算システム_公ます.Model.ViewModel.公ます入力;
using 精算システム_公ます.Model.ViewModel.計算実行;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.舗装集計入力;
using 精算システム_公ます.Model.ViewModel.入力画面.Tag;

namespace 精算システム_公ます.Model.ViewModel.入力画面
{
    [Serializable]
    public class 入力ListViewModel : BaseViewModel
  {
    public int 並び順 { get; set; }
    public 入力画面種別 種別 { get; set; }
    public string タイトル { get; set; }
    public string 桝_備考 { get; set; }
    public string 桝_分割数 { get; set; }
    public string 取付管_備考 { get; set; }
    public string 取付管_分割数 { get; set; }
    public 公ます詳細ViewModel 公ます_詳細 { get; set; }
    public string 箇所数 { get; set; }
    public 舗装集計入力ViewModel 本復旧単独入力 { get; set; }
    public 舗装集計入力ViewModel 舗装集計入力 { get; set; }


    public 入力ListViewModel() : base() { }

    public 入力ListViewModel(入力情報EntityDataModel edm)
    {
      // Kind code mapping: 0 gives 公ます, 1 gives 本復旧単独, and any other value, such as 2 or -1, falls
      // through to 舗装集計.
      if (edm.種別.Equals(0))
      {
        this.種別 = 入力画面種別.公ます;
      }
      else if (edm.種別.Equals(1))
      {
        this.種別 = 入力画面種別.本復旧単独;
      }
      else
      {
        this.種別 = 入力画面種別.舗装集計;
      }
      // Only the scalar fields are copied, so 公ます_詳細, 本復旧単独入力 and 舗装集計入力 stay null after this
      // constructor.
      タイトル = edm.タイトル;
      桝_備考 = edm.桝_備考;
      桝_分割数 = edm.桝_分割数.ToString();
      取付管_備考 = edm.取付管_備考;
      取付管_分割数 = edm.取付管_分割数.ToString();
      箇所数 = edm.本復旧単独_箇所数.ToString();
      並び順 = edm.並び順;
    }

    public 入力ListViewModel CloneCopy()
    {
      //自分を複製して返す
      System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
      System.IO.MemoryStream ms = new System.IO.MemoryStream();
      // シリアル化  
      formatter.Serialize(ms, this);

      // Serialize leaves the stream at its end, so it must be rewound to 0 or Deserialize would
      // find no data to read.
      ms.Seek(0, System.IO.SeekOrigin.Begin);

      // デシリアル化
      var cloneVm = (入力ListViewModel)formatter.Deserialize(ms);

      ms.Close();

      return cloneVm;
    }
  }
}
