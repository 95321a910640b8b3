-- Accounts: users, their major group, guests (by an owner's share code) and e-mail activation
-- (UBServiceUtility: UserLogin, setUserInfo, getUserInfo, getUserMajorGroup, getUserGuest,
-- setUserActivation, checkUserActivation).
--
-- A user registers as an owner (with the device's IMEI and serial number; gets a ShareCode),
-- as a normal user, or as a guest (with an owner's ShareCode: a UB_Guest row links the guest to
-- that owner). Each user gets a major group. Passwords are stored as SHA-256 hashes.
-- E-mail activation: ubp2_setUserActivation makes the user's one live code (VerificationCode, the
-- mail link's `activation`) and short key (ActiveKey); ubp2_checkUserActivation takes the code
-- (action 1) or login name and key (action 2) within 24 hours of its making and sets EmailVerify.
-- Changing the e-mail (action 3, or action 1 with another e-mail) clears EmailVerify and the code.
--
-- Error codes (column ErrCode), as the callers test them:
--   1     done                      2013  done, no user to return (deleted) / already activated
--   1011  missing or wrong argument 1013  no such user, or the login name does not match / no such code
--   2016  login name already taken  2017  wrong password
--   2018  no owner with this share code
--   2019  activation code or key older than 24 hours

CREATE TABLE IF NOT EXISTS UB_User (
    PK_UserID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LoginName VARCHAR(100) NOT NULL,
    PasswordHash CHAR(64) NOT NULL,
    NickName VARCHAR(100) NOT NULL DEFAULT '',
    UserEmail VARCHAR(200) NOT NULL DEFAULT '',
    RescueEmail VARCHAR(200) NOT NULL DEFAULT '',
    UserTimezone VARCHAR(50) NOT NULL DEFAULT '',
    VIPPhone_1 VARCHAR(50) NOT NULL DEFAULT '',
    VIPPhone_2 VARCHAR(50) NOT NULL DEFAULT '',
    UserRole VARCHAR(10) NOT NULL,               -- owner, normal or guest
    DeviceIMEI VARCHAR(50) NOT NULL DEFAULT '',
    DeviceSerialNo VARCHAR(50) NOT NULL DEFAULT '',
    ShareCode VARCHAR(20) NULL,                  -- an owner's code that guests register with
    EmailVerify INT NOT NULL DEFAULT 0,          -- 1 once the e-mail is activated
    UTC_Insert DATETIME NOT NULL,
    UTC_Update DATETIME NULL,
    UTC_EmailVerified DATETIME NULL,
    UNIQUE KEY UX_User_LoginName (LoginName),
    UNIQUE KEY UX_User_ShareCode (ShareCode)
);

-- A user's groups; the major group (IsMajor = 1) is made at registration.
CREATE TABLE IF NOT EXISTS UB_Group (
    PK_GroupID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_OwnerID INT NOT NULL,
    GroupName VARCHAR(100) NOT NULL DEFAULT '',
    IsMajor INT NOT NULL DEFAULT 0,
    UTC_Insert DATETIME NOT NULL,
    KEY IX_Group_Owner (FK_OwnerID),
    CONSTRAINT FK_Group_Owner FOREIGN KEY (FK_OwnerID) REFERENCES UB_User (PK_UserID) ON DELETE CASCADE
);

-- A guest (PK_GuestID: the guest's PK_UserID) of an owner, by the owner's share code.
CREATE TABLE IF NOT EXISTS UB_Guest (
    PK_GuestID INT NOT NULL,
    FK_OwnerID INT NOT NULL,
    ShareCode VARCHAR(20) NOT NULL,
    UTC_Insert DATETIME NOT NULL,
    PRIMARY KEY (PK_GuestID, FK_OwnerID),
    KEY IX_Guest_Owner (FK_OwnerID),
    CONSTRAINT FK_Guest_User FOREIGN KEY (PK_GuestID) REFERENCES UB_User (PK_UserID) ON DELETE CASCADE,
    CONSTRAINT FK_Guest_Owner FOREIGN KEY (FK_OwnerID) REFERENCES UB_User (PK_UserID) ON DELETE CASCADE
);

-- A user's live activation: one per user, replaced by each new one (resend, e-mail change).
CREATE TABLE IF NOT EXISTS UB_UserActivation (
    PK_UserActivationID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UserID INT NOT NULL,
    VerificationCode VARCHAR(36) NOT NULL,
    ActiveKey VARCHAR(10) NOT NULL,
    UTC_Insert DATETIME NOT NULL,
    UTC_Activated DATETIME NULL,
    UNIQUE KEY UX_UserActivation_User (FK_UserID),
    UNIQUE KEY UX_UserActivation_Code (VerificationCode),
    CONSTRAINT FK_UserActivation_User FOREIGN KEY (FK_UserID) REFERENCES UB_User (PK_UserID) ON DELETE CASCADE
);

DELIMITER $$

-- The stored form of a password.
DROP FUNCTION IF EXISTS ubf_passwordHash $$
CREATE FUNCTION ubf_passwordHash(p_password VARCHAR(255)) RETURNS CHAR(64) DETERMINISTIC
BEGIN
    RETURN SHA2(CONCAT('UB:', p_password), 256);
END $$

-- A new owner share code: 8 random hexadecimal digits, not yet used.
DROP FUNCTION IF EXISTS ubf_newShareCode $$
CREATE FUNCTION ubf_newShareCode() RETURNS VARCHAR(20) NOT DETERMINISTIC READS SQL DATA
BEGIN
    DECLARE v_code VARCHAR(20);
    REPEAT
        SET v_code = HEX(RANDOM_BYTES(4));
    UNTIL NOT EXISTS (SELECT 1 FROM UB_User WHERE ShareCode = v_code) END REPEAT;
    RETURN v_code;
END $$

-- exec ubp_userLogin 'loginname','password'  ->  ErrCode (1, 1013 no such user, 2017 wrong password), PK_UserID
DROP PROCEDURE IF EXISTS ubp_userLogin $$
CREATE PROCEDURE ubp_userLogin(IN p_loginname VARCHAR(255), IN p_password VARCHAR(255))
BEGIN
    DECLARE v_userid INT DEFAULT NULL;
    DECLARE v_hash CHAR(64) DEFAULT NULL;
    SELECT PK_UserID, PasswordHash INTO v_userid, v_hash FROM UB_User WHERE LoginName = p_loginname;
    IF v_userid IS NULL OR p_loginname = '' THEN
        SELECT 1013 AS ErrCode, 0 AS PK_UserID;
    ELSEIF v_hash <> ubf_passwordHash(p_password) THEN
        SELECT 2017 AS ErrCode, 0 AS PK_UserID;
    ELSE
        SELECT 1 AS ErrCode, v_userid AS PK_UserID;
    END IF;
END $$

-- exec ubp_getUserInfo userid,'loginname'  ->  one row: ErrCode (1, or 1013 no such user / the
-- login name, when given, is not the user's) and the user. IsExpired 1: the e-mail is not activated
-- and its activation time (24 hours from the live code's making, else from registration) is over.
DROP PROCEDURE IF EXISTS ubp_getUserInfo $$
CREATE PROCEDURE ubp_getUserInfo(IN p_userid INT, IN p_loginname VARCHAR(255))
BEGIN
    IF EXISTS (SELECT 1 FROM UB_User WHERE PK_UserID = p_userid AND (p_loginname = '' OR LoginName = p_loginname)) THEN
        SELECT 1 AS ErrCode, u.PK_UserID, u.LoginName, u.NickName AS Nickname, u.UserTimezone,
               u.VIPPhone_1, u.VIPPhone_2, u.UserEmail, u.RescueEmail, u.DeviceIMEI, u.DeviceSerialNo,
               COALESCE(u.ShareCode,
                        (SELECT g.ShareCode FROM UB_Guest g WHERE g.PK_GuestID = u.PK_UserID
                          ORDER BY g.UTC_Insert LIMIT 1), '') AS ShareCode,
               CASE WHEN u.EmailVerify = 1 THEN 0
                    WHEN COALESCE((SELECT a.UTC_Insert FROM UB_UserActivation a WHERE a.FK_UserID = u.PK_UserID),
                                  u.UTC_Insert) > UTC_TIMESTAMP() - INTERVAL 24 HOUR THEN 0
                    ELSE 1 END AS IsExpired,
               u.EmailVerify,
               (SELECT r.PK_NotifyRegID FROM UB_PushNotifyReg r
                 WHERE r.FK_UserID = u.PK_UserID AND r.Enabled = 1 AND r.UTC_Removed IS NULL
                 ORDER BY r.PK_NotifyRegID DESC LIMIT 1) AS PK_NotifyRegID
        FROM UB_User u
        WHERE u.PK_UserID = p_userid;
    ELSE
        SELECT 1013 AS ErrCode, 0 AS PK_UserID;
    END IF;
END $$

-- exec ubp2_setUserInfo action,userid,'loginname','password','newpassword','useremail','nickname',
--      'usertimezone','deviceimei','devicesno','vipphone1','vipphone2','sharecode','userrole'
--   0  register (userrole owner / normal / guest; the password in newpassword; a guest's sharecode)
--   1  update nickname, phones, time zone (and e-mail when given; password checked when given)
--   2  change the password (password must match; an empty password resets it: the mailed new one)
--   3  change the e-mail (to be activated again)
--  11  by userrole: guest -> become a guest by sharecode; owner -> register the device
--  -1  delete the user (password must match)
-- -> ErrCode, PK_UserID
DROP PROCEDURE IF EXISTS ubp2_setUserInfo $$
CREATE PROCEDURE ubp2_setUserInfo(
    IN p_action INT, IN p_userid INT, IN p_loginname VARCHAR(255), IN p_password VARCHAR(255),
    IN p_newpassword VARCHAR(255), IN p_useremail VARCHAR(255), IN p_nickname VARCHAR(255),
    IN p_timezone VARCHAR(255), IN p_deviceimei VARCHAR(255), IN p_devicesno VARCHAR(255),
    IN p_vip1 VARCHAR(255), IN p_vip2 VARCHAR(255), IN p_sharecode VARCHAR(255), IN p_userrole VARCHAR(255))
proc: BEGIN
    DECLARE v_err INT DEFAULT 1;
    DECLARE v_userid INT DEFAULT NULL;
    DECLARE v_ownerid INT DEFAULT NULL;
    DECLARE v_hash CHAR(64) DEFAULT NULL;
    DECLARE v_email VARCHAR(200) DEFAULT NULL;
    DECLARE v_share VARCHAR(20) DEFAULT NULL;
    DECLARE v_now DATETIME DEFAULT UTC_TIMESTAMP();
    DECLARE CONTINUE HANDLER FOR 1062 SET v_err = 2016;  -- the login name was taken meanwhile

    IF p_action = 0 THEN
        IF p_loginname = '' OR p_newpassword = '' OR p_userrole NOT IN ('owner', 'normal', 'guest') THEN
            SELECT 1011 AS ErrCode, 0 AS PK_UserID; LEAVE proc;
        END IF;
        IF EXISTS (SELECT 1 FROM UB_User WHERE LoginName = p_loginname) THEN
            SELECT 2016 AS ErrCode, 0 AS PK_UserID; LEAVE proc;
        END IF;
        IF p_userrole = 'guest' THEN
            SELECT PK_UserID INTO v_ownerid FROM UB_User WHERE ShareCode = p_sharecode AND p_sharecode <> '';
            IF v_ownerid IS NULL THEN
                SELECT 2018 AS ErrCode, 0 AS PK_UserID; LEAVE proc;
            END IF;
        END IF;
        IF p_userrole = 'owner' THEN
            SET v_share = ubf_newShareCode();
        END IF;
        START TRANSACTION;
        INSERT INTO UB_User (LoginName, PasswordHash, NickName, UserEmail, UserTimezone, VIPPhone_1, VIPPhone_2,
                             UserRole, DeviceIMEI, DeviceSerialNo, ShareCode, UTC_Insert)
        VALUES (p_loginname, ubf_passwordHash(p_newpassword), p_nickname, p_useremail, p_timezone, p_vip1, p_vip2,
                p_userrole, p_deviceimei, p_devicesno, v_share, v_now);
        IF v_err <> 1 THEN
            ROLLBACK;
            SELECT v_err AS ErrCode, 0 AS PK_UserID; LEAVE proc;
        END IF;
        SET v_userid = LAST_INSERT_ID();
        INSERT INTO UB_Group (FK_OwnerID, GroupName, IsMajor, UTC_Insert) VALUES (v_userid, 'Default', 1, v_now);
        IF v_ownerid IS NOT NULL THEN
            INSERT INTO UB_Guest (PK_GuestID, FK_OwnerID, ShareCode, UTC_Insert) VALUES (v_userid, v_ownerid, p_sharecode, v_now);
        END IF;
        COMMIT;
        SELECT 1 AS ErrCode, v_userid AS PK_UserID; LEAVE proc;
    END IF;

    -- the other actions work on an existing user, named by id (and by login name when given)
    SELECT PK_UserID, PasswordHash, UserEmail INTO v_userid, v_hash, v_email
      FROM UB_User WHERE PK_UserID = p_userid AND (p_loginname = '' OR LoginName = p_loginname);
    IF v_userid IS NULL THEN
        SELECT 1013 AS ErrCode, 0 AS PK_UserID; LEAVE proc;
    END IF;

    CASE p_action
    WHEN 1 THEN
        IF p_password <> '' AND v_hash <> ubf_passwordHash(p_password) THEN
            SET v_err = 2017;
        ELSE
            UPDATE UB_User SET NickName = IF(p_nickname = '', NickName, p_nickname), VIPPhone_1 = p_vip1,
                   VIPPhone_2 = p_vip2, UserTimezone = p_timezone, UTC_Update = v_now
             WHERE PK_UserID = v_userid;
            IF p_useremail <> '' AND p_useremail <> v_email THEN
                UPDATE UB_User SET UserEmail = p_useremail, EmailVerify = 0, UTC_EmailVerified = NULL WHERE PK_UserID = v_userid;
                DELETE FROM UB_UserActivation WHERE FK_UserID = v_userid;
            END IF;
        END IF;
    WHEN 2 THEN
        IF p_newpassword = '' THEN
            SET v_err = 1011;
        ELSEIF p_password <> '' AND v_hash <> ubf_passwordHash(p_password) THEN
            SET v_err = 2017;
        ELSE
            UPDATE UB_User SET PasswordHash = ubf_passwordHash(p_newpassword), UTC_Update = v_now WHERE PK_UserID = v_userid;
        END IF;
    WHEN 3 THEN
        IF p_useremail = '' THEN
            SET v_err = 1011;
        ELSE
            UPDATE UB_User SET UserEmail = p_useremail, EmailVerify = 0, UTC_EmailVerified = NULL, UTC_Update = v_now
             WHERE PK_UserID = v_userid;
            DELETE FROM UB_UserActivation WHERE FK_UserID = v_userid;
        END IF;
    WHEN 11 THEN
        IF p_userrole = 'guest' THEN
            SELECT PK_UserID INTO v_ownerid FROM UB_User WHERE ShareCode = p_sharecode AND p_sharecode <> '';
            IF v_ownerid IS NULL OR v_ownerid = v_userid THEN
                SET v_err = 2018;
            ELSE
                INSERT IGNORE INTO UB_Guest (PK_GuestID, FK_OwnerID, ShareCode, UTC_Insert)
                VALUES (v_userid, v_ownerid, p_sharecode, v_now);
            END IF;
        ELSEIF p_userrole = 'owner' THEN
            IF p_deviceimei = '' OR p_devicesno = '' THEN
                SET v_err = 1011;
            ELSE
                SELECT COALESCE(ShareCode, ubf_newShareCode()) INTO v_share FROM UB_User WHERE PK_UserID = v_userid;
                UPDATE UB_User SET DeviceIMEI = p_deviceimei, DeviceSerialNo = p_devicesno, UserRole = 'owner',
                       ShareCode = v_share, UTC_Update = v_now
                 WHERE PK_UserID = v_userid;
            END IF;
        ELSE
            SET v_err = 1011;
        END IF;
    WHEN -1 THEN
        IF v_hash <> ubf_passwordHash(p_password) THEN
            SET v_err = 2017;
        ELSE
            DELETE FROM UB_User WHERE PK_UserID = v_userid;  -- its group, guest links and activation go with it
            SET v_err = 2013;
        END IF;
    ELSE
        SET v_err = 1011;
    END CASE;
    SELECT v_err AS ErrCode, v_userid AS PK_UserID;
END $$

-- select [dbo].ubf_verifyUserInfo (userid,'loginname' , '' ,'email') AS PK_UserID
-- The user named by id (0: any), login name and e-mail (each '' : any; at least one given), with
-- the password when one is given; 0 when there is none.
DROP FUNCTION IF EXISTS ubf_verifyUserInfo $$
CREATE FUNCTION ubf_verifyUserInfo(p_userid INT, p_loginname VARCHAR(255), p_password VARCHAR(255),
                                   p_email VARCHAR(255)) RETURNS INT READS SQL DATA
BEGIN
    DECLARE v_userid INT DEFAULT 0;
    IF COALESCE(p_userid, 0) = 0 AND p_loginname = '' AND p_email = '' THEN
        RETURN 0;
    END IF;
    SELECT PK_UserID INTO v_userid FROM UB_User
     WHERE (COALESCE(p_userid, 0) = 0 OR PK_UserID = p_userid)
       AND (p_loginname = '' OR LoginName = p_loginname)
       AND (p_email = '' OR UserEmail = p_email)
       AND (p_password = '' OR PasswordHash = ubf_passwordHash(p_password))
     ORDER BY PK_UserID LIMIT 1;
    RETURN v_userid;
END $$

-- exec ubp_getUserMajorGroup userid  ->  the user's major group: PK_GroupID, GroupName, FK_OwnerID
-- (no row: no such user).
DROP PROCEDURE IF EXISTS ubp_getUserMajorGroup $$
CREATE PROCEDURE ubp_getUserMajorGroup(IN p_userid INT)
BEGIN
    SELECT PK_GroupID, GroupName, FK_OwnerID FROM UB_Group
     WHERE FK_OwnerID = p_userid AND IsMajor = 1 ORDER BY PK_GroupID LIMIT 1;
END $$

-- exec ubp_getUserGuests userid  ->  the user as a guest: one row per owner whose share code the
-- user registered with: PK_GuestID (the user), GuestName, FK_OwnerID, ShareCode, OwnerName
-- (no row: the user is nobody's guest).
DROP PROCEDURE IF EXISTS ubp_getUserGuests $$
CREATE PROCEDURE ubp_getUserGuests(IN p_userid INT)
BEGIN
    SELECT g.PK_GuestID, u.NickName AS GuestName, g.FK_OwnerID, g.ShareCode, o.NickName AS OwnerName
      FROM UB_Guest g
      JOIN UB_User u ON u.PK_UserID = g.PK_GuestID
      JOIN UB_User o ON o.PK_UserID = g.FK_OwnerID
     WHERE g.PK_GuestID = p_userid
     ORDER BY g.UTC_Insert, g.FK_OwnerID;
END $$

-- exec ubp2_setUserActivation userid  ->  ErrCode (1, 1013 no such user), FK_UserID,
-- VerificationCode, ActiveKey: a new random code (GUID form) and 6-digit key, valid for 24 hours,
-- in place of any earlier one.
DROP PROCEDURE IF EXISTS ubp2_setUserActivation $$
CREATE PROCEDURE ubp2_setUserActivation(IN p_userid INT)
BEGIN
    DECLARE v_hex CHAR(32) DEFAULT LOWER(HEX(RANDOM_BYTES(16)));
    DECLARE v_code VARCHAR(36) DEFAULT CONCAT_WS('-', SUBSTR(v_hex, 1, 8), SUBSTR(v_hex, 9, 4), SUBSTR(v_hex, 13, 4),
                                                 SUBSTR(v_hex, 17, 4), SUBSTR(v_hex, 21, 12));
    DECLARE v_key VARCHAR(10) DEFAULT LPAD(CONV(HEX(RANDOM_BYTES(4)), 16, 10) % 1000000, 6, '0');
    IF NOT EXISTS (SELECT 1 FROM UB_User WHERE PK_UserID = p_userid) THEN
        SELECT 1013 AS ErrCode, 0 AS FK_UserID, '' AS VerificationCode, '' AS ActiveKey;
    ELSE
        DELETE FROM UB_UserActivation WHERE FK_UserID = p_userid;
        INSERT INTO UB_UserActivation (FK_UserID, VerificationCode, ActiveKey, UTC_Insert)
        VALUES (p_userid, v_code, v_key, UTC_TIMESTAMP());
        SELECT 1 AS ErrCode, FK_UserID, VerificationCode, ActiveKey FROM UB_UserActivation WHERE FK_UserID = p_userid;
    END IF;
END $$

-- exec ubp2_checkUserActivation action,'username','code'
--   1: code = the mail link's activation code (username not used); 2: username and ActiveKey.
-- -> ErrCode (1 activated now; 2013 already activated; 1011 wrong action; 1013 no such code / key;
--    2019 the code was made more than 24 hours ago), PK_UserID, EmailVerify, LoginName, NickName
DROP PROCEDURE IF EXISTS ubp2_checkUserActivation $$
CREATE PROCEDURE ubp2_checkUserActivation(IN p_action INT, IN p_username VARCHAR(255), IN p_code VARCHAR(255))
BEGIN
    DECLARE v_userid INT DEFAULT NULL;
    DECLARE v_made DATETIME DEFAULT NULL;
    DECLARE v_verify INT DEFAULT 0;
    DECLARE v_err INT DEFAULT 1013;
    IF p_action = 1 THEN
        SELECT a.FK_UserID, a.UTC_Insert, u.EmailVerify INTO v_userid, v_made, v_verify
          FROM UB_UserActivation a JOIN UB_User u ON u.PK_UserID = a.FK_UserID
         WHERE a.VerificationCode = p_code AND p_code <> '';
    ELSEIF p_action = 2 THEN
        SELECT a.FK_UserID, a.UTC_Insert, u.EmailVerify INTO v_userid, v_made, v_verify
          FROM UB_UserActivation a JOIN UB_User u ON u.PK_UserID = a.FK_UserID
         WHERE u.LoginName = p_username AND a.ActiveKey = p_code AND p_username <> '' AND p_code <> '';
    ELSE
        SET v_err = 1011;
    END IF;
    IF v_userid IS NOT NULL THEN
        IF v_made <= UTC_TIMESTAMP() - INTERVAL 24 HOUR THEN
            SET v_err = 2019;
        ELSEIF v_verify = 1 THEN
            SET v_err = 2013;
        ELSE
            UPDATE UB_User SET EmailVerify = 1, UTC_EmailVerified = UTC_TIMESTAMP() WHERE PK_UserID = v_userid;
            UPDATE UB_UserActivation SET UTC_Activated = UTC_TIMESTAMP() WHERE FK_UserID = v_userid;
            SET v_err = 1;
        END IF;
        SELECT v_err AS ErrCode, PK_UserID, EmailVerify, LoginName, NickName FROM UB_User WHERE PK_UserID = v_userid;
    ELSE
        SELECT v_err AS ErrCode, 0 AS PK_UserID, 0 AS EmailVerify, '' AS LoginName, '' AS NickName;
    END IF;
END $$

DELIMITER ;
