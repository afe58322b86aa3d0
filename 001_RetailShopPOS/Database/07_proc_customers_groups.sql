-- RetailShop POS procedures: customers, modifier groups and quantity offers, vouchers, tanning.

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

DELIMITER //

-- =============================================================================================
-- Customers (CID arrives as the text of a label; "" = no customer)
-- =============================================================================================

-- Current credit balance (scalar decimal; no row → "").
CREATE OR REPLACE PROCEDURE USP_Search_CustomerCredit_BaseOn_ID(IN ID VARCHAR(20))
BEGIN
  SELECT c.Credit FROM Customer_Details c
  WHERE c.CID = CAST(fn_num(ID) AS SIGNED) AND TRIM(ID) <> '';
END //

-- Credit limit ("Balance") and discount percent ("Discount").
CREATE OR REPLACE PROCEDURE USP_Search_CustomerCreditLimited_BaseOn_ID(IN ID VARCHAR(20))
BEGIN
  SELECT c.CreditLimit AS Balance, c.Discount, c.Credit, c.Points
  FROM Customer_Details c
  WHERE c.CID = CAST(fn_num(ID) AS SIGNED) AND TRIM(ID) <> '';
END //

-- Receipts: "First Name", "Last Name", Telephone, Area, City, Address, "House No".
CREATE OR REPLACE PROCEDURE USP_Search_CustomerDetiasl_BaseOnID(IN CID VARCHAR(20))
BEGIN
  SELECT c.CID, c.FirstName AS `First Name`, c.LastName AS `Last Name`, c.Telephone, c.Area,
         c.City, c.Address, c.HouseNo AS `House No`, c.Email, c.Credit, c.Points
  FROM Customer_Details c
  WHERE c.CID = CAST(fn_num(CID) AS SIGNED) AND TRIM(CID) <> '';
END //

-- F1.7 (result unused): the customer's details.
CREATE OR REPLACE PROCEDURE USP_Select_Custm_Detils_ForSale(IN CID VARCHAR(20))
BEGIN
  SELECT c.CID, c.FirstName, c.LastName, c.Telephone, c.Address, c.Area, c.City, c.Credit,
         c.CreditLimit, c.Discount, c.Points
  FROM Customer_Details c
  WHERE c.CID = CAST(fn_num(CID) AS SIGNED) AND TRIM(CID) <> '';
END //

-- Credit bill: adds the bill's unpaid amount to the customer's balance.
CREATE OR REPLACE PROCEDURE USP_Update_CustmCredit_Aftersale(IN CID VARCHAR(20), IN CreditAmount VARCHAR(40))
BEGIN
  UPDATE Customer_Details c SET c.Credit = c.Credit + fn_num(CreditAmount)
   WHERE c.CID = CAST(fn_num(CID) AS SIGNED) AND TRIM(CID) <> '';
END //

-- Loyalty: the customer's new points balance.
CREATE OR REPLACE PROCEDURE USP_updtae_Custom_Points(IN CID VARCHAR(20), IN CustomerPoints VARCHAR(40))
BEGIN
  UPDATE Customer_Details c SET c.Points = fn_num(CustomerPoints)
   WHERE c.CID = CAST(fn_num(CID) AS SIGNED) AND TRIM(CID) <> '';
END //

-- Laundry: collection date and time of the customer's order.
CREATE OR REPLACE PROCEDURE USP_Select_Delivrydatetime(IN CID VARCHAR(20))
BEGIN
  SELECT c.Collectiondate, c.CollectionTime FROM Customer_Details c
  WHERE c.CID = CAST(fn_num(CID) AS SIGNED) AND TRIM(CID) <> '';
END //

-- =============================================================================================
-- Modifier groups ("Groups") and the offers popup
-- =============================================================================================

-- AP2 group check boxes: [1] = group name.
CREATE OR REPLACE PROCEDURE USP_Select_GroupRistrication()
BEGIN
  SELECT g.SortingOrder, g.GName, g.ForceSele, g.MultiSele, g.MinSele, g.MaxSele
  FROM Group_Ristrication g ORDER BY g.SortingOrder, g.GName;
END //

-- AP2, AQP group combo (DisplayMember "GName").
CREATE OR REPLACE PROCEDURE USP_select_Group_Ristrication()
BEGIN
  SELECT g.SortingOrder, g.GName, g.ForceSele, g.MultiSele, g.MinSele, g.MaxSele
  FROM Group_Ristrication g ORDER BY g.SortingOrder, g.GName;
