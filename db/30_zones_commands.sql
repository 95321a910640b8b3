-- Geofence zones of a unit and the command jobs that the device gateway (a host) sends to devices
-- (UBServiceUtility: getZoneInfo, getZoneGeometry, setCircleZone, setPolyZone, delUnitZone,
-- setUnitZoneReport, uploadUnitZones, cancelUploadJob, getCommandJobInfo, addCommandJob,
-- addCommandItem; used by tryDeviceConnection, sendATCommand and the device settings of
-- db/40_settings.sql).
--
-- A zone (UB_ZoneInfo) is numbered per unit (ZoneID); its geometry (UB_ZoneGeo) is one row with
-- SerialID 0 for a circle (centre and radius in metres) or one row per point (SerialID 0..n-1) for
-- a polygon. Uploading the zones (ubp2_uploadUnitZones) queues one command job named 'GF' whose
-- items are the AT commands of all the unit's zones, device zone index i = 0.. in ZoneID order:
--   AT$GF=-1                                   clear the device's zones
--   AT$GF=i,-1,1,3,100,<radius-50>,<radius+50>  circle header (accuracy 3, 100 ms, hysteresis 50 m)
--   AT$GF=i,<lat>,<lon>                         circle centre
--   AT$GF=i,-1,2,3,100,<n>                      polygon header with its n points
--   AT$GF=i,<serial>,<lat>,<lon>                each polygon point
--   AT$GF=-2                                    end of geometry
--   AT$GFEN=i,<reportmode>,3                    each zone's report mode
-- (the texts of UBServiceUtility.prepareGFUploadCommandSet).
--
-- Jobs and items: JobStatus / Status take the values of ubc_jobstStatus: 0 WAIT, 1 SEND, 4 TIMEOUT,
-- 9 CANCELED (ubc_cmdJobSC.CJSCancelByUser), 10 EXECUTED. The gateway sends waiting items and sets
-- SEND / EXECUTED (Success 1); a job or item still waiting or sent when its UTC_Expired has passed
-- is marked TIMEOUT when the unit's jobs are next read or cancelled (ubx_expireCommandJobs).
-- Channel_Send: 1 = SMS (the handler's cmdtype).
--
-- Codes (first column of the first result set, or returncode):
--   1 done   2 zone updated   0 nothing deleted   -1 bad zone geometry   1013 no such unit / job /
--   zone, or the job is no longer waiting (cannot be cancelled)

CREATE TABLE IF NOT EXISTS UB_ZoneInfo (
    PK_ZoneInfoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UnitID INT NOT NULL,
    ZoneID INT NOT NULL,
    ZoneType VARCHAR(10) NOT NULL,            -- 'Circle' or 'Polygon' (the code reads the first letter)
    ZoneName VARCHAR(100) NOT NULL DEFAULT '',
    ReportMode INT NOT NULL DEFAULT 0,
    FK_UserID INT NULL,                       -- who last changed it
    UTC_Update DATETIME NOT NULL,
    UTC_geoUpload DATETIME NULL,              -- geometry last queued for the device
    UTC_modeUpload DATETIME NULL,             -- report mode last queued for the device
    UNIQUE KEY UX_ZoneInfo_Unit (FK_UnitID, ZoneID),
    CONSTRAINT FK_ZoneInfo_Unit FOREIGN KEY (FK_UnitID) REFERENCES UB_Unit (PK_UnitID)
);

CREATE TABLE IF NOT EXISTS UB_ZoneGeo (
    PK_ZoneGeoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_ZoneInfoID INT NOT NULL,
    FK_UnitID INT NOT NULL,
    ZoneID INT NOT NULL,
    SerialID INT NOT NULL,
    Latitude DECIMAL(10,6) NOT NULL,
    Longitude DECIMAL(10,6) NOT NULL,
    Radius INT NOT NULL DEFAULT 0,
    tolerance INT NOT NULL DEFAULT 0,
    UNIQUE KEY UX_ZoneGeo (FK_ZoneInfoID, SerialID),
    KEY IX_ZoneGeo_Unit (FK_UnitID, ZoneID),
    CONSTRAINT FK_ZoneGeo_ZoneInfo FOREIGN KEY (FK_ZoneInfoID) REFERENCES UB_ZoneInfo (PK_ZoneInfoID) ON DELETE CASCADE
);

CREATE TABLE IF NOT EXISTS UB_CommandJob (
    PK_JobID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UnitID INT NOT NULL,
    FK_UserID INT NULL,
    JobName VARCHAR(50) NOT NULL,
    JobNote VARCHAR(200) NOT NULL DEFAULT '',
    JobStatus SMALLINT NOT NULL DEFAULT 0,
    JobSuccess INT NOT NULL DEFAULT 0,
    Channel_Send INT NOT NULL DEFAULT 1,
    WaitMin INT NOT NULL DEFAULT 1440,
    UTC_Create DATETIME NOT NULL,
    UTC_Expired DATETIME NOT NULL,
    UTC_Close DATETIME NULL,
    KEY IX_CommandJob_Unit (FK_UnitID, JobName, PK_JobID),
    CONSTRAINT FK_CommandJob_Unit FOREIGN KEY (FK_UnitID) REFERENCES UB_Unit (PK_UnitID)
);

CREATE TABLE IF NOT EXISTS UB_CommandItem (
    PK_CommandItemID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_JobID INT NOT NULL,
    CommandSeq INT NOT NULL,
    CommandName VARCHAR(50) NOT NULL DEFAULT '',
    Content VARCHAR(500) NOT NULL,
    Channel_Send INT NOT NULL DEFAULT 1,
    WaitMin INT NOT NULL DEFAULT 1440,
    TempOutID INT NULL,                       -- the gateway's outgoing message ids
    HistoryOutID INT NULL,
    Status SMALLINT NOT NULL DEFAULT 0,
    Success INT NOT NULL DEFAULT 0,
    UTC_Create DATETIME NOT NULL,
    UTC_Send DATETIME NULL,
    UTC_Expired DATETIME NOT NULL,
    UTC_Close DATETIME NULL,
    KEY IX_CommandItem_Job (FK_JobID, CommandSeq),
    CONSTRAINT FK_CommandItem_Job FOREIGN KEY (FK_JobID) REFERENCES UB_CommandJob (PK_JobID) ON DELETE CASCADE
);

DROP VIEW IF EXISTS UB_CommandJobView;
CREATE VIEW UB_CommandJobView AS
SELECT j.PK_JobID, j.FK_UnitID, j.FK_UserID, j.JobName, j.JobNote, j.JobStatus, j.JobSuccess,
       j.Channel_Send, j.WaitMin, j.UTC_Create, j.UTC_Expired, j.UTC_Close,
       (SELECT COUNT(*) FROM UB_CommandItem i WHERE i.FK_JobID = j.PK_JobID) AS CommandCount,
       (SELECT COUNT(*) FROM UB_CommandItem i WHERE i.FK_JobID = j.PK_JobID AND i.Status = 10) AS CommandExecuted
  FROM UB_CommandJob j;

DELIMITER $$

-- Marks the unit's waiting or sent jobs and items whose time has run out as TIMEOUT (4).
DROP PROCEDURE IF EXISTS ubx_expireCommandJobs $$
CREATE PROCEDURE ubx_expireCommandJobs(IN p_unitid INT)
BEGIN
    UPDATE UB_CommandItem i JOIN UB_CommandJob j ON j.PK_JobID = i.FK_JobID
       SET i.Status = 4, i.UTC_Close = i.UTC_Expired
     WHERE j.FK_UnitID = p_unitid AND i.Status IN (0, 1) AND i.UTC_Expired <= UTC_TIMESTAMP();
    UPDATE UB_CommandJob
       SET JobStatus = 4, UTC_Close = UTC_Expired
     WHERE FK_UnitID = p_unitid AND JobStatus IN (0, 1) AND UTC_Expired <= UTC_TIMESTAMP();
END $$

-- The zone columns that packZoneInfo / getZoneInfo read.
DROP PROCEDURE IF EXISTS ubx_selectZone $$
CREATE PROCEDURE ubx_selectZone(IN p_unitid INT, IN p_zoneid INT)
BEGIN
    SELECT PK_ZoneInfoID, FK_UnitID, ZoneID, ZoneType, ZoneName, ReportMode,
           UTC_Update, UTC_geoUpload, UTC_modeUpload
      FROM UB_ZoneInfo
     WHERE FK_UnitID = p_unitid AND (p_zoneid = 0 OR ZoneID = p_zoneid)
     ORDER BY ZoneID;
END $$

-- exec ubp2_getUnitZoneInfo unitid,zoneid  (zoneid 0: all the unit's zones). One result set.
DROP PROCEDURE IF EXISTS ubp2_getUnitZoneInfo $$
CREATE PROCEDURE ubp2_getUnitZoneInfo(IN p_unitid INT, IN p_zoneid INT)
BEGIN
    CALL ubx_selectZone(p_unitid, IFNULL(p_zoneid, 0));
END $$

-- exec ubp2_getUnitZoneGeometry unitid,zoneid  (zoneid 0: every zone's points).
DROP PROCEDURE IF EXISTS ubp2_getUnitZoneGeometry $$
CREATE PROCEDURE ubp2_getUnitZoneGeometry(IN p_unitid INT, IN p_zoneid INT)
BEGIN
    SELECT PK_ZoneGeoID, FK_UnitID, ZoneID, SerialID, Longitude, Latitude, Radius, tolerance
      FROM UB_ZoneGeo
     WHERE FK_UnitID = p_unitid AND (IFNULL(p_zoneid, 0) = 0 OR ZoneID = p_zoneid)
     ORDER BY ZoneID, SerialID;
END $$

-- Makes or updates the zone's row (zoneid 0 or a number not yet used: a new zone, numbered next
-- when 0) and drops its old geometry. Returns the zone's PK (NULL when the unit/user is refused)
-- and 1 new / 2 updated in p_code.
DROP PROCEDURE IF EXISTS ubx_saveZone $$
CREATE PROCEDURE ubx_saveZone(IN p_userid INT, IN p_unitid INT, INOUT p_zoneid INT, IN p_zonename VARCHAR(100),
                              IN p_reportmode INT, IN p_zonetype VARCHAR(10), OUT p_pk INT, OUT p_code INT)
BEGIN
    SET p_pk = NULL, p_code = 1013;
    IF ubf_userSeesUnit(p_userid, p_unitid) = 1 THEN
        IF IFNULL(p_zoneid, 0) <= 0 THEN
            SELECT IFNULL(MAX(ZoneID), 0) + 1 INTO p_zoneid FROM UB_ZoneInfo WHERE FK_UnitID = p_unitid;
        END IF;
        SELECT PK_ZoneInfoID INTO p_pk FROM UB_ZoneInfo WHERE FK_UnitID = p_unitid AND ZoneID = p_zoneid;
        IF p_pk IS NULL THEN
            INSERT INTO UB_ZoneInfo (FK_UnitID, ZoneID, ZoneType, ZoneName, ReportMode, FK_UserID, UTC_Update)
            VALUES (p_unitid, p_zoneid, p_zonetype, IFNULL(p_zonename, ''), IFNULL(p_reportmode, 0), p_userid, UTC_TIMESTAMP());
            SET p_pk = LAST_INSERT_ID(), p_code = 1;
        ELSE
            UPDATE UB_ZoneInfo
               SET ZoneType = p_zonetype, ZoneName = IFNULL(p_zonename, ''), ReportMode = IFNULL(p_reportmode, 0),
                   FK_UserID = p_userid, UTC_Update = UTC_TIMESTAMP()
             WHERE PK_ZoneInfoID = p_pk;
            DELETE FROM UB_ZoneGeo WHERE FK_ZoneInfoID = p_pk;
            SET p_code = 2;
        END IF;
    END IF;
END $$

-- exec ubp2_setUnitCircleZone userid,unitid,zoneid,'zonename',reportmode, 0,latitude,longitude,radius
-- Result sets: returncode; the zone (none when refused or the circle is not valid).
DROP PROCEDURE IF EXISTS ubp2_setUnitCircleZone $$
CREATE PROCEDURE ubp2_setUnitCircleZone(IN p_userid INT, IN p_unitid INT, IN p_zoneid INT, IN p_zonename VARCHAR(100),
                                        IN p_reportmode INT, IN p_npoints INT, IN p_latitude DECIMAL(10,6),
                                        IN p_longitude DECIMAL(10,6), IN p_radius INT)
BEGIN
    DECLARE v_pk INT DEFAULT NULL;
    DECLARE v_code INT DEFAULT -1;
    -- the device takes radius-50 .. radius+50 as 16-bit numbers
    IF p_latitude BETWEEN -90 AND 90 AND p_longitude BETWEEN -180 AND 180 AND p_radius BETWEEN 51 AND 32000 THEN
        CALL ubx_saveZone(p_userid, p_unitid, p_zoneid, p_zonename, p_reportmode, 'Circle', v_pk, v_code);
        IF v_pk IS NOT NULL THEN
            INSERT INTO UB_ZoneGeo (FK_ZoneInfoID, FK_UnitID, ZoneID, SerialID, Latitude, Longitude, Radius)
            VALUES (v_pk, p_unitid, p_zoneid, 0, p_latitude, p_longitude, p_radius);
        END IF;
    END IF;
    SELECT v_code AS returncode;
    CALL ubx_selectZone(p_unitid, IF(v_pk IS NULL, -1, p_zoneid));
END $$

-- exec ubp2_setUnitPolyZone userid,unitid,zoneid,'zonename',reportmode,npoints,'geostring'
-- geostring: npoints latitude,longitude pairs, e.g. '25.03,121.56;25.04,121.57;25.03,121.58'
-- (pairs may also be separated by ',' or '|'). Result sets as ubp2_setUnitCircleZone.
DROP PROCEDURE IF EXISTS ubp2_setUnitPolyZone $$
CREATE PROCEDURE ubp2_setUnitPolyZone(IN p_userid INT, IN p_unitid INT, IN p_zoneid INT, IN p_zonename VARCHAR(100),
                                      IN p_reportmode INT, IN p_npoints INT, IN p_geostring VARCHAR(4000))
BEGIN
    DECLARE v_pk INT DEFAULT NULL;
    DECLARE v_code INT DEFAULT -1;
    DECLARE v_list VARCHAR(4000);
    DECLARE v_n INT DEFAULT 0;
    DECLARE v_i INT DEFAULT 0;
    DECLARE v_lat VARCHAR(30);
    DECLARE v_lon VARCHAR(30);
    DECLARE v_ok INT DEFAULT 1;

    SET v_list = REPLACE(REPLACE(REPLACE(IFNULL(p_geostring, ''), ' ', ''), ';', ','), '|', ',');
    SET v_n = IF(v_list = '', 0, CHAR_LENGTH(v_list) - CHAR_LENGTH(REPLACE(v_list, ',', '')) + 1);
    IF p_npoints IS NULL OR p_npoints < 3 OR v_n <> 2 * p_npoints THEN
        SET v_ok = 0;
    END IF;
    WHILE v_ok = 1 AND v_i < p_npoints DO
        SET v_lat = SUBSTRING_INDEX(SUBSTRING_INDEX(v_list, ',', 2 * v_i + 1), ',', -1);
        SET v_lon = SUBSTRING_INDEX(SUBSTRING_INDEX(v_list, ',', 2 * v_i + 2), ',', -1);
        IF NOT (v_lat REGEXP '^-?[0-9]{1,3}(\\.[0-9]+)?$' AND v_lon REGEXP '^-?[0-9]{1,3}(\\.[0-9]+)?$')
           OR CAST(v_lat AS DECIMAL(10,6)) NOT BETWEEN -90 AND 90
           OR CAST(v_lon AS DECIMAL(10,6)) NOT BETWEEN -180 AND 180 THEN
            SET v_ok = 0;
        END IF;
        SET v_i = v_i + 1;
    END WHILE;

    IF v_ok = 1 THEN
        CALL ubx_saveZone(p_userid, p_unitid, p_zoneid, p_zonename, p_reportmode, 'Polygon', v_pk, v_code);
        SET v_i = 0;
        WHILE v_pk IS NOT NULL AND v_i < p_npoints DO
            INSERT INTO UB_ZoneGeo (FK_ZoneInfoID, FK_UnitID, ZoneID, SerialID, Latitude, Longitude, Radius)
            VALUES (v_pk, p_unitid, p_zoneid, v_i,
                    CAST(SUBSTRING_INDEX(SUBSTRING_INDEX(v_list, ',', 2 * v_i + 1), ',', -1) AS DECIMAL(10,6)),
                    CAST(SUBSTRING_INDEX(SUBSTRING_INDEX(v_list, ',', 2 * v_i + 2), ',', -1) AS DECIMAL(10,6)), 0);
            SET v_i = v_i + 1;
        END WHILE;
    END IF;
    SELECT v_code AS returncode;
    CALL ubx_selectZone(p_unitid, IF(v_pk IS NULL, -1, p_zoneid));
END $$

-- exec ubp2_delUnitZone unitid,zoneid  -> returncode 1 deleted, 0 no such zone on this unit.
DROP PROCEDURE IF EXISTS ubp2_delUnitZone $$
CREATE PROCEDURE ubp2_delUnitZone(IN p_unitid INT, IN p_zoneid INT)
BEGIN
    DELETE FROM UB_ZoneInfo WHERE FK_UnitID = p_unitid AND ZoneID = p_zoneid;
    SELECT IF(ROW_COUNT() > 0, 1, 0) AS returncode;
END $$

-- exec ubp2_setUnitZoneReport unitid,zoneid,reportmode  -> the zone (no row: no such zone).
DROP PROCEDURE IF EXISTS ubp2_setUnitZoneReport $$
CREATE PROCEDURE ubp2_setUnitZoneReport(IN p_unitid INT, IN p_zoneid INT, IN p_reportmode INT)
BEGIN
    UPDATE UB_ZoneInfo SET ReportMode = IFNULL(p_reportmode, 0), UTC_Update = UTC_TIMESTAMP()
     WHERE FK_UnitID = p_unitid AND ZoneID = p_zoneid;
    CALL ubx_selectZone(p_unitid, IF(IFNULL(p_zoneid, 0) = 0, -1, p_zoneid));
END $$

-- The job columns that uploadUnitZones, addCommandJob and packCommandJobInfo read.
DROP PROCEDURE IF EXISTS ubx_selectJob $$
CREATE PROCEDURE ubx_selectJob(IN p_jobid INT)
BEGIN
    SELECT PK_JobID, FK_UnitID, FK_UserID, JobName, JobNote, JobStatus, JobSuccess, Channel_Send, WaitMin,
           UTC_Create, UTC_Expired, UTC_Close, CommandCount, CommandExecuted
      FROM UB_CommandJobView WHERE PK_JobID = p_jobid;
END $$

-- exec ubp2_addCommandJob unitid,userid,'jobname','jobnote',waitmin,channel
-- Result sets: code (1, or 1013 unknown unit / user not one of its users); the job.
DROP PROCEDURE IF EXISTS ubp2_addCommandJob $$
CREATE PROCEDURE ubp2_addCommandJob(IN p_unitid INT, IN p_userid INT, IN p_jobname VARCHAR(50),
                                    IN p_jobnote VARCHAR(200), IN p_waitmin INT, IN p_channel INT)
BEGIN
    DECLARE v_jobid INT DEFAULT 0;
    DECLARE v_wait INT DEFAULT IF(IFNULL(p_waitmin, 0) > 0, p_waitmin, 1440);
    IF ubf_userSeesUnit(p_userid, p_unitid) = 1 THEN
        INSERT INTO UB_CommandJob (FK_UnitID, FK_UserID, JobName, JobNote, JobStatus, Channel_Send, WaitMin,
                                   UTC_Create, UTC_Expired)
        VALUES (p_unitid, p_userid, IFNULL(p_jobname, ''), IFNULL(p_jobnote, ''), 0, IFNULL(p_channel, 1), v_wait,
                UTC_TIMESTAMP(), DATE_ADD(UTC_TIMESTAMP(), INTERVAL v_wait MINUTE));
        SET v_jobid = LAST_INSERT_ID();
    END IF;
    SELECT IF(v_jobid > 0, 1, 1013) AS returncode;
    CALL ubx_selectJob(v_jobid);
END $$

-- Adds one item to a job (no result set); the item's expiry is its own wait.
DROP PROCEDURE IF EXISTS ubx_addItem $$
CREATE PROCEDURE ubx_addItem(IN p_jobid INT, IN p_seq INT, IN p_name VARCHAR(50), IN p_content VARCHAR(500),
                             IN p_waitmin INT, IN p_channel INT)
BEGIN
    DECLARE v_wait INT DEFAULT IF(IFNULL(p_waitmin, 0) > 0, p_waitmin, 1440);
    INSERT INTO UB_CommandItem (FK_JobID, CommandSeq, CommandName, Content, Channel_Send, WaitMin, Status,
                                UTC_Create, UTC_Expired)
    VALUES (p_jobid, p_seq, IFNULL(p_name, ''), p_content, IFNULL(p_channel, 1), v_wait, 0,
            UTC_TIMESTAMP(), DATE_ADD(UTC_TIMESTAMP(), INTERVAL v_wait MINUTE));
END $$

-- exec ubp2_addCommandItem jobid,seq,'commandname','content',waitmin,channel
-- Result sets: code (1, or 1013 no such job or the job is no longer waiting); the item.
DROP PROCEDURE IF EXISTS ubp2_addCommandItem $$
CREATE PROCEDURE ubp2_addCommandItem(IN p_jobid INT, IN p_seq INT, IN p_name VARCHAR(50), IN p_content VARCHAR(500),
                                     IN p_waitmin INT, IN p_channel INT)
BEGIN
    DECLARE v_itemid INT DEFAULT 0;
    IF EXISTS (SELECT 1 FROM UB_CommandJob WHERE PK_JobID = p_jobid AND JobStatus = 0
                                              AND UTC_Expired > UTC_TIMESTAMP()) THEN
        CALL ubx_addItem(p_jobid, p_seq, p_name, p_content, p_waitmin, p_channel);
        SET v_itemid = LAST_INSERT_ID();
    END IF;
    SELECT IF(v_itemid > 0, 1, 1013) AS returncode;
    SELECT PK_CommandItemID, FK_JobID, CommandSeq, CommandName, Content, Status, Success,
           UTC_Create, UTC_Expired
      FROM UB_CommandItem WHERE PK_CommandItemID = v_itemid;
END $$

-- exec ubp2_uploadUnitZones unitid,userid
-- Queues job 'GF' with the AT commands of all the unit's zones (see the top of this file); an
-- older GF job still waiting is cancelled, as the new one replaces it. The zones are marked as
-- uploaded. Result sets: code (1, or 1013 unknown unit / user, or no zones); the job.
DROP PROCEDURE IF EXISTS ubp2_uploadUnitZones $$
CREATE PROCEDURE ubp2_uploadUnitZones(IN p_unitid INT, IN p_userid INT)
BEGIN
    DECLARE v_jobid INT DEFAULT 0;
    IF ubf_userSeesUnit(p_userid, p_unitid) = 1 AND EXISTS (SELECT 1 FROM UB_ZoneInfo WHERE FK_UnitID = p_unitid) THEN
        CALL ubx_expireCommandJobs(p_unitid);
        UPDATE UB_CommandItem i JOIN UB_CommandJob j ON j.PK_JobID = i.FK_JobID
           SET i.Status = 9, i.UTC_Close = UTC_TIMESTAMP()
         WHERE j.FK_UnitID = p_unitid AND j.JobName = 'GF' AND j.JobStatus IN (0, 1) AND i.Status IN (0, 1);
        UPDATE UB_CommandJob SET JobStatus = 9, UTC_Close = UTC_TIMESTAMP()
         WHERE FK_UnitID = p_unitid AND JobName = 'GF' AND JobStatus IN (0, 1);

        INSERT INTO UB_CommandJob (FK_UnitID, FK_UserID, JobName, JobNote, JobStatus, Channel_Send, WaitMin,
                                   UTC_Create, UTC_Expired)
        VALUES (p_unitid, p_userid, 'GF', 'Upload GF Geometry', 0, 1, 1440,
                UTC_TIMESTAMP(), DATE_ADD(UTC_TIMESTAMP(), INTERVAL 1440 MINUTE));
        SET v_jobid = LAST_INSERT_ID();

        INSERT INTO UB_CommandItem (FK_JobID, CommandSeq, CommandName, Content, Channel_Send, WaitMin, Status,
                                    UTC_Create, UTC_Expired)
        WITH z AS (
            SELECT PK_ZoneInfoID, ZoneType, ReportMode, ROW_NUMBER() OVER (ORDER BY ZoneID) - 1 AS zi
              FROM UB_ZoneInfo WHERE FK_UnitID = p_unitid
        ), c AS (
            SELECT 0 AS grp, 0 AS zi, 0 AS sub, 'AT$GF=-1' AS txt
            UNION ALL
            SELECT 1, z.zi, -1, CONCAT('AT$GF=', z.zi, ',-1,1,3,100,', g.Radius - 50, ',', g.Radius + 50)
              FROM z JOIN UB_ZoneGeo g ON g.FK_ZoneInfoID = z.PK_ZoneInfoID AND g.SerialID = 0
             WHERE z.ZoneType LIKE 'C%'
            UNION ALL
            SELECT 1, z.zi, 0, CONCAT('AT$GF=', z.zi, ',', g.Latitude, ',', g.Longitude)
              FROM z JOIN UB_ZoneGeo g ON g.FK_ZoneInfoID = z.PK_ZoneInfoID AND g.SerialID = 0
             WHERE z.ZoneType LIKE 'C%'
            UNION ALL
            SELECT 1, z.zi, -1, CONCAT('AT$GF=', z.zi, ',-1,2,3,100,',
                                       (SELECT COUNT(*) FROM UB_ZoneGeo g WHERE g.FK_ZoneInfoID = z.PK_ZoneInfoID))
              FROM z WHERE z.ZoneType LIKE 'P%'
               AND EXISTS (SELECT 1 FROM UB_ZoneGeo g WHERE g.FK_ZoneInfoID = z.PK_ZoneInfoID)
            UNION ALL
            SELECT 1, z.zi, g.SerialID, CONCAT('AT$GF=', z.zi, ',', g.SerialID, ',', g.Latitude, ',', g.Longitude)
              FROM z JOIN UB_ZoneGeo g ON g.FK_ZoneInfoID = z.PK_ZoneInfoID
             WHERE z.ZoneType LIKE 'P%'
            UNION ALL
            SELECT 2, 0, 0, 'AT$GF=-2'
            UNION ALL
            SELECT 3, z.zi, 0, CONCAT('AT$GFEN=', z.zi, ',', z.ReportMode, ',3') FROM z
        )
        SELECT v_jobid, ROW_NUMBER() OVER (ORDER BY grp, zi, sub), 'GF', txt, 1, 1440, 0,
               UTC_TIMESTAMP(), DATE_ADD(UTC_TIMESTAMP(), INTERVAL 1440 MINUTE)
          FROM c;

        UPDATE UB_ZoneInfo SET UTC_geoUpload = UTC_TIMESTAMP(), UTC_modeUpload = UTC_TIMESTAMP()
         WHERE FK_UnitID = p_unitid;
    END IF;
    SELECT IF(v_jobid > 0, 1, 1013) AS returncode;
    CALL ubx_selectJob(v_jobid);
END $$

-- exec ubp2_getCommandJobInfo unitid,jobid,'jobname'
-- The job by id (jobid > 0) or the unit's latest job with that name (jobid 0; '' any name).
-- Result sets: code (1, or 1013 none); the job; its items in order.
DROP PROCEDURE IF EXISTS ubp2_getCommandJobInfo $$
CREATE PROCEDURE ubp2_getCommandJobInfo(IN p_unitid INT, IN p_jobid INT, IN p_jobname VARCHAR(50))
BEGIN
    DECLARE v_jobid INT DEFAULT 0;
    CALL ubx_expireCommandJobs(p_unitid);
    SELECT IFNULL(MAX(PK_JobID), 0) INTO v_jobid FROM UB_CommandJob
     WHERE FK_UnitID = p_unitid
       AND (IFNULL(p_jobid, 0) = 0 OR PK_JobID = p_jobid)
       AND (IFNULL(p_jobname, '') = '' OR JobName = TRIM(p_jobname));
    SELECT IF(v_jobid > 0, 1, 1013) AS returncode;
    CALL ubx_selectJob(v_jobid);
    SELECT PK_CommandItemID, FK_JobID, CommandSeq, CommandName, Content, TempOutID, HistoryOutID,
           UTC_Create, UTC_Send, UTC_Expired, UTC_Close, Success, Status
      FROM UB_CommandItem WHERE FK_JobID = v_jobid ORDER BY CommandSeq;
END $$

-- exec ubp2_cancelCommandJob jobid,1,9  (1: close its waiting items too; 9: the status to set,
-- ubc_cmdJobSC.CJSCancelByUser). returncode 1 cancelled, 1013 no such job or it no longer waits.
DROP PROCEDURE IF EXISTS ubp2_cancelCommandJob $$
CREATE PROCEDURE ubp2_cancelCommandJob(IN p_jobid INT, IN p_withitems INT, IN p_status INT)
BEGIN
    DECLARE v_unitid INT DEFAULT NULL;
    DECLARE v_done INT DEFAULT 0;
    SELECT FK_UnitID INTO v_unitid FROM UB_CommandJob WHERE PK_JobID = p_jobid;
    IF v_unitid IS NOT NULL THEN
        CALL ubx_expireCommandJobs(v_unitid);
        UPDATE UB_CommandJob SET JobStatus = p_status, UTC_Close = UTC_TIMESTAMP()
         WHERE PK_JobID = p_jobid AND JobStatus IN (0, 1);
        SET v_done = ROW_COUNT();
        IF v_done > 0 AND p_withitems = 1 THEN
            UPDATE UB_CommandItem SET Status = p_status, UTC_Close = UTC_TIMESTAMP()
             WHERE FK_JobID = p_jobid AND Status IN (0, 1);
        END IF;
    END IF;
    SELECT IF(v_done > 0, 1, 1013) AS returncode;
END $$

DELIMITER ;
