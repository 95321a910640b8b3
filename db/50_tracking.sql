-- Positions, events, trips, track requests and read messages of a unit
-- (UBServiceUtility: getTrackReport, getTrackHistory, setTrack, delTrack, getLastVehicleInfo,
-- getLastTripReport, getTripDataSet, getHistoryTrack, getMessageListPerPage, getUnreadMessageList,
-- setMessageRead; FMServiceUtility: packTrackInfo, packTripSummary).
--
-- The device gateway (a host outside this project) writes UB_PositionLog, UB_EventLog and UB_Trip;
-- the service writes UB_TrackRequest and UB_MessageRead. Every time here is GMT (UTC): the
-- gateway stores GMT, the callers pass GMT (the handler's addTrack sends DateTime.UtcNow, and
-- getHistoryDB reads the start of a history span as GMT), and the procedures compare with
-- UTC_TIMESTAMP(). A unit is FK_UnitID -> UB_Unit.PK_UnitID (db/20_objects.sql); a user sees a
-- unit when he owns its object or uses it as a guest (UB_Object / UB_ObjectUser).
--
-- Codes: track requests answer in column returncode, 1 done, 1011 bad times, 1013 not found or a
-- unit the user may not see. ubp2_setMessageRead answers ErrCode 1 or 1013. The message lists
-- answer a single ErrCode 1013 row (no second result set) for a unit the user may not see, which
-- the caller turns into succ 0.

-- One position report of a unit (PositionDateTime: the device's GMT time; UTC_Sync: when the
-- gateway received it). ACCState is a bit: packTrackInfo tests accstate against "True".
CREATE TABLE IF NOT EXISTS UB_PositionLog (
    PK_PositionLogID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UnitID INT NOT NULL,
    PositionDateTime DATETIME NOT NULL,
    UTC_Sync DATETIME NOT NULL DEFAULT (UTC_TIMESTAMP()),
    Latitude DOUBLE NOT NULL DEFAULT 0,
    Longitude DOUBLE NOT NULL DEFAULT 0,
    Speed INT NOT NULL DEFAULT 0,
    Direction INT NOT NULL DEFAULT 0,
    NumberOfSatelite INT NOT NULL DEFAULT 0,
    ReportID INT NOT NULL DEFAULT 0,
    ACCState BOOLEAN NOT NULL DEFAULT 0,
    Resource VARCHAR(200) NOT NULL DEFAULT '',
    Location_area VARCHAR(200) NOT NULL DEFAULT '',
    Location_street VARCHAR(200) NOT NULL DEFAULT '',
    Location_poi VARCHAR(200) NOT NULL DEFAULT '',
    Mileage DOUBLE NULL,
    Analoginput1 DOUBLE NULL,
    Analoginput2 DOUBLE NULL,
    Speed_OBD INT NULL,
    ERPM INT NULL,
    ECT INT NULL,
    CMV DOUBLE NULL,
    Mileage_OBD DOUBLE NULL,
    TFU DOUBLE NULL,
    DTC VARCHAR(200) NULL,
    GFIndex INT NULL,
    GFName VARCHAR(100) NULL,
    KEY IX_PositionLog_Unit (FK_UnitID, PositionDateTime)
);

