using System.Windows.Forms;

namespace DradaRel
{
    /// <summary>
    /// 셀 병합(ColumnSpan, RowSpan)이 되는 DataGridViewTextBoxCellEx를 셀로 쓰는 열
    /// </summary>
    public class DataGridViewTextBoxColumnEx : DataGridViewTextBoxColumn
    {
        public DataGridViewTextBoxColumnEx()
        {
            this.CellTemplate = new DataGridViewTextBoxCellEx();
        }
    }
}
