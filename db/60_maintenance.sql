-- Maintenance plans and records of work done for an object (UBServiceUtility: setMaintenance,
-- getMaintenance, packMaintenanceInfo, getMaintenancePlants).
--
-- A row of UB_Maintenance is a plan (RecordType 1: a job due by mileage and/or date) or a record
-- of work done (RecordType 2: when, at what mileage, where, at what cost). It belongs to an
-- object (FK_ObjectID -> UB_Object.PK_ObjectID, db/20_objects.sql) and is written by a user who
-- sees that object (its owner or a guest: ubf_userSeesObject).
--
-- ErrCode, as the callers test it:
--   1     done; every row that packMaintenanceInfo reads carries it
--   0     deleted (setMaintenance tests 0 for action -1)
--   1011  missing job or bad number/date
--   1013  no such record for this object, no record at all, or an object the user may not see
-- setMaintenance reads the first row for ErrCode and packMaintenanceInfo then reads the rows after
-- it, so a successful change answers two rows: the status row and the record (the same columns).

CREATE TABLE IF NOT EXISTS UB_Maintenance (
    PK_MaintID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK_ObjectID INT NOT NULL,
    FK_UserID INT NOT NULL,
    RecordType INT NOT NULL,
    Abstract VARCHAR(200) NOT NULL,
    Plan_Type VARCHAR(20) NOT NULL DEFAULT '',
    Plan_Mileage DOUBLE NULL,
    Plan_DateFrom DATE NULL,
    Plan_Date DATE NULL,
    Remind_Days INT NOT NULL DEFAULT 0,
    Remind_Mileage INT NOT NULL DEFAULT 0,
    Execute_Date DATE NULL,
    Execute_Mileage DOUBLE NULL,
    Execute_Notes VARCHAR(1000) NOT NULL DEFAULT '',
    Execute_Cost DECIMAL(12,2) NULL,
    Execute_CostCurrency VARCHAR(10) NOT NULL DEFAULT '',
    Execute_Plant VARCHAR(200) NOT NULL DEFAULT '',
    UTC_Create DATETIME NOT NULL,
    UTC_Update DATETIME NULL,
    KEY IX_Maintenance_Object (FK_ObjectID)
);

-- The columns packMaintenanceInfo reads. Plan_Days: days left until Plan_Date (negative when
-- overdue), counted from today (GMT).
DROP VIEW IF EXISTS UB_MaintenanceView;
CREATE VIEW UB_MaintenanceView AS
SELECT m.PK_MaintID, m.FK_ObjectID, m.FK_UserID, m.RecordType, m.Abstract, m.Plan_Type, m.Plan_Mileage,
       m.Plan_DateFrom, DATEDIFF(m.Plan_Date, UTC_DATE()) AS Plan_Days, m.Plan_Date,
       m.Remind_Days, m.Remind_Mileage, m.Execute_Cost, m.Execute_CostCurrency, m.Execute_Date,
       m.Execute_Plant, m.Execute_Notes, m.Execute_Mileage
FROM UB_Maintenance m;

DELIMITER $$

-- 1 when the user owns the object or uses it as a guest, else 0.
DROP FUNCTION IF EXISTS ubf_userSeesObject $$
CREATE FUNCTION ubf_userSeesObject(p_userid INT, p_objectid INT) RETURNS INT
READS SQL DATA
BEGIN
    RETURN EXISTS (SELECT 1 FROM UB_Object o
                   WHERE o.PK_ObjectID = p_objectid
                     AND (o.FK_OwnerID = p_userid
                          OR EXISTS (SELECT 1 FROM UB_ObjectUser ou
                                     WHERE ou.FK_ObjectID = o.PK_ObjectID AND ou.FK_UserID = p_userid)));
END $$

