-- RetailShop POS: start rows (settings, shop, employees and roles, lookups, a few products).
-- Runs after 01_schema.sql, which recreates every table empty, so this file can be loaded again.

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Settings: one row for every property of RetailShop_POS.GernalClasses.SystemSettings and
-- prolabelsettings (Section = class name, Name = property). Printers are CUPS queues:
-- POS_Receipt (receipts, cash drawer, full page), POS_Kitchen (kitchen printer 2 / hold),
-- POS_Label (barcode labels, box slips).
-- ---------------------------------------------------------------------------------------------
DELETE FROM Settings;
INSERT INTO Settings (Section, Name, Value) VALUES
  ('SystemSettings', 'promonamexspace', '10'),
  ('SystemSettings', 'Xspaceqtyandprice', '10'),
  ('SystemSettings', 'labeimageheight', '60'),
  ('SystemSettings', 'labeimagewidth', '120'),
  ('SystemSettings', 'xspaceimageofpromotionlabel', '10'),
  ('SystemSettings', 'promotionlabelqtysize', '10'),
  ('SystemSettings', 'promotionlabelfontsize', '12'),
  ('SystemSettings', 'AllowtoselctEmployeeonPOS', 'No'),
  ('SystemSettings', 'usevoucher', 'Yes'),
  ('SystemSettings', 'isusescale', 'No'),
  ('SystemSettings', 'Comport', 'COM1'),
  ('SystemSettings', 'Allowreparing', 'No'),
  ('SystemSettings', 'Pricefontsize', '10'),
  ('SystemSettings', 'BarcodeNofontSize', '8'),
  ('SystemSettings', 'Barocdeprintinglenth', '13'),
  ('SystemSettings', 'BarcodeType', 'Single Barcode'),
  ('SystemSettings', 'OnlineorderAPI', 'http://127.0.0.1:5080/'),
  ('SystemSettings', 'onlinerorderAPIKEY', '?apikey=posdemo&action=getNewOrders'),
  ('SystemSettings', 'onlineorderprinter', 'POS_Receipt'),
  ('SystemSettings', 'breaklineafterword', '30'),
  ('SystemSettings', 'prefix', '+44'),
  ('SystemSettings', 'isreatilshop', 'Yes'),
  ('SystemSettings', 'SoftwareCompanyName', 'RetailShop POS'),
  ('SystemSettings', 'SoftwareCompanyFooter', 'Point of Sale'),
  ('SystemSettings', 'Usegrouponrecipts', 'No'),
  ('SystemSettings', 'Useaseacrhafterword', 'No'),
  ('SystemSettings', 'seacrhbarcodeafterdigit', '13'),
  ('SystemSettings', 'Noofprintonhold', '1'),
  ('SystemSettings', 'groupboxheight', '80'),
  ('SystemSettings', 'groupboxwidth', '120'),
  ('SystemSettings', 'groupboxtexsize', '10'),
  ('SystemSettings', 'Possinglebarcodeprint', 'No'),
  ('SystemSettings', 'POSlistbarcodeprint', 'No'),
  ('SystemSettings', 'currencyleftrightside', 'Left'),
  ('SystemSettings', 'groupitemsonInv', 'No'),
  ('SystemSettings', 'hidevatonzreport', 'No'),
  ('SystemSettings', 'HideBilNo', 'No'),
  ('SystemSettings', 'useweigningscalebarcode', 'No'),
  ('SystemSettings', 'alolowtopupdatepriceinPOS', 'No'),
  ('SystemSettings', 'allowvnnotificatiiononNobarcodefound', 'No'),
  ('SystemSettings', 'showtotalnooforderondailysaleresport', 'No'),
  ('SystemSettings', 'ConMsginPOSdelpro', 'No'),
  ('SystemSettings', 'Kitchenprintonhold', 'No'),
  ('SystemSettings', 'businesstype', 'Retail'),
  ('SystemSettings', 'Wprobox', '130'),
  ('SystemSettings', 'Hprobox', '90'),
  ('SystemSettings', 'TSprobox', '10'),
  ('SystemSettings', 'showqtyinprodetails', 'No'),
  ('SystemSettings', 'Backupafterdays', '1'),
  ('SystemSettings', 'showvatpercentage', 'Yes'),
  ('SystemSettings', 'gmailid', 'No'),
  ('SystemSettings', 'Backuppathforautobackup', '/tmp/posbackup'),
  ('SystemSettings', 'backupgmail', 'No'),
  ('SystemSettings', 'isusekosik', 'No'),
  ('SystemSettings', 'tokennostartfrom', '0'),
  ('SystemSettings', 'labelhightandwidth', '80-200'),
  ('SystemSettings', 'Hidebutomtag', 'No'),
  ('SystemSettings', 'TokenLabel', 'Token No:'),
  ('SystemSettings', 'savedeletedbil', 'No'),
  ('SystemSettings', 'IsTanningsystem', 'No'),
  ('SystemSettings', 'IsUseMulticomapny', 'No'),
  ('SystemSettings', 'showperitemrate', 'Yes'),
  ('SystemSettings', 'isincreaseinDate', 'No'),
  ('SystemSettings', 'UsecallerID', 'No'),
  ('SystemSettings', 'bilprintprivew', 'No'),
  ('SystemSettings', 'Printerforbarcode', 'POS_Label'),
  ('SystemSettings', 'category', 'Yes'),
  ('SystemSettings', 'Subcategory', 'No'),
  ('SystemSettings', 'SubSUbcategory', 'No'),
  ('SystemSettings', 'Groups', 'No'),
  ('SystemSettings', 'Fullpageprint', 'POS_Receipt'),
  ('SystemSettings', 'TakeAway', 'Yes'),
  ('SystemSettings', 'Collection', 'Yes'),
  ('SystemSettings', 'Dinein', 'No'),
  ('SystemSettings', 'Deliver', 'Yes'),
  ('SystemSettings', 'OrderList', 'No'),
  ('SystemSettings', 'Printonholdchek', 'No'),
  ('SystemSettings', 'PrinterNameonHold', 'POS_Kitchen'),
  ('SystemSettings', 'TableUse', 'No'),
  ('SystemSettings', 'NoofTables', '10'),
  ('SystemSettings', 'DirrectPrint', 'Yes'),
  ('SystemSettings', 'DirrectPrinterName', 'POS_Receipt'),
  ('SystemSettings', 'DirrectPrint2', 'No'),
  ('SystemSettings', 'DirrectPrinterName2', 'POS_Kitchen'),
  ('SystemSettings', 'DirrectPrint3', 'No'),
  ('SystemSettings', 'DirrectPrinterName3', 'No'),
  ('SystemSettings', 'DirrectPrint4', 'No'),
  ('SystemSettings', 'DirrectPrinterName4', 'No'),
  ('SystemSettings', 'ReportSize', '9'),
  ('SystemSettings', 'ResturntSize', '12'),
  ('SystemSettings', 'capprint1', 'Counter'),
  ('SystemSettings', 'capprint2', 'Kitchen'),
  ('SystemSettings', 'capprint3', 'Bar'),
  ('SystemSettings', 'capprint4', 'Other'),
  ('SystemSettings', 'Onscreenkeybord', 'No'),
  ('SystemSettings', 'probaseoncategory', 'Yes'),
  ('SystemSettings', 'discountoption', 'Percentage'),
  ('SystemSettings', 'Alerttext', 'Age restricted item: please check the customer is over 18.'),
  ('SystemSettings', 'Salonsystem', 'No'),
  ('SystemSettings', 'Bokingintervals', '30'),
  ('SystemSettings', 'Isopencashdraw', 'Yes'),
  ('SystemSettings', 'Cashdrawprintername', 'POS_Receipt'),
  ('SystemSettings', 'Am1', '5'),
  ('SystemSettings', 'Am2', '10'),
  ('SystemSettings', 'Am3', '20'),
  ('SystemSettings', 'Am4', '50'),
  ('SystemSettings', 'Am5', '1'),
  ('SystemSettings', 'Am6', '2'),
  ('SystemSettings', 'Am7', '30'),
  ('SystemSettings', 'Am8', '100'),
  ('SystemSettings', 'FastTrack', 'No'),
  ('SystemSettings', 'printLabelsize', 'Small'),
  ('SystemSettings', 'Spacing', '200'),
  ('SystemSettings', 'Pointsforamount', 'No'),
  ('SystemSettings', 'AccountSID', 'AC00000000000000000000000000000000'),
  ('SystemSettings', 'Token', '00000000000000000000000000000000'),
  ('SystemSettings', 'SenderID', '+440000000000'),
  ('SystemSettings', 'Barcodefontsize', '9'),
  ('SystemSettings', 'ProductorderASCorDSC', 'ASC'),
  ('SystemSettings', 'CatasPro', 'No'),
  ('SystemSettings', 'Allowbackorder', 'No'),
  ('SystemSettings', 'DeletRandomBil', 'No'),
  ('SystemSettings', 'Hight', '100'),
  ('SystemSettings', 'Weidth', '100'),
  ('SystemSettings', 'textsize', '10'),
  ('SystemSettings', 'secondcrncy', 'No'),
  ('SystemSettings', 'barcodeslipspacing', '5'),
  ('SystemSettings', 'isprintslipforbox', 'No'),
  ('SystemSettings', 'printernameforslip', 'POS_Label'),
  ('SystemSettings', 'slipfortakeaway', 'Yes'),
  ('SystemSettings', 'slipforcollection', 'Yes'),
  ('SystemSettings', 'slipfordinin', 'Yes'),
  ('SystemSettings', 'slipfordelivery', 'Yes'),
  ('SystemSettings', 'silpprintprocessonebyoneorcomplyet', 'Complete'),
  ('SystemSettings', 'OS', 'Linux'),
  ('SystemSettings', 'Xspaceinlabelprint', '5'),
  ('SystemSettings', 'Yspaceinlabelprint', '5'),
  ('SystemSettings', 'labelprintsizeforbox', '9'),
  ('SystemSettings', 'isuseloyalty', 'No'),
  ('SystemSettings', 'pointsrate', '1'),
  ('SystemSettings', 'bilamountthatgiveonepoint', '10'),
  ('SystemSettings', 'showbottomreceipt', 'No'),
  ('SystemSettings', 'showrandomrecipt', 'No'),
  ('SystemSettings', 'usetoken', 'No'),
  ('prolabelsettings', 'pronamesize', '10'),
  ('prolabelsettings', 'proRatesize', '10'),
  ('prolabelsettings', 'gernalsize', '9'),
  ('prolabelsettings', 'printprolabel', 'Yes'),
  ('prolabelsettings', 'labelwidth', '220'),
  ('prolabelsettings', 'labelxaxes', '10');

