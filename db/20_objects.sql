-- Devices (products), units and tracked objects, and the users of each object
-- (UBServiceUtility: regUBProduct, getDeviceInfo, setObjectInfo, setObjectAuthCode, getObjectInfo,
-- getUserGroupObject).
--
-- A product (UB_Device) is one tracker, registered by type, IMEI and serial number
-- (ubp2_regUBProduct). When an owner adds it as an object, the device gets its unit (UB_Unit: the
-- tracked unit that positions, events, zones, settings and commands refer to by FK_UnitID) and the
-- object (UB_Object: its name, icon, type, owner and authorization code). UB_ObjectUser links the
-- users of an object: its owner, and the guests that added it by its authorization code.
--
-- Error codes (column ErrCode), as the callers test them:
--   1     done                     2013  already there (the object is returned, succ = 1)
--   1011  missing argument         1013  not found / no such user, object or code
--   2011  no product with this IMEI and serial number
--   2012  the device is already an object of another owner
--   2014  the user is not the object's owner
--   2015  wrong authorization code
-- ubp2_regUBProduct answers in its first column: 1 registered, 0 already registered with the same
-- IMEI and serial number, -1 missing IMEI or serial number, -2 IMEI or serial number taken by
-- another product.

-- Device (product) types; FK_ObjectTypeID of a device (ub_DeviceInfo.devicetypeid).
CREATE TABLE IF NOT EXISTS UB_ObjectType (
    PK_ObjectTypeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DeviceType VARCHAR(50) NOT NULL,
    UNIQUE KEY UX_ObjectType_DeviceType (DeviceType)
);

-- Registered products.
CREATE TABLE IF NOT EXISTS UB_Device (
    PK_DeviceID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_ObjectTypeID INT NOT NULL,
    DeviceIMEI VARCHAR(50) NOT NULL,
    DeviceSerialNo VARCHAR(50) NOT NULL,
    DeviceModel VARCHAR(50) NOT NULL DEFAULT '',
    Firmware VARCHAR(50) NOT NULL DEFAULT '',
    HasBattery INT NOT NULL DEFAULT 0,
    FK_ProtocolID INT NOT NULL DEFAULT 0,
    Notes VARCHAR(500) NOT NULL DEFAULT '',
    UTC_Create DATETIME NOT NULL,
    UNIQUE KEY UX_Device_IMEI (DeviceIMEI),
    UNIQUE KEY UX_Device_SerialNo (DeviceSerialNo),
    CONSTRAINT FK_Device_ObjectType FOREIGN KEY (FK_ObjectTypeID) REFERENCES UB_ObjectType (PK_ObjectTypeID)
);

-- Tracked units: one per device, made when the device is first added as an object. The device
-- gateway (a host) writes positions for FK_UnitID and keeps Date_LastOnline.
CREATE TABLE IF NOT EXISTS UB_Unit (
    PK_UnitID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_DeviceID INT NOT NULL,
    Identifier VARCHAR(100) NOT NULL DEFAULT '',
    ObjectDescription VARCHAR(200) NULL,
    UnitSIMPhoneNumber VARCHAR(50) NOT NULL DEFAULT '',
    FK_OBD_Type_ID INT NULL,
    Active INT NOT NULL DEFAULT 1,
    Activated INT NOT NULL DEFAULT 1,
    Date_Activated DATETIME NOT NULL,
    Date_Expired DATETIME NOT NULL,
    Date_LastOnline DATETIME NULL,
    UTC_Create DATETIME NOT NULL,
    UNIQUE KEY UX_Unit_Device (FK_DeviceID),
    CONSTRAINT FK_Unit_Device FOREIGN KEY (FK_DeviceID) REFERENCES UB_Device (PK_DeviceID)
);

