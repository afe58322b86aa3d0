/*
 * Shows an A4 customer bill for the bill number set in BillNo before the form loads. On load, the
 * bill header row fills the string fields, a customer lookup runs when the bill has a customer ID
 * other than "0", and the bill's sold items are read into _List. Loadreport then binds the A4 item
 * rows and the shop info as report data sources and builds every report parameter from those
 * fields, summing VAT per rate from _List. The fields are written in the load handler and read in
 * Loadreport, so the order of calls in that handler matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;
using RetailShop_POS.ReportingClass;
using System.Linq;

namespace melneDex.Reportss.ReportForms
{
    public partial class A4_Size_Bill : Form
    {

        public A4_Size_Bill()
        {
            InitializeComponent();
        }


        //______________________________PrivatevariabeleList______________
        List<SaledItemsCls> _List = new List<SaledItemsCls>();


        //1.*************************Classgetter********************************

        CustomBillCls custmbil = new CustomBillCls();


        //2.*************************Publicproperts********************************
        public string BillNo { get; set; }


        //3.***********************Private var
        string DateofBill;

        string cashirname;

        string BillAmount;

        string Discount;

        string recebable;

        string paidAmount;

        string pamenttypey;

        string Remarks;

        /// <summary>
        /// Credit, previous credit and closing balance come from the bill row as text; Loadreport
        /// rewrites each with two decimals before passing it on.
        /// </summary>
        string creditamount;
        string balanceamount;
        string previousbalance;

        string CID;


        string firstname;

        string BusinessName;
        string phone;
        string PostCode;
        string city;
        string Address;
        string House;
        /// <summary>
        /// Starts as an empty string rather than null; the bill row's Change column replaces it
        /// when the bill is found.
        /// </summary>
        string chnage = "";







        #region MyRegion
        //***********AAction Events*********
        private void A4_Size_Bill_Load(object sender, EventArgs e)
        {
            //READBILLDETILS


            DataTable dt = DbAccess.Oneperameter("USP_Search_Customer_BilDetls_Billno_forretilprint", BillNo, "@Bilno");
            // Only the first row is read; if the bill is not found, every header field keeps its
            // start value and CID stays null, so no customer lookup runs.
            if (dt.Rows.Count > 0)
            {
                DataRow rw = dt.Rows[0];
                DateofBill = rw["Date"].ToString();
                cashirname = rw["Employee"].ToString();
                CID = rw["CID"].ToString();
                BillAmount = rw["Amount"].ToString();
                Discount = rw["Discount"].ToString();

                recebable = rw["Receiveable Amount"].ToString();
                paidAmount = rw["Paid Amount"].ToString();
                pamenttypey = rw["paymentType"].ToString();
                chnage = rw["Change"].ToString();

                Remarks = rw["Remarks"].ToString();
                creditamount = rw["Credit"].ToString();
                previousbalance = rw["Previouscredit"].ToString();
                balanceamount = rw["Closingbalnce"].ToString();
            }



            //READ CUSTOMIR INFORMATION IN CID
            if (CID != string.Empty && CID != null)
            {
                // A CID of "0" gets no customer lookup, just like an empty one, so the customer
                // fields stay null.
                if (CID != "0")
                {
                    GetandSetCutsomerDetilForBill();
                }
            }


            //Load sale items
            FillListforprintingItems(BillNo);
            // Must run after FillListforprintingItems, since Loadreport sums the VAT amounts from
            // _List.
            Loadreport();
            reportViewer1.RefreshReport();


        }





        #endregion





        void FillListforprintingItems(string bilno)
        {
            DataSet dstpro = null;
            dstpro = custmbil.CustmsaledItem(bilno);


            foreach (DataRow rw in dstpro.Tables[0].Rows)
            {


                // Name joins the product name and its remarks with a space, e.g. "Shirt" and
                // "Blue" give "Shirt Blue"; Proremarks is also kept on its own.
                _List.Add(new SaledItemsCls
                {
                    Name = rw["Name"].ToString()+" "+ rw["Proremarks"].ToString(),
                    NamDetails = rw["PDescription"].ToString(),
                    sizcolor = rw["sizecolor"].ToString(),
                    Vatstat = rw["VatStat"].ToString(),
                    vateparecent = Convert.ToDouble(rw["vatpercentage"].ToString()),
                    Vatamount = Convert.ToDouble(rw["Vatamount"].ToString()),
                    Rate = Convert.ToDouble(rw["Rate"].ToString()),
                    Qty = Convert.ToDouble(rw["Qty"].ToString()),
                    amount = Convert.ToDouble(rw["Amount"].ToString()),
                    amountwithvat = Convert.ToDouble(rw["totalamountwithvat"]),
                    Gname = Convert.ToString(rw["Gname"]),
                    isweightpro = Convert.ToString(rw["PerKGweight"]),
                    Proremarks = Convert.ToString(rw["Proremarks"]),
                    ProBrandName = Convert.ToString(rw["BrandNameforgrp"]),




                });

            }


        }


        /// <summary>
        /// Reads the first row returned for CID and expects at least one; the "Last Name" column is
        /// kept as BusinessName and "Area" as PostCode, which feed the BusinessName and
        /// CustomerAddress parameters.
        /// </summary>
        void GetandSetCutsomerDetilForBill()
        {
            if (CID != "" && CID != "0")
            {

                DataTable dt = DbAccess.Oneperameter("USP_Search_CustomerDetiasl_BaseOnID", CID, "@CID");

                DataRow rw = dt.Rows[0];
                firstname = rw["First Name"].ToString();

                BusinessName = rw["Last Name"].ToString();
                phone = rw["Telephone"].ToString();
                PostCode = rw["Area"].ToString();
                city = rw["City"].ToString();
                Address = rw["Address"].ToString();

                House = rw["House No"].ToString();


            }
        }







        void Loadreport()

        {
            // One open connection serves both stored procedures; the bill's item rows and the shop
            // info each fill their own table.
            using (SqlConnection sqlcon = new SqlConnection(DbConfigClass.connectDb()))
            {
                SqlDataAdapter Sda = new SqlDataAdapter();
                DataTable dt = new DataTable();


                SqlDataAdapter Sda2 = new SqlDataAdapter();
                DataTable dt2 = new DataTable();

                sqlcon.Open();
                using (SqlCommand cmd = new SqlCommand("USP_SlectSaledItems_ForA4Print", sqlcon))
                {
                    cmd.CommandType = CommandType.StoredProcedure;


                    cmd.Parameters.AddWithValue("@bilno", BillNo);
                    Sda.SelectCommand = cmd;
                    Sda.Fill(dt);

                }

                using (SqlCommand cmd1 = new SqlCommand("USP_Select_ShopInfo_Forreport", sqlcon))
                {
                    cmd1.CommandType = CommandType.StoredProcedure;

                    Sda2.SelectCommand = cmd1;
                    Sda2.Fill(dt2);


                    reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                    // The names A4CustomerBill and Shopinfo must match the data set names in the
                    // embedded report definition.
                    reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("A4CustomerBill", dt));

                    reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Shopinfo", dt2));


                }
            }



            Microsoft.Reporting.WinForms.ReportParameterCollection collection;

            //Put REport Paramere

            collection = new Microsoft.Reporting.WinForms.ReportParameterCollection();
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("InvoiceNo", "Invoice No: " + BillNo));
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("InvoiceDate", "Date: " + DateofBill));

            // Only a bill with a customer ID other than "0" shows the first name; BusinessName,
            // address and phone pass whatever the customer lookup set, null when it did not run.
            string cust = "";
            if (CID != string.Empty && CID != null)
            {
                if (CID != "0")
                {
                    cust = firstname;
                }
            }

            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("CustomerNameandContact", cust));
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("BusinessName", BusinessName));
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("CustomerAddress", Address + " " + PostCode + " " + city));
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("CustomerPhoneNo", phone));




            // The round trip through string.Format and Convert.ToDecimal leaves exactly two
            // decimals, because a decimal keeps the scale it was parsed with: "7" becomes "7.00"
            // and "3.456" becomes "3.46".
            creditamount = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(creditamount))).ToString();
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("Creditprmtr", creditamount));


            previousbalance = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(previousbalance))).ToString();
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("pcreditparmater", previousbalance));


            balanceamount = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(balanceamount))).ToString();
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("balance", balanceamount));


            Discount = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(Discount))).ToString();
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("Discount", Discount));


            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("termcondition", ShoopinfoForReportscls.ReciptTex));


            // Any change value holding a minus sign is shown as 0.
            if(chnage.Contains('-'))
            {
                chnage = "0";
            }

            chnage = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(chnage))).ToString();
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("Chnage", chnage));
                                                                                   
            // Adds the change back to the paid amount; e.g. paid 45 and change 5 give the text "("
            // + payment type + ") 50.00".
            var PaidAndChange = (Convert.ToDouble(chnage) + Convert.ToDouble(paidAmount)).ToString();
            PaidAndChange = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(PaidAndChange))).ToString();
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("PaidandChangeAmount", "("+ pamenttypey + ") "+ PaidAndChange));

            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("Remarks", Remarks));

            //Markup for previous data and credit 
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("creditandBalance", "Credit: " + creditamount + " ,Previous credit:" + previousbalance + " ,Balance:" + balanceamount));






            //Tax presence calculation

            DataTable drw = DbAccess.Oneperameter("USP_Select_Category", "VAT Percentage", "@CatType");


            // per1 and per2 take column 1 of the first two rows of the VAT category list; a
            // missing row leaves its rate at 0.
            double per1 = 0;
            double per2 = 0;

            if (drw.Rows.Count > 0)
            {
                per1 = Convert.ToDouble(drw.Rows[0][1]);
            }

            if (drw.Rows.Count > 1)
            {
                per2 = Convert.ToDouble(drw.Rows[1][1]);
            }



            double vatamountper1 = 0;
            double vatamountper2 = 0;

            // Each item's VAT goes into the sum whose rate equals its own exactly; an item at any
            // other rate is left out of both sums, and when both rates are equal an item is
            // counted in both.
            for (int i = 0; i < _List.Count; i++)
            {


                if (_List[i].vateparecent == per1)
                {
                    vatamountper1 += _List[i].Vatamount;
                }


                if (_List[i].vateparecent == per2)
                {
                    vatamountper2 += _List[i].Vatamount;
                }


            }

            var per1username = "0";

            var per2username = "0";

            // A zero sum stays "0"; a non-zero one gets two decimals, e.g. 4.5 gives "4.50".
            if (vatamountper1 != 0)
            {
                per1username = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(vatamountper1))).ToString();
            }

            if (vatamountper2 != 0)
            {
                per2username = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(vatamountper2))).ToString();
            }



            // Example: rates 20 and 5 with sums "5.00" and "0.50" give summvat 5.50 and TAXdetails
            // "VAT (20%)=", the currency sign, " 5.00, VAT (5%)=", the sign, " 0.50= Total: 5.50".
            decimal summvat = Convert.ToDecimal(per1username) + Convert.ToDecimal(per2username);

        

            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("TAXdetails", "VAT (" + per1 + "%)=" + ShoopinfoForReportscls.crancysign + " " + per1username + ", VAT (" + per2 + "%)=" + ShoopinfoForReportscls.crancysign + " " + per2username + "= Total: " + summvat));




            summvat = Convert.ToDecimal(string.Format("{0:0.00}", Convert.ToDecimal(summvat)));
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("VATReportParameter", (summvat).ToString()));

            string footer = "";
            // The footer stays empty only when Hidebutomtag is exactly "Yes".
            if (SystemSettings.Hidebutomtag != "Yes")
            {
                footer = "Copyright & POS Solution " + SystemSettings.SoftwareCompanyName;
            }

            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("Footer", footer));





            //Change bill amount if include tax is mentioned

            if (ShoopinfoForReportscls.Vatstate == "Include")
            {
                // With VAT included in prices, the subtotal is the bill amount less the summed
                // VAT, e.g. 120 minus 20.00 gives 100.00; otherwise BillAmount passes unchanged as
                // read.
                BillAmount = (Convert.ToDecimal(BillAmount) - summvat).ToString();
            }

            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("Subtotal", BillAmount));




            //Receable
            collection.Add(new Microsoft.Reporting.WinForms.ReportParameter("Receable", recebable));

            //Set Paremeter to Repot
            reportViewer1.LocalReport.SetParameters(collection);


        }


    }
}
