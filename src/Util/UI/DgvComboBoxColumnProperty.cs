/*
 * Column settings with two alternative combo-box sources; CreateComboBoxColumn uses the int-keyed
 * dictionary when it is set and the string-keyed one otherwise.
 */
using System.Collections.Generic;

namespace 精算システム_公ます.Util.UI
{
    public class DgvComboBoxColumnProperty:DgvColumnProperty
    {
        public Dictionary<int,string> DataSouceNumKey { get; set; }

        public Dictionary<string, string> DataSouceStringKey { get; set; }
    }
}
