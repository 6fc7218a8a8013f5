/*
 * Declares the contract for a grid cell that spans several columns and rows.
 */
using System.Windows.Forms;

namespace DradaRel
{
    #region(     인터페이스     )
    internal interface ISpannedCell
    {
        int ColumnSpan { get; }
        int RowSpan { get; }
        DataGridViewCell OwnerCell { get; }
    }
    #endregion
}
