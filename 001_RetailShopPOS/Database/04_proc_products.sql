-- RetailShop POS procedures: products, barcodes, categories and category styles.
-- MariaDB names are at most 64 characters: a procedure whose C# name is longer is created
-- under the first 64 characters (the SqlClient stand-in cuts the name the same way).
-- Caller shorthand: F1.n = RetailShop_POS/Form1.n.cs, AP/AP2/AP3 = AddProduct(.2/.3).cs,
-- AQP = AddQuick_Producst.cs, PFBC = ProductFormBaseonCategory.cs, OFF = Offers_inSale_Form_Popup_Form.cs.

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

DELIMITER //

-- ---------------------------------------------------------------------------------------------
-- Product ids, save, load
-- ---------------------------------------------------------------------------------------------

-- AP3, AQP: ExecuteScalar().ToString() → Int64 + 1 (never NULL).
CREATE OR REPLACE PROCEDURE USP_Select_MaxProductID()
BEGIN
  SELECT COALESCE(MAX(p.PID), 0) AS PID FROM Product_Details p;
END //

-- AQP (executed, 41 parameters; flags arrive as "0"/"1" text, images as bytes or DBNull).
-- The AddProduct save goes through SaveDetails.SaveproductDetails, which must send the same 41
-- names (Ingredient and batchNo included).
CREATE OR REPLACE PROCEDURE USP_Insert_Product_Details(
  IN Isscaleproduct VARCHAR(10), IN Comboproduct VARCHAR(10), IN txtcolor VARCHAR(30),
  IN NoofBoxprinting VARCHAR(20), IN Minuts VARCHAR(20), IN SupplierName VARCHAR(100),
  IN SupplierID VARCHAR(20), IN PerKGweight VARCHAR(3), IN ProductInfo TEXT,
  IN PrinterName VARCHAR(100), IN IsPrint VARCHAR(10), IN procolor VARCHAR(30),
  IN SortingOrder VARCHAR(20), IN IsNoVat VARCHAR(3), IN PID VARCHAR(20), IN ProStatus VARCHAR(50),
  IN Name VARCHAR(200), IN PDescription TEXT, IN Category VARCHAR(100), IN Scategory VARCHAR(100),
  IN SScategeory VARCHAR(100), IN Brand VARCHAR(100), IN GroupName VARCHAR(100),
  IN Location VARCHAR(100), IN Ptype VARCHAR(20), IN Weight VARCHAR(50), IN QtyAlret VARCHAR(20),
  IN IsColord VARCHAR(10), IN Issized VARCHAR(10), IN Isexpiryproduct VARCHAR(10),
  IN Isactiveoffer VARCHAR(10), IN IsQtyalret VARCHAR(10), IN OferinQty VARCHAR(3),
  IN Ingredient TEXT, IN batchNo VARCHAR(50), IN UnderAlret VARCHAR(10), IN PImage LONGBLOB,
  IN IsUseweighingscalebarcode VARCHAR(10), IN Secondimage LONGBLOB, IN Vatpercentage VARCHAR(20),
  IN VatState VARCHAR(10))