-- ---------------------------------------------------------------------------------------------
-- Shop details (ShoopinfoForReportscls) and version
-- ---------------------------------------------------------------------------------------------
INSERT INTO Shop_Info (ShopName, address, address2, PostCode, ContectNo, Email, ReciptTex, VatNo,
  Country, Fax, City, StartTime, EndTime, Vatpercantage, Vatstate, Weblink, crancysign,
  NoofproductLoadinSaleform, secondcrncy, crncyAmount, Language, expafterdays, Image)
VALUES ('Corner Shop', '1 High Street', 'Market Square', 'AB1 2CD', '01234 567890',
  'shop@example.com', 'Thank you for shopping with us', 'GB123456789', 'United Kingdom',
  '01234 567891', 'London', '08:00', '22:00', '20', 'Include', 'www.example.com', '£',
  '20', 'No', '1', 'English', '3', NULL);

INSERT INTO App_Updates (Version, UpdatedDate) VALUES ('1.0.0', '2019-06-12 09:00:00');

-- ---------------------------------------------------------------------------------------------
-- Employees and roles (role names = the English keys in GetandSetEmployeeRole.cs)
-- ---------------------------------------------------------------------------------------------
INSERT INTO Employee (EmID, Password, Name, Accessgroup, Telephone, Address, Email, ButtonColor) VALUES
  ('1', '1234', 'Admin',   'Admin', '01234 000001', '1 High Street', 'admin@example.com',   'LightGreen'),
  ('2', '4321', 'Cashier', 'User',  '01234 000002', '2 High Street', 'cashier@example.com', 'LightBlue');

