-- Helper functions used by the procedures: the C# code sends many numbers and dates as text in
-- the current culture ("12.5", "12/13/2026 15:04:05", "15:04"), or as "" when a box is empty.
-- Loaded before the procedure files (name order).

SET SESSION sql_mode = 'MSSQL';
SET NAMES utf8mb4;

DELIMITER //

-- Text → number: '' / NULL → 0; spaces and currency signs dropped; "12,50" → 12.50;
-- "1,234.50" → 1234.50.
CREATE OR REPLACE FUNCTION fn_num(s VARCHAR(100)) RETURNS DECIMAL(20,6) DETERMINISTIC
BEGIN
  DECLARE t VARCHAR(100);
  IF s IS NULL THEN RETURN 0; END IF;
  SET t = REPLACE(REPLACE(REPLACE(REPLACE(TRIM(s), ' ', ''), '£', ''), '$', ''), '€', '');
  IF t = '' THEN RETURN 0; END IF;
  IF INSTR(t, ',') > 0 AND INSTR(t, '.') > 0 THEN
    SET t = REPLACE(t, ',', '');
  ELSEIF INSTR(t, ',') > 0 THEN
    SET t = REPLACE(t, ',', '.');
  END IF;
  IF t NOT REGEXP '^[-+]?[0-9]*\\.?[0-9]+([eE][-+]?[0-9]+)?$' THEN RETURN 0; END IF;
  RETURN CAST(t AS DOUBLE);
END //

-- Text → DATETIME: ISO ("2026-12-13 15:04:05[.ffffff]", what MySqlConnector sends for a .NET
-- DateTime), invariant DateTime.ToString() ("12/13/2026 15:04:05"), a date alone, or a time
-- alone ("15:04", today). Anything else → NULL.
CREATE OR REPLACE FUNCTION fn_dt(s VARCHAR(60)) RETURNS DATETIME DETERMINISTIC
BEGIN
  DECLARE t VARCHAR(60);
  IF s IS NULL THEN RETURN NULL; END IF;
  SET t = TRIM(s);
  IF t = '' THEN RETURN NULL; END IF;
  IF t REGEXP '^[0-9]{4}-[0-9]{1,2}-[0-9]{1,2}' THEN
    RETURN CAST(LEFT(t, 19) AS DATETIME);
  END IF;
  IF t REGEXP '^[0-9]{1,2}/[0-9]{1,2}/[0-9]{4} [0-9]{1,2}:[0-9]{2}:[0-9]{2}' THEN
    RETURN STR_TO_DATE(SUBSTRING_INDEX(t, ' ', 2), '%m/%d/%Y %H:%i:%s');
  END IF;
  IF t REGEXP '^[0-9]{1,2}/[0-9]{1,2}/[0-9]{4} [0-9]{1,2}:[0-9]{2}' THEN
    RETURN STR_TO_DATE(SUBSTRING_INDEX(t, ' ', 2), '%m/%d/%Y %H:%i');
  END IF;
  IF t REGEXP '^[0-9]{1,2}/[0-9]{1,2}/[0-9]{4}$' THEN
    RETURN STR_TO_DATE(t, '%m/%d/%Y');
  END IF;
  IF t REGEXP '^[0-9]{1,2}:[0-9]{2}(:[0-9]{2})?$' THEN
    RETURN TIMESTAMP(CURDATE(), t);
  END IF;
  IF t REGEXP '^[0-9]{1,2}:[0-9]{2} ?[AaPp][Mm]$' THEN
    RETURN TIMESTAMP(CURDATE(), TIME(STR_TO_DATE(REPLACE(t, ' ', ''), '%h:%i%p')));
  END IF;
  RETURN NULL;
END //

DELIMITER ;