BEGIN
  INSERT INTO Product_Details (PID, Name, PDescription, Category, Scategory, SScategeory, Brand,
    GroupName, Vatpercentage, VatState, Ptype, Weight, QtyAlret, IsColord, Issized, Isactiveoffer,
    Isexpiryproduct, IsQtyalret, UnderAlret, Comboproduct, Isscaleproduct,
    IsUseweighingscalebarcode, IsNoVat, OferinQty, PerKGweight, PImage, SecondImage, Location,
    ProStatus, SortingOrder, procolor, txtcolor, PrinterName, IsPrint, SupplierName, SupplierID,
    Minuts, NoofBoxprinting, ProductInfo, Ingredient, batchNo)
  VALUES (CAST(fn_num(PID) AS SIGNED), COALESCE(Name, ''), PDescription, COALESCE(Category, ''),
    COALESCE(Scategory, ''), COALESCE(SScategeory, ''), COALESCE(Brand, ''),
    COALESCE(NULLIF(TRIM(GroupName), ''), '0'), fn_num(Vatpercentage),
    COALESCE(NULLIF(VatState, ''), 'Include'), COALESCE(NULLIF(Ptype, ''), 'Inventory'),
    COALESCE(Weight, ''), COALESCE(QtyAlret, ''),
    fn_num(IsColord) <> 0, fn_num(Issized) <> 0, fn_num(Isactiveoffer) <> 0,
    fn_num(Isexpiryproduct) <> 0, fn_num(IsQtyalret) <> 0, fn_num(UnderAlret) <> 0,
    fn_num(Comboproduct) <> 0, fn_num(Isscaleproduct) <> 0, fn_num(IsUseweighingscalebarcode) <> 0,
    COALESCE(NULLIF(IsNoVat, ''), 'No'), COALESCE(NULLIF(OferinQty, ''), 'No'),
    COALESCE(NULLIF(PerKGweight, ''), 'No'), PImage, Secondimage, COALESCE(Location, ''),
    COALESCE(ProStatus, ''), CAST(fn_num(SortingOrder) AS SIGNED), COALESCE(procolor, ''),
    COALESCE(txtcolor, ''), COALESCE(PrinterName, ''), COALESCE(IsPrint, ''),
    COALESCE(SupplierName, ''), COALESCE(SupplierID, ''), CAST(fn_num(Minuts) AS SIGNED),
    CAST(fn_num(NoofBoxprinting) AS SIGNED), ProductInfo, Ingredient, COALESCE(batchNo, ''));
END //

-- AddProduct update (built in AP3.SaveProduct, sent by SaveDetails): same 41 parameters.
CREATE OR REPLACE PROCEDURE USP_Update_productdetails(
  IN Isscaleproduct VARCHAR(10), IN Comboproduct VARCHAR(10), IN txtcolor VARCHAR(30),
  IN NoofBoxprinting VARCHAR(20), IN Minuts VARCHAR(20), IN SupplierName VARCHAR(100),
  IN SupplierID VARCHAR(20), IN PerKGweight VARCHAR(3), IN ProductInfo TEXT,
  IN PrinterName VARCHAR(100), IN IsPrint VARCHAR(10), IN procolor VARCHAR(30),
  IN SortingOrder VARCHAR(20), IN IsNoVat VARCHAR(3), IN PID VARCHAR(20), IN ProStatus VARCHAR(50),
  IN Name VARCHAR(200), IN PDescription TEXT, IN Category VARCHAR(100), IN Scategory VARCHAR(100),
  IN SScategeory VARCHAR(100), IN Brand VARCHAR(100), IN GroupName VARCHAR(100),
  IN Location VARCHAR(100), IN Ptype VARCHAR(20), IN Weight VARCHAR(50), IN QtyAlret VARCHAR(20),
  IN IsColord VARCHAR(10), IN Issized VARCHAR(10), IN Isexpiryproduct VARCHAR(10),
  IN Isactiveoffer VARCHAR(10), IN IsQtyalret VARCHAR(10), IN OferinQty VARCHAR(3),
  IN Ingredient TEXT, IN batchNo VARCHAR(50), IN UnderAlret VARCHAR(10), IN PImage LONGBLOB,
  IN IsUseweighingscalebarcode VARCHAR(10), IN Secondimage LONGBLOB, IN Vatpercentage VARCHAR(20),
  IN VatState VARCHAR(10))