-- Tracked objects (a car, a person ...) on a unit, owned by one user (FK_OwnerID -> the user's
-- PK_UserID). AuthCode is the authorization code that a guest adds the object with.
CREATE TABLE IF NOT EXISTS UB_Object (
    PK_ObjectID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UnitID INT NOT NULL,
    FK_OwnerID INT NOT NULL,
    ObjectIdentifier VARCHAR(100) NOT NULL DEFAULT '',
    ObjectName VARCHAR(100) NOT NULL DEFAULT '',
    ObjectIconFile VARCHAR(100) NOT NULL DEFAULT '',
    ObjectType VARCHAR(50) NOT NULL DEFAULT '',
    AuthCode VARCHAR(20) NULL,
    UserVIPInherit INT NOT NULL DEFAULT 1,
    SMList_1 VARCHAR(50) NOT NULL DEFAULT '',
    SMList_2 VARCHAR(50) NOT NULL DEFAULT '',
    UTC_Create DATETIME NOT NULL,
    UTC_Update DATETIME NULL,
    UNIQUE KEY UX_Object_Unit (FK_UnitID),
    UNIQUE KEY UX_Object_AuthCode (AuthCode),
    KEY IX_Object_Owner (FK_OwnerID),
    CONSTRAINT FK_Object_Unit FOREIGN KEY (FK_UnitID) REFERENCES UB_Unit (PK_UnitID)
);

