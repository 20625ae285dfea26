-- Belvevo File Archive schema, MariaDB dialect (stands in for the SQL Server database).
-- Re-runnable: drops and recreates every table (all data is lost) and procedure.
-- Load into the current database: mariadb belvevo_file_archive < schema.sql
--
-- Types: uniqueidentifier -> CHAR(36) (MySqlConnector reads CHAR(36) as Guid),
-- nvarchar(n) -> VARCHAR(n) utf8mb4, datetime -> DATETIME(3), bit -> TINYINT(1),
-- varbinary(max) -> LONGBLOB.
--
-- Procedure conventions (the DAL binds parameters by name; '@p_x' there is p_x here):
-- * insert_X makes the id (UUID()), sets create_* and update_* to NOW(3)/p_user_, update_id 1,
--   and returns p_<id>, p_update_ts_, p_update_id_.
-- * get_X returns the columns as OUT parameters, p_rc_ 1 = found, 0 = not found.
-- * update_X / delete_X / get_X_blob: p_rc_ 1 = done; 2 = the row's update_id differs from
--   p_update_id_ (p_user_ and p_update_ts_ then carry the row's update_user/update_datetime);
--   3 = the row is gone.
--   p_ignore_collision_ = 1 means collisions are DETECTED (that is what the DAL sends when
--   collision checking is on); update_id is compared only then. With 0, delete_X of a row
--   that is already gone answers 1 (nothing left to delete), update_X and get_X_blob still 3.
-- * update_X raises update_id by one and returns it in p_update_id_, sets update_datetime and
--   update_user (= p_user_), and never touches create_*.

SET SESSION sql_mode = 'STRICT_ALL_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ZERO_DATE,NO_ZERO_IN_DATE,NO_ENGINE_SUBSTITUTION';
ALTER DATABASE CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;

SET FOREIGN_KEY_CHECKS = 0;
DROP TABLE IF EXISTS archived_file;
DROP TABLE IF EXISTS watched_folder;
DROP TABLE IF EXISTS archive_category;
DROP TABLE IF EXISTS activity_log;
SET FOREIGN_KEY_CHECKS = 1;

CREATE TABLE activity_log (
    activity_log_id  CHAR(36)     NOT NULL PRIMARY KEY,
    activity_details VARCHAR(500) NULL,
    activity_type    VARCHAR(100) NULL,
    create_datetime  DATETIME(3)  NULL,
    create_user      VARCHAR(50)  NULL,
    update_datetime  DATETIME(3)  NULL,
    update_id        INT          NULL,
    update_user      VARCHAR(50)  NULL
) ENGINE = InnoDB;

CREATE TABLE archive_category (
    archive_category_id CHAR(36)     NOT NULL PRIMARY KEY,
    category_name       VARCHAR(100) NULL,
    create_datetime     DATETIME(3)  NULL,
    create_user         VARCHAR(50)  NULL,
    update_datetime     DATETIME(3)  NULL,
    update_id           INT          NULL,
    update_user         VARCHAR(50)  NULL
) ENGINE = InnoDB;

CREATE TABLE watched_folder (
    watched_folder_id   CHAR(36)     NOT NULL PRIMARY KEY,
    archive_category_id CHAR(36)     NULL,
    description         VARCHAR(400) NULL,
    unc_or_local_folder VARCHAR(500) NULL,
    create_datetime     DATETIME(3)  NULL,
    create_user         VARCHAR(50)  NULL,
    update_datetime     DATETIME(3)  NULL,
    update_id           INT          NULL,
    update_user         VARCHAR(50)  NULL,
    CONSTRAINT fk_watched_folder_archive_category
        FOREIGN KEY (archive_category_id) REFERENCES archive_category (archive_category_id)
) ENGINE = InnoDB;

CREATE TABLE archived_file (
    archived_file_id    CHAR(36)     NOT NULL PRIMARY KEY,
    archive_category_id CHAR(36)     NULL,
    watched_folder_id   CHAR(36)     NULL,
    description         VARCHAR(200) NULL,
    file_attachment     LONGBLOB     NULL,
    file_name           VARCHAR(350) NULL,
    create_datetime     DATETIME(3)  NULL,
    create_user         VARCHAR(50)  NULL,
    update_datetime     DATETIME(3)  NULL,
    update_id           INT          NULL,
    update_user         VARCHAR(50)  NULL,
    CONSTRAINT fk_archived_file_archive_category
        FOREIGN KEY (archive_category_id) REFERENCES archive_category (archive_category_id),
    CONSTRAINT fk_archived_file_watched_folder
        FOREIGN KEY (watched_folder_id) REFERENCES watched_folder (watched_folder_id)
) ENGINE = InnoDB;

DROP PROCEDURE IF EXISTS get_activity_log;
DROP PROCEDURE IF EXISTS get_activity_log_blob;
DROP PROCEDURE IF EXISTS insert_activity_log;
DROP PROCEDURE IF EXISTS update_activity_log;
DROP PROCEDURE IF EXISTS delete_activity_log;
DROP PROCEDURE IF EXISTS get_archive_category;
DROP PROCEDURE IF EXISTS get_archive_category_blob;
DROP PROCEDURE IF EXISTS insert_archive_category;
DROP PROCEDURE IF EXISTS update_archive_category;
DROP PROCEDURE IF EXISTS delete_archive_category;
DROP PROCEDURE IF EXISTS get_archived_file;
DROP PROCEDURE IF EXISTS get_archived_file_blob;
DROP PROCEDURE IF EXISTS insert_archived_file;
DROP PROCEDURE IF EXISTS update_archived_file;
DROP PROCEDURE IF EXISTS delete_archived_file;
DROP PROCEDURE IF EXISTS get_watched_folder;
DROP PROCEDURE IF EXISTS get_watched_folder_blob;
DROP PROCEDURE IF EXISTS insert_watched_folder;
DROP PROCEDURE IF EXISTS update_watched_folder;
DROP PROCEDURE IF EXISTS delete_watched_folder;

DELIMITER //

-- ---------------------------------------------------------------- activity_log

CREATE PROCEDURE get_activity_log(
    IN  p_activity_log_id  CHAR(36),
    OUT p_activity_details VARCHAR(500),
    OUT p_activity_type    VARCHAR(100),
    OUT p_create_datetime  DATETIME(3),
    OUT p_create_user      VARCHAR(50),
    OUT p_update_datetime  DATETIME(3),
    OUT p_update_id        INT,
    OUT p_update_user      VARCHAR(50),
    OUT p_rc_              INT)
BEGIN
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET p_rc_ = 0;
    SET p_rc_ = 1;
    SELECT activity_details, activity_type, create_datetime, create_user,
           update_datetime, update_id, update_user
      INTO p_activity_details, p_activity_type, p_create_datetime, p_create_user,
           p_update_datetime, p_update_id, p_update_user
      FROM activity_log WHERE activity_log_id = p_activity_log_id;
END //

-- activity_log has no BLOB column: every column name is refused.
CREATE PROCEDURE get_activity_log_blob(
    IN  p_activity_log_id   CHAR(36),
    IN  p_ignore_collision_ TINYINT(1),
    IN  p_update_id_        INT,
    IN  p_column_name_      VARCHAR(128),
    OUT p_rc_               INT,
    OUT p_update_ts_        DATETIME(3),
    OUT p_user_             VARCHAR(50),
    OUT p_blob_             LONGBLOB)
BEGIN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'get_activity_log_blob: activity_log has no BLOB column';
END //

CREATE PROCEDURE insert_activity_log(
    IN  p_activity_details VARCHAR(500),
    IN  p_activity_type    VARCHAR(100),
    IN  p_user_            VARCHAR(50),
    OUT p_activity_log_id  CHAR(36),
    OUT p_update_ts_       DATETIME(3),
    OUT p_update_id_       INT)
BEGIN
    SET p_activity_log_id = UUID(), p_update_ts_ = NOW(3), p_update_id_ = 1;
    INSERT INTO activity_log (activity_log_id, activity_details, activity_type,
                              create_datetime, create_user, update_datetime, update_id, update_user)
    VALUES (p_activity_log_id, p_activity_details, p_activity_type,
            p_update_ts_, p_user_, p_update_ts_, p_update_id_, p_user_);
END //

CREATE PROCEDURE update_activity_log(
    IN    p_activity_log_id   CHAR(36),
    IN    p_activity_details  VARCHAR(500),
    IN    p_activity_type     VARCHAR(100),
    IN    p_ignore_collision_ TINYINT(1),
    OUT   p_rc_               INT,
    OUT   p_update_ts_        DATETIME(3),
    INOUT p_user_             VARCHAR(50),
    INOUT p_update_id_        INT)
BEGIN
    DECLARE v_found INT DEFAULT 1;
    DECLARE v_update_id INT;
    DECLARE v_user VARCHAR(50);
    DECLARE v_ts DATETIME(3);
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_found = 0;
    SELECT update_id, update_user, update_datetime INTO v_update_id, v_user, v_ts
      FROM activity_log WHERE activity_log_id = p_activity_log_id FOR UPDATE;
    IF v_found = 0 THEN
        SET p_rc_ = 3;
    ELSEIF p_ignore_collision_ = 1 AND COALESCE(v_update_id, 0) <> COALESCE(p_update_id_, 0) THEN
        SET p_rc_ = 2, p_user_ = COALESCE(v_user, ''), p_update_ts_ = COALESCE(v_ts, NOW(3));
    ELSE
        SET p_update_ts_ = NOW(3), p_update_id_ = COALESCE(v_update_id, 0) + 1;
        UPDATE activity_log
           SET activity_details = p_activity_details, activity_type = p_activity_type,
               update_datetime = p_update_ts_, update_id = p_update_id_, update_user = p_user_
         WHERE activity_log_id = p_activity_log_id;
        SET p_rc_ = 1;
    END IF;
END //

CREATE PROCEDURE delete_activity_log(
    IN  p_activity_log_id   CHAR(36),
    IN  p_ignore_collision_ TINYINT(1),
    IN  p_update_id_        INT,
    OUT p_rc_               INT,
    OUT p_update_ts_        DATETIME(3),
    OUT p_user_             VARCHAR(50))
BEGIN
    DECLARE v_found INT DEFAULT 1;
    DECLARE v_update_id INT;
    DECLARE v_user VARCHAR(50);
    DECLARE v_ts DATETIME(3);
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_found = 0;
    SELECT update_id, update_user, update_datetime INTO v_update_id, v_user, v_ts
      FROM activity_log WHERE activity_log_id = p_activity_log_id FOR UPDATE;
    IF v_found = 0 THEN
        SET p_rc_ = IF(p_ignore_collision_ = 1, 3, 1);
    ELSEIF p_ignore_collision_ = 1 AND COALESCE(v_update_id, 0) <> COALESCE(p_update_id_, 0) THEN
        SET p_rc_ = 2, p_user_ = COALESCE(v_user, ''), p_update_ts_ = COALESCE(v_ts, NOW(3));
    ELSE
        DELETE FROM activity_log WHERE activity_log_id = p_activity_log_id;
        SET p_rc_ = 1, p_update_ts_ = NOW(3);
    END IF;
END //

-- ---------------------------------------------------------------- archive_category

CREATE PROCEDURE get_archive_category(
    IN  p_archive_category_id CHAR(36),
    OUT p_category_name       VARCHAR(100),
    OUT p_create_datetime     DATETIME(3),
    OUT p_create_user         VARCHAR(50),
    OUT p_update_datetime     DATETIME(3),
    OUT p_update_id           INT,
    OUT p_update_user         VARCHAR(50),
    OUT p_rc_                 INT)
BEGIN
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET p_rc_ = 0;
    SET p_rc_ = 1;
    SELECT category_name, create_datetime, create_user, update_datetime, update_id, update_user
      INTO p_category_name, p_create_datetime, p_create_user, p_update_datetime, p_update_id, p_update_user
      FROM archive_category WHERE archive_category_id = p_archive_category_id;
END //

-- archive_category has no BLOB column: every column name is refused.
CREATE PROCEDURE get_archive_category_blob(
    IN  p_archive_category_id CHAR(36),
    IN  p_ignore_collision_   TINYINT(1),
    IN  p_update_id_          INT,
    IN  p_column_name_        VARCHAR(128),
    OUT p_rc_                 INT,
    OUT p_update_ts_          DATETIME(3),
    OUT p_user_               VARCHAR(50),
    OUT p_blob_               LONGBLOB)
BEGIN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'get_archive_category_blob: archive_category has no BLOB column';
END //

CREATE PROCEDURE insert_archive_category(
    IN  p_category_name       VARCHAR(100),
    IN  p_user_               VARCHAR(50),
    OUT p_archive_category_id CHAR(36),
    OUT p_update_ts_          DATETIME(3),
    OUT p_update_id_          INT)
BEGIN
    SET p_archive_category_id = UUID(), p_update_ts_ = NOW(3), p_update_id_ = 1;
    INSERT INTO archive_category (archive_category_id, category_name,
                                  create_datetime, create_user, update_datetime, update_id, update_user)
    VALUES (p_archive_category_id, p_category_name,
            p_update_ts_, p_user_, p_update_ts_, p_update_id_, p_user_);
END //

CREATE PROCEDURE update_archive_category(
    IN    p_archive_category_id CHAR(36),
    IN    p_category_name       VARCHAR(100),
    IN    p_ignore_collision_   TINYINT(1),
    OUT   p_rc_                 INT,
    OUT   p_update_ts_          DATETIME(3),
    INOUT p_user_               VARCHAR(50),
    INOUT p_update_id_          INT)
BEGIN
    DECLARE v_found INT DEFAULT 1;
    DECLARE v_update_id INT;
    DECLARE v_user VARCHAR(50);
    DECLARE v_ts DATETIME(3);
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_found = 0;
    SELECT update_id, update_user, update_datetime INTO v_update_id, v_user, v_ts
      FROM archive_category WHERE archive_category_id = p_archive_category_id FOR UPDATE;
    IF v_found = 0 THEN
        SET p_rc_ = 3;
    ELSEIF p_ignore_collision_ = 1 AND COALESCE(v_update_id, 0) <> COALESCE(p_update_id_, 0) THEN
        SET p_rc_ = 2, p_user_ = COALESCE(v_user, ''), p_update_ts_ = COALESCE(v_ts, NOW(3));
    ELSE
        SET p_update_ts_ = NOW(3), p_update_id_ = COALESCE(v_update_id, 0) + 1;
        UPDATE archive_category
           SET category_name = p_category_name,
               update_datetime = p_update_ts_, update_id = p_update_id_, update_user = p_user_
         WHERE archive_category_id = p_archive_category_id;
        SET p_rc_ = 1;
    END IF;
END //

CREATE PROCEDURE delete_archive_category(
    IN  p_archive_category_id CHAR(36),
    IN  p_ignore_collision_   TINYINT(1),
    IN  p_update_id_          INT,
    OUT p_rc_                 INT,
    OUT p_update_ts_          DATETIME(3),
    OUT p_user_               VARCHAR(50))
BEGIN
    DECLARE v_found INT DEFAULT 1;
    DECLARE v_update_id INT;
    DECLARE v_user VARCHAR(50);
    DECLARE v_ts DATETIME(3);
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_found = 0;
    SELECT update_id, update_user, update_datetime INTO v_update_id, v_user, v_ts
      FROM archive_category WHERE archive_category_id = p_archive_category_id FOR UPDATE;
    IF v_found = 0 THEN
        SET p_rc_ = IF(p_ignore_collision_ = 1, 3, 1);
    ELSEIF p_ignore_collision_ = 1 AND COALESCE(v_update_id, 0) <> COALESCE(p_update_id_, 0) THEN
        SET p_rc_ = 2, p_user_ = COALESCE(v_user, ''), p_update_ts_ = COALESCE(v_ts, NOW(3));
    ELSE
        DELETE FROM archive_category WHERE archive_category_id = p_archive_category_id;
        SET p_rc_ = 1, p_update_ts_ = NOW(3);
    END IF;
END //

-- ---------------------------------------------------------------- archived_file

CREATE PROCEDURE get_archived_file(
    IN  p_archived_file_id        CHAR(36),
    OUT p_archive_category_id     CHAR(36),
    OUT p_watched_folder_id       CHAR(36),
    OUT p_description             VARCHAR(200),
    OUT p_file_attachment_is_null TINYINT(1),
    OUT p_file_name               VARCHAR(350),
    OUT p_create_datetime         DATETIME(3),
    OUT p_create_user             VARCHAR(50),
    OUT p_update_datetime         DATETIME(3),
    OUT p_update_id               INT,
    OUT p_update_user             VARCHAR(50),
    OUT p_rc_                     INT)
BEGIN
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET p_rc_ = 0;
    SET p_rc_ = 1;
    SELECT archive_category_id, watched_folder_id, description, file_attachment IS NULL, file_name,
           create_datetime, create_user, update_datetime, update_id, update_user
      INTO p_archive_category_id, p_watched_folder_id, p_description, p_file_attachment_is_null, p_file_name,
           p_create_datetime, p_create_user, p_update_datetime, p_update_id, p_update_user
      FROM archived_file WHERE archived_file_id = p_archived_file_id;
END //

-- The only BLOB column name accepted is 'file_attachment' (no dynamic SQL).
CREATE PROCEDURE get_archived_file_blob(
    IN  p_archived_file_id  CHAR(36),
    IN  p_ignore_collision_ TINYINT(1),
    IN  p_update_id_        INT,
    IN  p_column_name_      VARCHAR(128),
    OUT p_rc_               INT,
    OUT p_update_ts_        DATETIME(3),
    OUT p_user_             VARCHAR(50),
    OUT p_blob_             LONGBLOB)
BEGIN
    DECLARE v_found INT DEFAULT 1;
    DECLARE v_update_id INT;
    DECLARE v_user VARCHAR(50);
    DECLARE v_ts DATETIME(3);
    DECLARE v_blob LONGBLOB;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_found = 0;
    IF p_column_name_ IS NULL OR p_column_name_ <> 'file_attachment' THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'get_archived_file_blob: unknown BLOB column';
    END IF;
    SELECT update_id, update_user, update_datetime, file_attachment INTO v_update_id, v_user, v_ts, v_blob
      FROM archived_file WHERE archived_file_id = p_archived_file_id;
    IF v_found = 0 THEN
        SET p_rc_ = 3;
    ELSEIF p_ignore_collision_ = 1 AND COALESCE(v_update_id, 0) <> COALESCE(p_update_id_, 0) THEN
        SET p_rc_ = 2, p_user_ = COALESCE(v_user, ''), p_update_ts_ = COALESCE(v_ts, NOW(3));
    ELSE
        SET p_rc_ = 1, p_blob_ = v_blob, p_user_ = v_user, p_update_ts_ = v_ts;
    END IF;
END //

CREATE PROCEDURE insert_archived_file(
    IN  p_archive_category_id CHAR(36),
    IN  p_watched_folder_id   CHAR(36),
    IN  p_description         VARCHAR(200),
    IN  p_file_attachment     LONGBLOB,
    IN  p_file_name           VARCHAR(350),
    IN  p_user_               VARCHAR(50),
    OUT p_archived_file_id    CHAR(36),
    OUT p_update_ts_          DATETIME(3),
    OUT p_update_id_          INT)
BEGIN
    SET p_archived_file_id = UUID(), p_update_ts_ = NOW(3), p_update_id_ = 1;
    INSERT INTO archived_file (archived_file_id, archive_category_id, watched_folder_id, description,
                               file_attachment, file_name,
                               create_datetime, create_user, update_datetime, update_id, update_user)
    VALUES (p_archived_file_id, p_archive_category_id, p_watched_folder_id, p_description,
            p_file_attachment, p_file_name,
            p_update_ts_, p_user_, p_update_ts_, p_update_id_, p_user_);
END //

-- p_file_attachment_no_update = 1 keeps the stored bytes (p_file_attachment is then ignored);
-- 0 writes p_file_attachment as sent (NULL removes the bytes). p_file_name is always written.
CREATE PROCEDURE update_archived_file(
    IN    p_archived_file_id           CHAR(36),
    IN    p_archive_category_id        CHAR(36),
    IN    p_watched_folder_id          CHAR(36),
    IN    p_description                VARCHAR(200),
    IN    p_file_attachment            LONGBLOB,
    IN    p_file_name                  VARCHAR(350),
    IN    p_file_attachment_no_update  TINYINT(1),
    IN    p_ignore_collision_          TINYINT(1),
    OUT   p_rc_                        INT,
    OUT   p_update_ts_                 DATETIME(3),
    INOUT p_user_                      VARCHAR(50),
    INOUT p_update_id_                 INT)
BEGIN
    DECLARE v_found INT DEFAULT 1;
    DECLARE v_update_id INT;
    DECLARE v_user VARCHAR(50);
    DECLARE v_ts DATETIME(3);
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_found = 0;
    SELECT update_id, update_user, update_datetime INTO v_update_id, v_user, v_ts
      FROM archived_file WHERE archived_file_id = p_archived_file_id FOR UPDATE;
    IF v_found = 0 THEN
        SET p_rc_ = 3;
    ELSEIF p_ignore_collision_ = 1 AND COALESCE(v_update_id, 0) <> COALESCE(p_update_id_, 0) THEN
        SET p_rc_ = 2, p_user_ = COALESCE(v_user, ''), p_update_ts_ = COALESCE(v_ts, NOW(3));
    ELSE
        SET p_update_ts_ = NOW(3), p_update_id_ = COALESCE(v_update_id, 0) + 1;
        UPDATE archived_file
           SET archive_category_id = p_archive_category_id, watched_folder_id = p_watched_folder_id,
               description = p_description,
               file_attachment = IF(p_file_attachment_no_update = 1, file_attachment, p_file_attachment),
               file_name = p_file_name,
               update_datetime = p_update_ts_, update_id = p_update_id_, update_user = p_user_
         WHERE archived_file_id = p_archived_file_id;
        SET p_rc_ = 1;
    END IF;
END //

CREATE PROCEDURE delete_archived_file(
    IN  p_archived_file_id  CHAR(36),
    IN  p_ignore_collision_ TINYINT(1),
    IN  p_update_id_        INT,
    OUT p_rc_               INT,
    OUT p_update_ts_        DATETIME(3),
    OUT p_user_             VARCHAR(50))
BEGIN
    DECLARE v_found INT DEFAULT 1;
    DECLARE v_update_id INT;
    DECLARE v_user VARCHAR(50);
    DECLARE v_ts DATETIME(3);
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_found = 0;
    SELECT update_id, update_user, update_datetime INTO v_update_id, v_user, v_ts
      FROM archived_file WHERE archived_file_id = p_archived_file_id FOR UPDATE;
    IF v_found = 0 THEN
        SET p_rc_ = IF(p_ignore_collision_ = 1, 3, 1);
    ELSEIF p_ignore_collision_ = 1 AND COALESCE(v_update_id, 0) <> COALESCE(p_update_id_, 0) THEN
        SET p_rc_ = 2, p_user_ = COALESCE(v_user, ''), p_update_ts_ = COALESCE(v_ts, NOW(3));
    ELSE
        DELETE FROM archived_file WHERE archived_file_id = p_archived_file_id;
        SET p_rc_ = 1, p_update_ts_ = NOW(3);
    END IF;
END //

-- ---------------------------------------------------------------- watched_folder

CREATE PROCEDURE get_watched_folder(
    IN  p_watched_folder_id   CHAR(36),
    OUT p_archive_category_id CHAR(36),
    OUT p_description         VARCHAR(400),
    OUT p_unc_or_local_folder VARCHAR(500),
    OUT p_create_datetime     DATETIME(3),
    OUT p_create_user         VARCHAR(50),
    OUT p_update_datetime     DATETIME(3),
    OUT p_update_id           INT,
    OUT p_update_user         VARCHAR(50),
    OUT p_rc_                 INT)
BEGIN
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET p_rc_ = 0;
    SET p_rc_ = 1;
    SELECT archive_category_id, description, unc_or_local_folder,
           create_datetime, create_user, update_datetime, update_id, update_user
      INTO p_archive_category_id, p_description, p_unc_or_local_folder,
           p_create_datetime, p_create_user, p_update_datetime, p_update_id, p_update_user
      FROM watched_folder WHERE watched_folder_id = p_watched_folder_id;
END //

-- watched_folder has no BLOB column: every column name is refused.
CREATE PROCEDURE get_watched_folder_blob(
    IN  p_watched_folder_id CHAR(36),
    IN  p_ignore_collision_ TINYINT(1),
    IN  p_update_id_        INT,
    IN  p_column_name_      VARCHAR(128),
    OUT p_rc_               INT,
    OUT p_update_ts_        DATETIME(3),
    OUT p_user_             VARCHAR(50),
    OUT p_blob_             LONGBLOB)
BEGIN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'get_watched_folder_blob: watched_folder has no BLOB column';
END //

CREATE PROCEDURE insert_watched_folder(
    IN  p_archive_category_id CHAR(36),
    IN  p_description         VARCHAR(400),
    IN  p_unc_or_local_folder VARCHAR(500),
    IN  p_user_               VARCHAR(50),
    OUT p_watched_folder_id   CHAR(36),
    OUT p_update_ts_          DATETIME(3),
    OUT p_update_id_          INT)
BEGIN
    SET p_watched_folder_id = UUID(), p_update_ts_ = NOW(3), p_update_id_ = 1;
    INSERT INTO watched_folder (watched_folder_id, archive_category_id, description, unc_or_local_folder,
                                create_datetime, create_user, update_datetime, update_id, update_user)
    VALUES (p_watched_folder_id, p_archive_category_id, p_description, p_unc_or_local_folder,
            p_update_ts_, p_user_, p_update_ts_, p_update_id_, p_user_);
END //

CREATE PROCEDURE update_watched_folder(
    IN    p_watched_folder_id   CHAR(36),
    IN    p_archive_category_id CHAR(36),
    IN    p_description         VARCHAR(400),
    IN    p_unc_or_local_folder VARCHAR(500),
    IN    p_ignore_collision_   TINYINT(1),
    OUT   p_rc_                 INT,
    OUT   p_update_ts_          DATETIME(3),
    INOUT p_user_               VARCHAR(50),
    INOUT p_update_id_          INT)
BEGIN
    DECLARE v_found INT DEFAULT 1;
    DECLARE v_update_id INT;
    DECLARE v_user VARCHAR(50);
    DECLARE v_ts DATETIME(3);
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_found = 0;
    SELECT update_id, update_user, update_datetime INTO v_update_id, v_user, v_ts
      FROM watched_folder WHERE watched_folder_id = p_watched_folder_id FOR UPDATE;
    IF v_found = 0 THEN
        SET p_rc_ = 3;
    ELSEIF p_ignore_collision_ = 1 AND COALESCE(v_update_id, 0) <> COALESCE(p_update_id_, 0) THEN
        SET p_rc_ = 2, p_user_ = COALESCE(v_user, ''), p_update_ts_ = COALESCE(v_ts, NOW(3));
    ELSE
        SET p_update_ts_ = NOW(3), p_update_id_ = COALESCE(v_update_id, 0) + 1;
        UPDATE watched_folder
           SET archive_category_id = p_archive_category_id, description = p_description,
               unc_or_local_folder = p_unc_or_local_folder,
               update_datetime = p_update_ts_, update_id = p_update_id_, update_user = p_user_
         WHERE watched_folder_id = p_watched_folder_id;
        SET p_rc_ = 1;
    END IF;
END //

CREATE PROCEDURE delete_watched_folder(
    IN  p_watched_folder_id CHAR(36),
    IN  p_ignore_collision_ TINYINT(1),
    IN  p_update_id_        INT,
    OUT p_rc_               INT,
    OUT p_update_ts_        DATETIME(3),
    OUT p_user_             VARCHAR(50))
BEGIN
    DECLARE v_found INT DEFAULT 1;
    DECLARE v_update_id INT;
    DECLARE v_user VARCHAR(50);
    DECLARE v_ts DATETIME(3);
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_found = 0;
    SELECT update_id, update_user, update_datetime INTO v_update_id, v_user, v_ts
      FROM watched_folder WHERE watched_folder_id = p_watched_folder_id FOR UPDATE;
    IF v_found = 0 THEN
        SET p_rc_ = IF(p_ignore_collision_ = 1, 3, 1);
    ELSEIF p_ignore_collision_ = 1 AND COALESCE(v_update_id, 0) <> COALESCE(p_update_id_, 0) THEN
        SET p_rc_ = 2, p_user_ = COALESCE(v_user, ''), p_update_ts_ = COALESCE(v_ts, NOW(3));
    ELSE
        DELETE FROM watched_folder WHERE watched_folder_id = p_watched_folder_id;
        SET p_rc_ = 1, p_update_ts_ = NOW(3);
    END IF;
END //

DELIMITER ;
