-- RetailShop POS procedures: stock rows (Stock_Info).
-- Prices arrive as culture text ("12.50") or doubles, quantities as "0" or doubles, dates as
-- DateTime; text is converted with fn_num / fn_dt (03a_functions.sql).

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

DELIMITER //

-- F1.2 (category sold as product), AP3 (stock tab), AQP (quick add).
CREATE OR REPLACE PROCEDURE USP_Insert_Stock_Info(
  IN InviceNo VARCHAR(50), IN PID VARCHAR(20), IN StockQty VARCHAR(30), IN AvailQty VARCHAR(30),
  IN Size VARCHAR(50), IN Amount VARCHAR(20), IN Color VARCHAR(50), IN Purchaseprice VARCHAR(30),
  IN Saleprice VARCHAR(30), IN ExpDate VARCHAR(40), IN BarcodeNo VARCHAR(100),
  IN Lastupdatedatetime VARCHAR(40))
BEGIN
  INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Size, Color, Amount, Purchaseprice,
    Saleprice, ExpDate, BarcodeNo, Lastupdatedatetime)
  VALUES (COALESCE(InviceNo, ''), CAST(fn_num(PID) AS SIGNED), fn_num(StockQty), fn_num(AvailQty),
    COALESCE(Size, ''), COALESCE(Color, ''), COALESCE(Amount, ''), fn_num(Purchaseprice),
    fn_num(Saleprice), DATE(fn_dt(ExpDate)), TRIM(COALESCE(BarcodeNo, '')),
    COALESCE(fn_dt(Lastupdatedatetime), NOW()));
END //

-- F1.4, PFBC, OFF: stock row to sell from: [0]=SID, [2]=Purchaseprice, [3]=Saleprice,
-- [4]=AvailQty (the row with stock left first).
CREATE OR REPLACE PROCEDURE USP_Select_StockInf(IN proid VARCHAR(20))
BEGIN
  SELECT s.SID, s.PID, s.Purchaseprice, s.Saleprice, s.AvailQty, s.StockQty, s.BarcodeNo,
         s.Size, s.Color, COALESCE(s.ExpDate, DATE '2099-12-31') AS ExpDate
  FROM Stock_Info s
  WHERE s.PID = CAST(fn_num(proid) AS SIGNED)
  ORDER BY (s.AvailQty > 0) DESC, s.SID;
END //

-- F1.4, PFBC, OFF (non-inventory sale): [0]=Purchaseprice, [1]=Saleprice, [2]=SID.
CREATE OR REPLACE PROCEDURE USP_Select_Saleandpurcsprice_Bason_PID(IN PID VARCHAR(20))
BEGIN
  SELECT s.Purchaseprice, s.Saleprice, s.SID, s.BarcodeNo
  FROM Stock_Info s
  WHERE s.PID = CAST(fn_num(PID) AS SIGNED)
  ORDER BY s.SID DESC
  LIMIT 1;
END //

-- AP2: stock totals of a product ("Stock Qty", "Avail Qty"); zeros when it has no stock rows.
CREATE OR REPLACE PROCEDURE USP_Select_StockandAvailQty(IN PID VARCHAR(20))
BEGIN
  SELECT COALESCE(SUM(s.StockQty), 0) AS `Stock Qty`, COALESCE(SUM(s.AvailQty), 0) AS `Avail Qty`
  FROM Stock_Info s
  WHERE s.PID = CAST(fn_num(PID) AS SIGNED);
END //

-- AP3 stock grid: [0]=SID (hidden), [2]=available quantity, column "Sale Price".
CREATE OR REPLACE PROCEDURE USP_Select_Stock_Details(IN PID VARCHAR(20))
BEGIN
  SELECT s.SID, s.StockQty AS `Stock Qty`, s.AvailQty AS `Avail Qty`,
         s.Purchaseprice AS `Purchase Price`, s.Saleprice AS `Sale Price`, s.Size, s.Color,
         s.BarcodeNo AS Barcode, s.ExpDate AS `Exp Date`, s.InviceNo AS `Invoice No`
  FROM Stock_Info s
  WHERE s.PID = CAST(fn_num(PID) AS SIGNED)
  ORDER BY s.SID;
END //

-- AP3 (edit stock row): BarcodeNo, Size, Color, InviceNo, Purchaseprice, Saleprice, ExpDate.
CREATE OR REPLACE PROCEDURE USP_Select_Stock_BaseON_StockID(IN SID VARCHAR(20))
BEGIN
  SELECT s.SID, s.PID, s.BarcodeNo, s.Size, s.Color, s.InviceNo, s.Purchaseprice, s.Saleprice,
         COALESCE(s.ExpDate, CURDATE()) AS ExpDate, s.StockQty, s.AvailQty
  FROM Stock_Info s
  WHERE s.SID = CAST(fn_num(SID) AS SIGNED);
END //

-- AP2: a product's stock row id (scalar; latest row).
CREATE OR REPLACE PROCEDURE USP_SelectStock_Sr_BaseonPID(IN PID VARCHAR(20))
BEGIN
  SELECT s.SID FROM Stock_Info s WHERE s.PID = CAST(fn_num(PID) AS SIGNED)
  ORDER BY s.SID DESC LIMIT 1;
END //

-- AP3: newest stock row id (Scalerrun).
CREATE OR REPLACE PROCEDURE USP_Slect_MaxStockSID()
BEGIN
  SELECT COALESCE(MAX(s.SID), 0) AS SID FROM Stock_Info s;
END //

