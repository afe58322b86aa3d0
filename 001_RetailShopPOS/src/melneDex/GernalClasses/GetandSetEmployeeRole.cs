/*
 * Reads the role rows of the employee in ActiveEmployedetails.EmID from the database and publishes
 * each role's column-3 text into static members of Employee_Roles. The constructor does all the
 * work: it runs the stored procedure, builds a dictionary from column 2 to column 3 of each row,
 * then passes it to fillEmployeeRole. That method looks up fixed key strings one by one and copies
 * each hit into its matching member. ActiveEmployedetails.EmID must be set before construction,
 * and a member whose key is absent keeps the value it held before.
 */
using RetailShop_POS.GernalClasses;
using System;
using System.Collections.Generic;
using System.Data;

namespace melneDex.GernalClasses
{
    public class GetandSetEmployeeRole
    {
        /// <summary>
        /// Maps the column-2 text of each returned row to its column-3 text; it is filled once, in
        /// the constructor.
        /// </summary>
        Dictionary<string, string> _LanguageList = new Dictionary<string, string>();
        public GetandSetEmployeeRole()
        {

            // Sends the current employee id as the @EID parameter, so the rows depend on whoever
            // is stored in ActiveEmployedetails at construction time.
            DataTable dt = DbAccess.Oneperameter("USP_Select_Employee_roles_Baseon_EID", ActiveEmployedetails.EmID, "@EID");
            // With no rows the dictionary stays empty, and fillEmployeeRole then assigns nothing
            // to Employee_Roles.
            if (dt.Rows.Count > 0)
            {
                for (int a = 0; a < dt.Rows.Count; a++)
                {


                    // Columns are read by position, so the procedure must return the key text at
                    // index 2 and the value text at index 3.
                    string EnglishRoleName = Convert.ToString(dt.Rows[a][2]);
                    string LanguageRoleName = Convert.ToString(dt.Rows[a][3]);


                    // Dictionary.Add throws on a repeated key, so this check skips later
                    // duplicates: if two rows share "Refund", the first row's column-3 text is
                    // kept.
                    if (!_LanguageList.ContainsKey(EnglishRoleName))
                    {
                        _LanguageList.Add(EnglishRoleName, LanguageRoleName);
                    }

                }
            }

            // Called after the loop so every row is already in the dictionary before any member is
            // assigned.
            fillEmployeeRole(_LanguageList);
        }
        /// <summary>
        /// The parameter shares its name with the field and hides it; the constructor passes the
        /// field itself.
        /// </summary>
        private void fillEmployeeRole(Dictionary<string, string> _LanguageList)
        {



            // TryGetValue sets this variable on every call, so each branch sees only the value
            // from its own lookup.
            string LanguageRoleName = "";

            // Keys must match the column-2 text exactly, since the dictionary uses the default
            // case-sensitive comparer.
            if (_LanguageList.TryGetValue("Allow to Use Voucher", out LanguageRoleName))
            {
                Employee_Roles.allowtousevoucher = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Change Price on POS", out LanguageRoleName))
            {
                Employee_Roles.changePriceonPOS = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Allow Add Customer", out LanguageRoleName))
            {
                Employee_Roles.AllowaddcustomerinSale = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Mis Vat", out LanguageRoleName))
            {
                Employee_Roles.MisVat = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Setting", out LanguageRoleName))
            {
                Employee_Roles.Setting = LanguageRoleName;
            }


            if (_LanguageList.TryGetValue("Non Mis Vat", out LanguageRoleName))
            {
                Employee_Roles.NonMisVat = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Top Item", out LanguageRoleName))
            {
                Employee_Roles.TopItem = LanguageRoleName;
            }


            if (_LanguageList.TryGetValue("Use Take Order", out LanguageRoleName))
            {
                Employee_Roles.UseTakeorderbutton = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Profit Loss", out LanguageRoleName))
            {
                Employee_Roles.ProfitLos = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Allow to Delete", out LanguageRoleName))
            {
                Employee_Roles.Allowtodelete = LanguageRoleName;
            }


            if (_LanguageList.TryGetValue("Allow Save", out LanguageRoleName))
            {
                Employee_Roles.Allowtosave = LanguageRoleName;
            }


            if (_LanguageList.TryGetValue("Add Customer", out LanguageRoleName))
            {
                Employee_Roles.Addcustomer = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Allow to Modify", out LanguageRoleName))
            {
                Employee_Roles.Allowtomodify = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Shop Info", out LanguageRoleName))
            {
                Employee_Roles.AddShopinfo = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Refund", out LanguageRoleName))
            {
                Employee_Roles.Refund = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Products", out LanguageRoleName))
            {
                Employee_Roles.Product = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Company", out LanguageRoleName))
            {
                Employee_Roles.Company = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Employees", out LanguageRoleName))
            {
                Employee_Roles.Employee = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Dashboard", out LanguageRoleName))
            {
                Employee_Roles.DashBord = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Expenses", out LanguageRoleName))
            {
                Employee_Roles.Expanse = LanguageRoleName;
            }

            // "Customer" is a separate key from "Allow Add Customer" and "Add Customer", and it
            // sets a different member.
            if (_LanguageList.TryGetValue("Customer", out LanguageRoleName))
            {
                Employee_Roles.saleform_Customer = LanguageRoleName;
            }

            // The "POS" key feeds Employee_Roles.Sale, so the key text and the member name differ
            // here.
            if (_LanguageList.TryGetValue("POS", out LanguageRoleName))
            {
                Employee_Roles.Sale = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Purchases", out LanguageRoleName))
            {
                Employee_Roles.Purchase = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Licence", out LanguageRoleName))
            {
                Employee_Roles.Licanc = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Allow Edit Bill", out LanguageRoleName))
            {
                Employee_Roles.Allowtoeditbill = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Cash Draw access", out LanguageRoleName))
            {
                Employee_Roles.CashDrawaccess = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Void Bill", out LanguageRoleName))
            {
                Employee_Roles.Voidbill = LanguageRoleName;
            }

            if (_LanguageList.TryGetValue("Show P Price", out LanguageRoleName))
            {
                Employee_Roles.Showpprice = LanguageRoleName;
            }

            // Last lookup; any key in the dictionary that none of these branches names is ignored.
            if (_LanguageList.TryGetValue("Allow Discount on POS", out LanguageRoleName))
            {
                Employee_Roles.AllowdiscountonPOS = LanguageRoleName;
            }
        }
    }
}
