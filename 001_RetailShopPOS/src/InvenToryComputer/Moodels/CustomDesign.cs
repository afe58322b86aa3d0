using System.Drawing;
using System.Windows.Forms;

namespace InvenToryComputer.Moodels
{
    /// <summary>
    /// The house style of the grids: read-only lists with whole-row selection, and the larger
    /// bill grid of the POS screen.
    /// </summary>
    public static class CustomDesign
    {
        public static void DesignDataGrid(DataGridView grid)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.BackgroundColor = Color.White;
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.SteelBlue;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
        }

        public static void DesignPOSGrid(DataGridView grid)
        {
            DesignDataGrid(grid);
            grid.DefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold);
            grid.RowTemplate.Height = 36;
        }
    }
}