-- A date argument ('yyyy-MM-dd', also with '/' or a time), NULL when blank, 0000-00-00 when it is no date.
DROP FUNCTION IF EXISTS ubf_maintDate $$
CREATE FUNCTION ubf_maintDate(p_text VARCHAR(50)) RETURNS DATE
NO SQL
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION RETURN '0000-00-00';
    IF p_text IS NULL OR TRIM(p_text) = '' THEN
        RETURN NULL;
    END IF;
    RETURN CAST(TRIM(p_text) AS DATE);
END $$

-- exec ubp2_setMaintenance action,objectid,userid,pkmaintid,'job','plantype',planmileage,
--      'plandatefrom','plandate',exemileage,'exedate','exenote','execost','execurrency','exeplant',
--      reminddays,remindmileage
-- action 1 add a plan, 2 add a record of work done, 11 change a plan, 12 change a record, -1 delete.
DROP PROCEDURE IF EXISTS ubp2_setMaintenance $$
CREATE PROCEDURE ubp2_setMaintenance(IN p_action INT, IN p_objectid INT, IN p_userid INT, IN p_maintid INT,
        IN p_job VARCHAR(200), IN p_plantype VARCHAR(20), IN p_planmileage DOUBLE,
        IN p_plandatefrom VARCHAR(50), IN p_plandate VARCHAR(50),
        IN p_exemileage DOUBLE, IN p_exedate VARCHAR(50), IN p_exenote VARCHAR(1000),
        IN p_execost VARCHAR(30), IN p_execurrency VARCHAR(10), IN p_exeplant VARCHAR(200),
        IN p_reminddays INT, IN p_remindmileage INT)
BEGIN
    DECLARE v_type INT DEFAULT CASE WHEN p_action IN (1, 11) THEN 1 WHEN p_action IN (2, 12) THEN 2 END;
    DECLARE v_id INT DEFAULT 0;
    DECLARE v_from DATE DEFAULT ubf_maintDate(p_plandatefrom);
    DECLARE v_date DATE DEFAULT ubf_maintDate(p_plandate);
    DECLARE v_exedate DATE DEFAULT ubf_maintDate(p_exedate);
    DECLARE v_cost VARCHAR(30) DEFAULT NULLIF(TRIM(COALESCE(p_execost, '')), '');

    IF ubf_userSeesObject(p_userid, p_objectid) = 0 THEN
        SELECT 1013 AS ErrCode;
    ELSEIF p_action = -1 THEN
        DELETE FROM UB_Maintenance WHERE PK_MaintID = p_maintid AND FK_ObjectID = p_objectid;
        SELECT CASE WHEN ROW_COUNT() > 0 THEN 0 ELSE 1013 END AS ErrCode;
    ELSEIF v_type IS NULL THEN
        SELECT 1011 AS ErrCode;
    ELSEIF p_action IN (11, 12) AND NOT EXISTS (SELECT 1 FROM UB_Maintenance
            WHERE PK_MaintID = p_maintid AND FK_ObjectID = p_objectid AND RecordType = v_type) THEN
        SELECT 1013 AS ErrCode;
    ELSEIF TRIM(COALESCE(p_job, '')) = '' OR v_from = '0000-00-00' OR v_date = '0000-00-00'
            OR v_exedate = '0000-00-00' OR (v_cost IS NOT NULL AND v_cost NOT REGEXP '^-?[0-9]+([.][0-9]+)?$') THEN
        SELECT 1011 AS ErrCode;
    ELSE
        IF p_action IN (1, 2) THEN
            INSERT INTO UB_Maintenance (FK_ObjectID, FK_UserID, RecordType, Abstract, Plan_Type, Plan_Mileage,
                    Plan_DateFrom, Plan_Date, Remind_Days, Remind_Mileage, Execute_Date, Execute_Mileage,
                    Execute_Notes, Execute_Cost, Execute_CostCurrency, Execute_Plant, UTC_Create)
            VALUES (p_objectid, p_userid, v_type, TRIM(p_job), COALESCE(p_plantype, ''),
                    CASE WHEN v_type = 1 THEN p_planmileage END, v_from, v_date,
                    COALESCE(p_reminddays, 0), COALESCE(p_remindmileage, 0),
                    v_exedate, CASE WHEN v_type = 2 THEN p_exemileage END, COALESCE(p_exenote, ''),
                    CAST(v_cost AS DECIMAL(12,2)), COALESCE(p_execurrency, ''), TRIM(COALESCE(p_exeplant, '')),
                    UTC_TIMESTAMP());
            SET v_id = LAST_INSERT_ID();
        ELSEIF p_action = 11 THEN
            UPDATE UB_Maintenance
            SET Abstract = TRIM(p_job), Plan_Type = COALESCE(p_plantype, ''), Plan_Mileage = p_planmileage,
                Plan_DateFrom = v_from, Plan_Date = v_date, Remind_Days = COALESCE(p_reminddays, 0),
                Remind_Mileage = COALESCE(p_remindmileage, 0), FK_UserID = p_userid, UTC_Update = UTC_TIMESTAMP()
            WHERE PK_MaintID = p_maintid;
            SET v_id = p_maintid;
        ELSE
            UPDATE UB_Maintenance
            SET Abstract = TRIM(p_job), Execute_Mileage = p_exemileage, Execute_Date = v_exedate,
                Execute_Notes = COALESCE(p_exenote, ''), Execute_Cost = CAST(v_cost AS DECIMAL(12,2)),
                Execute_CostCurrency = COALESCE(p_execurrency, ''), Execute_Plant = TRIM(COALESCE(p_exeplant, '')),
                FK_UserID = p_userid, UTC_Update = UTC_TIMESTAMP()
            WHERE PK_MaintID = p_maintid;
            SET v_id = p_maintid;
        END IF;
        SELECT 1 AS ErrCode, v.* FROM UB_MaintenanceView v WHERE v.PK_MaintID = v_id
        UNION ALL
        SELECT 1 AS ErrCode, v.* FROM UB_MaintenanceView v WHERE v.PK_MaintID = v_id;
    END IF;
