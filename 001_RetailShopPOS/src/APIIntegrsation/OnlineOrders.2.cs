/*
 * Part of the OnlineOrders form that trims the order-details grid down to its first two columns by
 * hiding every column from index 2 through 63. It also holds three click handlers whose bodies are
 * empty. The hiding works by column position, so it depends on how many columns the grid has and
 * in what order when it runs.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace APIIntegrsation
{
    public partial class OnlineOrders : Form
    {
        /// <summary>
        /// Hides columns by position rather than by name, so whichever columns sit at indexes 0 and
        /// 1 stay visible. It must run after the grid's columns exist, for example after its data
        /// is bound, because every index from 2 to 63 is looked up directly.
        /// </summary>
        void HideordeDetailsColumns()
        {
            
                // Each index here is read through the Columns indexer, which throws
                // ArgumentOutOfRangeException when the index is not below the column count. So the
                // grid needs at least 64 columns for this method to finish.
                this.OrderDetailsdataGridView.Columns[2].Visible = false;
                this.OrderDetailsdataGridView.Columns[3].Visible = false;
                this.OrderDetailsdataGridView.Columns[4].Visible = false;
                this.OrderDetailsdataGridView.Columns[5].Visible = false;
                this.OrderDetailsdataGridView.Columns[6].Visible = false;
                this.OrderDetailsdataGridView.Columns[7].Visible = false;
                this.OrderDetailsdataGridView.Columns[8].Visible = false;
                this.OrderDetailsdataGridView.Columns[9].Visible = false;
                this.OrderDetailsdataGridView.Columns[10].Visible = false;
                this.OrderDetailsdataGridView.Columns[11].Visible = false;
                this.OrderDetailsdataGridView.Columns[12].Visible = false;
                this.OrderDetailsdataGridView.Columns[13].Visible = false;
                this.OrderDetailsdataGridView.Columns[14].Visible = false;
                this.OrderDetailsdataGridView.Columns[15].Visible = false;
                this.OrderDetailsdataGridView.Columns[16].Visible = false;
                this.OrderDetailsdataGridView.Columns[17].Visible = false;
                this.OrderDetailsdataGridView.Columns[18].Visible = false;
                this.OrderDetailsdataGridView.Columns[19].Visible = false;
                this.OrderDetailsdataGridView.Columns[20].Visible = false;
                this.OrderDetailsdataGridView.Columns[21].Visible = false;
                this.OrderDetailsdataGridView.Columns[22].Visible = false;
                this.OrderDetailsdataGridView.Columns[23].Visible = false;
                this.OrderDetailsdataGridView.Columns[24].Visible = false;
                this.OrderDetailsdataGridView.Columns[25].Visible = false;
                this.OrderDetailsdataGridView.Columns[26].Visible = false;
                this.OrderDetailsdataGridView.Columns[27].Visible = false;
                this.OrderDetailsdataGridView.Columns[28].Visible = false;
                this.OrderDetailsdataGridView.Columns[29].Visible = false;
                this.OrderDetailsdataGridView.Columns[30].Visible = false;
                this.OrderDetailsdataGridView.Columns[31].Visible = false;
                this.OrderDetailsdataGridView.Columns[32].Visible = false;
                this.OrderDetailsdataGridView.Columns[33].Visible = false;
                this.OrderDetailsdataGridView.Columns[34].Visible = false;
                this.OrderDetailsdataGridView.Columns[35].Visible = false;
                this.OrderDetailsdataGridView.Columns[36].Visible = false;
                this.OrderDetailsdataGridView.Columns[37].Visible = false;
                this.OrderDetailsdataGridView.Columns[38].Visible = false;
                this.OrderDetailsdataGridView.Columns[39].Visible = false;
                this.OrderDetailsdataGridView.Columns[40].Visible = false;
                this.OrderDetailsdataGridView.Columns[41].Visible = false;
                this.OrderDetailsdataGridView.Columns[42].Visible = false;
                this.OrderDetailsdataGridView.Columns[43].Visible = false;
                this.OrderDetailsdataGridView.Columns[44].Visible = false;
                this.OrderDetailsdataGridView.Columns[45].Visible = false;
                this.OrderDetailsdataGridView.Columns[46].Visible = false;
                this.OrderDetailsdataGridView.Columns[47].Visible = false;
                this.OrderDetailsdataGridView.Columns[48].Visible = false;
                // Statements run in order, so a short grid is left partly hidden. With 50 columns,
                // for example, indexes 2 to 49 are hidden and then the lookup of Columns[50]
                // throws, leaving the rest of the method unrun.
                this.OrderDetailsdataGridView.Columns[49].Visible = false;
                this.OrderDetailsdataGridView.Columns[50].Visible = false;
                this.OrderDetailsdataGridView.Columns[51].Visible = false;
                this.OrderDetailsdataGridView.Columns[52].Visible = false;
                this.OrderDetailsdataGridView.Columns[53].Visible = false;
                this.OrderDetailsdataGridView.Columns[54].Visible = false;
                this.OrderDetailsdataGridView.Columns[55].Visible = false;
                this.OrderDetailsdataGridView.Columns[56].Visible = false;
                this.OrderDetailsdataGridView.Columns[57].Visible = false;
                this.OrderDetailsdataGridView.Columns[58].Visible = false;
                this.OrderDetailsdataGridView.Columns[59].Visible = false;
                this.OrderDetailsdataGridView.Columns[60].Visible = false;
                this.OrderDetailsdataGridView.Columns[61].Visible = false;
                this.OrderDetailsdataGridView.Columns[62].Visible = false;
                // Index 63 is the last one hidden, so a grid with more than 64 columns keeps index
                // 64 and every later column visible alongside columns 0 and 1.
                this.OrderDetailsdataGridView.Columns[63].Visible = false;
          
        }
        /// <summary>
        /// The body is empty, so a click on this button changes nothing on the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The body is empty, so a click on this label changes nothing on the form.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The body is empty, so a click on this button leaves the form and the grid as they were.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

        }
    }
}
