/*
 * Gathers the whole-取付管 calculation results as five typed lists and a raw two-dimensional
 * SheetData grid.
 */
using System;
using System.Collections.Generic;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.取付管全体;

namespace 精算システム_公ます.Model.ViewModel.計算実行
{
    [Serializable]
    public class 取付管全体計算ViewModel : BaseViewModel
  {
    public List<取付管占有延長> 取付管占有延長List { get; set; }
    public List<取付管布設工> 取付管布設工List { get; set; }
    public List<山留工> 山留工List { get; set; }
    public List<桝接続工> 桝接続工List { get; set; }
    public List<材料> 材料List { get; set; }
    public object[,] SheetData { get; set; }

    public 取付管全体計算ViewModel() : base()
    {
      // The constructor creates all five lists empty, so they are not null after construction;
      // SheetData stays null until assigned.
      取付管占有延長List = new List<取付管占有延長>();
      取付管布設工List = new List<取付管布設工>();
      山留工List = new List<山留工>();
      桝接続工List = new List<桝接続工>();
      材料List = new List<材料>();
    }

  }
}
