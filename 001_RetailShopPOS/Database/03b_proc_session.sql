-- RetailShop POS procedures: sign-in, settings, shop, employees and roles, language, session.
-- Created under sql_mode MSSQL (procedures keep the mode they were created in).
-- Parameter names are the callers' names without '@'; each procedure declares only what every
-- caller sends (MySqlConnector throws on a declared parameter that is not supplied).

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

DELIMITER //

-- Login form (Bike_Showroom_System.Login): one row when the ID and password match, else none.
CREATE OR REPLACE PROCEDURE USP_Select_Employee_Login(IN EmID VARCHAR(20), IN Password VARCHAR(100))
BEGIN
  SELECT e.EmID, e.Name, e.Accessgroup
  FROM Employee e
  WHERE e.EmID = TRIM(EmID)
    AND CAST(e.Password AS BINARY) = CAST(Password AS BINARY)
    AND e.IsActive = 1;
END //

-- Login form: starts a session row (logout updates the newest one). Returns the new Sr so a
-- caller that loads the result into a DataTable gets one row.
CREATE OR REPLACE PROCEDURE USP_Insert_Login_Logout(IN Emid VARCHAR(20))
BEGIN
  INSERT INTO Login_Logout (Emid, StartDate, StartTime) VALUES (Emid, CURDATE(), CURTIME());
  SELECT LAST_INSERT_ID() AS Sr;
END //

-- Form1 logout: newest session row (Scalerrun).
CREATE OR REPLACE PROCEDURE USP_Select_MaxSr_LoginLogout()
BEGIN
  SELECT COALESCE(MAX(l.Sr), 0) AS Sr FROM Login_Logout l;
END //

-- Form1 logout: closes the session (Sr as text, Enddate a DateTime).
CREATE OR REPLACE PROCEDURE USP_Update_login_Logout_AtLogoutTime(IN Sr VARCHAR(20), IN Enddate DATETIME)
BEGIN
  UPDATE Login_Logout l
     SET l.EndDate = Enddate, l.EndTime = TIME(Enddate)
   WHERE l.Sr = Sr;
END //

-- Settings loader: Section = class name (SystemSettings / prolabelsettings), Name = property.
CREATE OR REPLACE PROCEDURE USP_Select_Settings()
BEGIN
  SELECT s.Section, s.Name, s.Value FROM Settings s ORDER BY s.Section, s.Name;
END //

-- Shop details: column names are the ShoopinfoForReportscls property names, plus Image (logo
-- bytes or NULL) that the receipts read by name.
CREATE OR REPLACE PROCEDURE USP_Select_ShopInfo()
BEGIN
  SELECT s.ShopName, s.address, s.address2, s.PostCode, s.ContectNo, s.Email, s.ReciptTex,
         s.VatNo, s.Country, s.Fax, s.City, s.StartTime, s.EndTime, s.Vatpercantage, s.Vatstate,
         s.Weblink, s.crancysign, s.NoofproductLoadinSaleform, s.secondcrncy, s.crncyAmount,
         s.Language, s.expafterdays, s.Image
  FROM Shop_Info s
  ORDER BY s.ID
  LIMIT 1;
END //

-- A4 bill RDLC dataset "Shopinfo".
CREATE OR REPLACE PROCEDURE USP_Select_ShopInfo_Forreport()
BEGIN
  SELECT s.ShopName, s.address, s.address2, s.PostCode, s.ContectNo, s.Email, s.ReciptTex,
         s.VatNo, s.Country, s.Fax, s.City, s.Weblink, s.crancysign, s.Vatpercantage, s.Vatstate,
         s.Image
  FROM Shop_Info s
  ORDER BY s.ID
  LIMIT 1;
END //

-- Version text used in the backup file name at logout (no '/' or ':').
CREATE OR REPLACE PROCEDURE USP_Select_last_Updated_date()
BEGIN
  SELECT COALESCE((SELECT a.Version FROM App_Updates a ORDER BY a.UpdatedDate DESC, a.Sr DESC LIMIT 1), '1.0.0') AS Version;
END //

-- Employee selection buttons: [0]=EmID, [2]=Name, [7]=button colour name.
CREATE OR REPLACE PROCEDURE USP_Select_Employee()
BEGIN
  SELECT e.EmID, e.Accessgroup, e.Name, e.Telephone, e.Address, e.Email, e.IsActive, e.ButtonColor
  FROM Employee e
  WHERE e.IsActive = 1
  ORDER BY e.EmID;
END //

-- Roles of one employee: [2]=English role name, [3]=value ("Yes"/"No").
CREATE OR REPLACE PROCEDURE USP_Select_Employee_roles_Baseon_EID(IN EID VARCHAR(20))
BEGIN
  SELECT r.Sr, r.EmID, r.RoleName, r.Value
  FROM Employee_Roles r
  WHERE r.EmID = EID
  ORDER BY r.Sr;
END //

-- Translations of one screen: [0]=default word, [1]=translation (no rows is fine).
CREATE OR REPLACE PROCEDURE USP_Select_Words_baseon_Word(IN Formname VARCHAR(60), IN langaugeName VARCHAR(40))
BEGIN
  SELECT w.DefaultWord, w.Word
  FROM Language_Words w
  WHERE w.FormName = Formname AND w.LanguageName = langaugeName
  ORDER BY w.Sr;
END //

-- Companies for the multi-company receipt combo (DisplayMember "Name").
CREATE OR REPLACE PROCEDURE USP_Select_PurchaseFrm_Com_ForCombo()
BEGIN
  SELECT c.ID, c.Name FROM Company_Details c ORDER BY c.Name;
END //

DELIMITER ;
