-- Push notifications and a user's extra country codes (UBServiceUtility: setPushNotifyClient,
-- setPushNotifyRead, addExtraCountryCode, getExtraCountryCode; DBinfo.cs class GCM:
-- addPushNotify, doPushNotify).
--
-- A phone registers for push with its registration id (UB_PushNotifyReg, ubp2_setPushNotifyClient).
-- When a unit's event is logged, GCM.addPushNotify reads the event from UB_EventPositionView and
-- queues one UB_PushNotifyLog row per enabled, not removed registration of the unit's owner, with
-- the relay request URL in reqString; GCM.doPushNotify sends each queued URL and writes the relay's
-- reply back (UTC_Notify, PushStatus, resString, resMessageID, resClientRegID, resError). The app
-- marks the pushes of an event read with ubp2_setPushSharpRead (UTC_Read).
--
-- Error codes (first column ErrCode), as the callers test them:
--   ubp2_setPushNotifyClient, ubp2_addExtraCountryCode, ubp2_getExtraCountryCode:
--     1 done (second result set: the registration / the user's extra codes)
--     1011 missing or wrong argument   1013 no such user
--   ubp2_setPushSharpRead: 0 done (ReadCount: rows newly marked read), 1013 no such user

-- A phone's push registration for a user. ServiceType GCM or APNS; SenderID the project the relay
-- sends by; Enabled arrives in ub_PushRegInfo.enabled as True/False. A registration is removed
-- (UTC_Removed) when the same phone (or the same registration id) registers for another user.
CREATE TABLE IF NOT EXISTS UB_PushNotifyReg (
    PK_NotifyRegID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UserID INT NOT NULL,
    ServiceType VARCHAR(20) NOT NULL DEFAULT '',
    SenderID VARCHAR(100) NOT NULL DEFAULT '',
    ClientDevPhone VARCHAR(50) NOT NULL DEFAULT '',
    ClientDevUUID VARCHAR(200) NOT NULL DEFAULT '',
    ClientRegID VARCHAR(1000) NOT NULL,
    Locale VARCHAR(20) NOT NULL DEFAULT '',
    Enabled BOOLEAN NOT NULL DEFAULT 1,
    UTC_Insert DATETIME NOT NULL,
    UTC_Update DATETIME NULL,
    UTC_Removed DATETIME NULL,
    KEY IX_PushNotifyReg_User (FK_UserID),
    KEY IX_PushNotifyReg_UUID (ClientDevUUID),
    KEY IX_PushNotifyReg_RegID (ClientRegID(191))
);

-- One push of one position log's event to one registration: queued by GCM.addPushNotify
-- (reqString, the relay URL), sent by GCM.doPushNotify (the relay's reply), read by the app.
CREATE TABLE IF NOT EXISTS UB_PushNotifyLog (
    PK_PushLogID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_PositionLogID INT NOT NULL,
    FK_NotifyRegID INT NOT NULL,
    UTC_Insert DATETIME NOT NULL,
    reqString TEXT NULL,
    UTC_Notify DATETIME NULL,
    PushStatus VARCHAR(1000) NULL,
    resString TEXT NULL,
    resMessageID VARCHAR(200) NULL,
    resClientRegID VARCHAR(1000) NULL,
    resError VARCHAR(200) NULL,
    UTC_Read DATETIME NULL,
    KEY IX_PushNotifyLog_PositionLog (FK_PositionLogID),
    KEY IX_PushNotifyLog_Reg (FK_NotifyRegID),
    CONSTRAINT FK_PushNotifyLog_Reg FOREIGN KEY (FK_NotifyRegID) REFERENCES UB_PushNotifyReg (PK_NotifyRegID)
);

-- A user's extra country codes (calling codes such as 886), each with the user's own name for it.
CREATE TABLE IF NOT EXISTS UB_ExtraCountryCode (
    PK_ExtraCountryCodeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UserID INT NOT NULL,
    CCode VARCHAR(20) NOT NULL,
    CName VARCHAR(200) NOT NULL DEFAULT '',
    UTC_Insert DATETIME NOT NULL,
    UTC_Update DATETIME NULL,
    UNIQUE KEY UX_ExtraCountryCode (FK_UserID, CCode)
);

-- A position log's event (db/50_tracking.sql) with its unit's object, name and owner
-- (db/20_objects.sql, db/10_accounts.sql), for GCM.addPushNotify:
-- SELECT TOP 1 ... WHERE FK_PositionLogID = @poslogid. NickName is the object's name for the
-- unit, else the owner's nickname.
DROP VIEW IF EXISTS UB_EventPositionView;
CREATE VIEW UB_EventPositionView AS
SELECT e.FK_PositionLogID,
       e.FK_UnitID,
       p.PositionDateTime,
       e.EventMessage,
       e.ReportID,
       COALESCE(NULLIF(o.ObjectName, ''), u.NickName, '') AS NickName,
       o.FK_OwnerID
FROM UB_EventLog e
JOIN UB_PositionLog p ON p.PK_PositionLogID = e.FK_PositionLogID
JOIN UB_Object o ON o.FK_UnitID = e.FK_UnitID
LEFT JOIN UB_User u ON u.PK_UserID = o.FK_OwnerID;

DELIMITER $$

-- ubp2_setPushNotifyClient 'servicetype','senderid','devphone','devuuid','regid',userid,'locale',enable
-- Registers (or updates) the phone for the user: the phone is found by its UUID, else by its
-- registration id. enable: 1/0 or true/false (a bit, as SQL Server takes it).
DROP PROCEDURE IF EXISTS ubp2_setPushNotifyClient $$
CREATE PROCEDURE ubp2_setPushNotifyClient(
    IN p_servicetype VARCHAR(20), IN p_senderid VARCHAR(100), IN p_devphone VARCHAR(50),
    IN p_devuuid VARCHAR(200), IN p_regid VARCHAR(1000), IN p_userid INT, IN p_locale VARCHAR(20),
    IN p_enable VARCHAR(10))
BEGIN
    DECLARE v_err INT DEFAULT 1;
    DECLARE v_enabled INT DEFAULT NULL;
    DECLARE v_regid INT DEFAULT NULL;
    SET v_enabled = CASE WHEN LOWER(TRIM(p_enable)) IN ('1', 'true') THEN 1
                         WHEN LOWER(TRIM(p_enable)) IN ('0', 'false') THEN 0 END;
    IF NOT EXISTS (SELECT 1 FROM UB_User WHERE PK_UserID = p_userid) THEN
        SET v_err = 1013;
    ELSEIF IFNULL(p_regid, '') = '' OR v_enabled IS NULL THEN
        SET v_err = 1011;
    ELSE
        -- The same phone, or the same registration id, registered for another user is removed.
        UPDATE UB_PushNotifyReg SET UTC_Removed = UTC_TIMESTAMP()
        WHERE FK_UserID <> p_userid AND UTC_Removed IS NULL
          AND ((IFNULL(p_devuuid, '') <> '' AND ClientDevUUID = p_devuuid) OR ClientRegID = p_regid);
        SELECT PK_NotifyRegID INTO v_regid FROM UB_PushNotifyReg
        WHERE FK_UserID = p_userid AND UTC_Removed IS NULL
          AND ((IFNULL(p_devuuid, '') <> '' AND ClientDevUUID = p_devuuid) OR ClientRegID = p_regid)
        ORDER BY PK_NotifyRegID DESC LIMIT 1;
        IF v_regid IS NULL THEN
            INSERT INTO UB_PushNotifyReg (FK_UserID, ServiceType, SenderID, ClientDevPhone, ClientDevUUID,
                ClientRegID, Locale, Enabled, UTC_Insert)
            VALUES (p_userid, IFNULL(p_servicetype, ''), IFNULL(p_senderid, ''), IFNULL(p_devphone, ''),
                IFNULL(p_devuuid, ''), p_regid, IFNULL(p_locale, ''), v_enabled, UTC_TIMESTAMP());
            SET v_regid = LAST_INSERT_ID();
        ELSE
            UPDATE UB_PushNotifyReg SET ServiceType = IFNULL(p_servicetype, ''), SenderID = IFNULL(p_senderid, ''),
                ClientDevPhone = IFNULL(p_devphone, ''), ClientRegID = p_regid, Locale = IFNULL(p_locale, ''),
                Enabled = v_enabled, UTC_Update = UTC_TIMESTAMP()
            WHERE PK_NotifyRegID = v_regid;
        END IF;
    END IF;
    SELECT v_err AS ErrCode;
    SELECT PK_NotifyRegID, ServiceType, SenderID, ClientDevPhone, ClientDevUUID, ClientRegID, FK_UserID,
           Locale, Enabled
    FROM UB_PushNotifyReg WHERE v_err = 1 AND PK_NotifyRegID = v_regid;
END $$

-- ubp2_setPushSharpRead userid,unitid,positionlogid
-- Marks read the pushes sent to the user's phones: of one position log (positionlogid > 0), of
-- one unit's events (unitid > 0), or all of them (both 0).
DROP PROCEDURE IF EXISTS ubp2_setPushSharpRead $$
CREATE PROCEDURE ubp2_setPushSharpRead(IN p_userid INT, IN p_unitid INT, IN p_positionlogid INT)
BEGIN
    DECLARE v_count INT DEFAULT 0;
    IF NOT EXISTS (SELECT 1 FROM UB_User WHERE PK_UserID = p_userid) THEN
        SELECT 1013 AS ErrCode, 0 AS ReadCount;
    ELSE
        UPDATE UB_PushNotifyLog l
        JOIN UB_PushNotifyReg r ON r.PK_NotifyRegID = l.FK_NotifyRegID
        SET l.UTC_Read = UTC_TIMESTAMP()
        WHERE r.FK_UserID = p_userid AND l.UTC_Read IS NULL
          AND (IFNULL(p_positionlogid, 0) = 0 OR l.FK_PositionLogID = p_positionlogid)
          AND (IFNULL(p_unitid, 0) = 0 OR l.FK_PositionLogID IN
               (SELECT v.FK_PositionLogID FROM UB_EventPositionView v WHERE v.FK_UnitID = p_unitid));
        SET v_count = ROW_COUNT();
        SELECT 0 AS ErrCode, v_count AS ReadCount;
    END IF;
END $$

-- ubp2_addExtraCountryCode 'code','name',userid
-- Adds the code to the user's extra codes (a code already there takes the new name) and returns
-- the user's list.
DROP PROCEDURE IF EXISTS ubp2_addExtraCountryCode $$
CREATE PROCEDURE ubp2_addExtraCountryCode(IN p_code VARCHAR(20), IN p_name VARCHAR(200), IN p_userid INT)
BEGIN
    DECLARE v_err INT DEFAULT 1;
    IF NOT EXISTS (SELECT 1 FROM UB_User WHERE PK_UserID = p_userid) THEN
        SET v_err = 1013;
    ELSEIF IFNULL(TRIM(p_code), '') = '' THEN
        SET v_err = 1011;
    ELSE
        INSERT INTO UB_ExtraCountryCode (FK_UserID, CCode, CName, UTC_Insert)
        VALUES (p_userid, TRIM(p_code), IFNULL(p_name, ''), UTC_TIMESTAMP())
        ON DUPLICATE KEY UPDATE CName = IFNULL(p_name, ''), UTC_Update = UTC_TIMESTAMP();
    END IF;
    SELECT v_err AS ErrCode;
    SELECT CCode, CName FROM UB_ExtraCountryCode
    WHERE v_err = 1 AND FK_UserID = p_userid ORDER BY PK_ExtraCountryCodeID;
END $$

-- ubp2_getExtraCountryCode userid
DROP PROCEDURE IF EXISTS ubp2_getExtraCountryCode $$
CREATE PROCEDURE ubp2_getExtraCountryCode(IN p_userid INT)
BEGIN
    DECLARE v_err INT DEFAULT 1;
    IF NOT EXISTS (SELECT 1 FROM UB_User WHERE PK_UserID = p_userid) THEN
        SET v_err = 1013;
    END IF;
    SELECT v_err AS ErrCode;
    SELECT CCode, CName FROM UB_ExtraCountryCode
    WHERE v_err = 1 AND FK_UserID = p_userid ORDER BY PK_ExtraCountryCodeID;
END $$

DELIMITER ;
