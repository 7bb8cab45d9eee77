-- proDispensing database for MySQL / MariaDB: every table and column the HMI reads or writes,
-- and the rows it needs to start and to log in. Point tbl_setting at the site's devices.
CREATE DATABASE IF NOT EXISTS pro_dispensing;
USE pro_dispensing;

CREATE TABLE tbl_setting (
  id INT AUTO_INCREMENT PRIMARY KEY,
  io_module_ip VARCHAR(45) NOT NULL,
  robot_ip VARCHAR(45) NOT NULL,
  wago_ip VARCHAR(45) NOT NULL,
  io_enable_buzzer TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE tbl_users (
  id INT AUTO_INCREMENT PRIMARY KEY,
  operator_no VARCHAR(50) NOT NULL DEFAULT '',
  rfid VARCHAR(50) NOT NULL DEFAULT '',
  name VARCHAR(100) NOT NULL DEFAULT '',
  role VARCHAR(50) NOT NULL DEFAULT '',
  remarks VARCHAR(255) NOT NULL DEFAULT '',
  active TINYINT NOT NULL DEFAULT 1,
  logged_in TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE tbl_access_level (
  id INT AUTO_INCREMENT PRIMARY KEY,
  user_id VARCHAR(20) NOT NULL DEFAULT '',
  role VARCHAR(50) NOT NULL DEFAULT '',
  door_status TINYINT NOT NULL DEFAULT 0,
  model_recepi_setting TINYINT NOT NULL DEFAULT 0,
  user_operator_entry TINYINT NOT NULL DEFAULT 0,
  alarm_code_config TINYINT NOT NULL DEFAULT 0,
  reports TINYINT NOT NULL DEFAULT 0,
  product_traceability TINYINT NOT NULL DEFAULT 0,
  maintenance_traceability TINYINT NOT NULL DEFAULT 0,
  downtime_traceability TINYINT NOT NULL DEFAULT 0,
  maintenance_update TINYINT NOT NULL DEFAULT 0,
  access_level TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE tbl_recipe (
  id INT AUTO_INCREMENT PRIMARY KEY,
  model_number INT NOT NULL,
  name VARCHAR(100) NOT NULL DEFAULT '',
  customer VARCHAR(100) NOT NULL DEFAULT '',
  qty INT NOT NULL DEFAULT 0,
  target_cycle_time INT NOT NULL DEFAULT 0,
  on_reject_hold TINYINT NOT NULL DEFAULT 0,
  selected TINYINT NOT NULL DEFAULT 0,
  active TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE tbl_alarm (
  id INT AUTO_INCREMENT PRIMARY KEY,
  alarm_code VARCHAR(10) NOT NULL,
  alarm_description VARCHAR(255) NOT NULL DEFAULT '',
  alarm_troubleshoot TEXT,
  activated TINYINT NOT NULL DEFAULT 0,
  displayed TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE tbl_activity_log (
  id INT AUTO_INCREMENT PRIMARY KEY,
  user_id VARCHAR(20) NOT NULL DEFAULT '',
  date DATE NOT NULL,
  time TIME NOT NULL,
  description VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE tbl_transactions (
  id INT AUTO_INCREMENT PRIMARY KEY,
  user_id VARCHAR(20) NOT NULL DEFAULT '',
  date DATE NOT NULL,
  time TIME NOT NULL,
  model_id VARCHAR(20) NOT NULL DEFAULT '',
  complete TINYINT NOT NULL DEFAULT 0,
  reject TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE tbl_idle_time_log (
  id INT AUTO_INCREMENT PRIMARY KEY,
  user_id VARCHAR(20) NOT NULL DEFAULT '',
  date DATE NOT NULL,
  time TIME NOT NULL,
  idle_time INT NOT NULL DEFAULT 0
);

CREATE TABLE tbl_comm_log (
  id INT AUTO_INCREMENT PRIMARY KEY,
  date DATE NOT NULL,
  time TIME NOT NULL,
  rec_data VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE tbl_product_traceability (
  id INT AUTO_INCREMENT PRIMARY KEY,
  customer VARCHAR(100) NOT NULL DEFAULT '',
  line_no VARCHAR(50) NOT NULL DEFAULT '',
  station_no VARCHAR(50) NOT NULL DEFAULT '',
  model_no VARCHAR(50) NOT NULL DEFAULT '',
  start_date DATE,
  end_date DATE,
  start_time TIME,
  end_time TIME,
  target_ct INT NOT NULL DEFAULT 0,
  actual_ct INT NOT NULL DEFAULT 0,
  output_counter INT NOT NULL DEFAULT 0,
  result TINYINT NOT NULL DEFAULT 0,
  shift VARCHAR(20) NOT NULL DEFAULT ''
);

-- One device stand-in per loopback address (see README); a site puts its own device addresses here.
INSERT INTO tbl_setting (io_module_ip, robot_ip, wago_ip, io_enable_buzzer) VALUES ('127.0.0.11', '127.0.0.12', '127.0.0.13', 0);

-- The first card: a new site logs in with it and enters its operators.
INSERT INTO tbl_users (operator_no, rfid, name, role, remarks) VALUES ('0000', '0000000000', 'Administrator', 'Administrative', 'First login');

INSERT INTO tbl_access_level (user_id, role, door_status, model_recepi_setting, user_operator_entry, alarm_code_config, reports,
  product_traceability, maintenance_traceability, downtime_traceability, maintenance_update, access_level) VALUES
  ('', 'Administrative', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
  ('', 'Operator', 1, 0, 0, 0, 0, 0, 0, 0, 0, 0),
  ('', 'Technicean', 1, 1, 0, 1, 0, 0, 0, 0, 1, 0);

-- Model numbers 1 and 2 are the robot's models; frmModelAB reads its target output and hold on reject from id 3.
INSERT INTO tbl_recipe (id, model_number, name, qty, target_cycle_time, on_reject_hold, selected, active) VALUES
  (1, 1, 'Model A', 100, 30, 0, 1, 1),
  (2, 2, 'Model B', 100, 30, 0, 0, 1),
  (3, 3, 'Model A + B', 100, 30, 0, 0, 1);

INSERT INTO tbl_alarm (alarm_code, alarm_description, alarm_troubleshoot) VALUES
  ('1', 'Air supply low', ''),
  ('2', 'Gripper not open', ''),
  ('3', 'Gripper not close', ''),
  ('4', 'Cylinder 2, tray 1 not on (Loading tray)', ''),
  ('5', 'Cylinder 2, tray 1 not off (Loading tray)', ''),
  ('6', 'Cylinder 1, tray 1 not on (Loading tray)', ''),
  ('7', 'Cylinder 1, tray 1 not off (Loading tray)', ''),
  ('8', 'Cylinder 2, tray 2 not on (Loading tray)', ''),
  ('9', 'Cylinder 2, tray 2 not off (Loading tray)', ''),
  ('10', 'Cylinder 1, tray 2 not on (Loading tray)', ''),
  ('11', 'Cylinder 1, tray 2 not off (Loading tray)', ''),
  ('12', 'Sensor 2, tray 1 not on (Loading tray)', ''),
  ('13', 'Sensor 2, tray 1 not off (Loading tray)', ''),
  ('14', 'Sensor 2, tray 2 not on (Loading tray)', ''),
  ('15', 'Sensor 2, tray 2 not off (Loading tray)', ''),
  ('16', 'Sensor 1, tray 1 not on (Loading tray)', ''),
  ('17', 'Sensor 1, tray 1 not off (Loading tray)', ''),
  ('18', 'Sensor 1, tray 2 not on (Loading tray)', ''),
  ('19', 'Sensor 1, tray 2 not off (Loading tray)', ''),
  ('20', 'Unload tray 1 busy', ''),
  ('21', 'Unload tray 2 busy', ''),
  ('22', 'Unload Tray 1 Warming', ''),
  ('23', 'Unload Tray 2 Warning', ''),
  ('24', 'Purging bin missing', ''),
  ('25', 'Vision not ready (Invalid Output)', ''),
  ('26', 'IO module input 0', ''),
  ('27', 'IO module input 1', ''),
  ('28', 'IO module input 2', ''),
  ('29', 'IO module input 3', '');
