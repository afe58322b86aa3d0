-- Dialogs opened by the POS window and the tanning screen: customers, old bills, held bills,
-- tables, expenses, salon bookings and tanning beds. Re-runnable; loaded after the base schema.

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS Expense_Details (
  Sr           INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ExpenseDate  DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  EmID         VARCHAR(20)   NOT NULL DEFAULT '',
  ExpenseType  VARCHAR(30)   NOT NULL DEFAULT 'Payout',   -- Payout / Expense
  Amount       DECIMAL(18,2) NOT NULL DEFAULT 0,
  Details      VARCHAR(255)  NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Salon_Booking (
  BookingID    INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CID          VARCHAR(20)  NOT NULL DEFAULT '',
  BookingDate  DATE         NOT NULL,
  BookingTime  VARCHAR(10)  NOT NULL DEFAULT '',
  Service      VARCHAR(100) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER //

-- Customer_Details / SearchCutsomerForm: customers whose name or telephone holds the text.
CREATE OR REPLACE PROCEDURE USP_Search_Customer_List(IN Search VARCHAR(100))
BEGIN
  SELECT c.CID, TRIM(CONCAT(c.FirstName, ' ', c.LastName)) AS Name, c.Telephone, c.Address,
         c.Area, COALESCE(t.Minuts, 0) AS Minuts, c.Points
  FROM Customer_Details c LEFT JOIN Tinning_TotalMinuts t ON t.CID = c.CID
  WHERE CONCAT(c.FirstName, ' ', c.LastName, ' ', c.Telephone) LIKE CONCAT('%', Search, '%')
  ORDER BY c.FirstName, c.LastName;
END //

-- Add_Customer: one customer's fields, named as the form's boxes.
CREATE OR REPLACE PROCEDURE USP_Select_Customer_For_Edit(IN CID VARCHAR(20))
BEGIN
  SELECT c.FirstName, c.LastName, c.Telephone, c.HouseNo, c.Address, c.Area, c.City,
         c.CreditLimit, c.Discount
  FROM Customer_Details c WHERE c.CID = CID;
END //

-- Add_Customer (caller ID): the customer with this telephone number.
CREATE OR REPLACE PROCEDURE USP_Select_CID_baseon_Telephone(IN Telephone VARCHAR(30))
BEGIN
  SELECT c.CID FROM Customer_Details c WHERE c.Telephone = Telephone ORDER BY c.CID LIMIT 1;
END //

-- Add_Customer: adds a customer (CID '') with an empty tanning account, or updates one.
-- Returns the customer's CID.
CREATE OR REPLACE PROCEDURE USP_Save_Customer_Details(IN CID VARCHAR(20), IN FirstName VARCHAR(100),
  IN LastName VARCHAR(100), IN Telephone VARCHAR(30), IN HouseNo VARCHAR(30), IN Address VARCHAR(200),
  IN Area VARCHAR(100), IN City VARCHAR(100), IN CreditLimit VARCHAR(20), IN Discount VARCHAR(20))
BEGIN
  IF CID = '' THEN
    INSERT INTO Customer_Details (FirstName, LastName, Telephone, HouseNo, Address, Area, City, CreditLimit, Discount)
    VALUES (FirstName, LastName, Telephone, HouseNo, Address, Area, City, CreditLimit, Discount);
    SET CID = LAST_INSERT_ID();
    INSERT INTO Tinning_TotalMinuts (CID, Minuts) VALUES (CID, 0);
  ELSE
    UPDATE Customer_Details c SET c.FirstName = FirstName, c.LastName = LastName, c.Telephone = Telephone,
      c.HouseNo = HouseNo, c.Address = Address, c.Area = Area, c.City = City,
      c.CreditLimit = CreditLimit, c.Discount = Discount
    WHERE c.CID = CID;
  END IF;
  SELECT CID;
END //

-- CustomerBilDetailForm: finished bills, newest first; CID '' = every customer.
CREATE OR REPLACE PROCEDURE USP_Select_Customer_Bills(IN CID VARCHAR(20), IN Search VARCHAR(100))
BEGIN
  SELECT b.BilNo, b.Billdate AS Date, b.CustomID AS CID,
         TRIM(CONCAT(COALESCE(c.FirstName, ''), ' ', COALESCE(c.LastName, ''))) AS Name,
         b.Receableamount AS Amount, b.BillType
  FROM Customer_Bill_Details b LEFT JOIN Customer_Details c ON CAST(c.CID AS CHAR) = b.CustomID
  WHERE b.BillType <> 'Hold' AND (CID = '' OR b.CustomID = CID)
    AND CONCAT(b.BilNo, ' ', COALESCE(c.FirstName, ''), ' ', COALESCE(c.LastName, '')) LIKE CONCAT('%', Search, '%')
  ORDER BY b.BilNo DESC LIMIT 200;
END //

-- Holded_Record_Form: this employee's held bills.
CREATE OR REPLACE PROCEDURE USP_Select_Holded_Records(IN Emid VARCHAR(20))
BEGIN
  SELECT b.BilNo, b.Billdate AS Date, b.CustomID AS CID,
         TRIM(CONCAT(COALESCE(c.FirstName, ''), ' ', COALESCE(c.LastName, ''))) AS Name,
         b.OrderType, b.TableNo, b.Receableamount AS Amount
  FROM Customer_Bill_Details b LEFT JOIN Customer_Details c ON CAST(c.CID AS CHAR) = b.CustomID
  WHERE b.BillType = 'Hold' AND b.EmID = Emid
  ORDER BY b.BilNo;
END //

-- ShowTables: tables holding a bill that is still on hold.
CREATE OR REPLACE PROCEDURE USP_Select_Active_Tables()
BEGIN
  SELECT a.TableNo, a.BillNo, a.NoofPersion
  FROM Active_Table_details a
  JOIN Customer_Bill_Details b ON b.BilNo = a.BillNo AND b.BillType = 'Hold'
  WHERE a.TableNo <> '';
END //

-- ShowTables: a free table gets the bill as a held dine-in bill; a busy table takes the bill's
-- lines onto its own bill. Returns the table's bill number.
CREATE OR REPLACE PROCEDURE USP_Send_Bill_To_Table(IN BillNo VARCHAR(20), IN TableNo VARCHAR(20),
  IN NoofPersion VARCHAR(10), IN EmID VARCHAR(20))
BEGIN
  DECLARE tablebill BIGINT;
  SET tablebill = (SELECT a.BillNo FROM Active_Table_details a
                   JOIN Customer_Bill_Details b ON b.BilNo = a.BillNo AND b.BillType = 'Hold'
                   WHERE a.TableNo = TableNo LIMIT 1);
  IF tablebill IS NULL THEN
    SET tablebill = BillNo;
    INSERT INTO Customer_Bill_Details (BilNo, EmID, BillType, Typeofsale, OrderType, TableNo)
    VALUES (tablebill, EmID, 'Hold', 'Kitchen', 'Dine in', TableNo);
    INSERT INTO Active_Table_details (TableNo, SetttingTime, BillNo, NoofPersion)
    VALUES (TableNo, NOW(), tablebill, NoofPersion);
  ELSE
    UPDATE Sold_Items_Details s SET s.BilNo = tablebill WHERE s.BilNo = BillNo;
  END IF;
  UPDATE Customer_Bill_Details b
  SET b.Billamount = (SELECT COALESCE(SUM(s.Amount), 0) FROM Sold_Items_Details s WHERE s.BilNo = tablebill),
      b.Receableamount = b.Billamount
  WHERE b.BilNo = tablebill AND b.BillType = 'Hold';
  SELECT tablebill AS BillNo;
END //

-- ShowTables: the table's bill goes to payment, so the table is free again.
CREATE OR REPLACE PROCEDURE USP_Free_Table(IN BillNo VARCHAR(20))
BEGIN
  DELETE a FROM Active_Table_details a WHERE a.BillNo = BillNo;
  SELECT BillNo;
END //

-- ExpenseForm: one payout or expense.
CREATE OR REPLACE PROCEDURE USP_Insert_Expense(IN EmID VARCHAR(20), IN ExpenseType VARCHAR(30),
  IN Amount VARCHAR(20), IN Details VARCHAR(255))
BEGIN
  INSERT INTO Expense_Details (EmID, ExpenseType, Amount, Details) VALUES (EmID, ExpenseType, Amount, Details);
  SELECT LAST_INSERT_ID() AS Sr;
END //

-- BookingdetailsAll: the salon bookings of one day.
CREATE OR REPLACE PROCEDURE USP_Select_Salon_Bookings(IN BookingDate DATETIME)
BEGIN
  SELECT s.BookingID, s.BookingTime AS Time, s.CID,
         TRIM(CONCAT(COALESCE(c.FirstName, ''), ' ', COALESCE(c.LastName, ''))) AS Name, s.Service
  FROM Salon_Booking s LEFT JOIN Customer_Details c ON CAST(c.CID AS CHAR) = s.CID
  WHERE s.BookingDate = DATE(BookingDate)
  ORDER BY s.BookingTime;
END //

-- BadroomsForm: beds in use, with the seconds left (0 when the session is over).
CREATE OR REPLACE PROCEDURE USP_Select_Active_Tanning_Beds()
BEGIN
  SELECT t.bedno, t.CID, t.Cname, t.Startingtime, t.availableminuts, t.usedminuts,
         GREATEST(TIMESTAMPDIFF(SECOND, NOW(), t.Endingtime), 0) AS Remaningseconds
  FROM Active_Tanning_Bed t;
END //

DELIMITER ;
