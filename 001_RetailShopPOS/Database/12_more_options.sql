-- More options (More_options_form and what it opens): employee X/Z and detail reports, brand sale
-- report, vouchers, promotions, repair bookings, delivery orders, special prices.
-- Re-runnable: mariadb dbo < 12_more_options.sql
SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

-- Same definition as the sale area's (SaveDetails.checkandApplyoffer reads it).
CREATE TABLE IF NOT EXISTS Promotion_Details (
  ID               INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PromotionName    VARCHAR(100)  NOT NULL,
  PromotedProList  VARCHAR(500)  NOT NULL DEFAULT '',
  Qty              DECIMAL(18,3) NOT NULL DEFAULT 1,
  Price            DECIMAL(18,2) NOT NULL DEFAULT 0,
  StartDate        DATE          NOT NULL,
  EndDate          DATE          NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Repair bookings (BookingList).
CREATE TABLE IF NOT EXISTS Repair_Booking (
  ID            INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CustomerName  VARCHAR(100)  NOT NULL,
  Telephone     VARCHAR(30)   NOT NULL DEFAULT '',
  Device        VARCHAR(100)  NOT NULL,
  Problem       VARCHAR(255)  NOT NULL DEFAULT '',
  Charges       DECIMAL(18,2) NOT NULL DEFAULT 0,
  BookingDate   DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Status        VARCHAR(20)   NOT NULL DEFAULT 'Booked'
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- One row per shift: login to logout, or to the employee's next login, or to now.
CREATE OR REPLACE VIEW Employee_Shifts AS
SELECT l.Sr, l.Emid, l.StartDate, TIMESTAMP(l.StartDate, l.StartTime) AS Login,
       COALESCE(l.EndDate, (SELECT MIN(TIMESTAMP(n.StartDate, n.StartTime)) FROM Login_Logout n
                            WHERE n.Emid = l.Emid AND n.Sr > l.Sr), NOW()) AS Logout
FROM Login_Logout l;

-- A bill's time: its date with the time it was saved.
CREATE OR REPLACE VIEW Bill_Times AS
SELECT b.BilNo, b.EmID, b.CustomID, b.Billdate, b.BillType, b.OrderType, b.DeliveryDate, b.Notes,
       b.Receableamount, b.Credit, b.VatAmount, TIMESTAMP(DATE(b.Billdate), COALESCE(b.Billtime, TIME(b.Billdate))) AS BillAt
FROM Customer_Bill_Details b
WHERE b.BillType <> 'Hold';

DELIMITER //

-- EmployeeReport (X / Z report): sales of each shift started between the two dates.
CREATE OR REPLACE PROCEDURE USP_Select_EmployeeShift_Report(IN Fromdate DATETIME, IN Enddate DATETIME)
BEGIN
  SELECT sh.Emid AS "Employee ID", e.Name, sh.Login, sh.Logout, COUNT(b.BilNo) AS Bills,
         COALESCE(SUM(b.Receableamount), 0) AS Amount,
         COALESCE(SUM(CASE WHEN b.BillType = 'Cash' THEN b.Receableamount END), 0) AS Cash,
         COALESCE(SUM(CASE WHEN b.BillType = 'Card' THEN b.Receableamount END), 0) AS Card,
         COALESCE(SUM(b.Credit), 0) AS Credit, COALESCE(SUM(b.VatAmount), 0) AS VAT
  FROM Employee_Shifts sh
  LEFT JOIN Employee e ON e.EmID = sh.Emid
  LEFT JOIN Bill_Times b ON b.EmID = sh.Emid AND b.BillAt >= sh.Login AND b.BillAt <= sh.Logout
  WHERE sh.StartDate BETWEEN DATE(Fromdate) AND DATE(Enddate)
  GROUP BY sh.Sr, sh.Emid, e.Name, sh.Login, sh.Logout
  ORDER BY sh.Login;
END //

-- EmployeeReport (detail report): every line sold in those shifts.
CREATE OR REPLACE PROCEDURE USP_Select_EmployeeShift_DetailReport(IN Fromdate DATETIME, IN Enddate DATETIME)
BEGIN
  SELECT sh.Emid AS "Employee ID", e.Name, sh.Login, b.BilNo, b.BillAt AS "Bill Time", b.BillType,
         p.Name AS Product, s.Qty, s.Rate, s.totalamountwithvat AS Amount
  FROM Employee_Shifts sh
  LEFT JOIN Employee e ON e.EmID = sh.Emid
  JOIN Bill_Times b ON b.EmID = sh.Emid AND b.BillAt >= sh.Login AND b.BillAt <= sh.Logout
  JOIN Sold_Items_Details s ON s.BilNo = b.BilNo
  LEFT JOIN Product_Details p ON p.PID = s.PID
  WHERE sh.StartDate BETWEEN DATE(Fromdate) AND DATE(Enddate)
  ORDER BY sh.Login, b.BillAt, s.Sr;
END //

-- BrandSaleReportForm ("BrandSaleDataSet"): sales per brand of the bills dated between the two dates.
CREATE OR REPLACE PROCEDURE USP_Select_BrandwiseSale_Report(IN Fromdate DATETIME, IN Enddate DATETIME)
BEGIN
  SELECT p.Brand, SUM(s.Qty) AS Qty, SUM(s.totalamountwithvat) AS Amount, SUM(s.Profit) AS Profit
  FROM Sold_Items_Details s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE EXISTS (SELECT 1 FROM Bill_Times b WHERE b.BilNo = s.BilNo
                AND DATE(b.Billdate) BETWEEN DATE(Fromdate) AND DATE(Enddate))
  GROUP BY p.Brand
  ORDER BY p.Brand;
END //

-- CreateVoucherForm: customers to choose from, a blank (no customer) first.
CREATE OR REPLACE PROCEDURE USP_Select_Customer_ForCombo()
BEGIN
  SELECT x.CID, x.Name FROM (
    SELECT '' AS CID, '' AS Name, 0 AS k
    UNION ALL
    SELECT CAST(c.CID AS CHAR), TRIM(CONCAT(c.FirstName, ' ', c.LastName)), 1 FROM Customer_Details c) x
  ORDER BY x.k, x.Name;
END //

-- CreateVoucherForm: saves a voucher under the next number and returns that number.
CREATE OR REPLACE PROCEDURE USP_Insert_Voucher_Details(IN VoucherName VARCHAR(100), IN Amount VARCHAR(30),
  IN CID VARCHAR(20), IN MinBillAmount VARCHAR(30), IN ExpDate VARCHAR(30))
BEGIN
  DECLARE vno BIGINT;
  SELECT GREATEST(COALESCE(MAX(CAST(v.VoucherNumber AS UNSIGNED)), 0), 100000) + 1 INTO vno
  FROM Voucher_Details v WHERE v.VoucherNumber REGEXP '^[0-9]+$';
  INSERT INTO Voucher_Details (VoucherNumber, VoucherName, Amount, CID, MinBillAmount, IssueDate, ExpDate, isused)
  VALUES (vno, VoucherName, CAST(Amount AS DECIMAL(18,2)), CID, CAST(MinBillAmount AS DECIMAL(18,2)),
          CURDATE(), CAST(ExpDate AS DATE), '0');
  SELECT CAST(vno AS CHAR) AS VoucherNumber;
END //

-- PromitionList
CREATE OR REPLACE PROCEDURE USP_Select_Promotion_List()
BEGIN
  SELECT p.ID, p.PromotionName AS Name, p.PromotedProList AS Products, p.Qty, p.Price,
         p.StartDate AS "Start Date", p.EndDate AS "End Date"
  FROM Promotion_Details p ORDER BY p.ID DESC;
END //

CREATE OR REPLACE PROCEDURE USP_Insert_Promotion(IN PromotionName VARCHAR(100), IN PromotedProList VARCHAR(500),
  IN Qty DECIMAL(18,3), IN Price DECIMAL(18,2), IN StartDate DATE, IN EndDate DATE)
BEGIN
  INSERT INTO Promotion_Details (PromotionName, PromotedProList, Qty, Price, StartDate, EndDate)
  VALUES (PromotionName, PromotedProList, Qty, Price, StartDate, EndDate);
END //

CREATE OR REPLACE PROCEDURE USP_Delete_Promotion(IN ID VARCHAR(20))
BEGIN
  DELETE FROM Promotion_Details WHERE Promotion_Details.ID = ID;
END //

-- BookingList
CREATE OR REPLACE PROCEDURE USP_Select_Repair_Bookings()
BEGIN
  SELECT r.ID, r.CustomerName AS Customer, r.Telephone, r.Device, r.Problem, r.Charges,
         r.BookingDate AS "Booking Date", r.Status
  FROM Repair_Booking r ORDER BY r.Status = 'Delivered', r.ID DESC;
END //

CREATE OR REPLACE PROCEDURE USP_Insert_Repair_Booking(IN CustomerName VARCHAR(100), IN Telephone VARCHAR(30),
  IN Device VARCHAR(100), IN Problem VARCHAR(255), IN Charges VARCHAR(30))
BEGIN
  INSERT INTO Repair_Booking (CustomerName, Telephone, Device, Problem, Charges)
  VALUES (CustomerName, Telephone, Device, Problem, CAST(Charges AS DECIMAL(18,2)));
END //

CREATE OR REPLACE PROCEDURE USP_Update_Repair_Booking_Status(IN ID VARCHAR(20), IN Status VARCHAR(20))
BEGIN
  UPDATE Repair_Booking r SET r.Status = Status WHERE r.ID = ID;
END //

-- DeliveryFormDetails: the delivery bills due on a day.
CREATE OR REPLACE PROCEDURE USP_Select_Delivery_Orders(IN DeliveryDate DATE)
BEGIN
  SELECT b.BilNo AS "Bill No", b.BillAt AS "Bill Time", TRIM(CONCAT(COALESCE(c.FirstName, ''), ' ', COALESCE(c.LastName, ''))) AS Customer,
         c.Telephone, TRIM(CONCAT(COALESCE(c.HouseNo, ''), ' ', COALESCE(c.Address, ''), ' ', COALESCE(c.Area, ''), ' ', COALESCE(c.City, ''))) AS Address,
         b.Receableamount AS Amount, b.BillType AS Payment, b.Notes
  FROM Bill_Times b
  LEFT JOIN Customer_Details c ON CAST(c.CID AS CHAR) = b.CustomID
  WHERE b.OrderType = 'DELIVERY' AND DATE(COALESCE(b.DeliveryDate, b.Billdate)) = DeliveryDate
  ORDER BY b.BillAt;
END //

-- update_cart_itemRates: the bill's lines, the rate as text to edit.
CREATE OR REPLACE PROCEDURE USP_Select_CartItems_ForSpecialPrice(IN Bilno VARCHAR(20))
BEGIN
  SELECT s.Sr, p.Name, s.Qty, CAST(s.Rate AS CHAR) AS Rate
  FROM Sold_Items_Details s JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BilNo = Bilno ORDER BY s.Sr;
END //

-- update_cart_itemRates: a line's new rate with its amount, profit, VAT and total worked out as
-- the sale form does (VAT per unit x qty; total adds it only when the product's VAT is Exclude).
CREATE OR REPLACE PROCEDURE USP_Update_Sold_Item_Rate(IN Sr VARCHAR(20), IN Rate VARCHAR(30))
BEGIN
  DECLARE r DECIMAL(18,2) DEFAULT CAST(Rate AS DECIMAL(18,2));
  UPDATE Sold_Items_Details s JOIN Product_Details p ON p.PID = s.PID
  SET s.Rate = r, s.Amount = r * s.Qty, s.Profit = (r - s.Purchaseprice) * s.Qty,
      s.Vatamount = p.Vatpercentage / 100 * r * s.Qty,
      s.totalamountwithvat = CASE p.VatState WHEN 'Exclude' THEN r * s.Qty * (1 + p.Vatpercentage / 100)
                                             WHEN 'Include' THEN r * s.Qty ELSE 0 END
  WHERE s.Sr = Sr;
END //

DELIMITER ;