END //

-- AP2 group details label: "Force Sel", "Multi Sel", "Min Sel", "Max Sel".
CREATE OR REPLACE PROCEDURE USP_search_Group_Ristrication_BaseOn_groupName(IN Groupname VARCHAR(100))
BEGIN
  SELECT g.GName, g.ForceSele AS `Force Sel`, g.MultiSele AS `Multi Sel`,
         g.MinSele AS `Min Sel`, g.MaxSele AS `Max Sel`
  FROM Group_Ristrication g WHERE g.GName = Groupname;
END //

-- Offers popup rules: ForceSele, MultiSele ("Yes"/"No"), MinSele, MaxSele.
CREATE OR REPLACE PROCEDURE USP_Select_Group_Ristriction_Baseon_Gname(IN Gname VARCHAR(100))
BEGIN
  SELECT g.GName, g.ForceSele, g.MultiSele, g.MinSele, g.MaxSele
  FROM Group_Ristrication g WHERE g.GName = Gname;
END //

-- Offers popup group buttons: [0]=group, [1]=fore colour, [2]=back colour (HTML).
CREATE OR REPLACE PROCEDURE USP_Select_GropsName()
BEGIN
  SELECT g.GName, g.ForeColor, g.BackColor FROM Group_Ristrication g
  ORDER BY g.SortingOrder, g.GName;
END //

-- ... only the groups of one product (Group_Inside_Products), in their order.
CREATE OR REPLACE PROCEDURE USP_Select_GropsName_BaseOnPID(IN PID VARCHAR(20))
BEGIN
  SELECT gi.Gname, COALESCE(g.ForeColor, '#000000') AS ForeColor,
         COALESCE(g.BackColor, '#FFD700') AS BackColor
  FROM Group_Inside_Products gi
  LEFT JOIN Group_Ristrication g ON g.GName = gi.Gname
  WHERE gi.PID = CAST(fn_num(PID) AS SIGNED)
  ORDER BY gi.orderNo, gi.Sr;
END //

-- AP2: the groups a product opens (column "Gname").
CREATE OR REPLACE PROCEDURE USP_Select_Groupname_BaseOn_PID(IN PID VARCHAR(20))
BEGIN
  SELECT gi.Sr, gi.Gname, gi.orderNo FROM Group_Inside_Products gi
  WHERE gi.PID = CAST(fn_num(PID) AS SIGNED)
  ORDER BY gi.orderNo, gi.Sr;
END //

CREATE OR REPLACE PROCEDURE USP_Insert_Group_Inside_Products(IN PID VARCHAR(20), IN Gname VARCHAR(100), IN orderNo VARCHAR(10))
BEGIN
  INSERT INTO Group_Inside_Products (PID, Gname, orderNo)
  VALUES (CAST(fn_num(PID) AS SIGNED), TRIM(COALESCE(Gname, '')), COALESCE(orderNo, ''));
END //

CREATE OR REPLACE PROCEDURE USP_delete_ActiveGroups(IN PID VARCHAR(20))
BEGIN
  DELETE FROM Group_Inside_Products WHERE Group_Inside_Products.PID = CAST(fn_num(PID) AS SIGNED);
END //

