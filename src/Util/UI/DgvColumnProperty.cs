/*
 * A settings bag for one DataGridView column, read by DataGridViewUitl. Visible defaults to true,
 * Width to 100 and HeaderAlignment to None, which the builders treat as centred.
 */
namespace 精算システム_公ます.Util.UI
{
    public class DgvColumnProperty
    {
        public string ColumnName { get; set; }

        public string Title { get; set; }

        public bool ReadOnly { get; set; }

        public bool Visible { get; set; } = true;

        public int Width { get; set; } = 100;

        public HeaderAlignmentEnum HeaderAlignment { get; set; }

        public bool Sortable { get; set; }

        public enum HeaderAlignmentEnum
        {
            None = 0,
            MiddleLeft,
            MiddleCenter,
            MiddleRight
        }
    }
}
