/*
 * Holds the calculation results for one 取付管 cross-section: its ID, a road-surface value, one list
 * per work item and a raw SheetData grid.
 */
using System;
using System.Collections.Generic;
using static 精算システム_公ます.Const.公ます属性;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ;
using 精算システム_公ます.Model.ViewModel.計算実行.タイプ.断面;

namespace 精算システム_公ます.Model.ViewModel.計算実行
{
    /// <summary>
    /// This is serializable so it survives BinaryFormatter copies when it is reachable from a
    /// 取付管断面ViewModel.
    /// </summary>
    [Serializable]

  public class 取付管断面計算ViewModel : BaseViewModel
  {
    public string 取付管断面ID { get; set; }
    public 取付管_路面状況 路面状況 { get; set; }
    public List<計算諸元> 計算諸元List { get; set; }
    public List<L形側溝設置工> L形側溝設置工List { get; set; }
    public List<アスコン等処分工> アスコン等処分工List { get; set; }
    public List<コンクリートこわし工> コンクリートこわし工List { get; set; }
    public List<桝接続工> 桝接続工List { get; set; }
    public List<掘削工_路盤掘削_砕石> 掘削工_路盤_砕石_掘削List { get; set; }
    public List<掘削工_路盤掘削_遮断砂> 掘削工_路盤_遮断砂_掘削List { get; set; }
    public List<掘削工_路床掘削> 掘削工_路床掘削List { get; set; }
    public List<復旧> 復旧List { get; set; }
    public List<舗装版切断工> 舗装版切断工List { get; set; }
    public List<舗装版切断工_斜め切断> 舗装版切断工_斜め切断工List { get; set; }
    public List<舗装版破砕工> 舗装版破砕工List { get; set; }
    public List<埋戻工> 埋戻工List { get; set; }
    public List<客土埋戻工> 客土埋戻工List { get; set; }
    public List<客土掘削工> 客土掘削工List { get; set; }
    public object[,] SheetData { get; set; }

    /// <summary>
    /// Unlike 取付管全体計算ViewModel, this constructor creates no lists, so every list and SheetData is
    /// null until assigned, and code that adds items must create the list first.
    /// </summary>
    public 取付管断面計算ViewModel() : base()
    {
    }
  }

}
