/*
 * Declares a service class deriving from BaseService with an empty constructor and no members of
 * its own.
 */
using System.Windows.Forms;
using NLog;
using 精算システム_公ます.Model.EntityDataModel.Master;
using 精算システム_公ます.Util.UI;
using 精算システム_公ます.Model.ViewModel.舗装構成;

namespace 精算システム_公ます.Service.登録されている舗装構成
{
   public class 登録されている舗装構成Service:BaseService
    {
        public 登録されている舗装構成Service()
        {

        }
       
    }

}