INSERT INTO Employee_Roles (EmID, RoleName, Value)
SELECT e.EmID, r.RoleName,
       CASE WHEN e.EmID = '1' THEN r.AdminValue ELSE r.CashierValue END
FROM Employee e
CROSS JOIN (
            SELECT 'Allow to Use Voucher'  AS RoleName, 'Yes' AS AdminValue, 'Yes' AS CashierValue
  UNION ALL SELECT 'Change Price on POS',   'Yes', 'No'
  UNION ALL SELECT 'Allow Add Customer',    'Yes', 'Yes'
  UNION ALL SELECT 'Mis Vat',               'Yes', 'Yes'
  UNION ALL SELECT 'Setting',               'Yes', 'No'
  UNION ALL SELECT 'Non Mis Vat',           'Yes', 'Yes'
  UNION ALL SELECT 'Top Item',              'Yes', 'No'
  UNION ALL SELECT 'Use Take Order',        'Yes', 'Yes'
  UNION ALL SELECT 'Profit Loss',           'Yes', 'No'
  UNION ALL SELECT 'Allow to Delete',       'Yes', 'No'
  UNION ALL SELECT 'Allow Save',            'Yes', 'Yes'
  UNION ALL SELECT 'Add Customer',          'Yes', 'Yes'
  UNION ALL SELECT 'Allow to Modify',       'Yes', 'No'
  UNION ALL SELECT 'Shop Info',             'Yes', 'No'
  UNION ALL SELECT 'Refund',                'Yes', 'No'
  UNION ALL SELECT 'Products',              'Yes', 'No'
  UNION ALL SELECT 'Company',               'Yes', 'No'
  UNION ALL SELECT 'Employees',             'Yes', 'No'
  UNION ALL SELECT 'Dashboard',             'Yes', 'No'
  UNION ALL SELECT 'Expenses',              'Yes', 'No'
  UNION ALL SELECT 'Customer',              'Yes', 'Yes'
  UNION ALL SELECT 'POS',                   'Yes', 'Yes'
  UNION ALL SELECT 'Purchases',             'Yes', 'No'
  UNION ALL SELECT 'Licence',               'Yes', 'No'
  UNION ALL SELECT 'Allow Edit Bill',       'Yes', 'No'
  UNION ALL SELECT 'Cash Draw access',      'Yes', 'Yes'
  UNION ALL SELECT 'Void Bill',             'Yes', 'No'
  UNION ALL SELECT 'Show P Price',          'Yes', 'No'
  UNION ALL SELECT 'Allow Discount on POS', 'Yes', 'No'
  UNION ALL SELECT 'Allow Multiple Orders', 'No',  'No'
) r;