-- An event (a message to the unit's users) reported with a position: the alarm, ACC, zone ...
-- code and its text.
CREATE TABLE IF NOT EXISTS UB_EventLog (
    PK_EventLogID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_PositionLogID INT NOT NULL,
    FK_UnitID INT NOT NULL,
    ReportID INT NOT NULL DEFAULT 0,
    EventMessage VARCHAR(500) NOT NULL DEFAULT '',
    UTC_Create DATETIME NOT NULL DEFAULT (UTC_TIMESTAMP()),
    UNIQUE KEY UX_EventLog_Position (FK_PositionLogID),
    KEY IX_EventLog_Unit (FK_UnitID)
);

-- A trip of a unit, from ACC on to ACC off (UTC_TripEnd NULL while it goes on).
CREATE TABLE IF NOT EXISTS UB_Trip (
    PK_TripID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UnitID INT NOT NULL,
    UTC_TripStart DATETIME NOT NULL,
    UTC_TripEnd DATETIME NULL,
    Mileage DOUBLE NULL,
    KEY IX_Trip_Unit (FK_UnitID, UTC_TripStart)
);

-- A user's request to track a unit from UTC_TrackStart to UTC_TrackEnd every TrackInterval
-- seconds. Activated is cleared when the request is cancelled (UTC_Cancel).
CREATE TABLE IF NOT EXISTS UB_TrackRequest (
    PK_TrackID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_UnitID INT NOT NULL,
    FK_UserID INT NOT NULL,
    UTC_TrackStart DATETIME NOT NULL,
    UTC_TrackEnd DATETIME NOT NULL,
    TrackInterval INT NOT NULL DEFAULT 0,
    Activated INT NOT NULL DEFAULT 1,
    FK_JobID INT NOT NULL DEFAULT 0,
    UTC_Create DATETIME NOT NULL,
    UTC_Cancel DATETIME NULL,
    KEY IX_TrackRequest_Unit (FK_UnitID, UTC_TrackStart)
);

-- The messages (events, by their position log id) that a user has read.
CREATE TABLE IF NOT EXISTS UB_MessageRead (
    FK_UserID INT NOT NULL,
    FK_PositionLogID INT NOT NULL,
    UTC_Read DATETIME NOT NULL,
    PRIMARY KEY (FK_UserID, FK_PositionLogID),
    KEY IX_MessageRead_Position (FK_PositionLogID)
);

DELIMITER $$

-- 1 when the user owns the unit's object or uses it as a guest, else 0 (also for zones and jobs).
DROP FUNCTION IF EXISTS ubf_userSeesUnit $$
CREATE FUNCTION ubf_userSeesUnit(p_userid INT, p_unitid INT) RETURNS INT
READS SQL DATA
BEGIN
    RETURN EXISTS (SELECT 1 FROM UB_Object o
                   WHERE o.FK_UnitID = p_unitid
                     AND (o.FK_OwnerID = p_userid
                          OR EXISTS (SELECT 1 FROM UB_ObjectUser ou
                                     WHERE ou.FK_ObjectID = o.PK_ObjectID AND ou.FK_UserID = p_userid)));
END $$

-- A date and time argument ('yyyy-MM-dd HH:mm[:ss]', also with '/'), NULL when it is none.
DROP FUNCTION IF EXISTS ubf_toDateTime $$
CREATE FUNCTION ubf_toDateTime(p_text VARCHAR(50)) RETURNS DATETIME
NO SQL
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION RETURN NULL;
    IF p_text IS NULL OR TRIM(p_text) = '' THEN
        RETURN NULL;
    END IF;
    RETURN CAST(TRIM(p_text) AS DATETIME);
END $$

-- A track request and its minutes (setTrack, getTrackHistory read these columns).
DROP PROCEDURE IF EXISTS ubp2_selectTrack $$
CREATE PROCEDURE ubp2_selectTrack(IN p_unitid INT, IN p_trackid INT, IN p_start DATETIME, IN p_end DATETIME)
BEGIN
    SELECT t.PK_TrackID, t.FK_UnitID, t.FK_UserID, t.UTC_TrackStart, t.UTC_TrackEnd, t.TrackInterval,
           CASE WHEN t.Activated = 1 AND t.UTC_TrackEnd > UTC_TIMESTAMP() THEN 1 ELSE 0 END AS Activated,
           t.FK_JobID,
           TIMESTAMPDIFF(MINUTE, t.UTC_TrackStart, t.UTC_TrackEnd) AS TrackMinutes,
           GREATEST(0, TIMESTAMPDIFF(MINUTE, t.UTC_TrackStart,
                        LEAST(UTC_TIMESTAMP(), t.UTC_TrackEnd, COALESCE(t.UTC_Cancel, t.UTC_TrackEnd)))) AS Track2NowMinutes
    FROM UB_TrackRequest t
    WHERE t.FK_UnitID = p_unitid
      AND (p_trackid = 0 OR t.PK_TrackID = p_trackid)
      AND (p_start IS NULL OR t.UTC_TrackEnd >= p_start)
      AND (p_end IS NULL OR t.UTC_TrackStart <= p_end)
    ORDER BY t.UTC_TrackStart DESC, t.PK_TrackID DESC;
END $$

-- exec ubp2_addTrack userid,unitid,'startGMT','endGMT',interval,jobid
-- First result set: returncode; when 1, a second one with the new request.
DROP PROCEDURE IF EXISTS ubp2_addTrack $$
CREATE PROCEDURE ubp2_addTrack(IN p_userid INT, IN p_unitid INT, IN p_start VARCHAR(50), IN p_end VARCHAR(50),
                               IN p_interval INT, IN p_jobid INT)
BEGIN
    DECLARE v_start DATETIME DEFAULT ubf_toDateTime(p_start);
    DECLARE v_end DATETIME DEFAULT ubf_toDateTime(p_end);
    IF ubf_userSeesUnit(p_userid, p_unitid) = 0 THEN
        SELECT 1013 AS returncode;
    ELSEIF v_start IS NULL OR v_end IS NULL OR v_end <= v_start OR p_interval IS NULL OR p_interval < 0 THEN
        SELECT 1011 AS returncode;
    ELSE
        INSERT INTO UB_TrackRequest (FK_UnitID, FK_UserID, UTC_TrackStart, UTC_TrackEnd, TrackInterval,
                                     Activated, FK_JobID, UTC_Create)
        VALUES (p_unitid, p_userid, v_start, v_end, p_interval, 1, COALESCE(p_jobid, 0), UTC_TIMESTAMP());
        SELECT 1 AS returncode;
        CALL ubp2_selectTrack(p_unitid, LAST_INSERT_ID(), NULL, NULL);
    END IF;
END $$

-- exec ubp2_cancelTrack trackid,userid,unitid: stops a running request of the unit.
DROP PROCEDURE IF EXISTS ubp2_cancelTrack $$
CREATE PROCEDURE ubp2_cancelTrack(IN p_trackid INT, IN p_userid INT, IN p_unitid INT)
BEGIN
    IF ubf_userSeesUnit(p_userid, p_unitid) = 0 THEN
        SELECT 1013 AS returncode;
    ELSE
        UPDATE UB_TrackRequest SET Activated = 0, UTC_Cancel = UTC_TIMESTAMP()
        WHERE PK_TrackID = p_trackid AND FK_UnitID = p_unitid AND Activated = 1;
        SELECT CASE WHEN ROW_COUNT() > 0 THEN 1 ELSE 1013 END AS returncode;
    END IF;
END $$

-- exec ubp2_delTrack trackid,userid,unitid: removes a request of the unit.
DROP PROCEDURE IF EXISTS ubp2_delTrack $$
CREATE PROCEDURE ubp2_delTrack(IN p_trackid INT, IN p_userid INT, IN p_unitid INT)
BEGIN
    IF ubf_userSeesUnit(p_userid, p_unitid) = 0 THEN
        SELECT 1013 AS returncode;
    ELSE
        DELETE FROM UB_TrackRequest WHERE PK_TrackID = p_trackid AND FK_UnitID = p_unitid;
        SELECT CASE WHEN ROW_COUNT() > 0 THEN 1 ELSE 1013 END AS returncode;
    END IF;
END $$

-- exec ubp2_getTrackHistory unitid,'startGMT','endGMT': the unit's requests that overlap the span.
DROP PROCEDURE IF EXISTS ubp2_getTrackHistory $$
CREATE PROCEDURE ubp2_getTrackHistory(IN p_unitid INT, IN p_start VARCHAR(50), IN p_end VARCHAR(50))
BEGIN
    CALL ubp2_selectTrack(p_unitid, 0, ubf_toDateTime(p_start), ubf_toDateTime(p_end));
END $$

-- exec ubp2_getTrackReports unitid,'startGMT','endGMT': the unit's position reports in the span.
DROP PROCEDURE IF EXISTS ubp2_getTrackReports $$
CREATE PROCEDURE ubp2_getTrackReports(IN p_unitid INT, IN p_start VARCHAR(50), IN p_end VARCHAR(50))
BEGIN
    SELECT p.FK_UnitID, p.PositionDateTime, p.Longitude, p.Latitude, p.ReportID, p.Speed, p.Direction,
           p.NumberOfSatelite
    FROM UB_PositionLog p
    WHERE p.FK_UnitID = p_unitid
      AND p.PositionDateTime >= ubf_toDateTime(p_start) AND p.PositionDateTime <= ubf_toDateTime(p_end)
    ORDER BY p.PositionDateTime, p.PK_PositionLogID;
END $$

-- exec ubp_getVehicleInfo unitid: the unit's last state (packVehicleInfo). LostMinutes: minutes
-- since the gateway last heard the unit, -1 when it never did.
DROP PROCEDURE IF EXISTS ubp_getVehicleInfo $$
CREATE PROCEDURE ubp_getVehicleInfo(IN p_unitid INT)
BEGIN
    DECLARE v_last INT;
    SET v_last = (SELECT p.PK_PositionLogID FROM UB_PositionLog p WHERE p.FK_UnitID = p_unitid
                  ORDER BY p.PositionDateTime DESC, p.PK_PositionLogID DESC LIMIT 1);
    SELECT 1 AS recIndex, u.PK_UnitID AS FK_UnitID, v_last AS LastPositionLogID,
           u.Identifier, u.ObjectDescription, u.FK_OBD_Type_ID,
           CASE WHEN p.PK_PositionLogID IS NULL THEN -1
                ELSE GREATEST(0, TIMESTAMPDIFF(MINUTE, p.UTC_Sync, UTC_TIMESTAMP())) END AS LostMinutes,
           p.PositionDateTime AS LastPositionDatetime, CAST(p.ACCState AS SIGNED) AS LastACCState,
           p.Latitude AS LastLatitude, p.Longitude AS LastLongitude, p.Direction AS LastDirection,
           p.Resource AS LastResource, p.Analoginput1 AS LastCarBattery, p.Analoginput2 AS LastBackupBattery,
           p.NumberOfSatelite AS LastSatellite, p.Location_area AS LastLocation_area,
           p.Location_street AS LastLocation_street, p.Location_poi AS LastLocation_poi,
           p.Speed AS LastSpeed, p.ReportID AS LastReportID, p.UTC_Sync AS LastSyncGMT,
           (SELECT COUNT(*) FROM UB_EventLog e JOIN UB_PositionLog ep ON ep.PK_PositionLogID = e.FK_PositionLogID
            WHERE e.FK_UnitID = u.PK_UnitID
              AND ep.PositionDateTime >= UTC_TIMESTAMP() - INTERVAL 1 DAY) AS Last24EventCount
    FROM UB_Unit u
    LEFT JOIN UB_PositionLog p ON p.PK_PositionLogID = v_last
    WHERE u.PK_UnitID = p_unitid;
END $$

-- exec ubp2_getLastTripReport unitid: the positions of the unit's latest trip, oldest first
-- (packLastTripTrack starts over at an ACC-on report, ReportID 11).
DROP PROCEDURE IF EXISTS ubp2_getLastTripReport $$
CREATE PROCEDURE ubp2_getLastTripReport(IN p_unitid INT)
BEGIN
    DECLARE v_start DATETIME;
    DECLARE v_end DATETIME;
    DECLARE v_trip INT;
    SET v_trip = (SELECT t.PK_TripID FROM UB_Trip t WHERE t.FK_UnitID = p_unitid
                  ORDER BY t.UTC_TripStart DESC, t.PK_TripID DESC LIMIT 1);
    SET v_start = (SELECT t.UTC_TripStart FROM UB_Trip t WHERE t.PK_TripID = v_trip);
    SET v_end = (SELECT COALESCE(t.UTC_TripEnd, UTC_TIMESTAMP()) FROM UB_Trip t WHERE t.PK_TripID = v_trip);
    SELECT p.FK_UnitID, p.PositionDateTime, p.Longitude, p.Latitude, p.ReportID, p.Speed, p.Direction,
           p.NumberOfSatelite, CAST(p.ACCState AS SIGNED) AS accstate
    FROM UB_PositionLog p
    WHERE p.FK_UnitID = p_unitid AND p.PositionDateTime >= v_start AND p.PositionDateTime <= v_end
    ORDER BY p.PositionDateTime, p.PK_PositionLogID;
END $$

-- exec ubp_getHistoryData 'unitid','startGMT','endGMT','fields': the unit's track in the span,
-- oldest first, with the fields that getHistoryTrack names (a fixed list here).
DROP PROCEDURE IF EXISTS ubp_getHistoryData $$
CREATE PROCEDURE ubp_getHistoryData(IN p_unitid VARCHAR(20), IN p_start VARCHAR(50), IN p_end VARCHAR(50),
                                    IN p_fields VARCHAR(500))
BEGIN
    SELECT p.FK_UnitID, p.PositionDateTime, p.Longitude, p.Latitude, p.Direction, p.Speed, p.ReportID,
           p.ACCState AS accstate, p.Location_area, p.Location_street, p.Location_poi, p.Mileage
    FROM UB_PositionLog p
    WHERE p.FK_UnitID = p_unitid
      AND p.PositionDateTime >= ubf_toDateTime(p_start) AND p.PositionDateTime <= ubf_toDateTime(p_end)
    ORDER BY p.PositionDateTime, p.PK_PositionLogID;
END $$

-- exec ubp_getTripDataSet 'unitid','startGMT','endGMT': three result sets for packTripSummary:
-- the span's maxima and minima with the idle seconds (ACC on, under 5 km/h, gaps up to 5
-- minutes), its event count, and its positions oldest first.
DROP PROCEDURE IF EXISTS ubp_getTripDataSet $$
CREATE PROCEDURE ubp_getTripDataSet(IN p_unitid VARCHAR(20), IN p_start VARCHAR(50), IN p_end VARCHAR(50))
BEGIN
    DECLARE v_start DATETIME DEFAULT ubf_toDateTime(p_start);
    DECLARE v_end DATETIME DEFAULT ubf_toDateTime(p_end);
    SELECT MAX(p.Speed) AS speedmax,
           (SELECT CAST(SUM(CASE WHEN x.prevacc = 1 AND x.prevspeed < 5 AND x.gap <= 300 THEN x.gap ELSE 0 END) AS SIGNED)
            FROM (SELECT TIMESTAMPDIFF(SECOND, LAG(q.PositionDateTime) OVER w, q.PositionDateTime) AS gap,
                         LAG(q.ACCState) OVER w AS prevacc, LAG(q.Speed) OVER w AS prevspeed
                  FROM UB_PositionLog q
                  WHERE q.FK_UnitID = p_unitid AND q.PositionDateTime >= v_start AND q.PositionDateTime <= v_end
                  WINDOW w AS (ORDER BY q.PositionDateTime, q.PK_PositionLogID)) x) AS unitidlesum,
           MAX(p.Speed_OBD) AS speedmax_obd, MIN(p.ERPM) AS rpmmin, MAX(p.ERPM) AS rpmmax,
           MIN(p.CMV) AS voltmin, MAX(p.CMV) AS voltmax, MIN(p.ECT) AS tempmin, MAX(p.ECT) AS tempmax
    FROM UB_PositionLog p
    WHERE p.FK_UnitID = p_unitid AND p.PositionDateTime >= v_start AND p.PositionDateTime <= v_end;

    SELECT COUNT(*) AS EventCount
    FROM UB_EventLog e JOIN UB_PositionLog p ON p.PK_PositionLogID = e.FK_PositionLogID
    WHERE e.FK_UnitID = p_unitid AND p.PositionDateTime >= v_start AND p.PositionDateTime <= v_end;

    SELECT p.PositionDateTime, p.Speed, p.Mileage, p.Mileage_OBD, p.TFU AS tfu
    FROM UB_PositionLog p
    WHERE p.FK_UnitID = p_unitid AND p.PositionDateTime >= v_start AND p.PositionDateTime <= v_end
    ORDER BY p.PositionDateTime, p.PK_PositionLogID;