-- The users of an object: UserRole 'owner' (the owner's own row) or 'guest' (added by code, with
-- the guest's own name for it in ObjectAlias).
CREATE TABLE IF NOT EXISTS UB_ObjectUser (
    PK_ObjectUserID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_ObjectID INT NOT NULL,
    FK_UserID INT NOT NULL,
    UserRole VARCHAR(10) NOT NULL,
    ObjectAlias VARCHAR(100) NOT NULL DEFAULT '',
    UTC_Create DATETIME NOT NULL,
    UNIQUE KEY UX_ObjectUser (FK_ObjectID, FK_UserID),
    KEY IX_ObjectUser_User (FK_UserID),
    CONSTRAINT FK_ObjectUser_Object FOREIGN KEY (FK_ObjectID) REFERENCES UB_Object (PK_ObjectID) ON DELETE CASCADE
);

DELIMITER $$

-- A procedure argument as a number: the caller's bare words arrive as strings, '' as ''.
DROP FUNCTION IF EXISTS ubf_objInt$$
CREATE FUNCTION ubf_objInt(val VARCHAR(50)) RETURNS INT DETERMINISTIC
BEGIN
    IF TRIM(IFNULL(val, '')) REGEXP '^-?[0-9]{1,9}$' THEN
        RETURN CAST(TRIM(val) AS SIGNED);
    END IF;
    RETURN 0;
END$$

-- A new authorization code for an object: 8 letters and digits, unused by any other object.
DROP FUNCTION IF EXISTS ubf_newObjectAuthCode$$
CREATE FUNCTION ubf_newObjectAuthCode() RETURNS VARCHAR(20) NOT DETERMINISTIC
BEGIN
    DECLARE chars VARCHAR(40) DEFAULT 'ABCDEFGHJKLMNPQRSTUVWXYZ23456789';
    DECLARE code VARCHAR(20) DEFAULT '';
    REPEAT
        SET code = '';
        WHILE LENGTH(code) < 8 DO
            SET code = CONCAT(code, SUBSTRING(chars, 1 + FLOOR(RAND() * LENGTH(chars)), 1));
        END WHILE;
    UNTIL NOT EXISTS (SELECT 1 FROM UB_Object WHERE AuthCode = code) END REPEAT;
    RETURN code;
END$$

-- UBServiceUtility.regUBProduct: exec ubp2_regUBProduct '<type>','<imei>','<serialno>','<firmware>',
-- <hasbattery>,'<notes>',<protoid>. The first column is the code (>= 0: packDeviceInfo reads the row).
DROP PROCEDURE IF EXISTS ubp2_regUBProduct$$
CREATE PROCEDURE ubp2_regUBProduct(IN p_devtype VARCHAR(50), IN p_imei VARCHAR(50), IN p_serialno VARCHAR(50),
    IN p_firmware VARCHAR(50), IN p_hasbattery VARCHAR(50), IN p_notes VARCHAR(500), IN p_protoid VARCHAR(50))
BEGIN
    DECLARE v_imei VARCHAR(50) DEFAULT TRIM(IFNULL(p_imei, ''));
    DECLARE v_sno VARCHAR(50) DEFAULT TRIM(IFNULL(p_serialno, ''));
    DECLARE v_type VARCHAR(50) DEFAULT TRIM(IFNULL(p_devtype, ''));
    DECLARE v_typeid INT DEFAULT NULL;
    DECLARE v_deviceid INT DEFAULT NULL;
    DECLARE v_code INT DEFAULT 1;

    IF v_imei = '' OR v_sno = '' THEN
        SELECT -1 AS ErrCode;
    ELSEIF EXISTS (SELECT 1 FROM UB_Device WHERE (DeviceIMEI = v_imei) <> (DeviceSerialNo = v_sno)
                   AND (DeviceIMEI = v_imei OR DeviceSerialNo = v_sno)) THEN
        SELECT -2 AS ErrCode;
    ELSE
        SET v_typeid = (SELECT PK_ObjectTypeID FROM UB_ObjectType WHERE DeviceType = v_type);
        IF v_typeid IS NULL THEN
            INSERT INTO UB_ObjectType (DeviceType) VALUES (v_type);
            SET v_typeid = LAST_INSERT_ID();
        END IF;
        SET v_deviceid = (SELECT PK_DeviceID FROM UB_Device WHERE DeviceIMEI = v_imei AND DeviceSerialNo = v_sno);
        IF v_deviceid IS NULL THEN
            INSERT INTO UB_Device (FK_ObjectTypeID, DeviceIMEI, DeviceSerialNo, DeviceModel, Firmware, HasBattery,
                                   FK_ProtocolID, Notes, UTC_Create)
            VALUES (v_typeid, v_imei, v_sno, v_type, IFNULL(p_firmware, ''), ubf_objInt(p_hasbattery),
                    ubf_objInt(p_protoid), IFNULL(p_notes, ''), UTC_TIMESTAMP());
            SET v_deviceid = LAST_INSERT_ID();
        ELSE
            -- registered again: the product's type, firmware, battery, protocol and notes are renewed
            SET v_code = 0;
            UPDATE UB_Device SET FK_ObjectTypeID = v_typeid, DeviceModel = v_type, Firmware = IFNULL(p_firmware, ''),
                   HasBattery = ubf_objInt(p_hasbattery), FK_ProtocolID = ubf_objInt(p_protoid), Notes = IFNULL(p_notes, '')
             WHERE PK_DeviceID = v_deviceid;
        END IF;
        SELECT v_code AS ErrCode, d.PK_DeviceID, d.DeviceIMEI, d.DeviceModel, d.DeviceSerialNo, d.FK_ObjectTypeID,
               t.DeviceType, d.Firmware, d.HasBattery, d.FK_ProtocolID, d.Notes
          FROM UB_Device d JOIN UB_ObjectType t ON t.PK_ObjectTypeID = d.FK_ObjectTypeID
         WHERE d.PK_DeviceID = v_deviceid;
    END IF;
END$$

-- UBServiceUtility.getDeviceInfo: exec ubp2_getDeviceInfo '<pkdeviceid>','<imei>','<serialno>'; a product by
-- id, IMEI or serial number (the best match first); no row when none.
DROP PROCEDURE IF EXISTS ubp2_getDeviceInfo$$
CREATE PROCEDURE ubp2_getDeviceInfo(IN p_deviceid VARCHAR(50), IN p_imei VARCHAR(50), IN p_serialno VARCHAR(50))
BEGIN
    DECLARE v_id INT DEFAULT ubf_objInt(p_deviceid);
    DECLARE v_imei VARCHAR(50) DEFAULT TRIM(IFNULL(p_imei, ''));
    DECLARE v_sno VARCHAR(50) DEFAULT TRIM(IFNULL(p_serialno, ''));

    SELECT d.PK_DeviceID, d.DeviceIMEI, d.DeviceModel, d.DeviceSerialNo, d.FK_ObjectTypeID, t.DeviceType,
           d.Firmware, d.HasBattery, d.FK_ProtocolID, d.Notes, u.PK_UnitID AS FK_UnitID
      FROM UB_Device d
      JOIN UB_ObjectType t ON t.PK_ObjectTypeID = d.FK_ObjectTypeID
      LEFT JOIN UB_Unit u ON u.FK_DeviceID = d.PK_DeviceID
     WHERE (v_id > 0 AND d.PK_DeviceID = v_id)
        OR (v_imei <> '' AND d.DeviceIMEI = v_imei)
        OR (v_sno <> '' AND d.DeviceSerialNo = v_sno)
     ORDER BY (v_id > 0 AND d.PK_DeviceID = v_id) + (d.DeviceIMEI = v_imei) + (d.DeviceSerialNo = v_sno) DESC
     LIMIT 1;
END$$

-- UBServiceUtility.setObjectInfo: exec ubp2_setObjectInfo2 <action>,<pkobjectid>,'<identifier>','<nickname>',
-- <pkuserid>,'<imei>','<serialno>','<sharecode>','<iconname>','<objecttype>','<unitphone>'. One row: ErrCode,
-- PK_ObjectID (the caller then reads the object with ubp_getObjectInfo when PK_ObjectID > 0).
--   action  0  add an object as its owner on the registered product with this IMEI and serial number
--              (both empty: the device the owner registered with)
--   action  1  change the owner's object (name, identifier, icon, type; the unit's SIM phone)
--   action -1  the owner deletes the object (its guests lose it; the unit and its data stay)
--   action  2  a guest adds the object by its authorization code (sharecode), nickname = the guest's alias
--   action -2  a guest removes the object from his list
DROP PROCEDURE IF EXISTS ubp2_setObjectInfo2$$
CREATE PROCEDURE ubp2_setObjectInfo2(IN p_action VARCHAR(10), IN p_objectid VARCHAR(50), IN p_identifier VARCHAR(100),
    IN p_nickname VARCHAR(100), IN p_userid VARCHAR(50), IN p_imei VARCHAR(50), IN p_serialno VARCHAR(50),
    IN p_sharecode VARCHAR(20), IN p_iconname VARCHAR(100), IN p_objecttype VARCHAR(50), IN p_unitphone VARCHAR(50))