-- ---------------------------------------------------------------------------------------------
-- Lookup lists and category button styles
-- ---------------------------------------------------------------------------------------------
INSERT INTO Category_Details (CatType, Name, ParentName, BackColor, TextColor, CatasPro, Height, Width, CatTax, Underage, weblink, SortingOrder) VALUES
  ('Category',         'Drinks', '', 'SteelBlue',   'White', 'No', 90, 130, 'VAT', 'No', '', 1),
  ('Category',         'Snacks', '', 'DarkOrange',  'White', 'No', 90, 130, 'VAT', 'No', '', 2),
  ('Category',         'Fresh',  '', 'SeaGreen',    'White', 'No', 90, 130, 'VAT', 'No', '', 3),
  ('Category',         'Extras', '', 'Goldenrod',   'Black', 'No', 90, 130, 'VAT', 'No', '', 4),
  ('Category',         'VAT',    '', 'Gray',        'White', 'Yes', 90, 130, 'VAT', 'No', '', 90),
  ('Category',         'NON VAT','', 'Gray',        'White', 'Yes', 90, 130, 'NON VAT', 'No', '', 91),
  ('Sub Category',     'Soft Drinks', 'Drinks', 'LightSkyBlue', 'Black', 'No', 90, 130, 'VAT', 'No', '', 1),
  ('Sub Sub Category', 'Cans',   'Soft Drinks', 'LightBlue', 'Black', 'No', 90, 130, 'VAT', 'No', '', 1),
  ('VAT Percentage',   '20',     '', 'White', 'Black', 'No', 90, 130, 'VAT', 'No', '', 1),
  ('VAT Percentage',   '5',      '', 'White', 'Black', 'No', 90, 130, 'VAT', 'No', '', 2),
  ('Brand',            'House Brand', '', 'White', 'Black', 'No', 90, 130, 'VAT', 'No', '', 1),
  ('Brand',            'FizzCo', '', 'White', 'Black', 'No', 90, 130, 'VAT', 'No', '', 2),
  ('Product Color',    'Red',    '', 'White', 'Black', 'No', 90, 130, 'VAT', 'No', '', 1),
  ('Product Color',    'Blue',   '', 'White', 'Black', 'No', 90, 130, 'VAT', 'No', '', 2),
  ('Product Color',    'Black',  '', 'White', 'Black', 'No', 90, 130, 'VAT', 'No', '', 3);

-- Modifier group used by the offers popup (product Ice belongs to it).
INSERT INTO Group_Ristrication (GName, ForceSele, MultiSele, MinSele, MaxSele, ForeColor, BackColor, SortingOrder) VALUES
  ('Extras', 'No', 'Yes', 0, 5, '#000000', '#FFD700', 1);

-- ---------------------------------------------------------------------------------------------
-- Products and their stock. Barcodes are on the stock rows (Stock_Info.BarcodeNo). Bananas are
-- sold by weight: stock code '00003' is the product code inside a 13-digit scale label
-- ("21" + 00003 + price 00220 + check digit → 2.20 / 1.10 = 2.000 kg).
-- ---------------------------------------------------------------------------------------------
INSERT INTO Product_Details (PID, Name, PDescription, Category, Scategory, SScategeory, Brand, GroupName,
  Vatpercentage, VatState, Ptype, Weight, QtyAlret, IsQtyalret, PerKGweight, IsNoVat, SortingOrder,
  procolor, txtcolor, PrinterName, IsPrint, NoofBoxprinting, ProductInfo, Ingredient, batchNo, Minuts, Isscaleproduct, IsUseweighingscalebarcode)