END $$

-- The message rows (packEventInfo_2): the events of one unit in a span (p_unitid set), or one
-- event by its position log id. FK_PositionLogID is the read mark: the given user's, or anyone's
-- when no user is given. Then a second result set with the total count before paging.
DROP PROCEDURE IF EXISTS ubp2_selectMessages $$
CREATE PROCEDURE ubp2_selectMessages(IN p_userid INT, IN p_unitid INT, IN p_poslogid INT,
                                     IN p_start DATETIME, IN p_end DATETIME, IN p_unread INT,
                                     IN p_pgno INT, IN p_pgsize INT, IN p_eventtype VARCHAR(200),
                                     IN p_orderby VARCHAR(10))
BEGIN
    DECLARE v_asc INT DEFAULT (LOWER(TRIM(COALESCE(p_orderby, ''))) = 'asc');
    DECLARE v_size INT DEFAULT CASE WHEN COALESCE(p_pgsize, 0) > 0 THEN p_pgsize ELSE 2147483647 END;
    DECLARE v_skip INT DEFAULT CASE WHEN COALESCE(p_pgsize, 0) > 0 AND p_pgno > 1 THEN (p_pgno - 1) * p_pgsize ELSE 0 END;

    DROP TEMPORARY TABLE IF EXISTS tmp_Message;
    CREATE TEMPORARY TABLE tmp_Message AS
    SELECT e.FK_PositionLogID AS positionlogid, e.FK_UnitID, u.Identifier, p.PositionDateTime AS PositionDatetime,
           p.Latitude, p.Longitude, p.Direction, p.Resource, e.ReportID, e.EventMessage,
           p.Location_area, p.Location_street, p.Location_poi,
           (SELECT MIN(r.FK_PositionLogID) FROM UB_MessageRead r
            WHERE r.FK_PositionLogID = e.FK_PositionLogID AND (p_userid IS NULL OR r.FK_UserID = p_userid)) AS FK_PositionLogID,
           p.NumberOfSatelite, p.Analoginput1, p.Analoginput2, p.ERPM, p.ECT, p.DTC, p.GFIndex, p.GFName
    FROM UB_EventLog e
    JOIN UB_PositionLog p ON p.PK_PositionLogID = e.FK_PositionLogID
    LEFT JOIN UB_Unit u ON u.PK_UnitID = e.FK_UnitID
    WHERE (p_poslogid IS NULL OR e.FK_PositionLogID = p_poslogid)
      AND (p_unitid IS NULL OR e.FK_UnitID = p_unitid)
      AND (p_start IS NULL OR p.PositionDateTime >= p_start)
      AND (p_end IS NULL OR p.PositionDateTime <= p_end)
      AND (COALESCE(p_eventtype, '') = '' OR FIND_IN_SET(e.ReportID, REPLACE(p_eventtype, ' ', '')) > 0);
    IF p_unread = 1 THEN
        DELETE FROM tmp_Message WHERE FK_PositionLogID IS NOT NULL;
    END IF;

    SELECT m.* FROM (
        SELECT ROW_NUMBER() OVER (ORDER BY CASE WHEN v_asc = 1 THEN t.PositionDatetime END ASC,
                                           CASE WHEN v_asc = 0 THEN t.PositionDatetime END DESC,
                                           t.positionlogid) AS recIndex, t.*
        FROM tmp_Message t) m
    ORDER BY m.recIndex
    LIMIT v_skip, v_size;
    SELECT COUNT(*) AS TotalRecords FROM tmp_Message;
    DROP TEMPORARY TABLE IF EXISTS tmp_Message;
