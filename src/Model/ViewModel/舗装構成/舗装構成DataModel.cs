using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_公ます.Model.EntityDataModel.Master;

namespace 精算システム_公ます.Model.ViewModel.舗装構成
{
    /// <summary>
    /// One pavement structure: up to two 表層, four 基層 and four 路盤 layers. Each layer has a name
    /// code, a thickness, a compaction count and a bitumen code. Every value is held as a string
    /// exactly as entered, so any numeric check or conversion happens where the value is used.
    /// </summary>
    [Serializable]
    public class 舗装構成DataModel
    {
        /// <summary>
        /// 表層1名称CODE
        /// </summary>
        public string 表層1_名称CODE { get; set; }

        /// <summary>
        /// 表層1厚
        /// </summary>
        public string 表層1_厚 { get; set; }

        /// <summary>
        /// 表層1転圧回数
        /// </summary>
        public string 表層1_転圧回数 { get; set; }
        /// <summary>
        /// 表層1瀝青材CODE
        /// </summary>
        public string 表層1_瀝青材CODE { get; set; }




        /// <summary>
        /// 表層2名称CODE
        /// </summary>
        public string 表層2_名称CODE { get; set; }


        /// <summary>
        /// 表層2厚
        /// </summary>
        public string 表層2_厚 { get; set; }


        /// <summary>
        /// 表層2転圧回数
        /// </summary>
        public string 表層2_転圧回数 { get; set; }
        /// <summary>
        /// 表層2瀝青材CODE
        /// </summary>
        public string 表層2_瀝青材CODE { get; set; }



        /// <summary>
        /// 基層1名称CODE
        /// </summary>
        public string 基層1_名称CODE { get; set; }


        /// <summary>
        /// 基層1厚
        /// </summary>
        public string 基層1_厚 { get; set; }


        /// <summary>
        /// 基層1転圧回数
        /// </summary>
        public string 基層1_転圧回数 { get; set; }
        /// <summary>
        /// 基層1瀝青材CODE
        /// </summary>
        public string 基層1_瀝青材CODE { get; set; }



        /// <summary>
        /// 基層2名称CODE
        /// </summary>
        public string 基層2_名称CODE { get; set; }


        /// <summary>
        /// 基層2厚
        /// </summary>
        public string 基層2_厚 { get; set; }


        /// <summary>
        /// 基層2転圧回数
        /// </summary>
        public string 基層2_転圧回数 { get; set; }
        /// <summary>
        /// 基層2瀝青材CODE
        /// </summary>
        public string 基層2_瀝青材CODE { get; set; }




        /// <summary>
        /// 基層3名称CODE
        /// </summary>
        public string 基層3_名称CODE { get; set; }


        /// <summary>
        /// 基層3厚
        /// </summary>
        public string 基層3_厚 { get; set; }


        /// <summary>
        /// 基層3転圧回数
        /// </summary>
        public string 基層3_転圧回数 { get; set; }
        /// <summary>
        /// 基層3瀝青材CODE
        /// </summary>
        public string 基層3_瀝青材CODE { get; set; }



        /// <summary>
        /// 基層4名称CODE
        /// </summary>
        public string 基層4_名称CODE { get; set; }


        /// <summary>
        /// 基層4厚
        /// </summary>
        public string 基層4_厚 { get; set; }


        /// <summary>
        /// 基層4転圧回数
        /// </summary>
        public string 基層4_転圧回数 { get; set; }
        /// <summary>
        /// 基層4瀝青材CODE
        /// </summary>
        public string 基層4_瀝青材CODE { get; set; }






        /// <summary>
        /// 路盤1名称CODE
        /// </summary>
        public string 路盤1_名称CODE { get; set; }


        /// <summary>
        /// 路盤1厚
        /// </summary>
        public string 路盤1_厚 { get; set; }


        /// <summary>
        /// 路盤1転圧回数
        /// </summary>
        public string 路盤1_転圧回数 { get; set; }
        /// <summary>
        /// 路盤1瀝青材CODE
        /// </summary>
        public string 路盤1_瀝青材CODE { get; set; }



        /// <summary>
        /// 路盤2名称CODE
        /// </summary>
        public string 路盤2_名称CODE { get; set; }


        /// <summary>
        /// 路盤2厚
        /// </summary>
        public string 路盤2_厚 { get; set; }


        /// <summary>
        /// 路盤2転圧回数
        /// </summary>
        public string 路盤2_転圧回数 { get; set; }
        /// <summary>
        /// 路盤2瀝青材CODE
        /// </summary>
        public string 路盤2_瀝青材CODE { get; set; }



