/*
 * Lets one text cell paint across a block of neighbouring cells. Setting either span goes through
 * SetSpan, which releases the old block while the old spans are still stored, then clamps and
 * stores the new spans and claims the new block. The only state shared between cells is each
 * covered cell's m_OwnerCell. At paint time, each covered cell finds its owner, rebuilds the whole
 * block's rectangle from its own position, and has the owner draw that block clipped to the
 * covered cell's own rectangle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DradaRel
{
    /// <summary>
    /// 여러 열, 여러 행에 걸쳐 하나로 보이는 셀.
    /// ColumnSpan, RowSpan을 설정하면 덮는 셀들의 OwnerCell이 이 셀이 되고, 더 이상 덮지 않는 셀은 놓아줍니다.
    /// 병합된 영역에는 주인 셀의 값이 한 번만 그려지고, 덮인 셀은 자기 값을 그리지 않습니다.
    /// </summary>
    public class DataGridViewTextBoxCellEx : DataGridViewTextBoxCell, ISpannedCell
    {
        private int m_ColumnSpan = 1;
        private int m_RowSpan = 1;
        private DataGridViewTextBoxCellEx m_OwnerCell;

        public int ColumnSpan
        {
            get { return this.m_ColumnSpan; }
            set { this.SetSpan(value, this.m_RowSpan); }
        }

        public int RowSpan
        {
            get { return this.m_RowSpan; }
            set { this.SetSpan(this.m_ColumnSpan, value); }
        }

        public DataGridViewCell OwnerCell
        {
            get { return this.m_OwnerCell; }
        }

        private void SetSpan(int columnSpan, int rowSpan)
        {
            // 이전 영역의 셀을 놓아줌
            this.SetOwner(null);

            // Values below 1 become 1, so 0 or -3 both give a span of 1 and a cell always covers
            // at least itself.
            this.m_ColumnSpan = columnSpan < 1 ? 1 : columnSpan;
            this.m_RowSpan = rowSpan < 1 ? 1 : rowSpan;

            // 새 영역의 셀을 차지함
            this.SetOwner(this);

            if (this.DataGridView != null)
                this.DataGridView.Invalidate();
        }

        /// <summary>
        /// 이 셀이 덮는 영역(자신 제외)의 셀들에 owner를 설정. null이면 이 셀이 주인인 셀만 놓아줌.
        /// </summary>
        private void SetOwner(DataGridViewTextBoxCellEx owner)
        {
            // Outside a grid, or with RowIndex -1, nothing is claimed or released; spans set then
            // are stored, but they claim no cells until they are set again.
            if (this.DataGridView == null || this.RowIndex < 0) return;

            // These are exclusive bounds cut at the grid's edge. For example, column 3 with span 4
            // in a 5-column grid gives lastColumn 5, so only columns 3 and 4 are covered.
            int lastColumn = System.Math.Min(this.ColumnIndex + this.m_ColumnSpan, this.DataGridView.ColumnCount);
            int lastRow = System.Math.Min(this.RowIndex + this.m_RowSpan, this.DataGridView.RowCount);
            for (int row = this.RowIndex; row < lastRow; row++)
            {
                for (int col = this.ColumnIndex; col < lastColumn; col++)
                {
                    DataGridViewTextBoxCellEx cell = this.DataGridView[col, row] as DataGridViewTextBoxCellEx;
                    // Cells of other types are skipped, so they keep their own values and never
                    // get an owner.
                    if (cell == null || cell == this) continue;
                    // When releasing, only cells owned by this one are cleared, so a cell that
                    // another owner has since claimed keeps that owner.
                    if (owner != null || cell.m_OwnerCell == this)
                        cell.m_OwnerCell = owner;
                }
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // A cell that is not covered acts as its own owner; an owner without spans paints
            // normally.
            DataGridViewTextBoxCellEx owner = this.m_OwnerCell ?? this;
            if (owner.m_ColumnSpan == 1 && owner.m_RowSpan == 1)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            // 이 셀의 위치에서 주인 셀의 병합 영역 전체를 구함
            Rectangle spanBounds = cellBounds;
            // Moves the origin back to the owner's corner. For example, with the owner at column
            // 2, this cell at column 4, and widths 100 and 80, X moves left by 180.
            for (int col = owner.ColumnIndex; col < this.ColumnIndex; col++)
                spanBounds.X -= this.DataGridView.Columns[col].Width;
            for (int row = owner.RowIndex; row < this.RowIndex; row++)
                spanBounds.Y -= this.DataGridView.Rows[row].Height;
            // The size is rebuilt as the sum of the owner's spanned columns and rows, cut at the
            // grid's edge.
            spanBounds.Width = 0;
            spanBounds.Height = 0;
            for (int col = owner.ColumnIndex; col < System.Math.Min(owner.ColumnIndex + owner.m_ColumnSpan, this.DataGridView.ColumnCount); col++)
                spanBounds.Width += this.DataGridView.Columns[col].Width;
            for (int row = owner.RowIndex; row < System.Math.Min(owner.RowIndex + owner.m_RowSpan, this.DataGridView.RowCount); row++)
                spanBounds.Height += this.DataGridView.Rows[row].Height;

            // 주인 셀의 값과 스타일로 병합 영역을 그리되, 이 셀의 자리만 그림
            Region oldClip = graphics.Clip;
            // The owner draws the full block, but only the part inside this cell shows; the old
            // clip is restored afterwards.
            graphics.SetClip(Rectangle.Intersect(clipBounds, cellBounds));
            owner.PaintOwner(graphics, spanBounds, advancedBorderStyle, paintParts);
            graphics.Clip = oldClip;
        }

        private void PaintOwner(Graphics graphics, Rectangle spanBounds, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Passes spanBounds as both clip and bounds, together with the owner's own value,
            // state and style, so every covered piece draws the same text at the same place.
            base.Paint(graphics, spanBounds, spanBounds, this.RowIndex, this.GetInheritedState(this.RowIndex), this.Value, this.FormattedValue,
                this.ErrorText, this.InheritedStyle, advancedBorderStyle, paintParts);
        }
    }
}
