/*
 * Extends DataGridView so that, in chosen columns, a cell whose value matches the cells above or
 * below it is drawn as part of one block. OnCellPainting picks out those columns. PaintMergedCell
 * then scans up and down with SameValue to measure the run of equal values and paints only the
 * current cell's slice of the block. Header cells of the merged columns only get their own back
 * colour.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UFIDA.U8.CALLATEC.QuoteAdd
{
    /// <summary>
    /// 合并单元格表格：MergeColumnNames 中的列，相邻相同的值画成一个单元格
    /// </summary>
    public class RowMergeView : DataGridView
    {
        private List<string> mergeColumnNames = new List<string>();

        #region 属性
        [Description("需要合并的列名")]
        public List<string> MergeColumnNames
        {
            get { return mergeColumnNames; }
            // A null assignment becomes an empty list, so OnCellPainting can call Contains without
            // a null check.
            set { mergeColumnNames = value ?? new List<string>(); }
        }

        [Description("合并列的列头背景色")]
        public Color MergeColumnHeaderBackColor { get; set; } = SystemColors.Control;
        #endregion

        #region 重绘
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex >= 0 && mergeColumnNames.Contains(Columns[e.ColumnIndex].Name))
            {
                if (e.RowIndex < 0)
                    e.CellStyle.BackColor = MergeColumnHeaderBackColor;
                else
                {
                    PaintMergedCell(e);
                    // Handled makes the grid skip its default painting of this cell, which would
                    // draw the cell's own text and full borders over the merged look.
                    e.Handled = true;
                }
            }
            base.OnCellPainting(e);
        }

        /// <summary>
        /// 画合并单元格中的一格：文字居中于整段，只在段尾画下边线
        /// </summary>
        private void PaintMergedCell(DataGridViewCellPaintingEventArgs e)
        {
            string text = e.Value == null ? "" : e.Value.ToString();
            int above = 0, below = 0;
            // Each neighbouring row with the same text adds its height. For example, with three
            // equal rows of height 22, painting the middle one gives above = 22 and below = 22.
            for (int i = e.RowIndex - 1; i >= 0 && SameValue(i, e.ColumnIndex, text); i--)
                above += Rows[i].Height;
            for (int i = e.RowIndex + 1; i < Rows.Count && SameValue(i, e.ColumnIndex, text); i++)
                below += Rows[i].Height;

            Rectangle cell = e.CellBounds;
            using (Brush back = new SolidBrush(e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, cell);
            using (Pen grid = new Pen(GridColor))
            {
                e.Graphics.DrawLine(grid, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
                if (below == 0)
                    e.Graphics.DrawLine(grid, cell.Left, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
            }

            Rectangle merged = new Rectangle(cell.X, cell.Y - above, cell.Width, cell.Height + above + below);
            // The text is laid out centred in the whole run but clipped to this cell, so each row
            // draws only its part and the pieces line up into one label.
            e.Graphics.SetClip(cell);
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, merged, e.CellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Graphics.ResetClip();
        }

        private bool SameValue(int row, int column, string text)
        {
            object value = Rows[row].Cells[column].Value;
            return (value == null ? "" : value.ToString()) == text;
        }
        #endregion
    }
}
