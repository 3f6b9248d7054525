/*
 * Builds Windows Forms DataGridView columns from DgvColumnProperty settings. Text-box columns copy
 * the name, header, read-only flag, visibility and width; combo-box columns also bind a data
 * source. Both map the header alignment enum to a DataGridViewContentAlignment and fall back to
 * centred. GetCellValue reads a cell as a string, so callers need no null check of their own.
 */
using System.Windows.Forms;
using 精算システム_公ます.Const;
using 精算システム_公ます.Util.Extension;
#nullable enable
namespace 精算システム_公ます.Util.UI
{
    public class DataGridViewUitl
    {
     
        /// <summary>
        /// TextBox列の作成
        /// </summary>
        /// <param name="dgvColumnProperty"></param>
        /// <returns></returns>
        public static DataGridViewTextBoxColumn CreateTextBoxColumn(DgvTextBoxColumnProperty dgvColumnProperty) 
        {
            DataGridViewTextBoxColumn tmpColumn = new DataGridViewTextBoxColumn
            {
                Name = dgvColumnProperty.ColumnName,
                HeaderText = dgvColumnProperty.Title ?? dgvColumnProperty.ColumnName, // 見出しがなければ列名（Mono は Name を出さない）
                ReadOnly = dgvColumnProperty.ReadOnly,
                Visible = dgvColumnProperty.Visible,
                Width = dgvColumnProperty.Width
            };
            // None, or any value outside the enum, takes the default branch and is centred.
            switch (dgvColumnProperty.HeaderAlignment)
            {
                case DgvColumnProperty.HeaderAlignmentEnum.MiddleLeft:
                    tmpColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case DgvColumnProperty.HeaderAlignmentEnum.MiddleCenter:
                    tmpColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case DgvColumnProperty.HeaderAlignmentEnum.MiddleRight:
                    tmpColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                default:
                    tmpColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
            }
            return tmpColumn;
        }

        /// <summary>
        /// ComboBox列の作成
        /// </summary>
        /// <param name="dgvColumnProperty"></param>
        /// <returns></returns>
        public static DataGridViewComboBoxColumn CreateComboBoxColumn(DgvComboBoxColumnProperty dgvColumnProperty)
        {
            DataGridViewComboBoxColumn tmpColumn = new DataGridViewComboBoxColumn();

            // The int-keyed dictionary wins whenever it is set. The string-keyed one is used only
            // when it is null, and it may itself be null, which leaves the column without data.
            if (dgvColumnProperty.DataSouceNumKey == null)
            {
                SetDataSource(tmpColumn, dgvColumnProperty.DataSouceStringKey);
            }
            else
            {
                SetDataSource(tmpColumn, dgvColumnProperty.DataSouceNumKey);
            }
            
            tmpColumn.Name = dgvColumnProperty.ColumnName;
            // Unlike the text-box column, a null Title leaves the header blank instead of falling
            // back to the column name.
            tmpColumn.HeaderText= dgvColumnProperty.Title;
            tmpColumn.ReadOnly= dgvColumnProperty.ReadOnly;
            tmpColumn.Visible= dgvColumnProperty.Visible;
            tmpColumn.Width= dgvColumnProperty.Width;

            // Same alignment mapping as the text-box column, with centred as the default.
            switch (dgvColumnProperty.HeaderAlignment)
            {
                case DgvColumnProperty.HeaderAlignmentEnum.MiddleLeft:
                    tmpColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case DgvColumnProperty.HeaderAlignmentEnum.MiddleCenter:
                    tmpColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case DgvColumnProperty.HeaderAlignmentEnum.MiddleRight:
                    tmpColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                default:
                    tmpColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
            }
            return tmpColumn;
        }

        private static void SetDataSource(DataGridViewComboBoxColumn column, object? source)
        {
            // Both Dictionary types implement IDictionary, so they bind through a BindingSource
            // with Key as the stored value and Value as the display text. A cell's value is then
            // the dictionary key, e.g. -1 for the blank entry.
            if (source is System.Collections.IDictionary)
            {
                column.DataSource = new BindingSource(source, null);
                column.ValueMember = "Key";
                column.DisplayMember = "Value";
            }
            else
            {
                // Any other source, such as a DataTable, must expose CODE and NAME members for the
                // binding names set here.
                column.DataSource = source;
                column.ValueMember = "CODE";
                column.DisplayMember = "NAME";
            }
        }

       
        /// <summary>
        /// DataGridViewのセルの値渡すだけ
        /// 本来ToStringちゃんとnullチェックして渡されるので不要だけど、
        /// フォーム上で記述するとなると嫌なので
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static string GetCellValue(DataGridViewCell cell)
        {
            // A null value gives an empty string; DBNull is not null, but its ToString is also
            // empty.
            string str = string.Empty;

            if (cell.Value == null)
            {
                return str;
            }
            else
            {
                str = cell.Value.ToString();
            }

            return str;
        }
    }
}