-- AP3 (non-inventory product saved): prices, barcode and expiry on its stock row; creates the
-- row when the product has none.
CREATE OR REPLACE PROCEDURE USP_Update_Noninven_ItemPrices(
  IN PID VARCHAR(20), IN BarcodeNo VARCHAR(100), IN Purchaseprice VARCHAR(30),
  IN Saleprice VARCHAR(30), IN Amount VARCHAR(20), IN ExpDate VARCHAR(40), IN lastUpdate VARCHAR(40))
BEGIN
  DECLARE v_pid INT DEFAULT CAST(fn_num(PID) AS SIGNED);
  DECLARE v_sid INT DEFAULT NULL;
  SELECT MAX(s.SID) INTO v_sid FROM Stock_Info s WHERE s.PID = v_pid;
  IF v_sid IS NULL THEN
    INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Amount, Purchaseprice, Saleprice,
      ExpDate, BarcodeNo, Lastupdatedatetime)
    VALUES ('0', v_pid, 0, 0, COALESCE(Amount, ''), fn_num(Purchaseprice), fn_num(Saleprice),
      DATE(fn_dt(ExpDate)), TRIM(COALESCE(BarcodeNo, '')), COALESCE(fn_dt(lastUpdate), NOW()));
  ELSE
    UPDATE Stock_Info s
       SET s.BarcodeNo = TRIM(COALESCE(BarcodeNo, '')), s.Purchaseprice = fn_num(Purchaseprice),
           s.Saleprice = fn_num(Saleprice), s.Amount = COALESCE(Amount, ''),
           s.ExpDate = DATE(fn_dt(ExpDate)), s.Lastupdatedatetime = COALESCE(fn_dt(lastUpdate), NOW())
     WHERE s.SID = v_sid;
  END IF;
END //

-- F1.5 UpdateStock (bill paid/held): takes the sold quantity off the stock row.
CREATE OR REPLACE PROCEDURE USP_Update_Stock_After_Sale(IN PID VARCHAR(20), IN SID VARCHAR(30), IN Saleqty VARCHAR(30))
BEGIN
  UPDATE Stock_Info s
     SET s.AvailQty = s.AvailQty - fn_num(Saleqty), s.Lastupdatedatetime = NOW()
   WHERE s.SID = CAST(fn_num(SID) AS SIGNED);
END //

-- F1.7 refund: puts the refunded quantity (sent as @AvailQty) back on the stock row.
CREATE OR REPLACE PROCEDURE USP_Update_StockAfter_Refund(IN AvailQty VARCHAR(30), IN SID VARCHAR(30))
BEGIN
  UPDATE Stock_Info s
     SET s.AvailQty = s.AvailQty + fn_num(AvailQty), s.Lastupdatedatetime = NOW()
   WHERE s.SID = CAST(fn_num(SID) AS SIGNED);
END //

-- F1.4, PFBC, OFF (quantity typed for a bill line): "AvailQty" of the stock row behind the
-- sold line whose Sr is sent as @Psr. No row for lines without stock (Psr 0).
CREATE OR REPLACE PROCEDURE USP_Select_Availqty_for_increasingqty(IN Psr VARCHAR(30))
BEGIN
  SELECT st.AvailQty, st.SID
  FROM Sold_Items_Details so
  JOIN Stock_Info st ON st.SID = so.Psr
  WHERE so.Sr = CAST(fn_num(Psr) AS SIGNED);
END //

-- F1.3 (Multi Barcode): available quantity of a product (all its stock rows).
CREATE OR REPLACE PROCEDURE USP_Select_Availqty_for_increasingqty_PID(IN PID VARCHAR(20))
BEGIN
  SELECT SUM(s.AvailQty) AS AvailQty
  FROM Stock_Info s
  WHERE s.PID = CAST(fn_num(PID) AS SIGNED) AND TRIM(PID) <> ''
  HAVING COUNT(*) > 0;
END //

-- F1.3: available quantity behind a barcode (the row a scan sells from).
CREATE OR REPLACE PROCEDURE USP_Select_Availqty_for_increasingqty_baseonBarcode(IN Barcode VARCHAR(100))
BEGIN
  SELECT s.AvailQty, s.SID, s.PID
  FROM Stock_Info s
  WHERE s.BarcodeNo = TRIM(Barcode) AND TRIM(Barcode) <> ''
  ORDER BY (s.AvailQty > 0) DESC, s.SID
  LIMIT 1;
END //

-- F1.4, PFBC, OFF: expiry date of a non-inventory product, as a DateTime scalar (never NULL).
CREATE OR REPLACE PROCEDURE USP_Select_Non_Inventory_ProexpDate(IN ProId VARCHAR(20))
BEGIN
  SELECT COALESCE((SELECT s.ExpDate FROM Stock_Info s
                   WHERE s.PID = CAST(fn_num(ProId) AS SIGNED) AND s.ExpDate IS NOT NULL
                   ORDER BY s.SID DESC LIMIT 1), DATE '2099-12-31') AS ExpDate;
END //

-- All-stock report (RDLC dataset "AllavailStockDataSet").
CREATE OR REPLACE PROCEDURE USP_Select_OverAllStock_forPrint()
BEGIN
  SELECT p.PID, p.Name, p.Category, p.Brand, s.BarcodeNo, s.Size, s.Color, s.StockQty,
         s.AvailQty, s.Purchaseprice, s.Saleprice, s.ExpDate,
         ROUND(s.AvailQty * s.Purchaseprice, 2) AS StockValue
  FROM Stock_Info s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE p.Ptype = 'Inventory'
  ORDER BY p.Category, p.Name, s.SID;
END //

DELIMITER ;
