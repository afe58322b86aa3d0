-- RetailShop POS procedures: bill lines (Sold_Items_Details), bill headers
-- (Customer_Bill_Details), held bills, tables, and the receipt / report data sets.
-- Bill numbers are numeric (BIGINT); callers send them as text.

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

DELIMITER //

-- =============================================================================================
-- Bill lines
-- =============================================================================================

-- F1.4, PFBC, OFF (and SaveDetails.SaveinvInSoldItemlist): one bill line. Money and quantity
-- arrive as doubles, bill number / PID / Psr as text.
CREATE OR REPLACE PROCEDURE USP_Insert_Sold_Items(
  IN BilNo VARCHAR(30), IN PID VARCHAR(20), IN Rate VARCHAR(40), IN Qty VARCHAR(40),
  IN Amount VARCHAR(40), IN Profit VARCHAR(40), IN Vatamount VARCHAR(40),
  IN totalamountwithvat VARCHAR(40), IN Purchaseprice VARCHAR(40), IN Gname VARCHAR(100),
  IN KitchenStatus VARCHAR(10), IN BrandNameforgrp VARCHAR(100), IN IMINo VARCHAR(100),
  IN IsPromotionpro VARCHAR(5), IN PromotionID VARCHAR(50), IN Psr VARCHAR(30))
BEGIN
  INSERT INTO Sold_Items_Details (BilNo, PID, Psr, Rate, Qty, Amount, Profit, Vatamount,
    totalamountwithvat, Purchaseprice, Gname, KitchenStatus, BrandNameforgrp, IMINo,
    IsPromotionpro, PromotionID, Proremarks, SaleDate)
  VALUES (CAST(fn_num(BilNo) AS SIGNED), CAST(fn_num(PID) AS SIGNED), CAST(fn_num(Psr) AS SIGNED),
    fn_num(Rate), fn_num(Qty), fn_num(Amount), fn_num(Profit), fn_num(Vatamount),
    fn_num(totalamountwithvat), fn_num(Purchaseprice), COALESCE(NULLIF(TRIM(Gname), ''), '0'),
    COALESCE(KitchenStatus, 'Yes'), COALESCE(BrandNameforgrp, ''), COALESCE(IMINo, ''),
    COALESCE(NULLIF(IsPromotionpro, ''), '0'), COALESCE(PromotionID, ''), '', NOW());
END //

-- Bill grid (Form1, PFBC). Exactly 17 columns; the Delete button becomes column 17:
-- [0]=Sr, [1]=Name, [2]=Rate, [3]=Qty, [4]=Amount (line, summed into the subtotal), [5]=Psr
-- (stock SID, 0 = none), [6]=Gname ('0' = main line), [7]=PID, [8]=" " ('OFFER' when the
-- product opens the offers popup), [9]=PrinterName (kitchen caption), [10]=totalamountwithvat,
-- [11]=Vatamount, [12]=Minuts, [13]=SupplierName, [14]=whole quantity (slip copies),
-- [15]=Proremarks, [16]=PromotionID.
CREATE OR REPLACE PROCEDURE USP_Select_Solditems_baseon_billNo(IN Bilno VARCHAR(30))
BEGIN
  SELECT s.Sr, p.Name, s.Rate, s.Qty, s.Amount, s.Psr, s.Gname, s.PID,
         CASE WHEN p.Isactiveoffer = 1 THEN 'OFFER' ELSE '' END AS ` `,
         p.PrinterName, s.totalamountwithvat, s.Vatamount,
         CAST(ROUND(p.Minuts * s.Qty) AS SIGNED) AS Minuts, p.SupplierName,
         CAST(CEILING(ABS(s.Qty)) AS SIGNED) AS Noofqty, COALESCE(s.Proremarks, '') AS Proremarks,
         s.PromotionID
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BilNo = CAST(fn_num(Bilno) AS SIGNED)
  ORDER BY s.Sr;
END //

