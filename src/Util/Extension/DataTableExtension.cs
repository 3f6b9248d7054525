/*
 * An extension that returns the first row of a DataTable, or null when the table has no rows.
 * Callers must check for null before reading any column.
 */
using System.Data;

namespace 精算システム_公ます.Util.Extension
{
    static class DataTableExtension
    {

        /// <summary>
        /// 0件だったらnullを返します
        /// nullで参照したら思い切りがよくてよろしい
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static DataRow FirstRow(this DataTable dataTable)
        {
            if (dataTable.Rows.Count == 0)
            {
                return null;
            }
            return dataTable.Rows[0];
        }
    }
}
