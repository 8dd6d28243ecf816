-- EVLENOR schema (MariaDB). Loaded by scripts/services.sh; safe to load again.

-- 湖泊
CREATE TABLE IF NOT EXISTS t_evlenor_lakes (
    LakesUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LakesName VARCHAR(255) NULL,
    LakesCode VARCHAR(255) NULL,
    LakesSnap VARCHAR(255) NULL,
    LakesLng VARCHAR(255) NULL,
    LakesLat VARCHAR(255) NULL,
    LakesZoom DECIMAL(6,2) NULL
) DEFAULT CHARSET=utf8mb4;

-- 湖泊监测点位
CREATE TABLE IF NOT EXISTS t_evlenor_point (
    PointUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LakesUID INT NOT NULL,
    PointCode VARCHAR(255) NULL,
    PointAddress VARCHAR(255) NULL,
    PointLng VARCHAR(255) NULL,
    PointLat VARCHAR(255) NULL,
    PointType INT NULL,
    OnlineStatus TINYINT(1) NULL
) DEFAULT CHARSET=utf8mb4;

-- 点位数据集（数据点）
CREATE TABLE IF NOT EXISTS t_evlenor_point_dataset (
    DataPointUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PointUID INT NOT NULL,
    DataPointName VARCHAR(255) NULL,
    Topic VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

-- 数据点当前值
CREATE TABLE IF NOT EXISTS t_evlenor_point_value (
    DataPointValueUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DataPointUID INT NOT NULL,
    LakesUID INT NOT NULL,
    LakesName VARCHAR(255) NULL,
    PointType INT NULL,
    PointValue DECIMAL(18,4) NULL,
    ValueTime DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

-- 数据点历史值
CREATE TABLE IF NOT EXISTS t_evlenor_point_value_record (
    RecordUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LakesUID INT NOT NULL,
    PointUID INT NOT NULL,
    LakesName VARCHAR(255) NULL,
    PointCode VARCHAR(255) NULL,
    PointType INT NULL,
    PointValue DECIMAL(18,4) NULL,
    ValueTime DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

-- 告警记录
CREATE TABLE IF NOT EXISTS t_evlenor_alarm_record (
    AlarmRecordUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PointUID INT NOT NULL,
    DataPointUID INT NOT NULL,
    AlarmTypeUID INT NOT NULL,
    AlarmValue FLOAT NOT NULL,
    AlarmTime DATETIME NOT NULL,
    AlarmReson VARCHAR(255) NULL,
    AlarmData VARCHAR(255) NULL,
    IsReset INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

-- 告警类型
CREATE TABLE IF NOT EXISTS t_evlenor_alarm_type (
    AlarmTypeUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 告警设置
CREATE TABLE IF NOT EXISTS t_evlenor_alarm_set (
    AlarmSetUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备
CREATE TABLE IF NOT EXISTS t_evlenor_device (
    DeviceUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DeviceTypeUID INT NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- 设备类型
CREATE TABLE IF NOT EXISTS t_evlenor_device_type (
    DeviceTypeUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备类型参数
CREATE TABLE IF NOT EXISTS t_evlenor_device_type_param (
    DeviceTypeParamUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DeviceTypeUID INT NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- 设备参数值
CREATE TABLE IF NOT EXISTS t_evlenor_device_param_value (
    DeviceParamValueUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备部件
CREATE TABLE IF NOT EXISTS t_evlenor_device_part (
    DevicePartUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备部件内容
CREATE TABLE IF NOT EXISTS t_evlenor_device_part_content (
    DevicePartContentUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备物料
CREATE TABLE IF NOT EXISTS t_evlenor_device_mater (
    DeviceMaterUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备故障
CREATE TABLE IF NOT EXISTS t_evlenor_device_bug (
    DeviceBugUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备故障处理
CREATE TABLE IF NOT EXISTS t_evlenor_device_bug_exec (
    DeviceBugExecUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备核查记录
CREATE TABLE IF NOT EXISTS t_evlenor_device_check_record (
    DeviceCheckRecordUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备核查明细
CREATE TABLE IF NOT EXISTS t_evlenor_device_check_detail (
    DeviceCheckDetailUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 设备内容标准
CREATE TABLE IF NOT EXISTS t_evlenor_device_content_standard (
    DeviceContentStandardUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 核查标准
CREATE TABLE IF NOT EXISTS t_evlenor_check_standard (
    CheckStandardUID INT NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

-- 告警设置（视图）
CREATE OR REPLACE VIEW v_evlenor_alarm_set AS
SELECT AlarmSetUID FROM t_evlenor_alarm_set;

-- 各数据点的当前值，带点位与数据点名称（垂向表）
CREATE OR REPLACE VIEW v_temp AS
SELECT p.PointUID, p.PointCode, s.DataPointName, v.PointValue
FROM t_evlenor_point_value v
JOIN t_evlenor_point_dataset s ON s.DataPointUID = v.DataPointUID
JOIN t_evlenor_point p ON p.PointUID = s.PointUID;
