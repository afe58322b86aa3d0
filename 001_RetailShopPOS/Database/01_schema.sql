-- RetailShop POS: MariaDB schema (stands in for the SQL Server database).
-- Loaded with `mariadb dbo < 01_schema.sql` (see load.sh); safe to run again: every table is
-- dropped and created afresh, and 02_seed.sql puts the start rows back.
-- The database is named `dbo`, so the C# code's [dbo].[Table] and bare [Table] reach the same
-- table. Column names follow what the C# inline SQL and the procedures (03_procedures*.sql) use.

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

DROP TABLE IF EXISTS Product_Details, Stock_Info, Multi_barcodesystem, Sold_Items_Details,
  Customer_Bill_Details, Customer_Details, Discount_Reason, Category_Details, Group_Ristrication,
  Group_Inside_Products, Active_Offers, Related_Products, Active_Table_details, Employee,
  Employee_Roles, Login_Logout, Shop_Info, Settings, Language_Words, Voucher_Details,
  Company_Details, Tinning_TotalMinuts, Active_Tanning_Bed, Tanning_Used_Minutes,
  Customer_Products, NewsPaper_Delivered_Details, sms_text, LicenceKeys, App_Updates;

-- Products. PID is chosen by the program (MAX(PID)+1 from USP_Select_MaxProductID).
-- Flags that the code reads with Convert.ToBoolean are TINYINT(1) (MySqlConnector → bool).
CREATE TABLE Product_Details (
  PID                       INT           NOT NULL PRIMARY KEY,
  Name                      VARCHAR(200)  NOT NULL DEFAULT '',
  PDescription              TEXT          NULL,
  Category                  VARCHAR(100)  NOT NULL DEFAULT '',
  Scategory                 VARCHAR(100)  NOT NULL DEFAULT '',
  SScategeory               VARCHAR(100)  NOT NULL DEFAULT '',
  Brand                     VARCHAR(100)  NOT NULL DEFAULT '',
  GroupName                 VARCHAR(100)  NOT NULL DEFAULT '0',
  Vatpercentage             DECIMAL(6,2)  NOT NULL DEFAULT 0,
  VatState                  VARCHAR(10)   NOT NULL DEFAULT 'Include',   -- Include / Exclude
  Ptype                     VARCHAR(20)   NOT NULL DEFAULT 'Inventory', -- Inventory / Non-Inventory
  Weight                    VARCHAR(50)   NOT NULL DEFAULT '',
  QtyAlret                  VARCHAR(20)   NOT NULL DEFAULT '',
  IsColord                  TINYINT(1)    NOT NULL DEFAULT 0,
  Issized                   TINYINT(1)    NOT NULL DEFAULT 0,
  Isactiveoffer             TINYINT(1)    NOT NULL DEFAULT 0,
  Isexpiryproduct           TINYINT(1)    NOT NULL DEFAULT 0,
  IsQtyalret                TINYINT(1)    NOT NULL DEFAULT 0,
  UnderAlret                TINYINT(1)    NOT NULL DEFAULT 0,
  Comboproduct              TINYINT(1)    NOT NULL DEFAULT 0,
  Isscaleproduct            TINYINT(1)    NOT NULL DEFAULT 0,
  IsUseweighingscalebarcode TINYINT(1)    NOT NULL DEFAULT 0,
  IsNoVat                   VARCHAR(3)    NOT NULL DEFAULT 'No',  -- Yes / No
  OferinQty                 VARCHAR(3)    NOT NULL DEFAULT 'No',
  PerKGweight               VARCHAR(3)    NOT NULL DEFAULT 'No',
  PImage                    LONGBLOB      NULL,
  SecondImage               LONGBLOB      NULL,
  Location                  VARCHAR(100)  NOT NULL DEFAULT '',
  ProStatus                 VARCHAR(50)   NOT NULL DEFAULT '',
  SortingOrder              INT           NOT NULL DEFAULT 0,
  procolor                  VARCHAR(30)   NOT NULL DEFAULT 'White',
  txtcolor                  VARCHAR(30)   NOT NULL DEFAULT 'Black',
  PrinterName               VARCHAR(100)  NOT NULL DEFAULT '',  -- kitchen caption (capprint1-4)
  IsPrint                   VARCHAR(10)   NOT NULL DEFAULT 'Both',
  SupplierName              VARCHAR(100)  NOT NULL DEFAULT '',
  SupplierID                VARCHAR(20)   NOT NULL DEFAULT '',
  Minuts                    INT           NOT NULL DEFAULT 0,    -- tanning minutes sold with it
  NoofBoxprinting           INT           NULL DEFAULT 1,
  ProductInfo               TEXT          NULL,
  Ingredient                TEXT          NULL,
  batchNo                   VARCHAR(50)   NULL DEFAULT '',
  KEY ix_prod_name (Name),
  KEY ix_prod_cat (Category, Scategory, SScategeory)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Stock rows (one or more per product). SID is the "Psr" kept on a sold line.
CREATE TABLE Stock_Info (
  SID                 INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  InviceNo            VARCHAR(50)   NOT NULL DEFAULT '',
  PID                 INT           NOT NULL,
  StockQty            DOUBLE        NOT NULL DEFAULT 0,
  AvailQty            DOUBLE        NOT NULL DEFAULT 0,
  Size                VARCHAR(50)   NOT NULL DEFAULT '',
  Color               VARCHAR(50)   NOT NULL DEFAULT '',
  Amount              VARCHAR(20)   NOT NULL DEFAULT '',
  Purchaseprice       DECIMAL(18,2) NOT NULL DEFAULT 0,
  Saleprice           DECIMAL(18,2) NOT NULL DEFAULT 0,
  ExpDate             DATE          NULL,
  BarcodeNo           VARCHAR(100)  NOT NULL DEFAULT '',
  Lastupdatedatetime  DATETIME      NULL,
  KEY ix_stock_pid (PID),
  KEY ix_stock_barcode (BarcodeNo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Extra barcodes / IMEI numbers of a product (inline SQL in AddProduct: PID, recordid, IMI, Colorof, Size).
CREATE TABLE Multi_barcodesystem (
  Sr        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PID       INT          NOT NULL,
  recordid  SMALLINT     NOT NULL DEFAULT 0,
  IMI       VARCHAR(100) NOT NULL DEFAULT '',
  Colorof   VARCHAR(50)  NOT NULL DEFAULT '',
  Size      VARCHAR(50)  NOT NULL DEFAULT '',
  KEY ix_mb_pid (PID),
  KEY ix_mb_imi (IMI)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Lines of a bill (written while the bill is being built, before its header exists).
CREATE TABLE Sold_Items_Details (
  Sr                  INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BilNo               BIGINT        NOT NULL,
  PID                 INT           NOT NULL,
  Psr                 INT           NOT NULL DEFAULT 0,   -- Stock_Info.SID, 0 = none
  Rate                DECIMAL(18,2) NOT NULL DEFAULT 0,
  Qty                 DOUBLE        NOT NULL DEFAULT 1,
  Amount              DECIMAL(18,2) NOT NULL DEFAULT 0,   -- qty x rate, without added VAT
  Profit              DECIMAL(18,2) NOT NULL DEFAULT 0,
  Vatamount           DECIMAL(18,2) NOT NULL DEFAULT 0,
  totalamountwithvat  DECIMAL(18,2) NOT NULL DEFAULT 0,
  Purchaseprice       DECIMAL(18,2) NOT NULL DEFAULT 0,
  Gname               VARCHAR(100)  NOT NULL DEFAULT '0', -- '0' = main line, else modifier group
  KitchenStatus       VARCHAR(10)   NOT NULL DEFAULT 'Yes',
  BrandNameforgrp     VARCHAR(100)  NOT NULL DEFAULT '',
  IMINo               VARCHAR(100)  NOT NULL DEFAULT '',
  IsPromotionpro      VARCHAR(5)    NOT NULL DEFAULT '0',
  PromotionID         VARCHAR(50)   NOT NULL DEFAULT '',
  Proremarks          TEXT          NULL,
  SaleDate            DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY ix_sold_bil (BilNo),
  KEY ix_sold_pid (PID),
  KEY ix_sold_imi (IMINo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Bill headers. BillType 'Hold' = held bill; OrderType is read back as "Remarks"/"Status".
CREATE TABLE Customer_Bill_Details (
  Sr                INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BilNo             BIGINT        NOT NULL,
  Billdate          DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Billtime          TIME          NULL,
  CustomID          VARCHAR(20)   NOT NULL DEFAULT '',
  EmID              VARCHAR(20)   NOT NULL DEFAULT '',
  CompanyName       VARCHAR(100)  NOT NULL DEFAULT '',
  Billamount        DECIMAL(18,2) NOT NULL DEFAULT 0,  -- subtotal
  Overalldiscount   DECIMAL(18,2) NOT NULL DEFAULT 0,
  Receableamount    DECIMAL(18,2) NOT NULL DEFAULT 0,  -- total after discount (+VAT when Exclude)
  paidamount        DECIMAL(18,2) NOT NULL DEFAULT 0,
  Previouscredit    DECIMAL(18,2) NOT NULL DEFAULT 0,
  Credit            DECIMAL(18,2) NOT NULL DEFAULT 0,
  Closingbalnce     DECIMAL(18,2) NOT NULL DEFAULT 0,
  Profit            DECIMAL(18,2) NOT NULL DEFAULT 0,
  VatAmount         DECIMAL(18,2) NOT NULL DEFAULT 0,
  `Change`          DECIMAL(18,2) NOT NULL DEFAULT 0,
  BillType          VARCHAR(30)   NOT NULL DEFAULT 'Cash',       -- Cash/Card/Credit/Other/Hold/SPLIT PAYMENT
  Typeofsale        VARCHAR(30)   NOT NULL DEFAULT 'Local Sale', -- Local Sale / Sale Return
  OrderType         VARCHAR(30)   NOT NULL DEFAULT '',           -- TAKEAWAY / COLLECTION / DELIVERY / DINE IN
  Notes             TEXT          NULL,
  DeliveryDate      DATE          NULL,
  AmountStatus      VARCHAR(20)   NOT NULL DEFAULT '',
  PartialPayment    VARCHAR(60)   NOT NULL DEFAULT '',           -- "cash,card"
  DiscountReasonID  VARCHAR(20)   NOT NULL DEFAULT '',
  TableNo           VARCHAR(20)   NOT NULL DEFAULT '',
  TokenNo           VARCHAR(20)   NOT NULL DEFAULT '',
  CreatedAt         DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,  -- when the row was saved
  RefundDate        DATETIME      NULL,
  KEY ix_bill_no (BilNo),
  KEY ix_bill_date (Billdate),
  KEY ix_bill_emp (EmID, BillType)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Customer_Details (
  CID             INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FirstName       VARCHAR(100)  NOT NULL DEFAULT '',
  LastName        VARCHAR(100)  NOT NULL DEFAULT '',
  Telephone       VARCHAR(30)   NOT NULL DEFAULT '',
  Email           VARCHAR(100)  NOT NULL DEFAULT '',
  HouseNo         VARCHAR(30)   NOT NULL DEFAULT '',
  Address         VARCHAR(200)  NOT NULL DEFAULT '',
  Area            VARCHAR(100)  NOT NULL DEFAULT '',   -- post code / area
  City            VARCHAR(100)  NOT NULL DEFAULT '',
  Credit          DECIMAL(18,2) NOT NULL DEFAULT 0,    -- current balance owed
  CreditLimit     DECIMAL(18,2) NOT NULL DEFAULT 0,
  Discount        DECIMAL(6,2)  NOT NULL DEFAULT 0,    -- percent
  Points          DECIMAL(18,2) NOT NULL DEFAULT 0,
  Collectiondate  DATE          NULL,
  CollectionTime  VARCHAR(20)   NOT NULL DEFAULT '',
  CreatedDate     DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Discount_Reason (
  ID     INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Label  VARCHAR(100) NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Lookup lists ("Category", "Sub Category", "Sub Sub Category", "Brand", "Product Color",
-- "VAT Percentage" whose Name is the rate) and the button style of each category.
CREATE TABLE Category_Details (
  Sr          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CatType     VARCHAR(30)  NOT NULL,
  Name        VARCHAR(100) NOT NULL,
  ParentName  VARCHAR(100) NOT NULL DEFAULT '',
  BackColor   VARCHAR(30)  NOT NULL DEFAULT 'SteelBlue',   -- Color.FromName
  TextColor   VARCHAR(30)  NOT NULL DEFAULT 'White',
  Image       LONGBLOB     NULL,
  CatasPro    VARCHAR(3)   NOT NULL DEFAULT 'No',
  Height      SMALLINT     NOT NULL DEFAULT 90,
  Width       SMALLINT     NOT NULL DEFAULT 130,
  CatTax      VARCHAR(10)  NOT NULL DEFAULT 'VAT',          -- VAT / NON VAT
  Underage    VARCHAR(3)   NOT NULL DEFAULT 'No',
  weblink     VARCHAR(255) NOT NULL DEFAULT '',
  SortingOrder INT         NOT NULL DEFAULT 0,
  UNIQUE KEY ux_cat (CatType, Name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Modifier groups ("Groups") and their selection rules.
CREATE TABLE Group_Ristrication (
  GName      VARCHAR(100) NOT NULL PRIMARY KEY,
  ForceSele  VARCHAR(3)   NOT NULL DEFAULT 'No',
  MultiSele  VARCHAR(3)   NOT NULL DEFAULT 'Yes',
  MinSele    SMALLINT     NOT NULL DEFAULT 0,
  MaxSele    SMALLINT     NOT NULL DEFAULT 10,
  ForeColor  VARCHAR(20)  NOT NULL DEFAULT '#000000',  -- HTML colours
  BackColor  VARCHAR(20)  NOT NULL DEFAULT '#FFD700',
  SortingOrder INT        NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Which groups a product opens in the offers popup.
CREATE TABLE Group_Inside_Products (
  Sr       INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PID      INT          NOT NULL,
  Gname    VARCHAR(100) NOT NULL,
  orderNo  VARCHAR(10)  NOT NULL DEFAULT '',
  KEY ix_gip_pid (PID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Quantity-band prices of a product ("low-high" in QtyRange).
CREATE TABLE Active_Offers (
  ID         INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PID        INT           NOT NULL,
  SID        INT           NOT NULL DEFAULT 0,
  Price      DECIMAL(18,2) NOT NULL DEFAULT 0,
  QtyRange   VARCHAR(30)   NOT NULL DEFAULT '1-1',
  StartDate  DATE          NULL,
  EndDate    DATE          NULL,
  IsActive   TINYINT(1)    NOT NULL DEFAULT 1,
  KEY ix_offer_pid (PID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Related_Products (
  Sr          INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PID         INT NOT NULL,
  RelatedPID  INT NOT NULL,
  KEY ix_rel_pid (PID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Tables in use (inline SQL deletes by BillNo).
CREATE TABLE Active_Table_details (
  Sr            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TableNo       VARCHAR(20)  NOT NULL DEFAULT '',
  SetttingTime  DATETIME     NULL,
  BillNo        BIGINT       NOT NULL,
  NoofPersion   VARCHAR(10)  NOT NULL DEFAULT '',
  KEY ix_atd_bill (BillNo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Employee (
  EmID         VARCHAR(20)  NOT NULL PRIMARY KEY,
  Password     VARCHAR(100) NOT NULL DEFAULT '',
  Name         VARCHAR(100) NOT NULL DEFAULT '',
  Accessgroup  VARCHAR(50)  NOT NULL DEFAULT 'User',
  Telephone    VARCHAR(30)  NOT NULL DEFAULT '',
  Address      VARCHAR(200) NOT NULL DEFAULT '',
  Email        VARCHAR(100) NOT NULL DEFAULT '',
  ButtonColor  VARCHAR(30)  NOT NULL DEFAULT 'LightBlue',   -- Color.FromName
  IsActive     TINYINT(1)   NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- One row per employee and role; RoleName is the English key GetandSetEmployeeRole looks up.
CREATE TABLE Employee_Roles (
  Sr        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EmID      VARCHAR(20)  NOT NULL,
  RoleName  VARCHAR(60)  NOT NULL,
  Value     VARCHAR(60)  NOT NULL DEFAULT 'No',
  UNIQUE KEY ux_role (EmID, RoleName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Login_Logout (
  Sr         INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Emid       VARCHAR(20)  NOT NULL,
  StartDate  DATE         NOT NULL,
  StartTime  TIME         NOT NULL,
  EndDate    DATETIME     NULL,
  EndTime    TIME         NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Single row: the shop details printed on bills (ShoopinfoForReportscls) and its logo.
CREATE TABLE Shop_Info (
  ID                         INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ShopName                   VARCHAR(150) NOT NULL DEFAULT '',
  address                    VARCHAR(200) NOT NULL DEFAULT '',
  address2                   VARCHAR(200) NOT NULL DEFAULT '',
  PostCode                   VARCHAR(20)  NOT NULL DEFAULT '',
  ContectNo                  VARCHAR(50)  NOT NULL DEFAULT '',
  Email                      VARCHAR(100) NOT NULL DEFAULT '',
  ReciptTex                  VARCHAR(255) NOT NULL DEFAULT '',
  VatNo                      VARCHAR(50)  NOT NULL DEFAULT '',
  Country                    VARCHAR(60)  NOT NULL DEFAULT '',
  Fax                        VARCHAR(50)  NOT NULL DEFAULT '',
  City                       VARCHAR(60)  NOT NULL DEFAULT '',
  StartTime                  VARCHAR(20)  NOT NULL DEFAULT '',
  EndTime                    VARCHAR(20)  NOT NULL DEFAULT '',
  Vatpercantage              VARCHAR(10)  NOT NULL DEFAULT '0',
  Vatstate                   VARCHAR(10)  NOT NULL DEFAULT 'Include',
  Weblink                    VARCHAR(200) NOT NULL DEFAULT '',
  crancysign                 VARCHAR(10)  NOT NULL DEFAULT '',
  NoofproductLoadinSaleform  VARCHAR(10)  NOT NULL DEFAULT '20',
  secondcrncy                VARCHAR(10)  NOT NULL DEFAULT 'No',
  crncyAmount                VARCHAR(20)  NOT NULL DEFAULT '0',
  Language                   VARCHAR(30)  NOT NULL DEFAULT 'English',
  expafterdays               VARCHAR(10)  NOT NULL DEFAULT '3',
  Image                      LONGBLOB     NULL,
  LastUpdated                DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Key/value settings. Section = C# static class whose property Name the loader sets.
CREATE TABLE Settings (
  Section  VARCHAR(40)  NOT NULL,
  Name     VARCHAR(80)  NOT NULL,
  Value    VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (Section, Name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Translations: FormName ("POS", "Receipt", ...), LanguageName, DefaultWord → Word.
CREATE TABLE Language_Words (
  Sr            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FormName      VARCHAR(60)  NOT NULL,
  LanguageName  VARCHAR(40)  NOT NULL,
  DefaultWord   VARCHAR(200) NOT NULL,
  Word          VARCHAR(200) NOT NULL DEFAULT '',
  KEY ix_lang (FormName, LanguageName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Gift vouchers (inline SQL: UPDATE ... SET isused='1' WHERE VoucherNumber=@VoucherNumber).
CREATE TABLE Voucher_Details (
  VoucherNumber  VARCHAR(50)   NOT NULL PRIMARY KEY,
  VoucherName    VARCHAR(100)  NOT NULL DEFAULT '',
  Amount         DECIMAL(18,2) NOT NULL DEFAULT 0,
  CID            VARCHAR(20)   NOT NULL DEFAULT '',
  MinBillAmount  DECIMAL(18,2) NOT NULL DEFAULT 0,
  IssueDate      DATE          NULL,
  ExpDate        DATE          NOT NULL,
  isused         CHAR(1)       NOT NULL DEFAULT '0'
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Companies (purchase form / multi-company receipts).
CREATE TABLE Company_Details (
  ID         INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name       VARCHAR(100) NOT NULL,
  Telephone  VARCHAR(30)  NOT NULL DEFAULT '',
  Address    VARCHAR(200) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Tanning: minutes a customer has left (inline SQL: UPDATE ... SET Minuts=@Minuts WHERE CID=@CID).
CREATE TABLE Tinning_TotalMinuts (
  CID     VARCHAR(20) NOT NULL PRIMARY KEY,
  Minuts  INT         NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Tanning beds in use (inline SQL: DELETE ... WHERE bedno=@bedno).
CREATE TABLE Active_Tanning_Bed (
  Sr               INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  bedno            VARCHAR(10)  NOT NULL,
  CID              VARCHAR(20)  NOT NULL DEFAULT '',
  Cname            VARCHAR(100) NOT NULL DEFAULT '',
  Startingtime     VARCHAR(30)  NOT NULL DEFAULT '',
  Endingtime       DATETIME     NULL,
  availableminuts  INT          NOT NULL DEFAULT 0,
  usedminuts       INT          NOT NULL DEFAULT 0,
  Remaningminuts   INT          NOT NULL DEFAULT 0,
  KEY ix_atb_bed (bedno)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Tanning_Used_Minutes (
  ID              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CID             VARCHAR(20)  NOT NULL DEFAULT '',
  UseDate         DATETIME     NULL,
  starttime       VARCHAR(30)  NOT NULL DEFAULT '',
  Endintime       DATETIME     NULL,
  previousminuts  INT          NOT NULL DEFAULT 0,
  usedminuts      INT          NOT NULL DEFAULT 0,
  remaningminuts  INT          NOT NULL DEFAULT 0,
  Emid            VARCHAR(20)  NOT NULL DEFAULT '',
  Bedno           VARCHAR(10)  NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Newspaper rounds (only used by procedures nothing calls today).
CREATE TABLE Customer_Products (
  Sr   INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CID  INT NOT NULL,
  PID  INT NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE NewsPaper_Delivered_Details (
  Sr            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DeliveryDate  DATE         NULL,
  CID           VARCHAR(20)  NOT NULL DEFAULT '',
  EmId          VARCHAR(20)  NOT NULL DEFAULT '',
  PID           VARCHAR(20)  NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SMS templates (inline SQL: select * from sms_text; select text from sms_text where sms_text_id=@id).
CREATE TABLE sms_text (
  sms_text_id  INT  NOT NULL AUTO_INCREMENT PRIMARY KEY,
  text         TEXT NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SqlBulkCopy target (columns by position: Sr, Licencekey).
CREATE TABLE LicenceKeys (
  Sr          INT          NULL,
  Licencekey  VARCHAR(100) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Database version (used in the backup file name at logout).
CREATE TABLE App_Updates (
  Sr           INT         NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Version      VARCHAR(40) NOT NULL,
  UpdatedDate  DATETIME    NOT NULL DEFAULT CURRENT_TIMESTAMP
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