proc: BEGIN
    DECLARE v_action INT DEFAULT ubf_objInt(p_action);
    DECLARE v_objectid INT DEFAULT ubf_objInt(p_objectid);
    DECLARE v_userid INT DEFAULT ubf_objInt(p_userid);
    DECLARE v_imei VARCHAR(50) DEFAULT TRIM(IFNULL(p_imei, ''));
    DECLARE v_sno VARCHAR(50) DEFAULT TRIM(IFNULL(p_serialno, ''));
    DECLARE v_identifier VARCHAR(100) DEFAULT TRIM(IFNULL(p_identifier, ''));
    DECLARE v_name VARCHAR(100) DEFAULT TRIM(IFNULL(p_nickname, ''));
    DECLARE v_icon VARCHAR(100) DEFAULT TRIM(IFNULL(p_iconname, ''));
    DECLARE v_type VARCHAR(50) DEFAULT TRIM(IFNULL(p_objecttype, ''));
    DECLARE v_phone VARCHAR(50) DEFAULT TRIM(IFNULL(p_unitphone, ''));
    DECLARE v_code VARCHAR(20) DEFAULT TRIM(IFNULL(p_sharecode, ''));
    DECLARE v_deviceid INT DEFAULT NULL;
    DECLARE v_unitid INT DEFAULT NULL;
    DECLARE v_ownerid INT DEFAULT NULL;
    DECLARE v_authcode VARCHAR(20) DEFAULT NULL;
    DECLARE v_found INT DEFAULT 0;

    IF NOT EXISTS (SELECT 1 FROM UB_User WHERE PK_UserID = v_userid) THEN
        SELECT 1013 AS ErrCode, 0 AS PK_ObjectID;
        LEAVE proc;
    END IF;

    IF v_action = 0 THEN
        IF v_imei = '' AND v_sno = '' THEN
            SET v_imei = (SELECT TRIM(IFNULL(DeviceIMEI, '')) FROM UB_User WHERE PK_UserID = v_userid);
            SET v_sno = (SELECT TRIM(IFNULL(DeviceSerialNo, '')) FROM UB_User WHERE PK_UserID = v_userid);
        END IF;
        IF v_imei = '' AND v_sno = '' THEN
            SELECT 1011 AS ErrCode, 0 AS PK_ObjectID;
            LEAVE proc;
        END IF;
        SET v_deviceid = (SELECT PK_DeviceID FROM UB_Device
                           WHERE (v_imei = '' OR DeviceIMEI = v_imei) AND (v_sno = '' OR DeviceSerialNo = v_sno));
        IF v_deviceid IS NULL THEN
            SELECT 2011 AS ErrCode, 0 AS PK_ObjectID;
            LEAVE proc;
        END IF;
        IF v_identifier = '' THEN SET v_identifier = v_name; END IF;
        IF v_name = '' THEN SET v_name = v_identifier; END IF;
        SET v_unitid = (SELECT PK_UnitID FROM UB_Unit WHERE FK_DeviceID = v_deviceid);
        IF v_unitid IS NOT NULL THEN
            SET v_ownerid = (SELECT FK_OwnerID FROM UB_Object WHERE FK_UnitID = v_unitid);
            SET v_objectid = (SELECT PK_ObjectID FROM UB_Object WHERE FK_UnitID = v_unitid);
            IF v_ownerid = v_userid THEN
                SELECT 2013 AS ErrCode, v_objectid AS PK_ObjectID;
                LEAVE proc;
            ELSEIF v_ownerid IS NOT NULL THEN
                SELECT 2012 AS ErrCode, 0 AS PK_ObjectID;
                LEAVE proc;
            END IF;
            UPDATE UB_Unit SET Identifier = v_identifier, UnitSIMPhoneNumber = v_phone WHERE PK_UnitID = v_unitid;
        ELSE
            -- the unit's service runs for a year from its first activation
            INSERT INTO UB_Unit (FK_DeviceID, Identifier, UnitSIMPhoneNumber, Active, Activated, Date_Activated,
                                 Date_Expired, UTC_Create)
            VALUES (v_deviceid, v_identifier, v_phone, 1, 1, UTC_TIMESTAMP(), UTC_TIMESTAMP() + INTERVAL 1 YEAR,
                    UTC_TIMESTAMP());
            SET v_unitid = LAST_INSERT_ID();
        END IF;
        INSERT INTO UB_Object (FK_UnitID, FK_OwnerID, ObjectIdentifier, ObjectName, ObjectIconFile, ObjectType, UTC_Create)
        VALUES (v_unitid, v_userid, v_identifier, v_name, v_icon, v_type, UTC_TIMESTAMP());
        SET v_objectid = LAST_INSERT_ID();
        INSERT INTO UB_ObjectUser (FK_ObjectID, FK_UserID, UserRole, UTC_Create)
        VALUES (v_objectid, v_userid, 'owner', UTC_TIMESTAMP());
        SELECT 1 AS ErrCode, v_objectid AS PK_ObjectID;
        LEAVE proc;
    END IF;

    SELECT COUNT(*), MAX(FK_OwnerID), MAX(FK_UnitID), MAX(AuthCode) INTO v_found, v_ownerid, v_unitid, v_authcode
      FROM UB_Object WHERE PK_ObjectID = v_objectid;
    IF v_found = 0 THEN
        SELECT 1013 AS ErrCode, 0 AS PK_ObjectID;
    ELSEIF v_action = 1 THEN
        IF v_ownerid <> v_userid THEN
            SELECT 2014 AS ErrCode, 0 AS PK_ObjectID;
        ELSE
            UPDATE UB_Object
               SET ObjectIdentifier = IF(v_identifier = '', ObjectIdentifier, v_identifier),
                   ObjectName = IF(v_name = '', ObjectName, v_name),
                   ObjectIconFile = IF(v_icon = '', ObjectIconFile, v_icon),
                   ObjectType = IF(v_type = '', ObjectType, v_type),
                   UTC_Update = UTC_TIMESTAMP()
             WHERE PK_ObjectID = v_objectid;
            UPDATE UB_Unit
               SET Identifier = IF(v_identifier = '', Identifier, v_identifier),
                   UnitSIMPhoneNumber = IF(v_phone = '', UnitSIMPhoneNumber, v_phone)
             WHERE PK_UnitID = v_unitid;
            SELECT 1 AS ErrCode, v_objectid AS PK_ObjectID;
        END IF;
    ELSEIF v_action = -1 THEN
        IF v_ownerid <> v_userid THEN
            SELECT 2014 AS ErrCode, 0 AS PK_ObjectID;
        ELSE
            DELETE FROM UB_Object WHERE PK_ObjectID = v_objectid;
            -- gone: no object for the caller to read back
            SELECT 1 AS ErrCode, 0 AS PK_ObjectID;
        END IF;
    ELSEIF v_action = 2 THEN
        IF v_code = '' OR v_authcode IS NULL OR v_code <> v_authcode THEN
            SELECT 2015 AS ErrCode, 0 AS PK_ObjectID;
        ELSEIF v_ownerid = v_userid THEN
            SELECT 2013 AS ErrCode, v_objectid AS PK_ObjectID;
        ELSEIF EXISTS (SELECT 1 FROM UB_ObjectUser WHERE FK_ObjectID = v_objectid AND FK_UserID = v_userid) THEN
            UPDATE UB_ObjectUser SET ObjectAlias = IF(v_name = '', ObjectAlias, v_name)
             WHERE FK_ObjectID = v_objectid AND FK_UserID = v_userid;
            SELECT 2013 AS ErrCode, v_objectid AS PK_ObjectID;
        ELSE
            INSERT INTO UB_ObjectUser (FK_ObjectID, FK_UserID, UserRole, ObjectAlias, UTC_Create)
            VALUES (v_objectid, v_userid, 'guest', v_name, UTC_TIMESTAMP());
            SELECT 1 AS ErrCode, v_objectid AS PK_ObjectID;
        END IF;
    ELSEIF v_action = -2 THEN
        IF EXISTS (SELECT 1 FROM UB_ObjectUser WHERE FK_ObjectID = v_objectid AND FK_UserID = v_userid
                   AND UserRole = 'guest') THEN
            DELETE FROM UB_ObjectUser WHERE FK_ObjectID = v_objectid AND FK_UserID = v_userid AND UserRole = 'guest';
            SELECT 1 AS ErrCode, v_objectid AS PK_ObjectID;
        ELSE
            SELECT 1013 AS ErrCode, 0 AS PK_ObjectID;
        END IF;
    ELSE
        SELECT 1011 AS ErrCode, 0 AS PK_ObjectID;
    END IF;
