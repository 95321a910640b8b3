-- Fleet app registration (FWGlobalService.cs -> FWGServiceUtility.cs, connection FWResource).
-- A global id is one fleet (FM) service that the fleet app can be registered to: its URL, key,
-- title, logo, icon, images and links (UB_Global) and its adverts (UB_Advertise). These rows are
-- written by the operator. A registration (UB_FMUserRegister) ties a user of a fleet site to a
-- global id through a registration code that FWG_doFMUserRegister makes.

CREATE TABLE IF NOT EXISTS UB_Global (
    PK_GlobalID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Active INT NOT NULL DEFAULT 1,
    FMServiceKey VARCHAR(100) NOT NULL DEFAULT '',
    FMServiceURL VARCHAR(500) NOT NULL DEFAULT '',
    FMServiceTitle VARCHAR(200) NOT NULL DEFAULT '',
    FMServiceLogo VARCHAR(500) NOT NULL DEFAULT '',
    FMServiceIcon VARCHAR(500) NOT NULL DEFAULT '',
    FMHomeImgURL VARCHAR(500) NOT NULL DEFAULT '',
    FMMainImgURL VARCHAR(500) NOT NULL DEFAULT '',
    FMMainLinkURL VARCHAR(500) NOT NULL DEFAULT '',
    FMWebAppURL VARCHAR(500) NOT NULL DEFAULT '',
    VehicleStateStyle VARCHAR(100) NOT NULL DEFAULT ''
);

-- Adverts of a global id; the app shows at most six (FWGServiceUtility.packFMAdvertiseInfo).
CREATE TABLE IF NOT EXISTS UB_Advertise (
    PK_AdvertiseID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_GlobalID INT NOT NULL,
    AdvImg VARCHAR(500) NOT NULL,
    AdvURL VARCHAR(500) NOT NULL DEFAULT '',
    SortOrder INT NOT NULL DEFAULT 0,
    KEY IX_Advertise_Global (FK_GlobalID, SortOrder),
    CONSTRAINT FK_Advertise_Global FOREIGN KEY (FK_GlobalID) REFERENCES UB_Global (PK_GlobalID)
);

-- Registrations; Active and the dates are read by FWGServiceUtility.getFMUserReginfo.
CREATE TABLE IF NOT EXISTS UB_FMUserRegister (
    PK_FMUserRegisterID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_GlobalID INT NOT NULL,
    FWSite VARCHAR(200) NOT NULL DEFAULT '',
    RegisterUser VARCHAR(100) NOT NULL DEFAULT '',
    ProductCode VARCHAR(50) NOT NULL DEFAULT '',
    UserRegCode VARCHAR(20) NOT NULL,
    Active INT NOT NULL DEFAULT 1,
    Date_Register DATETIME NOT NULL,
    Date_Expired DATETIME NULL,
    Date_LastOnline DATETIME NULL,
    UNIQUE KEY UX_FMUserRegister_Code (UserRegCode),
    KEY IX_FMUserRegister_Global (FK_GlobalID),
    CONSTRAINT FK_FMUserRegister_Global FOREIGN KEY (FK_GlobalID) REFERENCES UB_Global (PK_GlobalID)
);

DELIMITER $$

-- exec FWG_doFMUserRegister 'globalid','fwsite','username','product'  (product already FMAndroid
-- when blank). Makes a new unique 8-character code, stores the registration (valid one year) and
-- returns the code as the first column; no row when the global id is unknown (register fails).
DROP PROCEDURE IF EXISTS FWG_doFMUserRegister $$
CREATE PROCEDURE FWG_doFMUserRegister(IN p_globalid VARCHAR(50), IN p_fwsite VARCHAR(200),
                                      IN p_username VARCHAR(100), IN p_product VARCHAR(50))
BEGIN
    DECLARE v_chars CHAR(32) DEFAULT 'ABCDEFGHJKLMNPQRSTUVWXYZ23456789';
    DECLARE v_globalid INT DEFAULT NULL;
    DECLARE v_code VARCHAR(20) DEFAULT '';
    DECLARE v_id INT DEFAULT NULL;

    SELECT PK_GlobalID INTO v_globalid FROM UB_Global
     WHERE CAST(PK_GlobalID AS CHAR) = TRIM(p_globalid);

    IF v_globalid IS NOT NULL THEN
        REPEAT
            SET v_code = '';
            WHILE CHAR_LENGTH(v_code) < 8 DO
                SET v_code = CONCAT(v_code, SUBSTRING(v_chars, 1 + FLOOR(RAND() * 32), 1));
            END WHILE;
        UNTIL NOT EXISTS (SELECT 1 FROM UB_FMUserRegister WHERE UserRegCode = v_code) END REPEAT;

        INSERT INTO UB_FMUserRegister (FK_GlobalID, FWSite, RegisterUser, ProductCode, UserRegCode,
                                       Active, Date_Register, Date_Expired)
        VALUES (v_globalid, IFNULL(p_fwsite, ''), IFNULL(p_username, ''), IFNULL(p_product, ''), v_code,
                1, UTC_TIMESTAMP(), DATE_ADD(UTC_TIMESTAMP(), INTERVAL 1 YEAR));
        SET v_id = LAST_INSERT_ID();
    END IF;

    SELECT UserRegCode FROM UB_FMUserRegister WHERE PK_FMUserRegisterID = v_id;
END $$

-- exec FWG_getUserRegisterInfo'regcode'. The registration of a code (no row when unknown), with
-- the time the app was last online with it; this contact then becomes the last online time.
DROP PROCEDURE IF EXISTS FWG_getUserRegisterInfo $$
CREATE PROCEDURE FWG_getUserRegisterInfo(IN p_regcode VARCHAR(50))
BEGIN
    SELECT PK_FMUserRegisterID, FK_GlobalID, FWSite, RegisterUser, ProductCode, UserRegCode,
           Active, Date_Register, Date_Expired, Date_LastOnline
      FROM UB_FMUserRegister
     WHERE UserRegCode = p_regcode;

    UPDATE UB_FMUserRegister SET Date_LastOnline = UTC_TIMESTAMP() WHERE UserRegCode = p_regcode;
END $$

-- exec FWG_getFMServiceInfo 'globalid': the fleet service of a global id.
DROP PROCEDURE IF EXISTS FWG_getFMServiceInfo $$
CREATE PROCEDURE FWG_getFMServiceInfo(IN p_globalid VARCHAR(50))
BEGIN
    SELECT PK_GlobalID, Active, FMServiceKey, FMServiceURL, FMServiceTitle, FMServiceLogo,
           FMServiceIcon, FMHomeImgURL, FMMainImgURL, FMMainLinkURL, FMWebAppURL, VehicleStateStyle
      FROM UB_Global
     WHERE CAST(PK_GlobalID AS CHAR) = TRIM(p_globalid);
END $$

-- exec FWG_getAdvertiseInfo 'regcode': the adverts of the code's global id, at most six (no row:
-- the app's default advert).
DROP PROCEDURE IF EXISTS FWG_getAdvertiseInfo $$
CREATE PROCEDURE FWG_getAdvertiseInfo(IN p_regcode VARCHAR(50))
BEGIN
    SELECT a.AdvImg, a.AdvURL
      FROM UB_Advertise a
      JOIN UB_FMUserRegister r ON r.FK_GlobalID = a.FK_GlobalID
     WHERE r.UserRegCode = p_regcode
     ORDER BY a.SortOrder, a.PK_AdvertiseID
     LIMIT 6;
END $$

DELIMITER ;
