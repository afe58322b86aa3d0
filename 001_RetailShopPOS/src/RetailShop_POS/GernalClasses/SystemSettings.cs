/*
 * Keeps process-wide settings and shop details in static string properties, runs stored procedures
 * into DataTables, and carries one held bill's details from one screen to the payment section.
 * Every member is static, so the whole process shares one value for each. Whatever code fills
 * these properties must run before any code reads them, because an unset string reads as null and
 * an unset bool reads as false. The two DataTable helpers open a new connection on each call, run
 * the named procedure, and load its rows into a new table that the caller then owns.
 */
namespace RetailShop_POS.GernalClasses
{
    /// <summary>
    /// Clsss which keep all the settings related to system
    /// </summary>
    public static class SystemSettings
    {

        /// <summary>
        /// x space  of prmotion label title
        /// </summary>
        public static string promonamexspace { get; set; }
        /// <summary>
        /// Like every property in this class, this is a string even when it is used as a size or a
        /// count, so each reader must parse it and handle null or non-numeric text itself.
        /// </summary>
        public static string Xspaceqtyandprice { get; set; }
        // image height 
        public static string labeimageheight { get; set; }
        /// <summary>
        /// The height and width are separate properties, so code that changes the label image size
        /// must set both.
        /// </summary>
        public static string labeimagewidth { get; set; }
        public static string xspaceimageofpromotionlabel { get; set; }
        public static string promotionlabelqtysize { get; set; }
        public static string promotionlabelfontsize { get; set; }


        
        /// <summary>
        /// Flag-style settings such as this one are strings, not bools, and this class does not fix
        /// which text means on. The code that writes a flag and the code that compares it must
        /// agree on the exact value.
        /// </summary>
        public static string AllowtoselctEmployeeonPOS { get; set; }

        /// <summary>
        /// used to show voucher duplicate on the posting
        /// </summary>
        public static string usevoucher { get; set; }

        /// <summary>
        /// if suse the  scale
        /// </summary>
        public static string isusescale { get; set; }

        /// <summary>
        /// my comport
        /// </summary>
        public static string Comport { get; set; }
        public static string Allowreparing { get; set; }
        public static string Pricefontsize { get; set; }
        public static string BarcodeNofontSize { get; set; }
        public static string Barocdeprintinglenth { get; set; }
        /// <summary>
        /// which kind of barcode you suse
        /// </summary>
        public static string BarcodeType { get; set; }

        /// <summary>
        /// API for online order intergration
        /// </summary>
        public static string OnlineorderAPI { get; set; } 
        public static string onlinerorderAPIKEY { get; set; }

        /// <summary>
        /// no of printer for the online order
        /// </summary>
        public static string onlineorderprinter { get; set; }

        public static string breaklineafterword { get; set; }

        public static string prefix { get; set; }
        /// <summary>
        /// Nothing here checks that a value is valid, so any text can be assigned, including an
        /// empty string.
        /// </summary>
        public static string isreatilshop { get; set; }
        public static string SoftwareCompanyName { get; set; }
        public static string SoftwareCompanyFooter { get; set; }
        public static string Usegrouponrecipts { get; set; }
        public static string Useaseacrhafterword { get; set; }
        public static string seacrhbarcodeafterdigit { get; set; }
        public static string Noofprintonhold { get; set; }
        public static string groupboxheight { get; set; }
        public static string groupboxwidth { get; set; }
        public static string groupboxtexsize { get; set; }
        public static string Possinglebarcodeprint { get; set; }
        public static string POSlistbarcodeprint { get; set; }

        public static string currencyleftrightside { get; set; }
        public static string groupitemsonInv { get; set; }
        public static string hidevatonzreport { get; set; }
        public static string HideBilNo { get; set; }
        public static string useweigningscalebarcode { get; set; }

        public static string alolowtopupdatepriceinPOS { get; set; }

        public static string allowvnnotificatiiononNobarcodefound { get; set; }

        public static string showtotalnooforderondailysaleresport { get; set; }

        public static string ConMsginPOSdelpro { get; set; }

        public static string Kitchenprintonhold { get; set; }

        public static string businesstype { get; set; }

        public static string Wprobox { get; set; }
        public static string Hprobox { get; set; }
        public static string TSprobox { get; set; }

        public static string  showqtyinprodetails { get; set; }


        public static string Backupafterdays { get; set; }
        public static string showvatpercentage { get; set; }
        public static string gmailid { get; set; }
        public static string Backuppathforautobackup { get; set; }
        public static string backupgmail { get; set; }
        public static string isusekosik { get; set; }
        /// <summary>
        /// This is text, so a reader that needs a starting number must convert it and decide what
        /// to do when the value is missing.
        /// </summary>
        public static string tokennostartfrom { get; set; }
        public static string labelhightandwidth { get; set; }
        public static string Hidebutomtag { get; set; }
        public static string TokenLabel { get; set; }
        public static string savedeletedbil { get; set; }
        public static string IsTanningsystem { get; set; }
        public static string IsUseMulticomapny { get; set; }

