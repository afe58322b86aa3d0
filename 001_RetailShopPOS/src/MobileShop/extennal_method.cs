/*
 * Static helpers for Windows Forms grids: arrow-key row moves, filling a combo box with column
 * headers, and filtering a grid's rows by text. getgirdcolumn fills a combo box with ComboboxItem
 * entries whose Text is a header. searchgridview takes a column name string and filters the grid
 * on that column. Each helper catches any exception and shows it in a message box rather than
 * throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;





namespace MobileShop
{
    class extennal_method
    {

        /// <summary>
        /// Moves the current cell one row down or up while keeping the same column. Down is capped
        /// at the last row by Math.Min: with 5 rows and the cursor on index 4, it stays on 4. Up
        /// does nothing on row 0. Only Up marks the key as handled.
        /// </summary>
        public static void keypresfunction(KeyEventArgs e, DataGridView GridView)
        {
            try
            {
                if (e.KeyData == Keys.Down)
                {
                    GridView.CurrentCell = GridView.Rows[Math.Min(GridView.CurrentRow.Index + 1, GridView.Rows.Count - 1)].Cells[GridView.CurrentCell.ColumnIndex];
                }
                else if (e.KeyData == Keys.Up)
                {
                    e.Handled = true;
                    if (GridView.CurrentRow.Index != 0)
                    {
                        GridView.CurrentCell = GridView.Rows[Math.Min((GridView.CurrentRow.Index - 1), GridView.Rows.Count + 1)].Cells[GridView.CurrentCell.ColumnIndex];
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the combo box from the grid's header texts, skipping column 0, then selects the
        /// first entry. With zero or one column the combo stays empty, so setting SelectedIndex to
        /// 0 throws, and the catch shows that exception in a message box.
        /// </summary>
        public static void getgirdcolumn(DataGridView dataGrid,ComboBox txtbox)
        {
            try
            {
                txtbox.Items.Clear();
                txtbox.ResetText();
                for (int i=0;i< dataGrid.ColumnCount;i++)
                {
                   
                        if (Convert.ToInt32(i) > 0)
                        {
                            extennal_method.ComboboxItem gf = new extennal_method.ComboboxItem();
                            gf.Text = Convert.ToString(dataGrid.Columns[i].HeaderText);
                            
                            txtbox.Items.Add(gf);
                        }
                  

                }
                txtbox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Filters the grid's rows with a LIKE pattern on the named column. If the value is
        /// "Select", empty or only whitespace, it shows a prompt and focuses the combo box instead.
        /// </summary>
        public static void searchgridview(DataGridView dataGrid, ComboBox txtComboBox, TextBox txtsearchbox,string txtComboBoxvalue)
        {
            try
            {
                
                if ((txtComboBoxvalue == "Select" || (txtComboBoxvalue.Trim() == "")) || txtComboBoxvalue == "")
                {
                    MessageBox.Show("Please Select Search Column Name");
                    txtComboBox.Focus();
                }
                else
                {

                    string Columnname = txtComboBoxvalue.Replace(" ", "_");
                    BindingSource bindingSource1 = new BindingSource();
                    // Wraps the grid's current data source in a new BindingSource. Setting Filter
                    // works only when that source supports filtering, as a DataTable's view does.
                    bindingSource1.DataSource = dataGrid.DataSource;
                    StringBuilder searchText = new StringBuilder();
                    // Escapes the search text for the filter expression. The characters [, ], *
                    // and % become bracketed literals and a single quote is doubled, so "50%"
                    // becomes "50[%]" and "O'Neil" becomes "O''Neil".
                    foreach (char c in Convert.ToString(txtsearchbox.Text))
                    {
                        if (c == '[' || c == ']' || c == '*' || c == '%')
                            searchText.Append('[').Append(c).Append(']');
                        else if (c == '\'')
                            searchText.Append("''");
                        else
                            searchText.Append(c);
                    }
                    // The column name is bracketed so names with spaces still parse, and the text
                    // is wrapped in % on both ends so it matches anywhere in the value. For
                    // example, column Name and text ab give [Name] like '%ab%'.
                    bindingSource1.Filter = "[" + Convert.ToString(txtComboBoxvalue) + "] like '%" + searchText.ToString() + "%'";
                    dataGrid.DataSource = bindingSource1;
                    

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        
       /// <summary>
       /// A combo box entry. ToString returns Text, so the combo box displays the header text;
       /// getgirdcolumn never sets value.
       /// </summary>
       public class ComboboxItem
       {
            public string Text { get; set; }
            public string value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }
 
    }


}