END$$

-- UBServiceUtility.setObjectAuthCode: exec ubp2_setObjectAuthCode <pkuserid>,<pkobjectid>. The owner gets a new
-- authorization code for his object (the old one no longer works). ErrCode, PK_ObjectID.
DROP PROCEDURE IF EXISTS ubp2_setObjectAuthCode$$
CREATE PROCEDURE ubp2_setObjectAuthCode(IN p_userid VARCHAR(50), IN p_objectid VARCHAR(50))
BEGIN
    DECLARE v_userid INT DEFAULT ubf_objInt(p_userid);
    DECLARE v_objectid INT DEFAULT ubf_objInt(p_objectid);
    DECLARE v_ownerid INT DEFAULT NULL;

    SET v_ownerid = (SELECT FK_OwnerID FROM UB_Object WHERE PK_ObjectID = v_objectid);
    IF v_ownerid IS NULL THEN
        SELECT 1013 AS ErrCode, 0 AS PK_ObjectID;
    ELSEIF v_ownerid <> v_userid THEN
        SELECT 2014 AS ErrCode, 0 AS PK_ObjectID;
    ELSE
        UPDATE UB_Object SET AuthCode = ubf_newObjectAuthCode(), UTC_Update = UTC_TIMESTAMP()
         WHERE PK_ObjectID = v_objectid;
        SELECT 1 AS ErrCode, v_objectid AS PK_ObjectID;
    END IF;
