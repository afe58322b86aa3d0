-- Procedures of the bill-line dialogs (price change, size/colour pick, voucher, discount,
-- related items, payment). Re-runnable: mariadb dbo < bill_dialogs.sql
SET SESSION sql_mode = 'MSSQL';
DELIMITER //

-- PriceUpdate_Module: a permanent price becomes the sale price of every stock row of the product.
CREATE OR REPLACE PROCEDURE USP_Update_Stock_Saleprice_baseon_PID(IN PID VARCHAR(20), IN Saleprice VARCHAR(30))
BEGIN
  UPDATE Stock_Info s SET s.Saleprice = CAST(Saleprice AS DECIMAL(18,2)) WHERE s.PID = CAST(PID AS SIGNED);
END //

-- SizesandcolordforsaleForm: the stock rows of a sized or coloured product.
CREATE OR REPLACE PROCEDURE USP_Select_SizeandColorStock_baseon_PID(IN PID VARCHAR(20))
BEGIN
  SELECT s.SID, s.Size, s.Color, s.AvailQty AS "Avail Qty", s.Saleprice, s.Purchaseprice, s.ExpDate, p.Brand
  FROM Stock_Info s JOIN Product_Details p ON p.PID = s.PID
  WHERE s.PID = CAST(PID AS SIGNED) ORDER BY s.SID;
END //

DELIMITER ;