        /// <summary>
        /// 路盤3名称CODE
        /// </summary>
        public string 路盤3_名称CODE { get; set; }


        /// <summary>
        /// 路盤3厚
        /// </summary>
        public string 路盤3_厚 { get; set; }


        /// <summary>
        /// 路盤3転圧回数
        /// </summary>
        public string 路盤3_転圧回数 { get; set; }
        /// <summary>
        /// 路盤3瀝青材CODE
        /// </summary>
        public string 路盤3_瀝青材CODE { get; set; }



        /// <summary>
        /// 路盤4名称CODE
        /// </summary>
        public string 路盤4_名称CODE { get; set; }


        /// <summary>
        /// 路盤4厚
        /// </summary>
        public string 路盤4_厚 { get; set; }


        /// <summary>
        /// 路盤4転圧回数
        /// </summary>
        public string 路盤4_転圧回数 { get; set; }
        /// <summary>
        /// 路盤4瀝青材CODE
        /// </summary>
        public string 路盤4_瀝青材CODE { get; set; }

        /// <summary>
        /// 単価コード
        /// </summary>
        public string 単価コード { get; set; }



        /// <summary>
        /// Leaves every layer field null. Code that reads an instance built this way must handle
        /// null strings.
        /// </summary>
        public 舗装構成DataModel()
        {
        }

        /// <summary>
        /// Copies the four values of every layer from the detail row. 単価コード has no counterpart here
        /// and stays null. e must not be null, because it is dereferenced on the first line.
        /// </summary>
        public 舗装構成DataModel(桝_取付管_舗装構成詳細EntityDataModel e)
        {
            // The field-for-field order matches Create舗装構成詳細EntityDataModel in 入力画面Service, which
            // writes the same names back. A new layer field has to be added in both places, or it
            // is lost on save or on load.
            表層1_名称CODE = e.表層1_名称CODE;
            表層1_厚 = e.表層1_厚;
            表層1_転圧回数 = e.表層1_転圧回数;
            表層1_瀝青材CODE = e.表層1_瀝青材CODE;


            表層2_名称CODE = e.表層2_名称CODE;
            表層2_厚 = e.表層2_厚;
            表層2_転圧回数 = e.表層2_転圧回数;
            表層2_瀝青材CODE = e.表層2_瀝青材CODE;


            基層1_名称CODE = e.基層1_名称CODE;
            基層1_厚 = e.基層1_厚;
            基層1_転圧回数 = e.基層1_転圧回数;
            基層1_瀝青材CODE = e.基層1_瀝青材CODE;

            基層2_名称CODE = e.基層2_名称CODE;
            基層2_厚 = e.基層2_厚;
            基層2_転圧回数 = e.基層2_転圧回数;
            基層2_瀝青材CODE = e.基層2_瀝青材CODE;

            基層3_名称CODE = e.基層3_名称CODE;
            基層3_厚 = e.基層3_厚;
            基層3_転圧回数 = e.基層3_転圧回数;
            基層3_瀝青材CODE = e.基層3_瀝青材CODE;

            基層4_名称CODE = e.基層4_名称CODE;
            基層4_厚 = e.基層4_厚;
            基層4_転圧回数 = e.基層4_転圧回数;
            基層4_瀝青材CODE = e.基層4_瀝青材CODE;


            路盤1_名称CODE = e.路盤1_名称CODE;
            路盤1_厚 = e.路盤1_厚;
            路盤1_転圧回数 = e.路盤1_転圧回数;
            路盤1_瀝青材CODE = e.路盤1_瀝青材CODE;

            路盤2_名称CODE = e.路盤2_名称CODE;
            路盤2_厚 = e.路盤2_厚;
            路盤2_転圧回数 = e.路盤2_転圧回数;
            路盤2_瀝青材CODE = e.路盤2_瀝青材CODE;

            路盤3_名称CODE = e.路盤3_名称CODE;
            路盤3_厚 = e.路盤3_厚;
            路盤3_転圧回数 = e.路盤3_転圧回数;
            路盤3_瀝青材CODE = e.路盤3_瀝青材CODE;

            路盤4_名称CODE = e.路盤4_名称CODE;
            路盤4_厚 = e.路盤4_厚;
            路盤4_転圧回数 = e.路盤4_転圧回数;
            路盤4_瀝青材CODE = e.路盤4_瀝青材CODE;

        }

    }