END $$

-- exec ubp2_getUnitMessagesPerPage 'userid','unitid','startGMT','endGMT',pgno,pgsize,'eventtype','orderby',''
-- or ubp2_getUnitMessagesPerPage '','','','',0,0,'','','poslogid' (one message, read by anyone).
DROP PROCEDURE IF EXISTS ubp2_getUnitMessagesPerPage $$
CREATE PROCEDURE ubp2_getUnitMessagesPerPage(IN p_userid VARCHAR(20), IN p_unitid VARCHAR(20),
                                             IN p_start VARCHAR(50), IN p_end VARCHAR(50),
                                             IN p_pgno INT, IN p_pgsize INT, IN p_eventtype VARCHAR(200),
                                             IN p_orderby VARCHAR(10), IN p_poslogid VARCHAR(20))
BEGIN
    DECLARE v_userid INT DEFAULT CASE WHEN p_userid REGEXP '^[0-9]+$' THEN CAST(p_userid AS SIGNED) END;
    DECLARE v_unitid INT DEFAULT CASE WHEN p_unitid REGEXP '^[0-9]+$' THEN CAST(p_unitid AS SIGNED) END;
    IF TRIM(COALESCE(p_poslogid, '')) <> '' THEN
        CALL ubp2_selectMessages(NULL, NULL,
                                 CASE WHEN p_poslogid REGEXP '^[0-9]+$' THEN CAST(p_poslogid AS SIGNED) ELSE 0 END,
                                 NULL, NULL, 0, 0, 0, '', '');
    ELSEIF v_userid IS NULL OR v_unitid IS NULL OR ubf_userSeesUnit(v_userid, v_unitid) = 0 THEN
        SELECT 1013 AS ErrCode;
    ELSE
        CALL ubp2_selectMessages(v_userid, v_unitid, NULL,
                                 COALESCE(ubf_toDateTime(p_start), '1000-01-01'),
                                 COALESCE(ubf_toDateTime(p_end), '1000-01-01'),
                                 0, p_pgno, p_pgsize, p_eventtype, p_orderby);
    END IF;