END $$

-- exec ubp2_getMaintenance objectid,userid,pkmaintid: one record of the object, or all of them
-- (pkmaintid 0), newest first; a single ErrCode 1013 row when there is none to show.
DROP PROCEDURE IF EXISTS ubp2_getMaintenance $$
CREATE PROCEDURE ubp2_getMaintenance(IN p_objectid INT, IN p_userid INT, IN p_maintid INT)
BEGIN
    IF ubf_userSeesObject(p_userid, p_objectid) = 0
       OR NOT EXISTS (SELECT 1 FROM UB_Maintenance m WHERE m.FK_ObjectID = p_objectid
                      AND (COALESCE(p_maintid, 0) = 0 OR m.PK_MaintID = p_maintid)) THEN
        SELECT 1013 AS ErrCode;
    ELSE
        SELECT 1 AS ErrCode, v.* FROM UB_MaintenanceView v
        WHERE v.FK_ObjectID = p_objectid AND (COALESCE(p_maintid, 0) = 0 OR v.PK_MaintID = p_maintid)
        ORDER BY COALESCE(v.Execute_Date, v.Plan_Date, v.Plan_DateFrom) DESC, v.PK_MaintID DESC;
    END IF;
END $$

-- exec ubp2_getMaintenancePlants userid,0 or 0,objectid: the places where work was done, for
-- the objects a user sees or for one object, each once.
DROP PROCEDURE IF EXISTS ubp2_getMaintenancePlants $$
CREATE PROCEDURE ubp2_getMaintenancePlants(IN p_userid INT, IN p_objectid INT)
BEGIN
    SELECT 1 AS ErrCode, m.Execute_Plant
    FROM UB_Maintenance m
    WHERE m.Execute_Plant <> ''
      AND ((COALESCE(p_userid, 0) <> 0 AND ubf_userSeesObject(p_userid, m.FK_ObjectID) = 1)
           OR (COALESCE(p_userid, 0) = 0 AND m.FK_ObjectID = p_objectid))
    GROUP BY m.Execute_Plant
    ORDER BY MAX(m.PK_MaintID) DESC;
END $$

DELIMITER ;
