using System.Windows.Forms;
using NLog;
using 精算システム_solmetor.Model.EntityDataModel.Master;
using 精算システム_solmetor.Util.UI;
using 精算システム_solmetor.Model.ViewModel.舗装構成;

namespace 精算システム_solmetor.Service.登録されている舗装構成
{
   public class 登録されている舗装構成Service:BaseService
    {
        public 登録されている舗装構成Service()
        {

        }
       
    }

}