END $$

-- exec ubp2_getUnitUnreadMessages 'userid','unitid',days,'orderby': the unit's events of the last
-- days that the user has not read.
DROP PROCEDURE IF EXISTS ubp2_getUnitUnreadMessages $$
CREATE PROCEDURE ubp2_getUnitUnreadMessages(IN p_userid VARCHAR(20), IN p_unitid VARCHAR(20), IN p_days INT,
                                            IN p_orderby VARCHAR(10))
BEGIN
    DECLARE v_userid INT DEFAULT CASE WHEN p_userid REGEXP '^[0-9]+$' THEN CAST(p_userid AS SIGNED) END;
    DECLARE v_unitid INT DEFAULT CASE WHEN p_unitid REGEXP '^[0-9]+$' THEN CAST(p_unitid AS SIGNED) END;
    IF v_userid IS NULL OR v_unitid IS NULL OR ubf_userSeesUnit(v_userid, v_unitid) = 0 THEN
        SELECT 1013 AS ErrCode;
    ELSE
        CALL ubp2_selectMessages(v_userid, v_unitid, NULL,
                                 UTC_TIMESTAMP() - INTERVAL GREATEST(COALESCE(p_days, 0), 0) DAY, NULL,
                                 1, 0, 0, '', p_orderby);
    END IF;
END $$

-- exec ubp2_setMessageRead userid,poslogid: marks one message of a unit the user sees as read.
DROP PROCEDURE IF EXISTS ubp2_setMessageRead $$
CREATE PROCEDURE ubp2_setMessageRead(IN p_userid INT, IN p_poslogid INT)
BEGIN
    DECLARE v_unitid INT;
    SET v_unitid = (SELECT e.FK_UnitID FROM UB_EventLog e WHERE e.FK_PositionLogID = p_poslogid);
    IF v_unitid IS NULL OR ubf_userSeesUnit(p_userid, v_unitid) = 0 THEN
        SELECT 1013 AS ErrCode, 0 AS PositionLogID;
    ELSE
        INSERT IGNORE INTO UB_MessageRead (FK_UserID, FK_PositionLogID, UTC_Read)
        VALUES (p_userid, p_poslogid, UTC_TIMESTAMP());
        SELECT 1 AS ErrCode, p_poslogid AS PositionLogID;
    END IF;
END $$

DELIMITER ;
