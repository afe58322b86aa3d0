-- RetailShop POS: what the product forms need beyond the base procedures (category and group
-- editors, offers attached to products, the product list). Loaded after the base files; safe to
-- run again.

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

-- Offers defined in AddNewOffer: a unit price for a quantity band ("min-max") between two dates.
CREATE TABLE IF NOT EXISTS Offer_Details (
  OfferID    INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  OfferName  VARCHAR(100)  NOT NULL,
  QtyRange   VARCHAR(30)   NOT NULL DEFAULT '1-1',
  Price      DECIMAL(18,2) NOT NULL DEFAULT 0,
  StartDate  DATE          NOT NULL,
  EndDate    DATE          NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The offer an Active_Offers row was copied from.
ALTER TABLE Active_Offers ADD COLUMN IF NOT EXISTS OfferID INT NOT NULL DEFAULT 0;

DELIMITER //

-- AddCategoryForm: a new entry of a category list; a name already in the list is kept once.
CREATE OR REPLACE PROCEDURE USP_Insert_Category(IN CatType VARCHAR(30), IN Name VARCHAR(100))
BEGIN
  INSERT IGNORE INTO Category_Details (CatType, Name) VALUES (CatType, Name);
END //

-- GroupRistricationDetails: a group and its selection rules (a known name is updated).
CREATE OR REPLACE PROCEDURE USP_Insert_Group_Ristrication(IN GName VARCHAR(100), IN ForceSele VARCHAR(3),
  IN MultiSele VARCHAR(3), IN MinSele VARCHAR(10), IN MaxSele VARCHAR(10))
BEGIN
  INSERT INTO Group_Ristrication (GName, ForceSele, MultiSele, MinSele, MaxSele)
  VALUES (GName, ForceSele, MultiSele, CAST(MinSele AS SIGNED), CAST(MaxSele AS SIGNED))
  ON DUPLICATE KEY UPDATE ForceSele = VALUES(ForceSele), MultiSele = VALUES(MultiSele),
    MinSele = VALUES(MinSele), MaxSele = VALUES(MaxSele);
END //

-- AddNewOffer.
CREATE OR REPLACE PROCEDURE USP_Insert_Offer_Details(IN OfferName VARCHAR(100), IN QtyRange VARCHAR(30),
  IN Price VARCHAR(30), IN StartDate VARCHAR(20), IN EndDate VARCHAR(20))
BEGIN
  INSERT INTO Offer_Details (OfferName, QtyRange, Price, StartDate, EndDate)
  VALUES (OfferName, QtyRange, CAST(REPLACE(Price, ',', '.') AS DECIMAL(18,2)), StartDate, EndDate);
END //

-- AddProduct offers grid (GetofferfromDb): every offer, OfferID first.
CREATE OR REPLACE PROCEDURE USP_Select_oggerProduct()
BEGIN
  SELECT o.OfferID, o.OfferName AS "Offer Name", o.QtyRange AS Qty, o.Price, o.StartDate AS "Start Date",
         o.EndDate AS "End Date"
  FROM Offer_Details o ORDER BY o.OfferID;
END //

-- AddProduct edit mode (getactiveofferID): the offers attached to the product, OfferID first.
CREATE OR REPLACE PROCEDURE USP_Select_activeOffers(IN ProID VARCHAR(20))
BEGIN
  SELECT DISTINCT a.OfferID FROM Active_Offers a WHERE a.PID = ProID AND a.OfferID <> 0;
END //

-- AddProduct.SaveOfferInDB: attaches an offer to a product's stock line.
CREATE OR REPLACE PROCEDURE USP_Insert_Active_Offer(IN PID VARCHAR(20), IN SID VARCHAR(20), IN OfferID VARCHAR(20))
BEGIN
  INSERT INTO Active_Offers (PID, SID, Price, QtyRange, StartDate, EndDate, IsActive, OfferID)
  SELECT CAST(PID AS SIGNED), CAST(COALESCE(NULLIF(SID, ''), '0') AS SIGNED), o.Price, o.QtyRange,
         o.StartDate, o.EndDate, 1, o.OfferID
  FROM Offer_Details o WHERE o.OfferID = CAST(OfferID AS SIGNED);
END //

-- Product_Detaisl: one row per stock line of the products whose name, category or barcode
-- contains the search text ("" lists all).
CREATE OR REPLACE PROCEDURE USP_Search_Product_Details(IN Search VARCHAR(200))
BEGIN
  SELECT p.PID, p.Name, p.Category, p.Brand, p.Ptype AS "Type", s.BarcodeNo AS Barcode, s.Size, s.Color,
         s.Saleprice AS "Sale Price", s.AvailQty AS "Avail Qty"
  FROM Product_Details p LEFT JOIN Stock_Info s ON s.PID = p.PID
  WHERE p.Name LIKE CONCAT('%', Search, '%') OR p.Category LIKE CONCAT('%', Search, '%')
     OR s.BarcodeNo LIKE CONCAT('%', Search, '%')
  ORDER BY p.Name, s.SID;
END //

DELIMITER ;
