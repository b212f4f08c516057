-- DormeVo: MariaDB schema (tables, views and procedures the library uses)
SET NAMES utf8mb4;

DROP TABLE IF EXISTS pb_delholidayinfo;
CREATE TABLE pb_delholidayinfo (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IsUpload tinyint(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS pb_department;
CREATE TABLE pb_department (
  DeptId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS pb_public_param;
CREATE TABLE pb_public_param (
  recordid int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  param_name varchar(255) NULL,
  param_value varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS pb_rolegroup;
CREATE TABLE pb_rolegroup (
  RoleID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RoleName varchar(255) NULL,
  source_id varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS pb_rulegroup;
CREATE TABLE pb_rulegroup (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupName varchar(255) NULL,
  RuleSet text NULL,
  CreatePeople int NOT NULL DEFAULT 0,
  CreateDate datetime NULL,
  UpdatePeople int NOT NULL DEFAULT 0,
  UpdateDate datetime NULL,
  IsDelete int NOT NULL DEFAULT 0,
  data_source int NOT NULL DEFAULT 0,
  source_id varchar(255) NULL,
  IsUpload tinyint(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS pb_systemerrorlogs;
CREATE TABLE pb_systemerrorlogs (
  LogID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IsUpload tinyint(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS pi_client;
CREATE TABLE pi_client (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS pi_package;
CREATE TABLE pi_package (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS pi_parameter;
CREATE TABLE pi_parameter (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ParentName varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS shiftinfo;
CREATE TABLE shiftinfo (
  Recordid int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  OperID int NOT NULL DEFAULT 0,
  StationID int NOT NULL DEFAULT 0,
  BeginChargeID int NOT NULL DEFAULT 0,
  EndChargeID int NOT NULL DEFAULT 0,
  IsUpload tinyint(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_Charge_JM;
CREATE TABLE tc_Charge_JM (
  JMTypeId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  JMTypeName varchar(255) NULL,
  JMKind int NOT NULL DEFAULT 0,
  JMTime decimal(18,4) NOT NULL DEFAULT 0,
  JMDiscount decimal(18,2) NOT NULL DEFAULT 0,
  JMMoney decimal(18,2) NOT NULL DEFAULT 0,
  card_id varchar(255) NULL,
  mch_id varchar(255) NULL,
  mch_name varchar(255) NULL,
  discount_key int NOT NULL DEFAULT 0,
  discount_value int NOT NULL DEFAULT 0,
  source_id varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_carcoderelief;
CREATE TABLE tc_carcoderelief (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarCode varchar(255) NULL,
  operationDate datetime NULL,
  reliefHour int NOT NULL DEFAULT 0,
  operatorID int NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_channel;
CREATE TABLE tc_channel (
  ChannelID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ChannelName varchar(255) NULL,
  ChargeRuleID int NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_chargerecordinfo;
CREATE TABLE tc_chargerecordinfo (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Serial varchar(255) NULL,
  CarCode varchar(255) NULL,
  CarType int NOT NULL DEFAULT 0,
  CarStyleid int NOT NULL DEFAULT 0,
  CarLabel varchar(255) NULL,
  CarColor varchar(255) NULL,
  EmplyNo varchar(255) NULL,
  EmplyName varchar(255) NULL,
  ChargeRuleID int NOT NULL DEFAULT 0,
  ChargeUserID int NOT NULL DEFAULT 0,
  AmountType int NOT NULL DEFAULT 0,
  ChargeMoney decimal(18,2) NOT NULL DEFAULT 0,
  RealChargeAmount decimal(18,2) NOT NULL DEFAULT 0,
  ReductionType int NOT NULL DEFAULT 0,
  InTime datetime NULL,
  OutTime datetime NULL,
  LastOutTime datetime NULL,
  ChargeDate datetime NULL,
  ChargeType int NOT NULL DEFAULT 0,
  ChargeSource varchar(255) NULL,
  IsReFund tinyint(1) NOT NULL DEFAULT 0,
  DeviceId int NOT NULL DEFAULT 0,
  ParkingLotID int NOT NULL DEFAULT 0,
  BarCodeNo varchar(255) NULL,
  IsUpload tinyint(1) NOT NULL DEFAULT 0,
  IsUploadDef tinyint(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_chargerecordinfo_ex;
CREATE TABLE tc_chargerecordinfo_ex (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ChargeRecordId int NOT NULL DEFAULT 0,
  ChargeTypeNew int NOT NULL DEFAULT 0,
  ChargeSourceNew varchar(255) NULL,
  invoice_trade_no varchar(255) NULL,
  extend_info text NULL,
  paytradeNo varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_chargetypeandsourcetransfor;
CREATE TABLE tc_chargetypeandsourcetransfor (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_clearcarinforecords;
CREATE TABLE tc_clearcarinforecords (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ClearTime datetime NULL,
  IsUpload tinyint(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_cwnuminfo;
CREATE TABLE tc_cwnuminfo (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CountCw int NOT NULL DEFAULT 0,
  StopedCw int NOT NULL DEFAULT 0,
  PrepCw int NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_deptcarinfo;
CREATE TABLE tc_deptcarinfo (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DeptId int NOT NULL DEFAULT 0,
  ParkingLot int NOT NULL DEFAULT 0,
  CarCode varchar(255) NULL,
  CarLabel varchar(255) NULL,
  CarColor varchar(255) NULL,
  CarStyleId int NOT NULL DEFAULT 0,
  ChargeRuleId int NOT NULL DEFAULT 0,
  BeginDate datetime NULL,
  EndDate datetime NULL,
  DeptTel varchar(255) NULL,
  DeptAddress varchar(255) NULL,
  PersonalTel varchar(255) NULL,
  Remarks varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_dictionaryconvert;
CREATE TABLE tc_dictionaryconvert (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ConvertName varchar(255) NULL,
  OldValue varchar(255) NULL,
  NewValue varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_discountcouponrecords;
CREATE TABLE tc_discountcouponrecords (
  recordid int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  carCode varchar(255) NULL,
  serial varchar(255) NULL,
  intime datetime NULL,
  discountcode varchar(255) NULL,
  discountroleid int NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_discountprintrecords;
CREATE TABLE tc_discountprintrecords (
  id int NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_flashcardchargeinfo;
CREATE TABLE tc_flashcardchargeinfo (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_onedaychargeinfo;
CREATE TABLE tc_onedaychargeinfo (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarCode varchar(255) NULL,
  Serial varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_rentpayinfo;
CREATE TABLE tc_rentpayinfo (
  recordid int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  carCode varchar(255) NULL,
  startTime datetime NULL,
  endTime datetime NULL,
  startOfDay varchar(255) NULL,
  endOfDay varchar(255) NULL,
  weekend int NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_reservationinfo;
CREATE TABLE tc_reservationinfo (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarCode varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_rollback_backup;
CREATE TABLE tc_rollback_backup (
  Recordid int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  OldRecordid int NOT NULL DEFAULT 0,
  BackUp text NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_shm1cardrecords;
CREATE TABLE tc_shm1cardrecords (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StationNo varchar(255) NULL,
  CorpId varchar(255) NULL,
  LocalTxnSeq int NOT NULL DEFAULT 0,
  TxnAttr varchar(255) NULL,
  StationId varchar(255) NULL,
  PosOprId varchar(255) NULL,
  PosCarrId varchar(255) NULL,
  TxnType varchar(255) NULL,
  PosSeq varchar(255) NULL,
  CityCode varchar(255) NULL,
  CardFaceNum varchar(255) NULL,
  CardKind varchar(255) NULL,
  BalBef varchar(255) NULL,
  TxnAmt varchar(255) NULL,
  TxnDate varchar(255) NULL,
  TxnTime varchar(255) NULL,
  TxnCounter varchar(255) NULL,
  PosId varchar(255) NULL,
  TAC varchar(255) NULL,
  CardVerNo varchar(255) NULL,
  DtlRecNum varchar(255) NULL,
  DtlRecType varchar(255) NULL,
  CardType varchar(255) NULL,
  CPUCardId varchar(255) NULL,
  CUPTxnType varchar(255) NULL,
  TacFlag varchar(255) NULL,
  TermId varchar(255) NULL,
  TermSeqId varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_systemcard;
CREATE TABLE tc_systemcard (
  Recordid int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Serial varchar(255) NULL,
  OperatorID int NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_usercrdtm;
CREATE TABLE tc_usercrdtm (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Serial varchar(255) NULL,
  CarCode varchar(255) NULL,
  CarCode2 varchar(255) NULL,
  Crdtm datetime NULL,
  InOrOut int NOT NULL DEFAULT 0,
  ChargeRuleID int NOT NULL DEFAULT 0,
  ImagePath varchar(255) NULL,
  GUID varchar(255) NULL,
  parkingLotID int NOT NULL DEFAULT 0,
  ChannelID int NOT NULL DEFAULT 0,
  IsUpload tinyint(1) NOT NULL DEFAULT 0,
  IsUploadImage tinyint(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_usercrdtm_in;
CREATE TABLE tc_usercrdtm_in (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarCode varchar(255) NULL,
  UserName varchar(255) NULL,
  Crdtm datetime NULL,
  ChargeMoney decimal(18,2) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_usercrdtm_in_auxiliary;
CREATE TABLE tc_usercrdtm_in_auxiliary (
  RrecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarCode varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_usercrdtm_shsz_upload;
CREATE TABLE tc_usercrdtm_shsz_upload (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  InOutRecordID int NOT NULL DEFAULT 0,
  FreeBerth int NOT NULL DEFAULT 0,
  IsUpload tinyint(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_usercrdtmout_anomaly;
CREATE TABLE tc_usercrdtmout_anomaly (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ChannelID int NOT NULL DEFAULT 0,
  CarCode varchar(255) NULL,
  UserName varchar(255) NULL,
  ChargeRuleID int NOT NULL DEFAULT 0,
  ImagePath varchar(255) NULL,
  InTime datetime NULL,
  OutCrdtm datetime NULL,
  ChargeMoney decimal(18,2) NOT NULL DEFAULT 0,
  OperatorID int NOT NULL DEFAULT 0,
  InRecordId int NOT NULL DEFAULT 0,
  IsUpload tinyint(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_userinfo;
CREATE TABLE tc_userinfo (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserNo varchar(255) NULL,
  UserName varchar(255) NULL,
  Serial varchar(255) NULL,
  CardType int NOT NULL DEFAULT 0,
  CarCode varchar(255) NULL,
  CarCode1 varchar(255) NULL,
  CarCode2 varchar(255) NULL,
  CarCode3 varchar(255) NULL,
  CarCode4 varchar(255) NULL,
  CarLabel varchar(255) NULL,
  CarColor varchar(255) NULL,
  CarStyleid int NOT NULL DEFAULT 0,
  ChargeRuleID int NOT NULL DEFAULT 0,
  GroupType int NOT NULL DEFAULT 0,
  Bgndt datetime NULL,
  Enddt datetime NULL,
  Balance decimal(18,2) NOT NULL DEFAULT 0,
  IsWhiteList int NOT NULL DEFAULT 0,
  UserPropertiy int NOT NULL DEFAULT 0,
  IsUpload tinyint(1) NOT NULL DEFAULT 0,
  UpdateDate datetime NULL,
  UpdatePeople int NOT NULL DEFAULT 0,
  data_source int NOT NULL DEFAULT 0,
  source_id varchar(255) NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_userinfowhitereset;
CREATE TABLE tc_userinfowhitereset (
  RecordID int NOT NULL AUTO_INCREMENT PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS AreaVideoRecord;
CREATE TABLE AreaVideoRecord (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarNumber varchar(255) NULL,
  RecordTime datetime NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS CameraRecord;
CREATE TABLE CameraRecord (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarNumber varchar(255) NULL,
  GroupType varchar(255) NULL,
  RecordTime datetime NULL
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS TerminalStopSignRecord;
CREATE TABLE TerminalStopSignRecord (
  ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SignNumber varchar(255) NULL,
  CarNumber varchar(255) NULL,
  RecordTime datetime NULL
) DEFAULT CHARSET=utf8mb4;
DROP TABLE IF EXISTS tc_chargerecordinfohistory;
CREATE TABLE tc_chargerecordinfohistory LIKE tc_chargerecordinfo;

DROP TABLE IF EXISTS tc_chargerecordinfobackup;
CREATE TABLE tc_chargerecordinfobackup LIKE tc_chargerecordinfo;

DROP TABLE IF EXISTS tc_usercrdtmhistory;
CREATE TABLE tc_usercrdtmhistory LIKE tc_usercrdtm;

DROP TABLE IF EXISTS pb_dictype;
CREATE TABLE pb_dictype (
  RecordId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DicType varchar(50) NOT NULL,
  DicValue varchar(50) NOT NULL,
  DicName varchar(255) NULL,
  UNIQUE KEY uk_dictype (DicType, DicValue)
) DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS tc_parkinglot;
CREATE TABLE tc_parkinglot (
  RealParkingId varchar(50) NOT NULL PRIMARY KEY,
  ParkingNo varchar(50) NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE OR REPLACE VIEW view_deptuser AS
  SELECT RecordId, DeptId, ParkingLot, CarCode, CarLabel, CarColor, CarStyleId, ChargeRuleId, BeginDate, EndDate,
         DeptTel, DeptAddress, PersonalTel, Remarks
  FROM tc_deptcarinfo;

CREATE OR REPLACE VIEW view_sh_upload_inoutrecords AS
  SELECT u.RecordID, u.CarCode, u.Crdtm, u.InOrOut, s.RecordID AS UploadRecordID, s.FreeBerth, IFNULL(s.IsUpload, 0) AS IsUpload
  FROM tc_usercrdtm u LEFT JOIN tc_usercrdtm_shsz_upload s ON s.InOutRecordID = u.RecordID;

DROP PROCEDURE IF EXISTS pr_GetRecordPage;
DELIMITER //
-- One page (p_PageIndex from 1) of p_TableName rows matching p_StrWhere in p_OrderWhere order;
-- p_TotalCount is the number of matching rows when p_IsReCount is not 0.
CREATE PROCEDURE pr_GetRecordPage(IN p_PageSize INT, IN p_PageIndex INT, IN p_StrWhere VARCHAR(4000), IN p_TableName VARCHAR(200),
                                  IN p_OrderWhere VARCHAR(500), IN p_IsReCount INT, OUT p_TotalCount INT)
BEGIN
  DECLARE v_where VARCHAR(4010) DEFAULT '';
  DECLARE v_order VARCHAR(510) DEFAULT '';
  IF TRIM(IFNULL(p_StrWhere, '')) <> '' THEN SET v_where = CONCAT(' where ', p_StrWhere); END IF;
  IF TRIM(IFNULL(p_OrderWhere, '')) <> '' THEN
    SET v_order = IF(LOWER(TRIM(p_OrderWhere)) LIKE 'order by%', CONCAT(' ', p_OrderWhere), CONCAT(' order by ', p_OrderWhere));
  END IF;
  SET p_TotalCount = 0;
  IF p_IsReCount <> 0 THEN
    SET @page_sql = CONCAT('select count(1) into @page_total from ', p_TableName, v_where);
    PREPARE page_stmt FROM @page_sql;
    EXECUTE page_stmt;
    DEALLOCATE PREPARE page_stmt;
    SET p_TotalCount = @page_total;
  END IF;
  SET @page_sql = CONCAT('select * from ', p_TableName, v_where, v_order, ' limit ', GREATEST(p_PageIndex - 1, 0) * p_PageSize, ',', p_PageSize);
  PREPARE page_stmt FROM @page_sql;
  EXECUTE page_stmt;
  DEALLOCATE PREPARE page_stmt;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS pr_DayChargeStatement;
DELIMITER //
-- Day charge statement: rows per operator (ChargeUserID), device and charge type of the charges matching p_StrWhere.
-- Long-term cars are CarType 1 (renewal AmountType 1, top-up 4, other AmountType taken from the balance);
-- payment by AmountType: 0 cash, 1 bank card, 2 Alipay, 3 WeChat, the rest others.
CREATE PROCEDURE pr_DayChargeStatement(IN p_StrWhere VARCHAR(4000))
BEGIN
  SET @day_sql = CONCAT('select ChargeUserID as OperatorID, DeviceId, ChargeType, count(1) as AccountCount, sum(ChargeMoney) as AccountMoney,',
    ' sum(RealChargeAmount>0) as PaidCount, sum(RealChargeAmount) as PaidMoney, sum(ChargeMoney>RealChargeAmount) as ReductionCount,',
    ' sum(greatest(ChargeMoney-RealChargeAmount,0)) as ReductionMoney, sum(ChargeMoney=0) as FreeCar,',
    ' sum(CarType=1 and AmountType=1) as LongChargeCount, sum(if(CarType=1 and AmountType=1, RealChargeAmount, 0)) as LongChargeMoney,',
    ' sum(CarType=1 and AmountType=4) as LongRechargeCount, sum(if(CarType=1 and AmountType=4, RealChargeAmount, 0)) as LongRechargeMoney,',
    ' sum(if(CarType=1, greatest(ChargeMoney-RealChargeAmount,0), 0)) as LongUserReductionMoney,',
    ' sum(if(CarType=1 and AmountType not in (1,4), RealChargeAmount, 0)) as LongDiKouMoney, sum(if(CarType=1, ChargeMoney, 0)) as LongAccountMoney,',
    ' sum(if(AmountType=0, RealChargeAmount, 0)) as ReadyMoney, sum(if(AmountType=1, RealChargeAmount, 0)) as Bank,',
    ' sum(if(AmountType=2, RealChargeAmount, 0)) as Alipay, sum(if(AmountType=3, RealChargeAmount, 0)) as Wechat,',
    ' sum(if(AmountType not in (0,1,2,3), RealChargeAmount, 0)) as Others, count(1) as AllCount,',
    ' sum(greatest(ChargeMoney-RealChargeAmount,0)) as AllReductionMoney, sum(RealChargeAmount) as AllPaidMoney, sum(ChargeMoney) as AllAccountMoney',
    ' from tc_chargerecordinfo', IF(TRIM(IFNULL(p_StrWhere, '')) = '', '', CONCAT(' where ', p_StrWhere)),
    ' group by ChargeUserID, DeviceId, ChargeType order by ChargeUserID, DeviceId, ChargeType');
  PREPARE day_stmt FROM @day_sql;
  EXECUTE day_stmt;
  DEALLOCATE PREPARE day_stmt;
END //
DELIMITER ;
