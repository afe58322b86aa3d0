-- RetailShop POS: what melneDex.Moodels.SaveDetails needs beyond the base procedures (bill row,
-- promotions, open-price products, shop VAT). Loaded after the base files; safe to run again.

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

-- Promotions: Qty units of the listed products (PIDs separated by commas) sell for Price.
CREATE TABLE IF NOT EXISTS Promotion_Details (
  ID               INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PromotionName    VARCHAR(100)  NOT NULL,
  PromotedProList  VARCHAR(500)  NOT NULL DEFAULT '',
  Qty              DECIMAL(18,3) NOT NULL DEFAULT 1,
  Price            DECIMAL(18,2) NOT NULL DEFAULT 0,
  StartDate        DATE          NOT NULL,
  EndDate          DATE          NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER //

-- SaveDetails.Insert_Customerbilhistory (Form1 Savestock): the bill row. Amounts typed in the
-- sale form arrive as text ("" = 0).
CREATE OR REPLACE PROCEDURE USP_Insert_Customer_Bill_Details(IN `Change` DOUBLE, IN Credit DOUBLE,
  IN Billdate DATETIME, IN CustomID VARCHAR(20), IN CompanyName VARCHAR(100), IN EmID VARCHAR(20),
  IN BilNo VARCHAR(20), IN Billamount VARCHAR(30), IN Overalldiscount VARCHAR(30),
  IN Receableamount VARCHAR(30), IN paidamount VARCHAR(30), IN Previouscredit VARCHAR(30),
  IN Closingbalnce DOUBLE, IN OrderType VARCHAR(30), IN Typeofsale VARCHAR(30),
  IN BillType VARCHAR(30), IN Notes TEXT, IN VatAmount DOUBLE, IN DeliveryDate DATETIME,
  IN AmountStatus VARCHAR(20), IN PartialPayment VARCHAR(60), IN DiscountReasonID VARCHAR(20))
BEGIN
  INSERT INTO Customer_Bill_Details (BilNo, Billdate, Billtime, CustomID, EmID, CompanyName,
    Billamount, Overalldiscount, Receableamount, paidamount, Previouscredit, Credit, Closingbalnce,
    VatAmount, `Change`, BillType, Typeofsale, OrderType, Notes, DeliveryDate, AmountStatus,
    PartialPayment, DiscountReasonID)
  VALUES (BilNo, Billdate, CURTIME(), CustomID, EmID, CompanyName,
    CAST(COALESCE(NULLIF(TRIM(Billamount), ''), '0') AS DECIMAL(18,2)),
    CAST(COALESCE(NULLIF(TRIM(Overalldiscount), ''), '0') AS DECIMAL(18,2)),
    CAST(COALESCE(NULLIF(TRIM(Receableamount), ''), '0') AS DECIMAL(18,2)),
    CAST(COALESCE(NULLIF(TRIM(paidamount), ''), '0') AS DECIMAL(18,2)),
    CAST(COALESCE(NULLIF(TRIM(Previouscredit), ''), '0') AS DECIMAL(18,2)),
    Credit, Closingbalnce, VatAmount, `Change`, BillType, Typeofsale, OrderType, Notes,
    DATE(DeliveryDate), AmountStatus, PartialPayment, DiscountReasonID);
END //

-- SaveDetails.checkandApplyoffer: today's promotions, in the columns of Form1's PromotionDT.
CREATE OR REPLACE PROCEDURE USP_Select_Active_Promotions(IN TodayDate DATE)
BEGIN
  SELECT p.PromotionName AS promotionName, p.PromotedProList AS promotedprolist, '' AS prodincart,
         p.Qty, p.Price AS price, p.StartDate, p.EndDate
  FROM Promotion_Details p
  WHERE TodayDate BETWEEN p.StartDate AND p.EndDate
  ORDER BY p.ID;
END //

-- SaveDetails.checkandApplyoffer: the bill's lines not yet in a promotion.
CREATE OR REPLACE PROCEDURE USP_Select_Solditems_forPromotion(IN BilNo VARCHAR(20))
BEGIN
  SELECT s.Sr, s.PID, s.Qty, s.Rate
  FROM Sold_Items_Details s
  WHERE s.BilNo = BilNo AND s.IsPromotionpro = '0'
  ORDER BY s.Sr;
END //

-- SaveDetails.checkandApplyoffer: adds the promotion's line (product PID, the price difference as
-- Amount) and ties it and the lines in Srlist together: PromotionID = the new line's Sr.
CREATE OR REPLACE PROCEDURE USP_Apply_Promotion(IN BilNo VARCHAR(20), IN PID VARCHAR(20),
  IN Amount DECIMAL(18,2), IN Srlist VARCHAR(1000))
BEGIN
  DECLARE newsr INT;
  INSERT INTO Sold_Items_Details (BilNo, PID, Psr, Rate, Qty, Amount, Profit, Vatamount,
    totalamountwithvat, Purchaseprice, Gname, KitchenStatus, BrandNameforgrp, IMINo,
    IsPromotionpro, PromotionID)
  VALUES (BilNo, PID, 0, Amount, 1, Amount, Amount, 0, Amount, 0, '0', 'Yes', '', '', '1', '');
  SET newsr = LAST_INSERT_ID();
  UPDATE Sold_Items_Details s SET s.IsPromotionpro = '1', s.PromotionID = newsr
   WHERE s.Sr = newsr OR FIND_IN_SET(s.Sr, Srlist) > 0;
END //

-- SaveDetails.getshopVat: the shop's VAT percentage (text).
CREATE OR REPLACE PROCEDURE USP_Select_ShopVat()
BEGIN
  SELECT s.Vatpercantage FROM Shop_Info s ORDER BY s.ID LIMIT 1;
END //

-- SaveDetails.SaveprowithName: the product an open-price line is sold under (a category, a
-- voucher, loyalty points, a promotion). Only IsNoVat "No" means VAT applies.
CREATE OR REPLACE PROCEDURE USP_Insert_Product_withName(IN PID BIGINT, IN Name VARCHAR(200),
  IN Vatpercentage VARCHAR(20), IN IsNoVat VARCHAR(30))
BEGIN
  INSERT INTO Product_Details (PID, Name, Vatpercentage, VatState, Ptype, IsNoVat)
  VALUES (PID, Name, CAST(COALESCE(NULLIF(TRIM(Vatpercentage), ''), '0') AS DECIMAL(6,2)),
    COALESCE((SELECT s.Vatstate FROM Shop_Info s ORDER BY s.ID LIMIT 1), 'Include'),
    'Non-Inventory', IF(IsNoVat = 'No', 'No', 'Yes'));
END //

DELIMITER ;