END$$

-- UBServiceUtility.getObjectInfo: exec ubp_getObjectInfo <objectid>,<unitid>,'<authcode>'. An object by id, else
-- by unit, else by authorization code; the columns packObjectInfo reads; no row when none.
DROP PROCEDURE IF EXISTS ubp_getObjectInfo$$
CREATE PROCEDURE ubp_getObjectInfo(IN p_objectid VARCHAR(50), IN p_unitid VARCHAR(50), IN p_authcode VARCHAR(20))
BEGIN
    DECLARE v_objectid INT DEFAULT ubf_objInt(p_objectid);
    DECLARE v_unitid INT DEFAULT ubf_objInt(p_unitid);
    DECLARE v_code VARCHAR(20) DEFAULT TRIM(IFNULL(p_authcode, ''));

    SELECT o.PK_ObjectID, o.ObjectIdentifier, o.ObjectName, o.UserVIPInherit, o.SMList_1, o.SMList_2,
           IFNULL(o.AuthCode, '') AS AuthCode, o.ObjectType, o.ObjectIconFile,
           o.FK_OwnerID, IFNULL(u.Nickname, '') AS ObjectOwnerName, IFNULL(u.LoginName, '') AS ObjectOwnerAccount,
           IFNULL(u.VIPPhone_1, '') AS VIPPhone_1, IFNULL(u.VIPPhone_2, '') AS VIPPhone_2,
           n.FK_DeviceID, d.DeviceIMEI, d.DeviceModel, t.DeviceType, d.DeviceSerialNo, n.UnitSIMPhoneNumber,
           o.FK_UnitID, n.Date_Expired
      FROM UB_Object o
      JOIN UB_Unit n ON n.PK_UnitID = o.FK_UnitID
      JOIN UB_Device d ON d.PK_DeviceID = n.FK_DeviceID
      JOIN UB_ObjectType t ON t.PK_ObjectTypeID = d.FK_ObjectTypeID
      LEFT JOIN UB_User u ON u.PK_UserID = o.FK_OwnerID
     WHERE (v_objectid > 0 AND o.PK_ObjectID = v_objectid)
        OR (v_objectid <= 0 AND v_unitid > 0 AND o.FK_UnitID = v_unitid)
        OR (v_objectid <= 0 AND v_unitid <= 0 AND v_code <> '' AND o.AuthCode = v_code);
