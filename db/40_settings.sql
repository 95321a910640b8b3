-- Device settings, notifications and phone lists (UBServiceUtility: getDefaultDeviceSettings,
-- getDeviceSettings, uploadDeviceSetting and the setters setPowerParameters ... setICL).
--
-- Each setter stores the new parameters with ubp2_setDeviceSetting and queues them for the device
-- as a command job (db/30_zones_commands.sql) whose item carries the AT command that the C# code
-- computes; the stored row points at that item (FK_CommandItemID). Rows are kept as history: the
-- unit's settings are its latest row per command name and key. A row's Status is its command
-- item's status (ubc_jobstStatus: 0 WAIT, 1 SEND, 4 TIMEOUT, 9 CANCELED, 10 EXECUTED); the
-- working settings, those in force on the device, are the latest rows per name and key whose
-- command the device executed (the gateway, a host, sets the item's Status to 10).
--
-- Command names and keys (UBServiceUtility, ub_cmdJobInfo): POWER (main power low / lost and
-- battery low volts, mV, and their durations), POWEREN (power alerts), IMPDET (impact threshold),
-- IMPEN (impact alerts), IGNEN (drive alerts), OBDRPM / OBDECT (OBD thresholds and durations),
-- OBDALRT (OBD alerts), SMSLST key 1/2/3 (primary, backup, subordinate phone), ICL key 1..7
-- (incoming call list: guest phones 1..3, and 4/5/6 for the subordinate, backup and primary phone).
--
-- Codes (first column of the first result set): 1 done, 1013 unknown unit or protocol.

-- Device protocols (ubc_deviceProto); UB_Device.FK_ProtocolID (db/20_objects.sql).
CREATE TABLE IF NOT EXISTS UB_Protocol (
    PK_ProtocolID INT NOT NULL PRIMARY KEY,
    ProtocolName VARCHAR(20) NOT NULL,
    UNIQUE KEY UX_Protocol_Name (ProtocolName)
);
INSERT INTO UB_Protocol (PK_ProtocolID, ProtocolName) VALUES (1, 'UCAN'), (2, 'UGO'), (3, 'P2'), (4, 'PET')
    ON DUPLICATE KEY UPDATE ProtocolName = VALUES(ProtocolName);

-- Default parameters per protocol: one row per parameter (ParSeq 1..10 = Par1..Par10).
CREATE TABLE IF NOT EXISTS UB_DefaultSetting (
    PK_DefaultSettingID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_ProtocolID INT NOT NULL,
    CommandName VARCHAR(20) NOT NULL,
    CommandKey VARCHAR(10) NULL,
    ParSeq INT NOT NULL,
    DefaultValue VARCHAR(100) NULL,
    ParName VARCHAR(50) NOT NULL DEFAULT '',
    UNIQUE KEY UX_DefaultSetting (FK_ProtocolID, CommandName, CommandKey, ParSeq),
    CONSTRAINT FK_DefaultSetting_Protocol FOREIGN KEY (FK_ProtocolID) REFERENCES UB_Protocol (PK_ProtocolID)
);

DELETE FROM UB_DefaultSetting;
INSERT INTO UB_DefaultSetting (FK_ProtocolID, CommandName, CommandKey, ParSeq, DefaultValue, ParName)
SELECT p.PK_ProtocolID, d.CommandName, d.CommandKey, d.ParSeq, d.DefaultValue, d.ParName
  FROM UB_Protocol p
  JOIN (
            SELECT 'POWER' AS CommandName, NULL AS CommandKey, 1 AS ParSeq, '11500' AS DefaultValue, 'PowerLowVolt' AS ParName, 0 AS OBD
  UNION ALL SELECT 'POWER', NULL, 2, '15', 'PowerLowDuration', 0
  UNION ALL SELECT 'POWER', NULL, 3, '8000', 'PowerLostVolt', 0
  UNION ALL SELECT 'POWER', NULL, 4, '15', 'PowerLostDuration', 0
  UNION ALL SELECT 'POWER', NULL, 5, '3600', 'BatteryLowVolt', 0
  UNION ALL SELECT 'POWER', NULL, 6, '15', 'BatteryLowDuration', 0
  UNION ALL SELECT 'POWEREN', NULL, 1, '1', 'Enable', 0
  UNION ALL SELECT 'POWEREN', NULL, 2, '1', 'PowerOnEnable', 0
  UNION ALL SELECT 'POWEREN', NULL, 3, '3', 'Action', 0
  UNION ALL SELECT 'POWEREN', NULL, 4, '0', 'Reserved', 0
  UNION ALL SELECT 'IMPDET', NULL, 1, '3', 'Threshold', 0
  UNION ALL SELECT 'IMPEN', NULL, 1, '1', 'Enable', 0
  UNION ALL SELECT 'IMPEN', NULL, 2, '3', 'Action', 0
  UNION ALL SELECT 'IGNEN', NULL, 1, '1', 'Enable', 0
  UNION ALL SELECT 'IGNEN', NULL, 2, '3', 'Action', 0
  UNION ALL SELECT 'OBDRPM', NULL, 1, '4000', 'Threshold', 1
  UNION ALL SELECT 'OBDRPM', NULL, 2, '10', 'Duration', 1
  UNION ALL SELECT 'OBDECT', NULL, 1, '105', 'Threshold', 1
  UNION ALL SELECT 'OBDECT', NULL, 2, '10', 'Duration', 1
  UNION ALL SELECT 'OBDALRT', NULL, 1, '1', 'Enable', 1
  UNION ALL SELECT 'OBDALRT', NULL, 2, '3', 'Action', 1
  UNION ALL SELECT 'SMSLST', '1', 1, '0', 'Phone', 0
  UNION ALL SELECT 'SMSLST', '1', 2, '1', 'Alerts', 0
  UNION ALL SELECT 'SMSLST', '1', 3, '0', 'Subordinate', 0
  UNION ALL SELECT 'SMSLST', '2', 1, '0', 'Phone', 0
  UNION ALL SELECT 'SMSLST', '2', 2, '1', 'Alerts', 0
  UNION ALL SELECT 'SMSLST', '2', 3, '0', 'Subordinate', 0
  UNION ALL SELECT 'SMSLST', '3', 1, '0', 'Phone', 0
  UNION ALL SELECT 'SMSLST', '3', 2, '0', 'Alerts', 0
  UNION ALL SELECT 'SMSLST', '3', 3, '1', 'Subordinate', 0
  UNION ALL SELECT 'ICL', NULL, 1, '0', 'Phone', 0
  UNION ALL SELECT 'ICL', NULL, 2, '1', 'CallGroup', 0
  UNION ALL SELECT 'ICL', NULL, 3, '0', 'GroupOn', 0
  ) d ON d.OBD = 0 OR p.PK_ProtocolID = 1;     -- OBD settings: UCAN devices only

-- The unit's settings as sent (history; see the top of this file).
CREATE TABLE IF NOT EXISTS UB_DeviceSetting (
    PK_DeviceSettingID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UnitID INT NOT NULL,
    CommandName VARCHAR(20) NOT NULL,
    `Key` VARCHAR(10) NOT NULL DEFAULT '',
    Par1 VARCHAR(100) NOT NULL DEFAULT '',
    Par2 VARCHAR(100) NOT NULL DEFAULT '',
    Par3 VARCHAR(100) NOT NULL DEFAULT '',
    Par4 VARCHAR(100) NOT NULL DEFAULT '',
    Par5 VARCHAR(100) NOT NULL DEFAULT '',
    Par6 VARCHAR(100) NOT NULL DEFAULT '',
    Par7 VARCHAR(100) NOT NULL DEFAULT '',
    Par8 VARCHAR(100) NOT NULL DEFAULT '',
    Par9 VARCHAR(100) NOT NULL DEFAULT '',
    Par10 VARCHAR(100) NOT NULL DEFAULT '',
    FK_CommandItemID INT NULL,
    UTC_Create DATETIME NOT NULL,
    KEY IX_DeviceSetting_Unit (FK_UnitID, CommandName, `Key`, PK_DeviceSettingID),
    CONSTRAINT FK_DeviceSetting_Unit FOREIGN KEY (FK_UnitID) REFERENCES UB_Unit (PK_UnitID),
    CONSTRAINT FK_DeviceSetting_Item FOREIGN KEY (FK_CommandItemID) REFERENCES UB_CommandItem (PK_CommandItemID) ON DELETE SET NULL
);

-- Settings rows with their command's status and text (the columns packDeviceSettings reads, and
-- the command item's Content, FK_JobID and JobName).
DROP VIEW IF EXISTS UB_DeviceSettingView;
CREATE VIEW UB_DeviceSettingView AS
SELECT s.PK_DeviceSettingID, s.FK_UnitID, s.CommandName, s.`Key`,
       s.Par1, s.Par2, s.Par3, s.Par4, s.Par5, s.Par6, s.Par7, s.Par8, s.Par9, s.Par10,
       CAST(IFNULL(i.Status, 0) AS SIGNED) AS Status, s.FK_CommandItemID, i.FK_JobID, j.JobName,
       i.Content AS CommandContent, s.UTC_Create
  FROM UB_DeviceSetting s
  LEFT JOIN UB_CommandItem i ON i.PK_CommandItemID = s.FK_CommandItemID
  LEFT JOIN UB_CommandJob j ON j.PK_JobID = i.FK_JobID;

DELIMITER $$

-- exec ubp2_getDefaultDeviceSettings 'proto','commandname','unitid'
-- proto: a protocol id or name; '' takes the protocol of the unit's device. commandname '' = all.
-- Result sets: code (1, or 1013 unknown protocol / unit); CommandName, CommandKey, ParSeq,
-- DefaultValue ordered by command, key and ParSeq. packDefaultDeviceSettings keeps a command's
-- group when the next group starts and does not keep ICL: so the ICL rows always come last, also
-- after a single command asked for (the setters read their command's defaults that way).
DROP PROCEDURE IF EXISTS ubp2_getDefaultDeviceSettings $$
CREATE PROCEDURE ubp2_getDefaultDeviceSettings(IN p_proto VARCHAR(20), IN p_commandname VARCHAR(20), IN p_unitid VARCHAR(20))
BEGIN
    DECLARE v_proto INT DEFAULT NULL;
    IF IFNULL(TRIM(p_proto), '') <> '' THEN
        SELECT PK_ProtocolID INTO v_proto FROM UB_Protocol
         WHERE CAST(PK_ProtocolID AS CHAR) = TRIM(p_proto) OR ProtocolName = TRIM(p_proto);
    ELSEIF TRIM(IFNULL(p_unitid, '')) REGEXP '^[0-9]+$' THEN
        SELECT IF(d.FK_ProtocolID > 0, d.FK_ProtocolID, 1) INTO v_proto
          FROM UB_Unit u JOIN UB_Device d ON d.PK_DeviceID = u.FK_DeviceID
         WHERE u.PK_UnitID = CAST(TRIM(p_unitid) AS UNSIGNED);
    END IF;
    SELECT IF(v_proto IS NULL, 1013, 1) AS returncode;
    SELECT FK_ProtocolID, CommandName, CommandKey, ParSeq, DefaultValue, ParName
      FROM UB_DefaultSetting
     WHERE FK_ProtocolID = v_proto
       AND (IFNULL(p_commandname, '') = '' OR CommandName = p_commandname OR CommandName = 'ICL')
     ORDER BY CommandName = 'ICL', CommandName, CommandKey, ParSeq;
END $$

-- The unit's settings: status '0' the working ones (latest executed per name and key), else the
-- latest per name and key; p_id > 0 that row only. Filters: command name and key ('' = all).
DROP PROCEDURE IF EXISTS ubx_selectDeviceSettings $$
CREATE PROCEDURE ubx_selectDeviceSettings(IN p_id INT, IN p_unitid INT, IN p_commandname VARCHAR(20),
                                          IN p_key VARCHAR(10), IN p_status VARCHAR(10))
BEGIN
    SELECT v.*
      FROM UB_DeviceSettingView v
     WHERE v.FK_UnitID = p_unitid
       AND (IFNULL(p_commandname, '') = '' OR v.CommandName = p_commandname)
       AND (IFNULL(p_key, '') = '' OR v.`Key` = p_key)
       AND (IFNULL(p_id, 0) = 0 OR v.PK_DeviceSettingID = p_id)
       AND (IFNULL(p_id, 0) > 0 OR v.PK_DeviceSettingID =
            (SELECT MAX(w.PK_DeviceSettingID) FROM UB_DeviceSettingView w
              WHERE w.FK_UnitID = v.FK_UnitID AND w.CommandName = v.CommandName AND w.`Key` = v.`Key`
                AND (IFNULL(p_status, '') <> '0' OR w.Status = 10)))
     ORDER BY v.CommandName, v.`Key`;
END $$

-- exec ubp2_getDeviceSettings devicekeyid,unitid,'commandname','key','status'
-- status '1' (or ''): the settings last sent; '0': the working settings. Result sets: code (1,
-- or 1013 unknown unit); the settings (none yet: no rows).
DROP PROCEDURE IF EXISTS ubp2_getDeviceSettings $$
CREATE PROCEDURE ubp2_getDeviceSettings(IN p_devicekeyid INT, IN p_unitid INT, IN p_commandname VARCHAR(20),
                                        IN p_key VARCHAR(10), IN p_status VARCHAR(10))
BEGIN
    IF EXISTS (SELECT 1 FROM UB_Unit WHERE PK_UnitID = p_unitid) THEN
        CALL ubx_expireCommandJobs(p_unitid);
        SELECT 1 AS returncode;
        CALL ubx_selectDeviceSettings(p_devicekeyid, p_unitid, p_commandname, p_key, p_status);
    ELSE
        SELECT 1013 AS returncode;
        CALL ubx_selectDeviceSettings(0, -1, '', '', '');
    END IF;
END $$

-- exec ubp2_setDeviceSetting 0,unitid,'cmdname','cmdkey','par1',...,'par10','',devicekeyid,itemid
-- Stores the setting sent by command item itemid. Result sets: code (1, or 1013 unknown unit);
-- all the unit's settings as last sent.
DROP PROCEDURE IF EXISTS ubp2_setDeviceSetting $$
CREATE PROCEDURE ubp2_setDeviceSetting(IN p_action INT, IN p_unitid INT, IN p_cmdname VARCHAR(20), IN p_key VARCHAR(10),
        IN p_par1 VARCHAR(100), IN p_par2 VARCHAR(100), IN p_par3 VARCHAR(100), IN p_par4 VARCHAR(100),
        IN p_par5 VARCHAR(100), IN p_par6 VARCHAR(100), IN p_par7 VARCHAR(100), IN p_par8 VARCHAR(100),
        IN p_par9 VARCHAR(100), IN p_par10 VARCHAR(100), IN p_status VARCHAR(10), IN p_devicekeyid INT,
        IN p_itemid INT)
BEGIN
    IF EXISTS (SELECT 1 FROM UB_Unit WHERE PK_UnitID = p_unitid) AND IFNULL(p_cmdname, '') <> '' THEN
        INSERT INTO UB_DeviceSetting (FK_UnitID, CommandName, `Key`, Par1, Par2, Par3, Par4, Par5, Par6, Par7,
                                      Par8, Par9, Par10, FK_CommandItemID, UTC_Create)
        VALUES (p_unitid, p_cmdname, IFNULL(p_key, ''), IFNULL(p_par1, ''), IFNULL(p_par2, ''), IFNULL(p_par3, ''),
                IFNULL(p_par4, ''), IFNULL(p_par5, ''), IFNULL(p_par6, ''), IFNULL(p_par7, ''), IFNULL(p_par8, ''),
                IFNULL(p_par9, ''), IFNULL(p_par10, ''),
                (SELECT PK_CommandItemID FROM UB_CommandItem WHERE PK_CommandItemID = p_itemid), UTC_TIMESTAMP());
        SELECT 1 AS returncode;
        CALL ubx_selectDeviceSettings(0, p_unitid, '', '', '1');
    ELSE
        SELECT 1013 AS returncode;
        CALL ubx_selectDeviceSettings(0, -1, '', '', '');
    END IF;
END $$

DELIMITER ;
