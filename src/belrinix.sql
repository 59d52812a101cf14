-- Tables the program logs to with Log.logType "Both" (gfConnection.getSetupID and dbLog).
-- Load once into the database named in the connection string, e.g.:
--   mariadb belrinix < src/belrinix.sql
CREATE TABLE IF NOT EXISTS setup (
  id_setup INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  setup_name VARCHAR(255) NOT NULL,
  loc_long VARCHAR(32) NULL,
  loc_lat VARCHAR(32) NULL,
  belrinix_offset DOUBLE NULL
);

CREATE TABLE IF NOT EXISTS gfdta (
  id_gfdta INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Channel_path INT,
  Ppm DOUBLE,
  R2 DOUBLE,
  Distance DOUBLE,
  Light_level DOUBLE,
  Date_time DATETIME,
  Status_code VARCHAR(16),
  serial_key VARCHAR(64),
  pan DOUBLE,
  tilt DOUBLE,
  id_setup INT
);

CREATE TABLE IF NOT EXISTS gfdbg (
  id_gfdbg INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Temp DOUBLE,
  Cycle DOUBLE,
  Date_time DATETIME,
  Cal DOUBLE,
  Ref DOUBLE,
  Sta VARCHAR(16),
  serial_key VARCHAR(64),
  id_setup INT
);

-- One dac_<path name> column a path; path names are channel numbers 1 to 16.
CREATE TABLE IF NOT EXISTS gfdac (
  id_gfdac INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  dac_1 DOUBLE NULL, dac_2 DOUBLE NULL, dac_3 DOUBLE NULL, dac_4 DOUBLE NULL,
  dac_5 DOUBLE NULL, dac_6 DOUBLE NULL, dac_7 DOUBLE NULL, dac_8 DOUBLE NULL,
  dac_9 DOUBLE NULL, dac_10 DOUBLE NULL, dac_11 DOUBLE NULL, dac_12 DOUBLE NULL,
  dac_13 DOUBLE NULL, dac_14 DOUBLE NULL, dac_15 DOUBLE NULL, dac_16 DOUBLE NULL,
  Date_time DATETIME,
  serial_key VARCHAR(64),
  id_setup INT
);