    /// <summary>
    /// Header data of a pavement structure plus five layer sets, one per 種別CODE 0 to 4. The same
    /// five sets are written back as five detail rows on save.
    /// </summary>
    [Serializable]
    public class 舗装構成ViewModel : BaseViewModel
    {

        /// <summary>
        /// 舗装構成ID
        /// </summary>
        public int Index { get; set; } = 0;

        /// <summary>
        /// 施工区分CODE
        /// </summary>
        public int 施工区分CODE { get; set; }

        /// <summary>
        /// 今回データフラグ
        /// </summary>
        public bool 舗装構成_今回データフラグ { get; set; } = false;


        /// <summary>
        /// 舗装構成TYPE
        /// </summary>
        public int Type { get; set; } = 0;

        /// <summary>
        /// 地区名
        /// </summary>
        public string 地区名 { get; set; }


        /// <summary>
        /// 舗装識別番号
        /// </summary>
        public string 舗装識別番号 { get; set; }


        /// <summary>
        /// 舗装名称
        /// </summary>
        public string 舗装名称 { get; set; }


        /// <summary>
        /// 歩車道区分_車道
        /// </summary>
        public bool 歩車道区分_車道 { get; set; } = false;


        /// <summary>
        /// 歩車道区分_歩道
        /// </summary>
        public bool 歩車道区分_歩道 { get; set; } = false;


        /// <summary>
        /// 本復旧舗装構成
        /// </summary>
        public 舗装構成DataModel 舗装構成_本復旧 { get; set; } = null;

        /// <summary>
        /// 仮復旧路盤先行なし舗装構成
        /// </summary>
        public 舗装構成DataModel 舗装構成_仮復旧_路盤先行なし { get; set; } = null;

        /// <summary>
        /// 仮復旧路盤先行あり舗装構成
        /// </summary>
        public 舗装構成DataModel 舗装構成_仮復旧_路盤先行あり { get; set; } = null;


        /// <summary>
        /// 委託復旧舗装構成
        /// </summary>
        public 舗装構成DataModel 舗装構成_委託復旧 { get; set; } = null;


        /// <summary>
        /// 現況舗装舗装構成
        /// </summary>
        public 舗装構成DataModel 舗装構成_現況舗装 { get; set; } = null;

        /// <summary>
        /// All five layer sets start null. Saving through 入力画面Service expects all five to be filled
        /// whenever 舗装構成 itself is set.
        /// </summary>
        public 舗装構成ViewModel()
        {
        }


        /// <summary>
        /// 詳細edmList must hold at least one row for each 種別CODE 0, 1, 2, 3 and 4. First throws
        /// InvalidOperationException if one is missing. If a code appears twice, only the earliest
        /// row is used. edm must not be null.
        /// </summary>
        public 舗装構成ViewModel(int 種別, 桝_取付管_舗装構成EntityDataModel edm,
            List<桝_取付管_舗装構成詳細EntityDataModel> 詳細edmList)
        {
            // 種別 is stored as given, with no range check.
            Type = 種別;

            地区名 = edm.地区名;
            舗装識別番号 = edm.識別番号;
            舗装名称 = edm.舗装名称;
            // 歩車道区分 0 sets 歩道 and 1 sets 車道. Any other value leaves both flags false. On the next
            // save that case is written back as 1, because the save side stores 1 whenever 歩道 is
            // false.
            歩車道区分_歩道 = (edm.歩車道区分 == 0);
            歩車道区分_車道 = (edm.歩車道区分 == 1);

            // 舗装構成
            舗装構成_本復旧 = new 舗装構成DataModel(詳細edmList.First(a => a.種別CODE.Equals(0)));
            // The codes 0 to 4 must stay paired with the same properties as in
            // Create舗装構成詳細EntityDataModel, which writes 本復旧=0, 路盤先行なし=1, 路盤先行あり=2, 委託復旧=3 and
            // 現況舗装=4.
            舗装構成_仮復旧_路盤先行なし = new 舗装構成DataModel(詳細edmList.First(a => a.種別CODE.Equals(1)));
            舗装構成_仮復旧_路盤先行あり = new 舗装構成DataModel(詳細edmList.First(a => a.種別CODE.Equals(2)));
            舗装構成_委託復旧 = new 舗装構成DataModel(詳細edmList.First(a => a.種別CODE.Equals(3)));
            舗装構成_現況舗装 = new 舗装構成DataModel(詳細edmList.First(a => a.種別CODE.Equals(4)));
        }
    }
}