VALUES
  (1, 'Cola 330ml',       'Cola can 330ml',        'Drinks', '', '', 'FizzCo',      '0',      20, 'Include', 'Inventory',     '330ml', '10', 1, 'No',  'No',  1, 'White', 'Black', '', 'Both', 1, '', 'Carbonated water, sugar, colour (caramel E150d)', 'B2024-01', 0, 0, 0),
  (2, 'Crisps Ready Salted', 'Potato crisps 25g',  'Snacks', '', '', 'House Brand', '0',      20, 'Include', 'Inventory',     '25g',   '10', 1, 'No',  'No',  2, 'White', 'Black', '', 'Both', 1, '', 'Potatoes, sunflower oil, salt', 'B2024-02', 0, 0, 0),
  (3, 'Bananas (per kg)', 'Loose bananas per kg',  'Fresh',  '', '', 'House Brand', '0',       0, 'Include', 'Inventory',     '1kg',   '5',  0, 'Yes', 'Yes', 3, 'White', 'Black', '', 'Both', 1, '', 'Bananas', '', 0, 1, 1),
  (4, 'Orange Juice 1L',  'Orange juice 1 litre',  'Drinks', '', '', 'House Brand', '0',       5, 'Include', 'Inventory',     '1L',    '5',  1, 'No',  'No',  4, 'White', 'Black', '', 'Both', 1, '', 'Orange juice from concentrate', 'B2024-04', 0, 0, 0),
  (5, 'Carrier Bag',      'Carrier bag',           'Extras', '', '', 'House Brand', '0',       0, 'Include', 'Non-Inventory', '',      '',   0, 'No',  'Yes', 5, 'White', 'Black', '', 'Both', 1, '', '', '', 0, 0, 0),
  (6, 'Ice Bag',          'Bag of ice 2kg',        'Extras', '', '', 'House Brand', 'Extras', 20, 'Include', 'Inventory',     '2kg',   '5',  0, 'No',  'No',  6, 'White', 'Black', '', 'Both', 1, '', 'Water', '', 0, 0, 0);

INSERT INTO Stock_Info (InviceNo, PID, StockQty, AvailQty, Size, Color, Amount, Purchaseprice, Saleprice, ExpDate, BarcodeNo, Lastupdatedatetime) VALUES
  ('INV-1', 1, 100, 100, '', '', '', 0.60, 1.20, '2030-12-31', '5000000000011', NOW()),
  ('INV-1', 2, 100, 100, '', '', '', 0.35, 0.80, '2030-12-31', '5000000000028', NOW()),
  ('INV-1', 3,  50,  50, '', '', '', 0.55, 1.10, '2030-12-31', '00003', NOW()),
  ('INV-1', 4,  40,  40, '', '', '', 0.70, 1.50, '2030-12-31', '5000000000035', NOW()),
  ('0',     5,   0,   0, '', '', '', 0.00, 0.10, '2030-12-31', '5000000000042', NOW()),
  ('INV-1', 6,  20,  20, '', '', '', 0.50, 1.00, '2030-12-31', '5000000000059', NOW());

-- ---------------------------------------------------------------------------------------------
-- Customers, discounts, companies, vouchers, SMS templates, tanning minutes
-- ---------------------------------------------------------------------------------------------
INSERT INTO Customer_Details (CID, FirstName, LastName, Telephone, Email, HouseNo, Address, Area, City,
  Credit, CreditLimit, Discount, Points, Collectiondate, CollectionTime) VALUES
  (1, 'John', 'Smith', '07700900001', 'john@example.com', '12', 'Station Road', 'AB1 3EF', 'London',
   0.00, 100.00, 0, 0, NULL, '');

INSERT INTO Discount_Reason (Label) VALUES ('Staff discount'), ('Damaged item'), ('Loyal customer');

INSERT INTO Company_Details (Name, Telephone, Address) VALUES ('Corner Shop Ltd', '01234 567890', '1 High Street');

INSERT INTO Voucher_Details (VoucherNumber, VoucherName, Amount, CID, MinBillAmount, IssueDate, ExpDate, isused) VALUES
  ('V1000', 'Gift Voucher', 5.00, '1', 10.00, '2024-01-01', '2030-12-31', '0');

INSERT INTO sms_text (text) VALUES
  ('Thank you for shopping at Corner Shop!'),
  ('Your order is ready for collection.');

INSERT INTO Tinning_TotalMinuts (CID, Minuts) VALUES ('1', 0);