        public static string showperitemrate { get; set; }
        public static string isincreaseinDate { get; set; }
        public static string UsecallerID { get; set; }
        public static string bilprintprivew { get; set; }
        public static string Printerforbarcode { get; set; }
        public static string category { get; set; }
        public static string Subcategory { get; set; }
        public static string SubSUbcategory { get; set; }
        public static string Groups { get; set; }
        public static string Fullpageprint { get; set; }

        public static string TakeAway { get; set; }

        public static string Collection { get; set; }

        public static string Dinein { get; set; }

        public static string Deliver { get; set; }

        public static string OrderList { get; set; }


        public static string Printonholdchek { get; set; }

        public static string PrinterNameonHold { get; set; }

        public static string TableUse { get; set; }

        /// <summary>
        /// Code that builds a table layout from this value must parse it first, and a null or
        /// non-numeric value will make int.Parse throw.
        /// </summary>
        public static string NoofTables { get; set; }

        public static string DirrectPrint { get; set; }

        public static string DirrectPrinterName { get; set; }


        /// <summary>
        /// The four DirrectPrint and DirrectPrinterName pairs are unrelated properties that only
        /// share a numbered suffix. Nothing here ties a flag to its printer name, so code that sets
        /// one half of a pair must also set the other.
        /// </summary>
        public static string DirrectPrint2 { get; set; }

        public static string DirrectPrinterName2 { get; set; }


        public static string DirrectPrint3 { get; set; }

        public static string DirrectPrinterName3{ get; set; }


        public static string DirrectPrint4 { get; set; }

        public static string DirrectPrinterName4 { get; set; }
        public static string ReportSize { get; set; }
        public static string ResturntSize { get; set; }


        /// <summary>
        /// capprint1 to capprint4 follow the same numbered pattern as the printer pairs above, and
        /// any link to those pairs exists only in the code that reads them.
        /// </summary>
        public static string capprint1 { get; set; }

        public static string capprint2 { get; set; }

        public static string capprint3 { get; set; }

        public static string capprint4 { get; set; }

        public static string Onscreenkeybord { get; set; }
        public static string probaseoncategory { get; set; }
        public static string discountoption { get; set; }


        public static string Alerttext { get; set; }

        public static string Salonsystem { get; set; }

        public static string Bokingintervals { get; set; }

        /// <summary>
        /// The flag and the printer name are set independently, so a flag that is on with a null
        /// name is possible unless the writer prevents it.
        /// </summary>
        public static string Isopencashdraw { get; set; }
        public static string Cashdrawprintername { get; set; }
        /// <summary>
        /// These are eight separate numbered properties with no collection behind them. Adding a
        /// ninth means declaring a new property and updating every place that reads them by name.
        /// </summary>
        public static string Am1 { get; set; }
        public static string Am2 { get; set; }
        public static string Am3 { get; set; }
        public static string Am4 { get; set; }
        public static string Am5 { get; set; }
        public static string Am6 { get; set; }
        public static string Am7 { get; set; }
        public static string Am8 { get; set; }


        public static string FastTrack { get; set; }


        public static string printLabelsize { get; set; }

        public static string Spacing { get; set; }


        public static string Pointsforamount { get; set; }

        public static string AccountSID { get; set; }

        public static string Token { get; set; }

        public static string SenderID { get; set; }

        public static string Barcodefontsize { get; set; }

        public static string ProductorderASCorDSC { get; set; }
        public static string CatasPro { get; set; }
        public static string Allowbackorder { get; set; }


        public static string DeletRandomBil { get; set; }

        public static string Hight { get; set; }

        public static string Weidth { get; set; }

        public static string textsize { get; set; }

        /// <summary>
        /// ShoopinfoForReportscls also has a secondcrncy property. The two are independent, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public static string secondcrncy { get; set; }


        /// <summary>
        /// speces used to print barcode slip
        /// </summary>
        public static string barcodeslipspacing { get; set; }
        /// <summary>
        /// is need to print slip for the box
        /// </summary>
        public static string isprintslipforbox { get; set; }

        /// <summary>
        /// Which printer receives slips is taken only from this string, and it stays null until
        /// something assigns it.
        /// </summary>
        public static string printernameforslip { get; set; }

        public static string slipfortakeaway { get; set; }


        public static string slipforcollection { get; set; }

        public static string slipfordinin { get; set; }


        public static string slipfordelivery { get; set; }

        public static string silpprintprocessonebyoneorcomplyet { get; set; }

        public static string OS { get; set; }

        public static string Xspaceinlabelprint { get; set; }
        public static string Yspaceinlabelprint { get; set; }


        public static string labelprintsizeforbox { get; set; }

        public static string isuseloyalty { get; set; }

        /// <summary>
        /// Loyalty values are kept as text, so any arithmetic on points or amounts needs a parse
        /// step that tolerates null.
        /// </summary>
        public static string pointsrate { get; set; }

        public static string bilamountthatgiveonepoint { get; set; }