BEGIN
  UPDATE Product_Details p SET
    p.Name = COALESCE(Name, ''), p.PDescription = PDescription,
    p.Category = COALESCE(Category, ''), p.Scategory = COALESCE(Scategory, ''),
    p.SScategeory = COALESCE(SScategeory, ''), p.Brand = COALESCE(Brand, ''),
    p.GroupName = COALESCE(NULLIF(TRIM(GroupName), ''), '0'),
    p.Vatpercentage = fn_num(Vatpercentage), p.VatState = COALESCE(NULLIF(VatState, ''), 'Include'),
    p.Ptype = COALESCE(NULLIF(Ptype, ''), 'Inventory'), p.Weight = COALESCE(Weight, ''),
    p.QtyAlret = COALESCE(QtyAlret, ''),
    p.IsColord = fn_num(IsColord) <> 0, p.Issized = fn_num(Issized) <> 0,
    p.Isactiveoffer = fn_num(Isactiveoffer) <> 0, p.Isexpiryproduct = fn_num(Isexpiryproduct) <> 0,
    p.IsQtyalret = fn_num(IsQtyalret) <> 0, p.UnderAlret = fn_num(UnderAlret) <> 0,
    p.Comboproduct = fn_num(Comboproduct) <> 0, p.Isscaleproduct = fn_num(Isscaleproduct) <> 0,
    p.IsUseweighingscalebarcode = fn_num(IsUseweighingscalebarcode) <> 0,
    p.IsNoVat = COALESCE(NULLIF(IsNoVat, ''), 'No'), p.OferinQty = COALESCE(NULLIF(OferinQty, ''), 'No'),
    p.PerKGweight = COALESCE(NULLIF(PerKGweight, ''), 'No'),
    p.PImage = PImage, p.SecondImage = Secondimage,
    p.Location = COALESCE(Location, ''), p.ProStatus = COALESCE(ProStatus, ''),
    p.SortingOrder = CAST(fn_num(SortingOrder) AS SIGNED), p.procolor = COALESCE(procolor, ''),
    p.txtcolor = COALESCE(txtcolor, ''), p.PrinterName = COALESCE(PrinterName, ''),
    p.IsPrint = COALESCE(IsPrint, ''), p.SupplierName = COALESCE(SupplierName, ''),
    p.SupplierID = COALESCE(SupplierID, ''), p.Minuts = CAST(fn_num(Minuts) AS SIGNED),
    p.NoofBoxprinting = CAST(fn_num(NoofBoxprinting) AS SIGNED), p.ProductInfo = ProductInfo,
    p.Ingredient = Ingredient, p.batchNo = COALESCE(batchNo, '')
  WHERE p.PID = CAST(fn_num(PID) AS SIGNED);
END //

-- AP (edit product): every product column by name.
CREATE OR REPLACE PROCEDURE USP_Select_prodetilBaseOn_ProID(IN PID VARCHAR(20))
BEGIN
  SELECT p.PID, p.Name, p.PDescription, p.Category, p.Scategory, p.SScategeory, p.Brand,
         p.GroupName, p.Location, p.Vatpercentage, p.VatState, p.Ptype, p.Weight, p.QtyAlret,
         p.ProStatus, p.IsQtyalret, p.IsNoVat, p.UnderAlret, p.OferinQty, p.IsColord, p.Issized,
         p.Isexpiryproduct, p.Isactiveoffer, p.IsUseweighingscalebarcode, p.Comboproduct,
         p.Isscaleproduct, p.PerKGweight, p.PImage, p.SecondImage, p.ProductInfo,
         p.NoofBoxprinting, p.Minuts, p.SupplierName, p.SupplierID, p.SortingOrder, p.PrinterName,
         p.IsPrint, p.txtcolor, p.procolor, p.Ingredient, p.batchNo
  FROM Product_Details p
  WHERE p.PID = CAST(fn_num(PID) AS SIGNED);
END //

-- AP2 (non-inventory product): prices, barcode and expiry (never NULL) of its stock row.
CREATE OR REPLACE PROCEDURE Select_Non_invent_Item_Baseon_ProID(IN PID VARCHAR(20))
BEGIN
  SELECT s.Purchaseprice, s.Saleprice, s.BarcodeNo, COALESCE(s.ExpDate, CURDATE()) AS ExpDate, s.SID
  FROM Stock_Info s
  WHERE s.PID = CAST(fn_num(PID) AS SIGNED)
  ORDER BY s.SID DESC
  LIMIT 1;
END //

-- F1.4, PFBC, OFF: product details for a sale (flags read with Convert.ToBoolean).
CREATE OR REPLACE PROCEDURE USP_Search_ProductsDetailsForDynamicbuttons_baseon_ProID(IN PID VARCHAR(20))
BEGIN
  SELECT p.PID, p.Name, p.PDescription, p.Vatpercentage, p.VatState, p.Ptype, p.Isactiveoffer,
         p.Isexpiryproduct, p.Issized, p.IsColord, p.UnderAlret, p.IsNoVat, p.Brand,
         p.Isscaleproduct, p.PerKGweight, p.Comboproduct, p.Minuts, p.PrinterName
  FROM Product_Details p
  WHERE p.PID = CAST(fn_num(PID) AS SIGNED);
END //

-- ---------------------------------------------------------------------------------------------
-- Barcodes
-- ---------------------------------------------------------------------------------------------

