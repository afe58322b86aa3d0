/*
 * Writes sale and product data through stored procedures. Most methods hand a parameter-filling
 * lambda to Run, which opens a fresh connection for every call, so no connection or transaction
 * spans two calls. checkandApplyoffer loads today's promotions, reads the bill's sold lines again
 * for each promotion, and for each promotion that is met makes sure a product of that name exists,
 * using Misitemexist, GetandSetproID, getshopVat and SaveprowithName. It then writes the price
 * difference with USP_Apply_Promotion.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using InvenToryComputer.Moodels;
using RetailShop_POS.GernalClasses;

namespace melneDex.Moodels
{
    /// <summary>
    /// Saves what the sale and product forms build: products, sold lines, the bill row and
    /// promotion lines. Each call opens its own connection and runs one stored procedure.
    /// </summary>
    public static class SaveDetails
    {
        /// <summary>
        /// Runs one procedure on its own connection. The caller fills the parameters and no result
        /// is read. The using blocks close the connection even if execution throws.
        /// </summary>
        private static void Run(string procedure, Action<SqlParameterCollection> fill)
        {
            using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(procedure, con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    fill(cmd.Parameters);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts or updates a product: procedure is USP_Insert_Product_Details or
        /// USP_Update_productdetails. A null image is stored as NULL.
        /// </summary>
        public static void SaveproductDetails(string procedure, string comboproduct, string txtcolor, string minuts, string noofBoxprinting,
            string supplierName, string supplierID, string perKGweight, string isNoVat, string isscaleproduct, string isPrint,
            string productInfo, string printerName, string procolor, string sortingOrder, string PID, string proStatus, string name,
            string pDescription, string category, string scategory, string sScategeory, string brand, string groupName,
            string vatpercentage, string vatState, string location, string ptype, string weight, string qtyAlret,
            string isexpiryproduct, string isColord, string issized, string isactiveoffer, string isQtyalret, string oferinQty,
            string underAlret, byte[] pImage, byte[] secondImage, string vatpercentageagain, string ingredient, string batchNo,
            string isUseweighingscalebarcode)
        {
            // Parameters are matched by name, so their order here does not matter. Most values are
            // sent as strings and converted by the server to the procedure's declared parameter
            // types.
            Run(procedure, p =>
            {
                p.AddWithValue("@Isscaleproduct", isscaleproduct);
                p.AddWithValue("@Comboproduct", comboproduct);
                p.AddWithValue("@txtcolor", txtcolor);
                p.AddWithValue("@NoofBoxprinting", noofBoxprinting);
                p.AddWithValue("@Minuts", minuts);
                p.AddWithValue("@SupplierName", supplierName);
                p.AddWithValue("@SupplierID", supplierID);
                p.AddWithValue("@PerKGweight", perKGweight);
                p.AddWithValue("@ProductInfo", productInfo);
                p.AddWithValue("@PrinterName", printerName);
                p.AddWithValue("@IsPrint", isPrint);
                p.AddWithValue("@procolor", procolor);
                p.AddWithValue("@SortingOrder", sortingOrder);
                p.AddWithValue("@IsNoVat", isNoVat);
                p.AddWithValue("@PID", PID);
                p.AddWithValue("@ProStatus", proStatus);
                p.AddWithValue("@Name", name);
                p.AddWithValue("@PDescription", pDescription);
                p.AddWithValue("@Category", category);
                p.AddWithValue("@Scategory", scategory);
                p.AddWithValue("@SScategeory", sScategeory);
                p.AddWithValue("@Brand", brand);
                p.AddWithValue("@GroupName", groupName);
                p.AddWithValue("@Location", location);
                p.AddWithValue("@Ptype", ptype);
                p.AddWithValue("@Weight", weight);
                p.AddWithValue("@QtyAlret", qtyAlret);
                p.AddWithValue("@IsColord", isColord);
                p.AddWithValue("@Issized", issized);
                p.AddWithValue("@Isexpiryproduct", isexpiryproduct);
                p.AddWithValue("@Isactiveoffer", isactiveoffer);
                p.AddWithValue("@IsQtyalret", isQtyalret);
                p.AddWithValue("@OferinQty", oferinQty);
                p.AddWithValue("@Ingredient", ingredient);
                p.AddWithValue("@batchNo", batchNo);
                p.AddWithValue("@UnderAlret", underAlret);
                // The images get an explicit Image parameter because a null array has to become
                // DBNull.Value; a plain C# null is not sent as SQL NULL.
                p.Add(new SqlParameter("@PImage", SqlDbType.Image) { Value = (object)pImage ?? DBNull.Value });
                p.AddWithValue("@IsUseweighingscalebarcode", isUseweighingscalebarcode);
                p.Add(new SqlParameter("@Secondimage", SqlDbType.Image) { Value = (object)secondImage ?? DBNull.Value });
                p.AddWithValue("@Vatpercentage", vatpercentage);
                p.AddWithValue("@VatState", vatState);
            });
        }

        /// <summary>
        /// The value goes through decimal before rounding, so 2.345 becomes 2.35. Rounding the
        /// double directly would give 2.34, because the double sits just below 2.345. Midpoints
        /// round away from zero.
        /// </summary>
        private static double Round2(double value)
        {
            return (double)Math.Round(Convert.ToDecimal(value), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Saves an inventory line of the bill against its stock row sID (Psr), like the
        /// non-inventory twin in Form1: money rounded to two places, main line, no promotion.
        /// </summary>
        public static void SaveinvInSoldItemlist(string sID, string PID, double purchaseprice, double saleprice, double qty,
            double amount, double profit, double vat, double totalamount, string bilNo, string IMINo)
        {
            Run("USP_Insert_Sold_Items", p =>
            {
                p.AddWithValue("@BilNo", bilNo);
                p.AddWithValue("@PID", PID);
                // Rate, quantity and purchase price are stored unrounded; only the four money
                // totals pass through Round2.
                p.AddWithValue("@Rate", saleprice);
                p.AddWithValue("@Qty", qty);
                p.AddWithValue("@Amount", Round2(amount));
                p.AddWithValue("@Profit", Round2(profit));
                p.AddWithValue("@Vatamount", Round2(vat));
                p.AddWithValue("@totalamountwithvat", Round2(totalamount));
                p.AddWithValue("@Purchaseprice", purchaseprice);
                // Fixed values mark this as an ordinary line: no group, no promotion and kitchen
                // status Yes.
                p.AddWithValue("@Gname", "0");
                p.AddWithValue("@KitchenStatus", "Yes");
                p.AddWithValue("@BrandNameforgrp", "");
                p.AddWithValue("@IMINo", IMINo);
                p.AddWithValue("@IsPromotionpro", "0");
                p.AddWithValue("@PromotionID", "");
                p.AddWithValue("@Psr", sID);
            });
        }

        /// <summary>
        /// Writes the bill row when a bill is paid, held or put on credit.
        /// </summary>
        public static void Insert_Customerbilhistory(double change, double credit, DateTime billdate, string CID, string companyName,
            string EmID, string bilNo, string billamount, string discount, string receableamount, string paidamount,
            string previouscredit, double closingbalance, string orderType, string typeofsale, string billType, string notes,
            double vatamount, DateTime deliveryDate, string amountstatus, string partialPayment, string discountReasonID)
        {
            // Dates go as DateTime values, while the amounts are partly doubles and partly
            // strings, matching the mixed parameter types of the signature.
            Run("USP_Insert_Customer_Bill_Details", p =>
            {
                p.AddWithValue("@Change", change);
                p.AddWithValue("@Credit", credit);
                p.AddWithValue("@Billdate", billdate);
                p.AddWithValue("@CustomID", CID);
                p.AddWithValue("@CompanyName", companyName);
                p.AddWithValue("@EmID", EmID);
                p.AddWithValue("@BilNo", bilNo);
                p.AddWithValue("@Billamount", billamount);
                p.AddWithValue("@Overalldiscount", discount);
                p.AddWithValue("@Receableamount", receableamount);
                p.AddWithValue("@paidamount", paidamount);
                p.AddWithValue("@Previouscredit", previouscredit);
                p.AddWithValue("@Closingbalnce", closingbalance);
                p.AddWithValue("@OrderType", orderType);
                p.AddWithValue("@Typeofsale", typeofsale);
                p.AddWithValue("@BillType", billType);
                p.AddWithValue("@Notes", notes);
                p.AddWithValue("@VatAmount", vatamount);
                p.AddWithValue("@DeliveryDate", deliveryDate);
                p.AddWithValue("@AmountStatus", amountstatus);
                p.AddWithValue("@PartialPayment", partialPayment);
                p.AddWithValue("@DiscountReasonID", discountReasonID);
            });
        }

        /// <summary>
        /// Fills promotions with today's active promotions, then applies each one the bill's free
        /// lines satisfy: Qty units of its products (promotedprolist, PIDs separated by commas)
        /// are sold for price. The lines used (prodincart) are marked, and a line named after the
        /// promotion carries the difference; its Sr is the PromotionID of all of them.
        /// promotionName limits the check to one promotion ("" = all).
        /// </summary>
        public static void checkandApplyoffer(DataTable promotions, string bilNo, string promotionName)
        {
            // Load adds the promotion rows to the caller's table, and the loop below then checks
            // every row that table holds.
            using (SqlConnection con = new SqlConnection(DbConfigClass.connectDb()))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("USP_Select_Active_Promotions", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the date part is sent, so the time of day plays no role in which
                    // promotions are active.
                    cmd.Parameters.AddWithValue("@TodayDate", DateTime.Now.Date);
                    promotions.Load(cmd.ExecuteReader());
                }
            }
            foreach (DataRow promo in promotions.Rows)
            {
                string name = promo["promotionName"].ToString();
                // An empty promotionName checks every promotion; otherwise only the one with
                // exactly that name is checked.
                if (promotionName != "" && promotionName != name)
                {
                    continue;
                }
                // The list is split on commas and trimmed, so "12, 15" matches PIDs "12" and "15";
                // matching is exact text.
                string[] prolist = promo["promotedprolist"].ToString().Split(',').Select(x => x.Trim()).ToArray();
                decimal need = Convert.ToDecimal(promo["Qty"]), usualprice = 0;
                string srlist = "";
                // The bill's lines are read again for each promotion, after any promotion earlier
                // in this loop has been applied.
                foreach (DataRow line in DbAccess.Oneperameter("USP_Select_Solditems_forPromotion", bilNo, "@BilNo").Rows)
                {
                    // Lines are taken in the order returned until Qty units are covered, and a
                    // line larger than needed is only partly counted. Example: Qty 3 at price 10,
                    // with lines of 2 units at rate 4 and 5 units at rate 3. This uses 2 and 1
                    // units, so usualprice is 8 + 3 = 11, both Srs are listed, and the difference
                    // is 10 - 11 = -1.
                    if (need > 0 && prolist.Contains(line["PID"].ToString()))
                    {
                        decimal used = Math.Min(need, Convert.ToDecimal(line["Qty"]));
                        need -= used;
                        usualprice += used * Convert.ToDecimal(line["Rate"]);
                        srlist += (srlist == "" ? "" : ",") + line["Sr"];
                    }
                }
                // prodincart is written even when the promotion is not met, so the caller sees
                // which lines partly matched.
                promo["prodincart"] = srlist;
                if (need > 0)
                {
                    // When too few units are in the bill, nothing is written for this promotion.
                    continue;
                }
                if (!Misitemexist(name))
                {
                    // The promotion's product is created the first time it is needed. It gets the
                    // next product id (highest + 1), the shop VAT and IsNoVat "Yes".
                    SaveprowithName(getshopVat(), name, 1 + Convert.ToInt64(GetandSetproID()), "Yes");
                }
                string pid = DbAccess.ReturnStringoneparameter("USP_Select_MisVatpro_ID", name, "@Name");
                // The difference is negative when the promotion price is below the usual price of
                // the units used, and positive when it is above.
                decimal difference = Convert.ToDecimal(promo["price"]) - usualprice;
                Run("USP_Apply_Promotion", p =>
                {
                    p.AddWithValue("@BilNo", bilNo);
                    p.AddWithValue("@PID", pid);
                    p.AddWithValue("@Amount", difference);
                    p.AddWithValue("@Srlist", srlist);
                });
            }
        }

        /// <summary>The highest product id so far, as text.</summary>
        public static string GetandSetproID()
        {
            // Callers add 1 to this value to get a new id, as checkandApplyoffer does.
            return DbAccess.Scalerrun("USP_Select_MaxProductID");
        }

        /// <summary>The shop's VAT percentage as text ("" when none is set).</summary>
        public static string getshopVat()
        {
            return DbAccess.Scalerrun("USP_Select_ShopVat");
        }

        /// <summary>True when a product with this exact name exists.</summary>
        public static bool Misitemexist(string name)
        {
            // Uses the same lookup that checkandApplyoffer uses to fetch the id; any non-empty
            // result counts as existing.
            return DbAccess.ReturnStringoneparameter("USP_Select_MisVatpro_ID", name, "@Name") != "";
        }

        /// <summary>
        /// Creates the product that an open-price line (category, voucher, loyalty points,
        /// promotion) is sold under, named after it.
        /// </summary>
        public static void SaveprowithName(string vat, string name, long PID, string isNoVat)
        {
            // The PID is sent as a number here, unlike the text PID in SaveproductDetails.
            Run("USP_Insert_Product_withName", p =>
            {
                p.AddWithValue("@PID", PID);
                p.AddWithValue("@Name", name);
                p.AddWithValue("@Vatpercentage", vat);
                p.AddWithValue("@IsNoVat", isNoVat);
            });
        }
    }
}