CREATE OR REPLACE PROCEDURE USP_Select_Solditems_baseon_billNo_DESC(IN Bilno VARCHAR(30))
BEGIN
  SELECT s.Sr, p.Name, s.Rate, s.Qty, s.Amount, s.Psr, s.Gname, s.PID,
         CASE WHEN p.Isactiveoffer = 1 THEN 'OFFER' ELSE '' END AS ` `,
         p.PrinterName, s.totalamountwithvat, s.Vatamount,
         CAST(ROUND(p.Minuts * s.Qty) AS SIGNED) AS Minuts, p.SupplierName,
         CAST(CEILING(ABS(s.Qty)) AS SIGNED) AS Noofqty, COALESCE(s.Proremarks, '') AS Proremarks,
         s.PromotionID
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BilNo = CAST(fn_num(Bilno) AS SIGNED)
  ORDER BY s.Sr DESC;
END //

-- Multi-company receipts: the same 17 columns for the lines of one company (the product's
-- SupplierName); column "SupplierName" is [13].
CREATE OR REPLACE PROCEDURE USP_Select_Solditems_baseon_billNo_and_StoreNo(IN Bilno VARCHAR(30), IN StoreID VARCHAR(100))
BEGIN
  SELECT s.Sr, p.Name, s.Rate, s.Qty, s.Amount, s.Psr, s.Gname, s.PID,
         CASE WHEN p.Isactiveoffer = 1 THEN 'OFFER' ELSE '' END AS ` `,
         p.PrinterName, s.totalamountwithvat, s.Vatamount,
         CAST(ROUND(p.Minuts * s.Qty) AS SIGNED) AS Minuts, p.SupplierName,
         CAST(CEILING(ABS(s.Qty)) AS SIGNED) AS Noofqty, COALESCE(s.Proremarks, '') AS Proremarks,
         s.PromotionID
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BilNo = CAST(fn_num(Bilno) AS SIGNED) AND p.SupplierName = StoreID
  ORDER BY s.Sr;
END //

-- Offers popup grid: the lines added since the popup opened (Sr above @Sr). Exactly 8 columns
-- (Delete button = column 8): [0]=Sr, [1]=Name, [2]=Rate, [3]=Qty, [4]=Amount, [5]=gname,
-- [6]=Psr, [7]=PID.
CREATE OR REPLACE PROCEDURE USP_Select_Solditems_baseon_billNo_And_SaledSr(IN Bilno VARCHAR(30), IN Sr VARCHAR(30))
BEGIN
  SELECT s.Sr, p.Name, s.Rate, s.Qty, s.Amount, s.Gname AS gname, s.Psr, s.PID
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BilNo = CAST(fn_num(Bilno) AS SIGNED) AND s.Sr > CAST(fn_num(Sr) AS SIGNED)
  ORDER BY s.Sr;
END //

-- Subtotal shown on Form1: sum of the line amounts (VAT added separately when prices exclude it).
CREATE OR REPLACE PROCEDURE USP_Select_TotalAmountOfBillwithoutVat(IN BillNo VARCHAR(30))
BEGIN
  SELECT COALESCE(SUM(s.Amount), 0) AS TotalAmount
  FROM Sold_Items_Details s
  WHERE s.BilNo = CAST(fn_num(BillNo) AS SIGNED);
END //