-- F1.3/F1.4: rows when the barcode (stock barcode) is known: [0]=PID, [1]=Name, [5]=Ptype.
CREATE OR REPLACE PROCEDURE USP_Search_ProductsDetailsForDynamicbuttons_baseon_Barcode(IN Barcode VARCHAR(100))
BEGIN
  SELECT p.PID, p.Name, s.Saleprice, p.procolor, s.SID, p.Ptype, p.Brand, s.BarcodeNo, p.txtcolor
  FROM Stock_Info s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BarcodeNo = TRIM(Barcode) AND TRIM(Barcode) <> ''
  ORDER BY s.SID;
END //

-- Shared body of the three sale look-ups below (stock row + product flags).
-- F1.3 Saleditembaseonbarcode: row0 PID, Vatpercentage, VatState, Isactiveoffer, IsNoVat, Ptype,
-- UnderAlret, Isexpiryproduct, Issized, IsColord, Comboproduct (bools), AvailQty, ExpDate, SID,
-- Purchaseprice, Saleprice. The row with stock left comes first.
CREATE OR REPLACE PROCEDURE USP_select_StockAndProDetils_for_Sale_baseonBarcode(IN Barcode VARCHAR(100))
BEGIN
  SELECT p.PID, p.Name, p.Vatpercentage, p.VatState, p.Isactiveoffer, p.IsNoVat, p.Ptype,
         p.UnderAlret, p.Isexpiryproduct, p.Issized, p.IsColord, p.Comboproduct, p.PerKGweight,
         s.AvailQty, COALESCE(s.ExpDate, DATE '2099-12-31') AS ExpDate, s.SID, s.Purchaseprice,
         s.Saleprice, s.BarcodeNo
  FROM Stock_Info s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BarcodeNo = TRIM(Barcode) AND TRIM(Barcode) <> ''
  ORDER BY (s.AvailQty > 0) DESC, s.SID
  LIMIT 1;
END //

CREATE OR REPLACE PROCEDURE USP_select_StockAndProDetils_for_Sale_baseonBarcode_forNoninncen(IN Barcode VARCHAR(100))
BEGIN
  SELECT p.PID, p.Name, p.Vatpercentage, p.VatState, p.Isactiveoffer, p.IsNoVat, p.Ptype,
         p.UnderAlret, p.Isexpiryproduct, p.Issized, p.IsColord, p.Comboproduct, p.PerKGweight,
         s.AvailQty, COALESCE(s.ExpDate, DATE '2099-12-31') AS ExpDate, s.SID, s.Purchaseprice,
         s.Saleprice, s.BarcodeNo
  FROM Stock_Info s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BarcodeNo = TRIM(Barcode) AND TRIM(Barcode) <> ''
  ORDER BY s.SID DESC
  LIMIT 1;
END //