END$$

-- UBServiceUtility.getUserGroupObject: exec ubp_getUserGroupObjects <userid>,<groupid>. The objects a user sees:
-- those he owns, then those shared with him (a guest's alias is his ObjectName). The authorization code is
-- shown to the owner only. UnreadPushCount: his pushes of the unit's events not yet read (db/70_push.sql).
-- groupid: the user's group from ubp_getUserMajorGroup, or 0 when he has none; the list is the user's either way.
DROP PROCEDURE IF EXISTS ubp_getUserGroupObjects$$
CREATE PROCEDURE ubp_getUserGroupObjects(IN p_userid VARCHAR(50), IN p_groupid VARCHAR(50))
BEGIN
    DECLARE v_userid INT DEFAULT ubf_objInt(p_userid);

    SELECT o.PK_ObjectID, o.ObjectIdentifier,
           IF(ou.UserRole = 'guest' AND ou.ObjectAlias <> '', ou.ObjectAlias, o.ObjectName) AS ObjectName,
           o.ObjectIconFile, o.ObjectType,
           IF(ou.UserRole = 'owner', IFNULL(o.AuthCode, ''), '') AS ObjectAuthCode,
           o.FK_UnitID, t.DeviceType, n.UnitSIMPhoneNumber, d.DeviceIMEI, d.DeviceSerialNo,
           o.FK_OwnerID AS ObjectOwnerID, IFNULL(u.Nickname, '') AS ObjectOwnerName,
           IFNULL(u.LoginName, '') AS ObjectOwnerAccount, ou.UserRole,
           (SELECT COUNT(*) FROM UB_PushNotifyLog l
              JOIN UB_PushNotifyReg r ON r.PK_NotifyRegID = l.FK_NotifyRegID
              JOIN UB_PositionLog p ON p.PK_PositionLogID = l.FK_PositionLogID
             WHERE r.FK_UserID = v_userid AND p.FK_UnitID = o.FK_UnitID AND l.UTC_Read IS NULL) AS UnreadPushCount
      FROM UB_ObjectUser ou
      JOIN UB_Object o ON o.PK_ObjectID = ou.FK_ObjectID
      JOIN UB_Unit n ON n.PK_UnitID = o.FK_UnitID
      JOIN UB_Device d ON d.PK_DeviceID = n.FK_DeviceID
      JOIN UB_ObjectType t ON t.PK_ObjectTypeID = d.FK_ObjectTypeID
      LEFT JOIN UB_User u ON u.PK_UserID = o.FK_OwnerID
     WHERE ou.FK_UserID = v_userid
     ORDER BY ou.UserRole = 'guest', o.PK_ObjectID;
END$$

DELIMITER ;
