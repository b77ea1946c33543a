-- BaseDB.mdb (<exe>\BaseDB.mdb): the parameter definitions that 011 ParamRowsXML exports to
-- phs.wspb through WiseviewDatabase.CDatabaseEngine.ParmsTableGetAllRows, made into an SQLite
-- file by the OleDb stand-in. Same layout as ParmsTable in auth.mdb (010 SDataBaseEngine):
-- (string label, string display text, string OID, bool formatted, float coefficient, string
-- format, string unit), read by position. A shown value is raw value x coefficient in the format,
-- then the unit. The English rows are in WiseView_NMS_EN.sql (phsen.wspb), the same rows with
-- English display text; ParamRows.targets makes both .wspb files at build.
-- The rows: the parameters the property pane (016 UCommPrpty, 014 CViewCommPrpty) and the trap
-- decoder (021 TrapDecoder: a v1 alarm trap's parameter by OID, a v2 one by MIB label) show.
-- Labels, display texts, coefficients and units are those of the trap tables 021 TrapData and
-- 017 trapDataForNORVETOR/TrapDataSingle; OIDs are those of the MIB files under mibs/ and of
-- the code. Table columns stand without an index (the decoder matches OID prefixes).

CREATE TABLE ParmsTable (
  ParamMibLabel TEXT NOT NULL,
  ParamDispText TEXT NOT NULL DEFAULT '',
  ParamMibOID   TEXT NOT NULL DEFAULT '',
  IsFormatable  BIT NOT NULL DEFAULT 0,
  FormatCoff    REAL NOT NULL DEFAULT 1,
  FormatText    TEXT NOT NULL DEFAULT '',
  FormatUnit    TEXT NOT NULL DEFAULT ''
);

-- RFC1213-MIB system group, scalars with their instance (the property pane GETs the row OID as it
-- is); display texts of the pane.
INSERT INTO ParmsTable VALUES
  ('sysDescr', '系统描述', '.1.3.6.1.2.1.1.1.0', 0, 1, '', ''),
  ('sysObjectID', '系统OID', '.1.3.6.1.2.1.1.2.0', 0, 1, '', ''),
  ('sysUpTime', '上电时间', '.1.3.6.1.2.1.1.3.0', 0, 1, '', ''),
  ('sysContact', '联系信息', '.1.3.6.1.2.1.1.4.0', 0, 1, '', ''),
  ('sysName', '系统名称', '.1.3.6.1.2.1.1.5.0', 0, 1, '', ''),
  ('sysLocation', '系统方位', '.1.3.6.1.2.1.1.6.0', 0, 1, '', '');

-- SCTE-HMS-HE-* (mibs/wosf). hePsOutputCurrent is left out: the code states no OID for it.
INSERT INTO ParmsTable VALUES
  ('heCommonTemperature', '模块温度', '.1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2', 1, 0.1, 'F1', '℃'),
  ('hePsOutputVoltage', '输出电压', '.1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.2', 1, 0.1, 'F1', 'V'),
  ('heOpRxInputPower', '输入光功率', '.1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.2', 1, 0.1, 'F1', 'dBm'),
  ('heOpRxOutputPower', 'RF输出电平', '.1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.4', 1, 0.1, 'F1', 'dBuV'),
  ('heOpRxOutputRFPadLevel', '', '.1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.5', 1, 0.1, 'F1', 'dB'),
  ('heOpTxLaserTemp', '激光器温度', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.2', 1, 0.1, 'F1', '℃'),
  ('heOpTxLaserBiasCurrent', '偏置电流', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.3', 1, 1, 'F1', 'mA'),
  ('heOpTxLaserOutputPower', '输出功率', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.4', 1, 0.1, 'F1', 'dBm'),
  ('heOpTxLaserTECCurrent', '制冷电流', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.5', 1, 1, 'F1', 'mA'),
  ('heOpTxInputRFPower', 'RF输入电平', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.2', 1, 0.1, 'F1', 'dBuV'),
  ('heOpTxInputOptPower', '插播输入光功率', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.104', 1, 0.1, 'F1', 'dBm'),
  ('heOpTxLaserOutputPowerAfterAtt', '衰减后光功率', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.103', 1, 0.1, 'F1', 'dBm'),
  ('heOpAmpInputPower', 'EDFA输入光功率', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.2.1.2', 1, 0.1, 'F1', 'dBm'),
  ('heOpAmpLaserTemp', 'EDFA激光器温度', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.2', 1, 0.1, 'F1', '℃'),
  ('heOpAmpLaserBiasCurrent', 'EDFA偏置电流', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.3', 1, 1, 'F1', 'mA'),
  ('heOpAmpLaserTECCurrent', 'EDFA制冷电流', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.5', 1, 1, 'F1', 'mA'),
  ('heOpAmpOutputPower', 'EDFA输出光功率', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.4.1.4', 1, 0.1, 'F1', 'dBm'),
  ('heOpSwitchInputOpticalLevel', '光开关输入光功率', '.1.3.6.1.4.1.5591.1.11.1.4.1.1.2.1.2', 1, 0.1, 'F1', 'dBm'),
  ('heRFSwitchInputRFLevel', '输入电平', '.1.3.6.1.4.1.5591.1.11.4.2.1.1.2.1.2', 1, 0.1, 'F1', 'dBuV'),
  ('heRFAmpOutputLevel', '输出电平', '.1.3.6.1.4.1.5591.1.11.4.1.1.1.2.1.3', 1, 0.1, 'F1', 'dBuV');

-- NSCRTV-HFCEMS-* (mibs/gb) and the GB OIDs of the code. The optical amplifier's input and output
-- power are TrapData's A5KEDInputPower/A5KEDOutputPower under their MIB labels (a v2 trap is
-- matched by MIB label); the pump and DC rows take the texts of the SCTE columns that 011/021
-- PlusOids gives the same labels, and the formats of 017 TrapDataSingle (MINOTOPump*) and 024
-- EdfaSnmpOld (oaDC).
INSERT INTO ParmsTable VALUES
  ('otdLaserTemp', '光发射机激光器温度', '.1.3.6.1.4.1.17409.1.6.3.1.8', 1, 0.1, 'F1', '℃'),
  ('otdLaserCurrent', '光发射机偏置电流', '.1.3.6.1.4.1.17409.1.6.3.1.9', 1, 0.1, 'F1', 'mA'),
  ('otdOpicalOutputPower', '光发射机输出功率', '.1.3.6.1.4.1.17409.1.6.3.1.10', 1, 0.1, 'F1', 'mW'),
  ('otdTecCurrent', '光发射机制冷电流', '.1.3.6.1.4.1.17409.1.6.3.1.11', 1, 10, 'F0', 'mA'),
  ('otdDriveLevel', '光模块激励电平', '.1.3.6.1.4.1.17409.1.6.3.1.4', 1, 1, 'F1', 'dBuV'),
  ('otdConfigurationDriveLevel', '', '.1.3.6.1.4.1.17409.1.6.3.1.13', 1, 0.1, 'F1', 'dB'),
  ('otdConfigurationRFAttenuation', '', '.1.3.6.1.4.1.17409.1.6.3.1.14', 1, 0.1, 'F1', 'dB'),
  ('otdDCPowerVoltage', '光反射模块电压', '.1.3.6.1.4.1.17409.1.6.8.1.2', 1, 0.1, 'F1', 'V'),
  ('oaInputOpticalPower', 'A5KED输入光功率', '.1.3.6.1.4.1.17409.1.11.3', 1, 0.1, 'F1', 'mW'),
  ('oaOutputOpticalPower', 'A5KED输出光功率', '.1.3.6.1.4.1.17409.1.11.2', 1, 0.1, 'F1', 'mW'),
  ('oaPumpBIAS', 'EDFA偏置电流', '.1.3.6.1.4.1.17409.1.11.4.1.2', 1, 1, 'F1', 'mA'),
  ('oaPumpTEC', 'EDFA制冷电流', '.1.3.6.1.4.1.17409.1.11.4.1.3', 1, 0.01, 'F2', 'A'),
  ('oaPumpTemp', 'EDFA激光器温度', '.1.3.6.1.4.1.17409.1.11.4.1.4', 1, 0.1, 'F1', '℃'),
  ('oaDCPowerVoltage', '输出电压', '.1.3.6.1.4.1.17409.1.11.7.1.2', 1, 0.1, 'F1', 'V'),
  ('transfDCPowerVoltage', '输出电压', '.1.3.6.1.4.1.17409.1.250.2.17.1.2', 1, 0.1, 'F1', 'V'),
  ('OTECcommonDeviceInternalTemperature', 'otec光平台机内温度', '.1.3.6.1.4.1.17409.1.3.3.2.2.1.12', 1, 1, 'F1', '℃');

-- The receiver panels with a layout of their own that a polled type opens (012 CViewWR2G600R,
-- CViewReceSXGDS8602J, CViewWR1082MONU, CViewWR1004SJ for the three WR1004SJL types) look these
-- labels up (TrapDecoder.GetParamInfo). OIDs of the code: the NSCRTV common objects the kernel's
-- poll reads (017 OidToSOLVIZAType, 011 PDUFactory: .3.1.1, model .3.1.3, serial .3.1.4), the
-- logical ID between them, the MAC address instance 012 FRecelytb names (.3.2.1.1.1), the trap
-- host table of 017 TrapDataSingle's commonAgenttrapstatus (.3.3.1.7.1.4); the output level is
-- 017 trapDataForNORVETOR's LevelOid, the AGC start value its fnAGCGOvalue. Formats: as the
-- panels show them (tenths of a dB or dBm).
INSERT INTO ParmsTable VALUES
  ('commonPhysAddress', '物理地址', '.1.3.6.1.4.1.17409.1.3.1.1.0', 0, 1, '', ''),
  ('commonNELogicalID', '逻辑ID', '.1.3.6.1.4.1.17409.1.3.1.2.0', 0, 1, '', ''),
  ('commonNEModelNumber', '型号', '.1.3.6.1.4.1.17409.1.3.1.3.0', 0, 1, '', ''),
  ('commonNESerialNumber', '序列号', '.1.3.6.1.4.1.17409.1.3.1.4.0', 0, 1, '', ''),
  ('commonDeviceMACAddress', 'MAC', '.1.3.6.1.4.1.17409.1.3.2.1.1', 0, 1, '', ''),
  ('commonAgentTrapIndex', '序号', '.1.3.6.1.4.1.17409.1.3.3.1.7.1.1', 0, 1, '', ''),
  ('commonAgentTrapIP', '目标IP地址', '.1.3.6.1.4.1.17409.1.3.3.1.7.1.2', 0, 1, '', ''),
  ('dorOutputLevel', '输出电平', '.1.3.6.1.4.1.17409.1.9.5.1.1', 1, 0.1, 'F1', 'dBm'),
  ('fnAGCGOvalue', 'AGC起控光功率', '.1.3.6.1.4.1.17409.1.10001.9.3', 1, 0.1, 'F1', 'dBm');

-- The other labels of those panels: the tree (code, mibs/) gives no OID for them, so they sit
-- under one subtree, .1.3.6.1.4.1.17409.1.99, a column each (the panels add the row or .0).
INSERT INTO ParmsTable VALUES
  ('dorDCPowerName', '电源名称', '.1.3.6.1.4.1.17409.1.99.1', 0, 1, '', ''),
  ('dorDCPowerVoltage', '电源电压', '.1.3.6.1.4.1.17409.1.99.2', 1, 0.1, 'F1', 'V'),
  ('dorInputPower', '输入光功率', '.1.3.6.1.4.1.17409.1.99.3', 1, 0.1, 'F1', 'dBm'),
  ('dorOutputRFName', '输出端口', '.1.3.6.1.4.1.17409.1.99.4', 0, 1, '', ''),
  ('dorOutputRFlevelatt', '衰减值', '.1.3.6.1.4.1.17409.1.99.5', 1, 0.1, 'F1', 'dB'),
  ('dorOutputRFleveleq', '均衡值', '.1.3.6.1.4.1.17409.1.99.6', 1, 0.1, 'F1', 'dB'),
  ('dorConfigurationOutputRFlevelatt', '衰减量', '.1.3.6.1.4.1.17409.1.99.7', 1, 0.1, 'F1', 'dB'),
  ('dorConfigurationOutputRFleveleq', '均衡量', '.1.3.6.1.4.1.17409.1.99.8', 1, 0.1, 'F1', 'dB'),
  ('gldorChannelNum', '频道数', '.1.3.6.1.4.1.17409.1.99.9', 0, 1, '', ''),
  ('commonInternalTemperature', '机内温度', '.1.3.6.1.4.1.17409.1.99.10.0', 1, 0.1, 'F1', '℃'),
  ('fnDCPowerName', '电源输出表', '.1.3.6.1.4.1.17409.1.99.11', 0, 1, '', ''),
  ('fnDCPowerVoltage', '输出电压', '.1.3.6.1.4.1.17409.1.99.12', 1, 0.1, 'F1', 'V'),
  ('fnRFPortName', '输出端口', '.1.3.6.1.4.1.17409.1.99.13', 0, 1, '', ''),
  ('fnOutputRFlevelatt', '正向ATT', '.1.3.6.1.4.1.17409.1.99.14', 1, 0.1, 'F1', 'dB'),
  ('fnOutputRFleveleq', '正向EQ', '.1.3.6.1.4.1.17409.1.99.15', 1, 0.1, 'F1', 'dB'),
  ('fnRFPortReturneq', '反向EQ', '.1.3.6.1.4.1.17409.1.99.16', 1, 0.1, 'F1', 'dB'),
  ('fnRFPortReturnatt', '反向ATT', '.1.3.6.1.4.1.17409.1.99.17', 1, 0.1, 'F1', 'dB'),
  ('fnRFPortReverseAttenuationControl', '反向三态开关', '.1.3.6.1.4.1.17409.1.99.18', 0, 1, '', ''),
  ('fnRFPortOutputRFLevel', '正向输出电平', '.1.3.6.1.4.1.17409.1.99.19', 1, 0.1, 'F1', 'dBuV'),
  ('fnReturnLaserOnLineState', '在线状态', '.1.3.6.1.4.1.17409.1.99.20', 0, 1, '', ''),
  ('fnReturnLaserMdlType', '模块类型', '.1.3.6.1.4.1.17409.1.99.21', 0, 1, '', ''),
  ('fnReturnOpticalPower', '发射功率', '.1.3.6.1.4.1.17409.1.99.22', 1, 0.1, 'F1', 'dBm'),
  ('fnReturnLaserCurrent', '偏置电流', '.1.3.6.1.4.1.17409.1.99.23', 1, 1, 'F0', 'mA'),
  ('fnReturnLaserModeSel', '模式选择', '.1.3.6.1.4.1.17409.1.99.24', 0, 1, '', ''),
  ('fnReturnLaserControl', '激光器开关', '.1.3.6.1.4.1.17409.1.99.25', 0, 1, '', ''),
  ('fnOpticalReceiverPower', '输入光功率', '.1.3.6.1.4.1.17409.1.99.26', 1, 0.1, 'F1', 'dBm'),
  ('fnRFChannelNum', '频道数', '.1.3.6.1.4.1.17409.1.99.27', 0, 1, '', ''),
  ('fnOpticalReceiverABSwitchState', '当前工作通道', '.1.3.6.1.4.1.17409.1.99.28', 0, 1, '', ''),
  ('fnOpticalReceiverABSwitchControl', '通道切换模式', '.1.3.6.1.4.1.17409.1.99.29', 0, 1, '', ''),
  ('fnMinSwitchPower', '切换阀值', '.1.3.6.1.4.1.17409.1.99.30', 1, 0.1, 'F1', 'dBm');