-- (C# name USP_select_StockAndProDetils_for_Sale_baseonBarcode_forNoninncentory, cut to 64.)

-- "PID|<id>" codes and Multi Barcode mode look the product up by id.
CREATE OR REPLACE PROCEDURE USP_select_StockAndProDetils_for_Sale_baseonPID(IN PID VARCHAR(20))
BEGIN
  SELECT p.PID, p.Name, p.Vatpercentage, p.VatState, p.Isactiveoffer, p.IsNoVat, p.Ptype,
         p.UnderAlret, p.Isexpiryproduct, p.Issized, p.IsColord, p.Comboproduct, p.PerKGweight,
         s.AvailQty, COALESCE(s.ExpDate, DATE '2099-12-31') AS ExpDate, s.SID, s.Purchaseprice,
         s.Saleprice, s.BarcodeNo
  FROM Stock_Info s
  JOIN Product_Details p ON p.PID = s.PID
  WHERE p.PID = CAST(fn_num(PID) AS SIGNED)
  ORDER BY (s.AvailQty > 0) DESC, s.SID
  LIMIT 1;
END //

-- F1.3: PID of a stock barcode (scalar, "" when unknown).
CREATE OR REPLACE PROCEDURE USP_Select_PID(IN barcode VARCHAR(100))
BEGIN
  SELECT s.PID FROM Stock_Info s
  WHERE s.BarcodeNo = TRIM(barcode) AND TRIM(barcode) <> ''
  ORDER BY s.SID LIMIT 1;
END //

-- F1.3 (Multi Barcode): PID of an IMEI/serial/extra barcode; falls back to the stock barcode.
CREATE OR REPLACE PROCEDURE USP_Select_PID_frommultibarcod(IN barcode VARCHAR(100))
BEGIN
  SELECT x.PID FROM (
    SELECT m.PID, 1 AS o FROM Multi_barcodesystem m WHERE m.IMI = TRIM(barcode) AND TRIM(barcode) <> ''
    UNION ALL
    SELECT s.PID, 2 AS o FROM Stock_Info s WHERE s.BarcodeNo = TRIM(barcode) AND TRIM(barcode) <> ''
  ) x
  ORDER BY x.o LIMIT 1;
END //

-- F1.3: product type of a PID ("Inventory" / "Non-Inventory").
CREATE OR REPLACE PROCEDURE USP_SelectProtypeo_Onthebaseof_PID(IN PID VARCHAR(20))
BEGIN
  SELECT p.Ptype FROM Product_Details p
  WHERE p.PID = CAST(fn_num(PID) AS SIGNED) AND TRIM(PID) <> '';
END //

-- F1.3: product type of a barcode ("Non-Inventory" marks the non-inventory sale path).
CREATE OR REPLACE PROCEDURE USP_Checkifprois_NonInventory(IN Barcode VARCHAR(100))
BEGIN
  SELECT p.Ptype FROM Stock_Info s JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BarcodeNo = TRIM(Barcode) AND TRIM(Barcode) <> ''
  ORDER BY s.SID LIMIT 1;
END //

-- F1.3: weighing-scale product code → raw TINYINT(1) flag, read as the text "True".
CREATE OR REPLACE PROCEDURE USP_Check_ifscaleitem(IN barcode VARCHAR(100))
BEGIN
  SELECT p.IsUseweighingscalebarcode FROM Stock_Info s JOIN Product_Details p ON p.PID = s.PID
  WHERE s.BarcodeNo = TRIM(barcode) AND TRIM(barcode) <> ''
  ORDER BY p.IsUseweighingscalebarcode DESC, s.SID LIMIT 1;
END //

-- F1.3: sale price of a scale product code (column "Saleprice", only rows with a price).
CREATE OR REPLACE PROCEDURE USP_Select_saleprice_basenbarcode(IN Barcode VARCHAR(100))
BEGIN
  SELECT s.Saleprice, s.PID, s.SID FROM Stock_Info s
  WHERE s.BarcodeNo = TRIM(Barcode) AND TRIM(Barcode) <> '' AND s.Saleprice <> 0
  ORDER BY s.SID LIMIT 1;
END //

-- AP2/AP3: how many stock rows / extra barcodes already use the code ("0" = free).
-- (AddQuick_Producst reads "0" as taken: that caller contradicts the other three.)
CREATE OR REPLACE PROCEDURE USP_CheckBarcodeexistorNot(IN barcodeno VARCHAR(100))
BEGIN
  SELECT (SELECT COUNT(*) FROM Stock_Info s WHERE s.BarcodeNo = TRIM(barcodeno))
       + (SELECT COUNT(*) FROM Multi_barcodesystem m WHERE m.IMI = TRIM(barcodeno)) AS Counting;
END //

-- F1.3 (Multi Barcode): rows when the IMEI/serial/extra barcode is known.
CREATE OR REPLACE PROCEDURE USP_Search_ProductsDetailsbaseon_Multibarcode(IN Barcode VARCHAR(100))
BEGIN
  SELECT m.PID, p.Name, m.IMI, m.Size, m.Colorof, p.Ptype
  FROM Multi_barcodesystem m JOIN Product_Details p ON p.PID = m.PID
  WHERE m.IMI = TRIM(Barcode) AND TRIM(Barcode) <> '';
END //

-- ---------------------------------------------------------------------------------------------
-- Small look-ups
-- ---------------------------------------------------------------------------------------------

-- Form1_f: PID of the product named after a category ("Mis Vat" items); scalar.
CREATE OR REPLACE PROCEDURE USP_Select_MisVatpro_ID(IN Name VARCHAR(200))
BEGIN
  SELECT p.PID FROM Product_Details p WHERE p.Name = Name ORDER BY p.PID LIMIT 1;
END //

-- F1.9 kitchen slip: modifier/extra text printed under an item (ProductInfo); scalar.
CREATE OR REPLACE PROCEDURE USP_Select_Prodetils(IN PID VARCHAR(20))
BEGIN
  SELECT COALESCE(p.ProductInfo, '') AS ProductInfo FROM Product_Details p
  WHERE p.PID = CAST(fn_num(PID) AS SIGNED);
END //

-- OFF: kitchen printer caption of a product; scalar.
CREATE OR REPLACE PROCEDURE USP_Select_printeranem(IN PID VARCHAR(20))
BEGIN
  SELECT p.PrinterName FROM Product_Details p WHERE p.PID = CAST(fn_num(PID) AS SIGNED);
END //

-- F1.2, PFBC, OFF: button picture of a product by name; PImage must be column 0. The name may
-- carry a trailing space ("Tea (2.50£)" is split at '(').
CREATE OR REPLACE PROCEDURE USP_Select_product_Image(IN Name VARCHAR(200))
BEGIN
  SELECT p.PImage, p.PID, p.Name FROM Product_Details p
  WHERE p.Name = TRIM(Name) ORDER BY p.PID LIMIT 1;
END //

-- F1.3: related items of a product (any row = has related items).
CREATE OR REPLACE PROCEDURE USP_select_realted_Prodetails(IN PID VARCHAR(20))
BEGIN
  SELECT r.RelatedPID AS PID, p.Name, s.BarcodeNo, s.Saleprice
  FROM Related_Products r
  JOIN Product_Details p ON p.PID = r.RelatedPID
  LEFT JOIN Stock_Info s ON s.SID = (SELECT MIN(s2.SID) FROM Stock_Info s2 WHERE s2.PID = r.RelatedPID)
  WHERE r.PID = CAST(fn_num(PID) AS SIGNED);
END //

-- AP2: products of a modifier group (bound to a grid).
CREATE OR REPLACE PROCEDURE USP_Select_productName_BaseOnGroup(IN groupName VARCHAR(100))
BEGIN
  SELECT p.PID, p.Name FROM Product_Details p
  WHERE p.GroupName = TRIM(groupName)
  ORDER BY p.SortingOrder, p.Name;
END //

-- ---------------------------------------------------------------------------------------------
-- Product buttons by category
-- Layout shared by the two product-button queries: [0]=PID, [1]=Name, [2]=sale price,
-- [3]=back colour, [4]=Category, [5]=text colour, [6]=Brand, [7]=Scategory, [8]=SScategeory,
-- [9]=sale price.
-- ---------------------------------------------------------------------------------------------

-- F1.2 (1 parameter) and PFBC (also sends @menutype, dropped): products of a category.
CREATE OR REPLACE PROCEDURE USP_Search_productDetails_baseon_Cat(IN Catname VARCHAR(100))
BEGIN
  SELECT p.PID, p.Name, COALESCE(s.Saleprice, 0) AS Saleprice, p.procolor, p.Category,
         p.txtcolor, p.Brand, p.Scategory, p.SScategeory, COALESCE(s.Saleprice, 0) AS Price
  FROM Product_Details p
  LEFT JOIN Stock_Info s ON s.SID = (SELECT MIN(s2.SID) FROM Stock_Info s2 WHERE s2.PID = p.PID)
  WHERE p.Category = Catname
  ORDER BY p.SortingOrder, p.Name;
END //

-- PFBC: products of a category and sub-category.
CREATE OR REPLACE PROCEDURE USP_Search_ProductsDetailsForDynamicbuttons_baseon_Cat_subcat(IN subCatname VARCHAR(100), IN CatName VARCHAR(100))
BEGIN
  SELECT p.PID, p.Name, COALESCE(s.Saleprice, 0) AS Saleprice, p.procolor, p.Category,
         p.txtcolor, p.Brand, p.Scategory, p.SScategeory, COALESCE(s.Saleprice, 0) AS Price
  FROM Product_Details p
  LEFT JOIN Stock_Info s ON s.SID = (SELECT MIN(s2.SID) FROM Stock_Info s2 WHERE s2.PID = p.PID)
  WHERE p.Category = CatName AND p.Scategory = subCatname
  ORDER BY p.SortingOrder, p.Name;
END //

-- F1.2 (button never shown): products of a category, sub- and sub-sub-category: [0]=PID, [1]=Name.
-- (C# name USP_Search_ProductsDetailsForDynamicbuttons_baseon_Cat_subcat_subsubcat, cut to 64.)
CREATE OR REPLACE PROCEDURE USP_Search_ProductsDetailsForDynamicbuttons_baseon_Cat_subcat_su(IN CatName VARCHAR(100), IN subCatname VARCHAR(100), IN sscatname VARCHAR(100))
BEGIN
  SELECT p.PID, p.Name, COALESCE(s.Saleprice, 0) AS Saleprice, p.procolor, p.Category,
         p.txtcolor, p.Brand, p.Scategory, p.SScategeory, COALESCE(s.Saleprice, 0) AS Price
  FROM Product_Details p
  LEFT JOIN Stock_Info s ON s.SID = (SELECT MIN(s2.SID) FROM Stock_Info s2 WHERE s2.PID = p.PID)
  WHERE p.Category = CatName AND p.Scategory = subCatname AND p.SScategeory = sscatname
  ORDER BY p.SortingOrder, p.Name;
END //

-- F1.2/F1.3 (buttons never shown): sub-sub-categories of a category and sub-category; the name
-- is at [0], [4] and [5].
CREATE OR REPLACE PROCEDURE USP_Search_ProductsDetailsForDynamicbuttons_baseon_subCat(IN subCatname VARCHAR(100), IN CatName VARCHAR(100))
BEGIN
  SELECT DISTINCT p.SScategeory AS Name, p.Category, p.Scategory, '' AS Filler,
         p.SScategeory AS SubSubCategory, p.SScategeory AS Caption
  FROM Product_Details p
  WHERE p.Category = CatName AND p.Scategory = subCatname AND p.SScategeory <> ''
  ORDER BY p.SScategeory;
END //

-- F1.2 cat_Click: sub-categories of a category, [0]; a first row "" means none (then the
-- product picker opens). No rows when the category has no products.
CREATE OR REPLACE PROCEDURE USP_Search_ProductsDetailsForDynamicbuttons_baseon_Cat(IN Catname VARCHAR(100))
BEGIN
  SELECT DISTINCT p.Scategory FROM Product_Details p
  WHERE p.Category = Catname
  ORDER BY (p.Scategory = ''), p.Scategory;
END //

-- F1.3 Makecategorybuttons: category names, [0] ("VAT", "NON VAT", "Payout" get no button).
CREATE OR REPLACE PROCEDURE USP_Select_ProductsDetailsForDynamicbuttons()
BEGIN
  SELECT c.Name, c.Sr FROM Category_Details c
  WHERE c.CatType = 'Category'
  ORDER BY c.SortingOrder, c.Name;
END //

-- ---------------------------------------------------------------------------------------------
-- Lookup lists and category styles
-- ---------------------------------------------------------------------------------------------

-- Combos (DisplayMember "Name") and VAT rates: for "VAT Percentage" [1] is the rate.
CREATE OR REPLACE PROCEDURE USP_Select_Category(IN CatType VARCHAR(30))
BEGIN
  SELECT c.Sr, c.Name, c.CatType, c.ParentName FROM Category_Details c
  WHERE c.CatType = CatType
  ORDER BY c.SortingOrder, c.Sr;
END //

-- F1.2 stylsofFont/cat_Click: style of a category button: [3]=back colour name, [4]=image
-- bytes ("image"), CatasPro, Height, Width, "Text Color", CatTax, Underage, weblink.
-- A category with no row of its own falls back to a default style row.
CREATE OR REPLACE PROCEDURE USP_Select_CatStyls(IN Catname VARCHAR(100), IN Cattype VARCHAR(30))
BEGIN
  SELECT x.Sr, x.Name, x.CatType, x.BackColor, x.image, x.CatasPro, x.Height, x.Width,
         x.`Text Color`, x.CatTax, x.Underage, x.weblink
  FROM (
    SELECT c.Sr, c.Name, c.CatType, c.BackColor, c.Image AS image, c.CatasPro, c.Height, c.Width,
           c.TextColor AS `Text Color`, c.CatTax, c.Underage, c.weblink, 0 AS o
    FROM Category_Details c
    WHERE c.Name = Catname AND c.CatType = Cattype
    UNION ALL
    SELECT 0, Catname, Cattype, 'SteelBlue', NULL, 'No', 90, 130, 'White', 'VAT', 'No', '', 1
  ) x
  ORDER BY x.o
  LIMIT 1;
END //

DELIMITER ;