-- Offers popup product buttons of a group: [0]=PID, [1]=Name, [10]=price (number),
-- [11]=back colour name, [12]=text colour name.
-- (C# name USP_SelectAll_Prodetails_andSaleprice_ForDynamicbuttons_BaseonGroupName, cut to 64.)
CREATE OR REPLACE PROCEDURE USP_SelectAll_Prodetails_andSaleprice_ForDynamicbuttons_BaseonGr(IN Gname VARCHAR(100))
BEGIN
  SELECT p.PID, p.Name, p.PDescription, p.Category, p.Brand, p.Ptype, p.Vatpercentage,
         p.VatState, s.SID, s.BarcodeNo, COALESCE(s.Saleprice, 0) AS Saleprice, p.procolor,
         p.txtcolor
  FROM Product_Details p
  LEFT JOIN Stock_Info s ON s.SID = (SELECT MIN(s2.SID) FROM Stock_Info s2 WHERE s2.PID = p.PID)
  WHERE p.GroupName = TRIM(Gname)
  ORDER BY p.SortingOrder, p.Name;
END //

-- Quantity-band prices valid on a day: [1]=price, [2]="low-high".
CREATE OR REPLACE PROCEDURE USP_Select_active_offers_baseon_PID(IN TodayDate DATETIME, IN PID VARCHAR(20))
BEGIN
  SELECT o.ID, o.Price, o.QtyRange, o.StartDate, o.EndDate, o.SID
  FROM Active_Offers o
  WHERE o.PID = CAST(fn_num(PID) AS SIGNED) AND o.IsActive = 1
    AND (o.StartDate IS NULL OR o.StartDate <= DATE(TodayDate))
    AND (o.EndDate IS NULL OR o.EndDate >= DATE(TodayDate))
  ORDER BY o.ID;
END //

CREATE OR REPLACE PROCEDURE USP_Delete_ActiveofferbaseonproductID(IN PID VARCHAR(20))
BEGIN
  DELETE FROM Active_Offers WHERE Active_Offers.PID = CAST(fn_num(PID) AS SIGNED);
END //

-- =============================================================================================
-- Vouchers
-- =============================================================================================

-- Voucher print: "Voucher Name", Amount, "Customer Name", "Min Bill Amount", "Exp Date".
CREATE OR REPLACE PROCEDURE USP_Select_voucher_Detils_forPrint_baseonvoucherno(IN Voucherno VARCHAR(50))
BEGIN
  SELECT v.VoucherNumber, v.VoucherName AS `Voucher Name`, v.Amount,
         TRIM(CONCAT(COALESCE(c.FirstName, ''), ' ', COALESCE(c.LastName, ''))) AS `Customer Name`,
         v.MinBillAmount AS `Min Bill Amount`, v.ExpDate AS `Exp Date`, v.isused
  FROM Voucher_Details v
  LEFT JOIN Customer_Details c ON CAST(c.CID AS CHAR) = v.CID
  WHERE v.VoucherNumber = TRIM(Voucherno);
END //

-- =============================================================================================
-- Tanning (minutes per customer, beds in use, minutes used)
-- =============================================================================================

-- Minutes a customer has left (scalar; "" when none).
CREATE OR REPLACE PROCEDURE USP_Select_Minuts_baseonCID(IN CID VARCHAR(20))
BEGIN
  SELECT t.Minuts FROM Tinning_TotalMinuts t WHERE t.CID = TRIM(CID) AND TRIM(CID) <> '';
END //

-- Bed session log. @datetime and @Endintime are DateTime; @starttime is ToShortTimeString().
CREATE OR REPLACE PROCEDURE USP_Insert_Usedminut_Details(
  IN CID VARCHAR(20), IN `datetime` DATETIME, IN starttime VARCHAR(30), IN Endintime DATETIME,
  IN previousminuts VARCHAR(20), IN usedminuts VARCHAR(20), IN remaningminuts VARCHAR(20),
  IN Emid VARCHAR(20), IN Bedno VARCHAR(10))
BEGIN
  INSERT INTO Tanning_Used_Minutes (CID, UseDate, starttime, Endintime, previousminuts,
    usedminuts, remaningminuts, Emid, Bedno)
  VALUES (COALESCE(CID, ''), `datetime`, COALESCE(starttime, ''), Endintime,
    CAST(fn_num(previousminuts) AS SIGNED), CAST(fn_num(usedminuts) AS SIGNED),
    CAST(fn_num(remaningminuts) AS SIGNED), COALESCE(Emid, ''), COALESCE(Bedno, ''));
END //

-- Bed in use (removed by inline SQL when the session ends).
CREATE OR REPLACE PROCEDURE USP_ActiveDetails_Savetanning(
  IN CID VARCHAR(20), IN Cname VARCHAR(100), IN STartingtime VARCHAR(30), IN Endingtime DATETIME,
  IN availableminuts VARCHAR(20), IN usedminuts VARCHAR(20), IN Remaningminuts VARCHAR(20),
  IN bedno VARCHAR(10))
BEGIN
  INSERT INTO Active_Tanning_Bed (bedno, CID, Cname, Startingtime, Endingtime, availableminuts,
    usedminuts, Remaningminuts)
  VALUES (COALESCE(bedno, ''), COALESCE(CID, ''), COALESCE(Cname, ''), COALESCE(STartingtime, ''),
    Endingtime, CAST(fn_num(availableminuts) AS SIGNED), CAST(fn_num(usedminuts) AS SIGNED),
    CAST(fn_num(Remaningminuts) AS SIGNED));
END //

DELIMITER ;