-- (C# name USP_Select_TotalAmountOfBillwithoutVat_baseon_Bilno_and_CompanyName, cut to 64.)
CREATE OR REPLACE PROCEDURE USP_Select_TotalAmountOfBillwithoutVat_baseon_Bilno_and_CompanyN(IN BillNo VARCHAR(30), IN CompnayName VARCHAR(100))
BEGIN
  SELECT COALESCE(SUM(s.Amount), 0) AS TotalAmount
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BilNo = CAST(fn_num(BillNo) AS SIGNED) AND p.SupplierName = CompnayName;
END //

-- F1.4: removes the line of a stock row from the bill (it is added again with the new quantity).
CREATE OR REPLACE PROCEDURE USP_Remove_AlreadyAddedPr(IN Psr VARCHAR(30), IN Bilno VARCHAR(30))
BEGIN
  DELETE FROM Sold_Items_Details
   WHERE Sold_Items_Details.Psr = CAST(fn_num(Psr) AS SIGNED)
     AND Sold_Items_Details.BilNo = CAST(fn_num(Bilno) AS SIGNED)
     AND Sold_Items_Details.Gname = '0';
END //

-- F1.4: quantity of a stock row already on the bill (scalar double).
CREATE OR REPLACE PROCEDURE USP_Select_Qty_ifProdcutAlreadyAdededorNot(IN psr VARCHAR(30), IN Bilno VARCHAR(30))
BEGIN
  SELECT COALESCE(SUM(s.Qty), 0) AS Qty
  FROM Sold_Items_Details s
  WHERE s.Psr = CAST(fn_num(psr) AS SIGNED) AND s.BilNo = CAST(fn_num(Bilno) AS SIGNED)
    AND s.Gname = '0';
END //

-- F1.4: number of lines of a stock row on the bill ("0" = not on the bill). Lines without
-- stock (Psr 0) never merge.
CREATE OR REPLACE PROCEDURE USP_check_ifProdcutAlreadyAdededorNot(IN psr VARCHAR(30), IN Bilno VARCHAR(30))
BEGIN
  SELECT COUNT(*) AS Counting
  FROM Sold_Items_Details s
  WHERE s.Psr = CAST(fn_num(psr) AS SIGNED) AND CAST(fn_num(psr) AS SIGNED) <> 0
    AND s.BilNo = CAST(fn_num(Bilno) AS SIGNED) AND s.Gname = '0';
END //

-- F1.3 (PID as value of @PID, bill as @BillNo): quantity of a product already on the bill.
CREATE OR REPLACE PROCEDURE USP_Select_Availqty_for_increasingqty_baseonBarcode_Fromsolditem(IN PID VARCHAR(20), IN BillNo VARCHAR(30))
BEGIN
  SELECT COALESCE(SUM(s.Qty), 0) AS Qty
  FROM Sold_Items_Details s
  WHERE s.PID = CAST(fn_num(PID) AS SIGNED) AND TRIM(PID) <> ''
    AND s.BilNo = CAST(fn_num(BillNo) AS SIGNED);
END //

-- OFF: quantity of a product already on the bill (scalar).
CREATE OR REPLACE PROCEDURE USP_Select_Solditems(IN PID VARCHAR(20), IN BilNo VARCHAR(30))
BEGIN
  SELECT COALESCE(SUM(s.Qty), 0) AS Qty
  FROM Sold_Items_Details s
  WHERE s.PID = CAST(fn_num(PID) AS SIGNED) AND s.BilNo = CAST(fn_num(BilNo) AS SIGNED);
END //

-- F1.4, PFBC, OFF: new quantity and amounts of a line.
CREATE OR REPLACE PROCEDURE USP_Update_Sold_Items_Details(
  IN Sr VARCHAR(30), IN Qty VARCHAR(40), IN Amount VARCHAR(40), IN Profit VARCHAR(40),
  IN Vatamount VARCHAR(40), IN totalamountwithvat VARCHAR(40))
BEGIN
  UPDATE Sold_Items_Details s
     SET s.Qty = fn_num(Qty), s.Amount = fn_num(Amount), s.Profit = fn_num(Profit),
         s.Vatamount = fn_num(Vatamount), s.totalamountwithvat = fn_num(totalamountwithvat)
   WHERE s.Sr = CAST(fn_num(Sr) AS SIGNED);
END //

-- F1.4, F1.5, PFBC, OFF: PID, Purchaseprice, Rate, Psr of a line.
CREATE OR REPLACE PROCEDURE USP_Select_saled_Items_BaseonSr_Update(IN Sr VARCHAR(30))
BEGIN
  SELECT s.PID, s.Purchaseprice, s.Rate, s.Psr, s.Qty, s.BilNo, s.Gname
  FROM Sold_Items_Details s
  WHERE s.Sr = CAST(fn_num(Sr) AS SIGNED);
END //

-- F1.7, PFBC: label of a line: BarcodeNo, Name, Rate, Size, Color.
CREATE OR REPLACE PROCEDURE USP_Select_for_Barcode_inpos(IN Sr VARCHAR(30))
BEGIN
  SELECT COALESCE(NULLIF(st.BarcodeNo, ''), NULLIF(s.IMINo, ''),
                  (SELECT st2.BarcodeNo FROM Stock_Info st2 WHERE st2.PID = s.PID ORDER BY st2.SID LIMIT 1),
                  CAST(s.PID AS CHAR)) AS BarcodeNo,
         p.Name, s.Rate, COALESCE(st.Size, '') AS Size, COALESCE(st.Color, '') AS Color
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  LEFT JOIN Stock_Info st ON st.SID = s.Psr
  WHERE s.Sr = CAST(fn_num(Sr) AS SIGNED);
END //

-- Remarks of a line (scalar) and their update.
CREATE OR REPLACE PROCEDURE USP_Select_Proremarks(IN Sr VARCHAR(30))
BEGIN
  SELECT COALESCE(s.Proremarks, '') AS Proremarks FROM Sold_Items_Details s
  WHERE s.Sr = CAST(fn_num(Sr) AS SIGNED);
END //

CREATE OR REPLACE PROCEDURE USP_update_proremarks(IN Sr VARCHAR(30), IN proRemarks TEXT)
BEGIN
  UPDATE Sold_Items_Details s SET s.Proremarks = COALESCE(proRemarks, '')
   WHERE s.Sr = CAST(fn_num(Sr) AS SIGNED);
END //

-- OFF (popup cancelled): drops the lines added after the boundary Sr.
CREATE OR REPLACE PROCEDURE USP_Delete_SoldItems(IN Sr VARCHAR(30), IN Bilno VARCHAR(30))
BEGIN
  DELETE FROM Sold_Items_Details
   WHERE Sold_Items_Details.BilNo = CAST(fn_num(Bilno) AS SIGNED)
     AND Sold_Items_Details.Sr > CAST(fn_num(Sr) AS SIGNED);
END //

-- OFF: newest line id (Scalerrun), the boundary of the popup's lines.
CREATE OR REPLACE PROCEDURE USP_Select_MaxSaledSr()
BEGIN
  SELECT COALESCE(MAX(s.Sr), 0) AS Sr FROM Sold_Items_Details s;
END //

-- F1.7 (group on receipts): distinct brand groups on the bill, [0].
CREATE OR REPLACE PROCEDURE USP_Select_Uniq_Group(IN BillNo VARCHAR(30))
BEGIN
  SELECT DISTINCT COALESCE(NULLIF(s.BrandNameforgrp, ''), p.Brand) AS GroupName
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BilNo = CAST(fn_num(BillNo) AS SIGNED)
  ORDER BY GroupName;
END //

-- F1.7/F1.9/F1.10 (unhold): moves the held bill's lines to the current bill number.
CREATE OR REPLACE PROCEDURE USP_Updte_Purchse_itemafterUnhold(IN NewbiNo VARCHAR(30), IN BilNo VARCHAR(30))
BEGIN
  UPDATE Sold_Items_Details s SET s.BilNo = CAST(fn_num(NewbiNo) AS SIGNED)
   WHERE s.BilNo = CAST(fn_num(BilNo) AS SIGNED);
END //

-- =============================================================================================
-- Receipt / report data sets (DataSet Tables[0])
-- Columns read by name: Name, PDescription, sizecolor, VatStat, vatpercentage, Vatamount, Rate,
-- Qty, Amount, totalamountwithvat, Gname, PerKGweight, Proremarks, BrandNameforgrp,
-- Comboproduct (raw TINYINT(1) → bool).
-- =============================================================================================

CREATE OR REPLACE PROCEDURE USP_SlectSaledItems_ForPrint(IN bilno VARCHAR(30))
BEGIN
  SELECT p.Name, COALESCE(p.PDescription, '') AS PDescription,
         TRIM(CONCAT(COALESCE(st.Size, ''), ' ', COALESCE(st.Color, ''))) AS sizecolor,
         p.VatState AS VatStat,
         CASE WHEN p.IsNoVat = 'Yes' THEN 0 ELSE p.Vatpercentage END AS vatpercentage,
         s.Vatamount, s.Rate, s.Qty, s.Amount, s.totalamountwithvat, s.Gname, p.PerKGweight,
         COALESCE(s.Proremarks, '') AS Proremarks,
         COALESCE(NULLIF(s.BrandNameforgrp, ''), p.Brand) AS BrandNameforgrp, p.Comboproduct,
         s.PID, s.Sr
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  LEFT JOIN Stock_Info st ON st.SID = s.Psr
  WHERE s.BilNo = CAST(fn_num(bilno) AS SIGNED)
  ORDER BY s.Sr;
END //

-- Multi Barcode receipts: size/colour come from the sold IMEI/serial when there is one.
CREATE OR REPLACE PROCEDURE USP_SlectSaledItems_Formultiprice_ForPrint(IN bilno VARCHAR(30))
BEGIN
  SELECT p.Name, COALESCE(p.PDescription, '') AS PDescription,
         TRIM(CONCAT(COALESCE(m.Size, st.Size, ''), ' ', COALESCE(m.Colorof, st.Color, ''),
                     CASE WHEN s.IMINo <> '' THEN CONCAT(' ', s.IMINo) ELSE '' END)) AS sizecolor,
         p.VatState AS VatStat,
         CASE WHEN p.IsNoVat = 'Yes' THEN 0 ELSE p.Vatpercentage END AS vatpercentage,
         s.Vatamount, s.Rate, s.Qty, s.Amount, s.totalamountwithvat, s.Gname, p.PerKGweight,
         COALESCE(s.Proremarks, '') AS Proremarks,
         COALESCE(NULLIF(s.BrandNameforgrp, ''), p.Brand) AS BrandNameforgrp, p.Comboproduct,
         s.PID, s.Sr
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  LEFT JOIN Stock_Info st ON st.SID = s.Psr
  LEFT JOIN Multi_barcodesystem m ON m.Sr = (SELECT MIN(m2.Sr) FROM Multi_barcodesystem m2
                                             WHERE m2.IMI = s.IMINo AND s.IMINo <> '')
  WHERE s.BilNo = CAST(fn_num(bilno) AS SIGNED)
  ORDER BY s.Sr;
END //

-- Multi-company receipts: the lines of one company (the product's SupplierName).
CREATE OR REPLACE PROCEDURE USP_SlectSaledItems_ForPrint_baseon_BilNo_and_CompanyName(IN bilno VARCHAR(30), IN CompanyName VARCHAR(100))
BEGIN
  SELECT p.Name, COALESCE(p.PDescription, '') AS PDescription,
         TRIM(CONCAT(COALESCE(st.Size, ''), ' ', COALESCE(st.Color, ''))) AS sizecolor,
         p.VatState AS VatStat,
         CASE WHEN p.IsNoVat = 'Yes' THEN 0 ELSE p.Vatpercentage END AS vatpercentage,
         s.Vatamount, s.Rate, s.Qty, s.Amount, s.totalamountwithvat, s.Gname, p.PerKGweight,
         COALESCE(s.Proremarks, '') AS Proremarks,
         COALESCE(NULLIF(s.BrandNameforgrp, ''), p.Brand) AS BrandNameforgrp, p.Comboproduct,
         s.PID, s.Sr
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  LEFT JOIN Stock_Info st ON st.SID = s.Psr
  WHERE s.BilNo = CAST(fn_num(bilno) AS SIGNED) AND p.SupplierName = CompanyName
  ORDER BY s.Sr;
END //

-- A4 bill RDLC dataset "A4CustomerBill": one row per line, with the bill header beside it.
CREATE OR REPLACE PROCEDURE USP_SlectSaledItems_ForA4Print(IN bilno VARCHAR(30))
BEGIN
  SELECT s.Sr, s.BilNo, p.Name, COALESCE(p.PDescription, '') AS PDescription,
         TRIM(CONCAT(COALESCE(st.Size, ''), ' ', COALESCE(st.Color, ''))) AS sizecolor,
         s.Rate, s.Qty, s.Amount, s.Vatamount,
         CASE WHEN p.IsNoVat = 'Yes' THEN 0 ELSE p.Vatpercentage END AS vatpercentage,
         p.VatState AS VatStat, s.totalamountwithvat, COALESCE(s.Proremarks, '') AS Proremarks,
         c.Billdate, c.Billamount, c.Overalldiscount, c.Receableamount, c.paidamount,
         c.`Change`, c.BillType, c.CustomID
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  LEFT JOIN Stock_Info st ON st.SID = s.Psr
  LEFT JOIN Customer_Bill_Details c ON c.Sr = (SELECT MAX(c2.Sr) FROM Customer_Bill_Details c2 WHERE c2.BilNo = s.BilNo)
  WHERE s.BilNo = CAST(fn_num(bilno) AS SIGNED)
  ORDER BY s.Sr;
END //

-- =============================================================================================
-- Bill headers
-- =============================================================================================

-- Next bill number = this + 1 (ExecuteScalar().ToString() → double). Counts bill lines too,
-- so lines left by an unfinished bill are never picked up by the next one.
CREATE OR REPLACE PROCEDURE USP_SelectLastBillNo()
BEGIN
  SELECT GREATEST(COALESCE((SELECT MAX(c.BilNo) FROM Customer_Bill_Details c), 0),
                  COALESCE((SELECT MAX(s.BilNo) FROM Sold_Items_Details s), 0)) AS BilNo;
END //

-- Random receipt numbers: "0" when the number is TAKEN (the caller draws again on "0"), "1"
-- when it is free.
CREATE OR REPLACE PROCEDURE USP_Check_BillNo_Exist(IN BillNo VARCHAR(30))
BEGIN
  SELECT CASE WHEN EXISTS (SELECT 1 FROM Customer_Bill_Details c WHERE c.BilNo = CAST(fn_num(BillNo) AS SIGNED))
                OR EXISTS (SELECT 1 FROM Sold_Items_Details s WHERE s.BilNo = CAST(fn_num(BillNo) AS SIGNED))
              THEN '0' ELSE '1' END AS Result;
END //

-- Refund: the bill number when the receipt exists, no row (→ "") otherwise.
CREATE OR REPLACE PROCEDURE USP_Check_ReciptNo_ExistorNot(IN BilNo VARCHAR(30))
BEGIN
  SELECT c.BilNo FROM Customer_Bill_Details c
  WHERE c.BilNo = CAST(fn_num(BilNo) AS SIGNED) AND TRIM(BilNo) <> '' AND c.BillType <> 'Hold'
  ORDER BY c.Sr DESC LIMIT 1;
END //

-- Token numbers: bills of one day ("Counting").
CREATE OR REPLACE PROCEDURE USP_countBilNo_baseo_Date(IN date DATETIME)
BEGIN
  SELECT COUNT(DISTINCT c.BilNo) AS Counting
  FROM Customer_Bill_Details c
  WHERE DATE(c.Billdate) = DATE(date);
END //

-- Token numbers: newest bill ("Bil", 0 when none) and its date ("date", date only).
CREATE OR REPLACE PROCEDURE USP_Select_MaxDate_ForTokenNo()
BEGIN
  SELECT COALESCE(x.BilNo, 0) AS Bil, COALESCE(x.d, CURDATE()) AS date
  FROM (SELECT 1 AS k) one
  LEFT JOIN (SELECT c.BilNo, DATE(c.Billdate) AS d FROM Customer_Bill_Details c
             ORDER BY c.BilNo DESC, c.Sr DESC LIMIT 1) x ON 1 = 1;
END //

-- Refund: header of a bill: Billamount, Overalldiscount, paidamount, BillType, CustomID,
-- Firstname, Remarks (order type), dislbl, PartialPayment ("cash,card"). A walk-in bill reads
-- back CustomID "0", as SQL Server's INT column gives it; the refund skips the credit lookup for "0".
CREATE OR REPLACE PROCEDURE USP_Selct_CustomerblDetils_Baseon_BilNo(IN BilNo VARCHAR(30))
BEGIN
  SELECT c.BilNo, c.Billamount, c.Overalldiscount, c.Receableamount, c.paidamount, c.BillType,
         COALESCE(NULLIF(c.CustomID, ''), '0') AS CustomID, COALESCE(cu.FirstName, '') AS Firstname, c.OrderType AS Remarks,
         COALESCE(d.Label, '') AS dislbl, c.PartialPayment, c.`Change`, c.Credit, c.VatAmount
  FROM Customer_Bill_Details c
  LEFT JOIN Customer_Details cu ON CAST(cu.CID AS CHAR) = c.CustomID
  LEFT JOIN Discount_Reason d ON CAST(d.ID AS CHAR) = c.DiscountReasonID
  WHERE c.BilNo = CAST(fn_num(BilNo) AS SIGNED)
  ORDER BY c.Sr DESC LIMIT 1;
END //

-- Receipts (RetailReceipt, A4 bill): header by name.
CREATE OR REPLACE PROCEDURE USP_Search_Customer_BilDetls_Billno_forretilprint(IN Bilno VARCHAR(30))
BEGIN
  SELECT c.BilNo,
         TIMESTAMP(DATE(c.Billdate), TIME(c.CreatedAt)) AS `Date`,
         COALESCE(e.Name, c.EmID) AS Employee,
         c.CustomID AS CID, c.Billamount AS Amount, c.Overalldiscount AS Discount,
         c.Receableamount AS `Receiveable Amount`, c.paidamount AS `Paid Amount`,
         c.BillType AS paymentType, c.`Change`, c.PartialPayment, c.Credit, c.Previouscredit,
         c.Closingbalnce, COALESCE(d.Label, '') AS dislbl, c.OrderType AS Remarks,
         COALESCE(c.Notes, '') AS Notes, c.VatAmount, c.TokenNo
  FROM Customer_Bill_Details c
  LEFT JOIN Employee e ON e.EmID = c.EmID
  LEFT JOIN Discount_Reason d ON CAST(d.ID AS CHAR) = c.DiscountReasonID
  WHERE c.BilNo = CAST(fn_num(Bilno) AS SIGNED)
  ORDER BY c.Sr DESC LIMIT 1;
END //

-- VAT of a bill's lines (Vatamount, totalamountwithvat). Called with @Billno by every caller.
CREATE OR REPLACE PROCEDURE USP_Select_CustmbillVatandAmount_ForPrint(IN Billno VARCHAR(30))
BEGIN
  SELECT COALESCE(SUM(s.Vatamount), 0) AS Vatamount,
         COALESCE(SUM(s.totalamountwithvat), 0) AS totalamountwithvat,
         COALESCE(SUM(s.Amount), 0) AS Amount
  FROM Sold_Items_Details s
  WHERE s.BilNo = CAST(fn_num(Billno) AS SIGNED);
END //

-- Receivable amount of a bill after discount (scalar decimal; "" when the bill is not saved).
CREATE OR REPLACE PROCEDURE USP_Select_Recivableamount_FroCustombilhis_Forprint(IN Bilno VARCHAR(30))
BEGIN
  SELECT c.Receableamount FROM Customer_Bill_Details c
  WHERE c.BilNo = CAST(fn_num(Bilno) AS SIGNED)
  ORDER BY c.Sr DESC LIMIT 1;
END //

-- Reprint of an old bill: its date and time (scalar; the caller ignores it).
CREATE OR REPLACE PROCEDURE USP_Select_BildateandTime_For_PrintOldBil(IN bilNo VARCHAR(30))
BEGIN
  SELECT TIMESTAMP(DATE(c.Billdate), TIME(c.CreatedAt)) AS Billdate FROM Customer_Bill_Details c
  WHERE c.BilNo = CAST(fn_num(bilNo) AS SIGNED)
  ORDER BY c.Sr DESC LIMIT 1;
END //

-- Refund (Form1_f): new figures of the refunded bill. Amounts arrive as text, Closingbalnce,
-- Profit (the code sends the VAT here) and Change as doubles, Billdate as DateTime.
CREATE OR REPLACE PROCEDURE USP_UpdateBilHisAfterrefund(
  IN BilNo VARCHAR(30), IN Billdate VARCHAR(40), IN EmID VARCHAR(20), IN Billamount VARCHAR(40),
  IN Overalldiscount VARCHAR(40), IN Receableamount VARCHAR(40), IN paidamount VARCHAR(40),
  IN Previouscredit VARCHAR(40), IN Closingbalnce VARCHAR(40), IN Profit VARCHAR(40),
  IN Remarks VARCHAR(200), IN Typeofsale VARCHAR(30), IN BillType VARCHAR(30), IN `Change` VARCHAR(40))
BEGIN
  UPDATE Customer_Bill_Details c
     SET c.EmID = COALESCE(EmID, c.EmID),
         c.Billamount = fn_num(Billamount), c.Overalldiscount = fn_num(Overalldiscount),
         c.Receableamount = fn_num(Receableamount), c.paidamount = fn_num(paidamount),
         c.Previouscredit = fn_num(Previouscredit), c.Closingbalnce = fn_num(Closingbalnce),
         c.VatAmount = fn_num(Profit),
         c.Profit = COALESCE((SELECT SUM(s.Profit) FROM Sold_Items_Details s WHERE s.BilNo = c.BilNo), 0),
         c.Notes = COALESCE(Remarks, ''), c.Typeofsale = COALESCE(Typeofsale, c.Typeofsale),
         c.BillType = COALESCE(NULLIF(BillType, ''), c.BillType), c.`Change` = fn_num(`Change`),
         c.RefundDate = COALESCE(fn_dt(Billdate), NOW())
   WHERE c.BilNo = CAST(fn_num(BilNo) AS SIGNED);
END //

-- =============================================================================================
-- Held bills and tables
-- =============================================================================================

-- Unhold button caption: held bills of an employee.
CREATE OR REPLACE PROCEDURE USP_Count_Noof_Holded_record(IN Emid VARCHAR(20))
BEGIN
  SELECT COUNT(*) AS Counting FROM Customer_Bill_Details c
  WHERE c.BillType = 'Hold' AND c.EmID = Emid;
END //

-- Employee selection: held bills of an employee: "BilNo", "Amount Without TAX", [15]=table no.
CREATE OR REPLACE PROCEDURE USP_Select_Holded_Bill_ForEmployee(IN EmId VARCHAR(20))
BEGIN
  SELECT c.BilNo, c.Billdate, c.CustomID, COALESCE(cu.FirstName, '') AS Name, c.EmID,
         c.Billamount AS `Amount Without TAX`, c.Overalldiscount, c.Receableamount, c.VatAmount,
         c.paidamount, c.BillType, c.OrderType AS Status, COALESCE(c.Notes, '') AS Remarks,
         c.Typeofsale, COALESCE(a.NoofPersion, '') AS NoofPersion,
         COALESCE(NULLIF(a.TableNo, ''), c.TableNo, '') AS TableNo
  FROM Customer_Bill_Details c
  LEFT JOIN Customer_Details cu ON CAST(cu.CID AS CHAR) = c.CustomID
  LEFT JOIN Active_Table_details a ON a.Sr = (SELECT MAX(a2.Sr) FROM Active_Table_details a2 WHERE a2.BillNo = c.BilNo)
  WHERE c.BillType = 'Hold' AND c.EmID = EmId
  ORDER BY c.BilNo;
END //

-- Unhold of one bill: BilNo, CustomID, Name (customer), Status (order type), Remarks (notes).
CREATE OR REPLACE PROCEDURE USP_Select_Holded_Bill_ForEmployee_baseonBilno(IN Bilno VARCHAR(30))
BEGIN
  SELECT c.BilNo, c.CustomID, COALESCE(cu.FirstName, '') AS Name, c.OrderType AS Status,
         COALESCE(c.Notes, '') AS Remarks, c.EmID, c.Billamount
  FROM Customer_Bill_Details c
  LEFT JOIN Customer_Details cu ON CAST(cu.CID AS CHAR) = c.CustomID
  WHERE c.BillType = 'Hold' AND c.BilNo = CAST(fn_num(Bilno) AS SIGNED);
END //

-- Hold with an order type: table row of the bill (removed again on unhold by inline SQL).
CREATE OR REPLACE PROCEDURE USP_Insert_ActivetableDetails(IN TableNo VARCHAR(20), IN SetttingTime DATETIME, IN BillNo VARCHAR(30), IN NoofPersion VARCHAR(10))
BEGIN
  INSERT INTO Active_Table_details (TableNo, SetttingTime, BillNo, NoofPersion)
  VALUES (COALESCE(TableNo, ''), COALESCE(SetttingTime, NOW()), CAST(fn_num(BillNo) AS SIGNED), COALESCE(NoofPersion, ''));
END //

DELIMITER ;
