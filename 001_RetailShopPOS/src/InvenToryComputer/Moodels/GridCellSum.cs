/*
 * Adds up one column of a DataGridView as decimals and writes the total into the given TextBox as
 * text.
 */
using System;
using System.Windows.Forms;

namespace InvenToryComputer.Moodels
{
    class GridCellSum
    {
        public static void CellSum(DataGridView dgv, int celNo, TextBox texname)
        {
            decimal Total = 0;
            // Convert.ToDecimal turns a null cell into 0, but text that is not a number throws
            // here, outside the try.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                Total += Convert.ToDecimal(dgv.Rows[i].Cells[celNo].Value);
            }

            try
            {

                decimal Losetotal = 0;
                for (int a = 0; a < dgv.RowCount; a++)
                {
                    Losetotal += Convert.ToDecimal(dgv.Rows[a].Cells[celNo].Value);
                }
                if (Losetotal == 0)
                {
                    texname.Text = Losetotal.ToString();
                }
                texname.Text = Losetotal.ToString();
            }
            catch (Exception rr)
            {
                // If the second pass fails to convert a cell, the error text is shown and the
                // TextBox keeps its old value.
                MessageBox.Show(rr.ToString());
            }
        }
    }
}