        public static string showbottomreceipt { get; set; }

        public static string showrandomrecipt { get; set; }

        public static string usetoken{ get; set; }
    }


    /// <summary>
    /// Which contain details of the shop that needed to be shown in the reports
    /// ex=bill
    /// </summary>
    public static class ShoopinfoForReportscls
    {
        /// <summary>
        /// This class holds the shop details that report and receipt code prints. Every property is
        /// a string that stays null until the loading code assigns it.
        /// </summary>
        public static string expafterdays { get; set; }
        public static string Language { get; set; }
        public static string ShopName { get; set; }
        public static string address { get; set; }
        public static string address2 { get; set; }
        public static string PostCode { get; set; }
        public static string ContectNo { get; set; }
        public static string Email { get; set; }
        public static string ReciptTex { get; set; }
        public static string VatNo { get; set; }
        public static string Country { get; set; }
        public static string Fax { get; set; }
        public static string City { get; set; }
        public static string StartTime { get; set; }
        public static string EndTime { get; set; }
        /// <summary>
        /// The percentage is stored as text, so a calculation must convert it with the number
        /// format it was written in.
        /// </summary>
        public static string Vatpercantage { get; set; }
        public static string Vatstate { get; set; }
        public static string Weblink { get; set; }
        public static string crancysign { get; set; }
        public static string NoofproductLoadinSaleform { get; set; }
        /// <summary>
        /// This is separate from SystemSettings.secondcrncy, so a change must be made in both
        /// places if both are read.
        /// </summary>
        public static string secondcrncy { get; set; }
        public static string crncyAmount { get; set; }

    }

    /// <summary>
    /// loads the result of a store procedure into a DataTable
    /// </summary>
    public static class DatatablesingleRow
    {
        /// <summary>
        /// used to get the store procedure without any parameter
        /// </summary>
        public static System.Data.DataTable withoutperameter(string Storeprocedure)
        {
            // A new table is created on each call, so repeated calls never share rows and the
            // caller owns the result.
            System.Data.DataTable hdsde_tbl = new System.Data.DataTable();
            // The connection string is fetched from DbConfigClass.connectDb() on every call. The
            // using block closes the connection when the method exits, even if opening, executing
            // or loading throws.
            using (System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                cnn.Open();
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(Storeprocedure, cnn))
                {
                    // This sends Storeprocedure to the server as a procedure name, so the argument
                    // must be the name of a stored procedure and not a SQL query.
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                    // DataTable.Load takes only the first result set, so any further result sets
                    // returned by the procedure are not loaded. When the procedure returns no
                    // rows, the table still gets the columns.
                    hdsde_tbl.Load(rdr);
                }
            }

            return hdsde_tbl;
        }

        /// <summary>
        /// used to get the sp with only one perameter
        /// </summary>
        public static System.Data.DataTable Oneperameter(string Storeprocedure, string parameter)
        {
            // This builds the table the same way withoutperameter does, except that it adds the
            // single parameter.
            System.Data.DataTable hdsde_tbl = new System.Data.DataTable();
            using (System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(InvenToryComputer.Moodels.DbConfigClass.connectDb()))
            {
                // Any failure to open the connection or run the procedure propagates to the
                // caller, and no partial table is returned.
                cnn.Open();
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(Storeprocedure, cnn))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // The parameter name is fixed as @Billno whatever procedure is passed in, so
                    // this helper works only with procedures that declare a parameter with that
                    // name. AddWithValue sends a string as nvarchar. A null value is treated as
                    // not supplied rather than as SQL NULL, so the server rejects it unless the
                    // parameter has a default.
                    cmd.Parameters.AddWithValue("@Billno", parameter);
                    System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
                    hdsde_tbl.Load(rdr);
                }
            }

            return hdsde_tbl;
        }
    }


    /// <summary>
    /// Use to submint Deatils of un_hold invoce to the payment section
    /// </summary>
    public  static class Un_holdBil_Detils
    {
        
        /// <summary>
        /// Bill no 
        /// </summary>
        public static string BillNo { get; set; }

        /// <summary>
        /// Cutomer id
        /// </summary>
        public static string CID { get; set; }


        /// <summary>
        /// Cutomer name  
        /// </summary>
        public static string CName { get; set; }

        /// <summary>
        /// To true if the selected item is a un_hold related Invoce
        /// </summary>
        public static  bool Isunhold { get; set; }

        /// <summary>
        /// Total amount 
        /// </summary>
        public static  string TotalAmount { get; set; }

        /// <summary>
        /// This class holds the details of one held bill at a time. Loading another bill overwrites
        /// these values, and they stay set until code clears or replaces them.
        /// </summary>
        public static  string Resturnt { get; set; }

        /// <summary>
        /// Empployee tells about table no in the resturnt 
        /// </summary>
        public static  string remarks_employeorder { get; set; }

        /// <summary>
        /// To know if its new or order 
        /// </summary>
        public static  bool isneworrder { get; set; }

       


    }



}
