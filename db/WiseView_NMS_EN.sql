-- WiseView_NMS_EN.mdb: the English parameter definitions (011 ParamRowsXML.ENparamrowsPath),
-- exported to phsen.wspb as BaseDB.mdb is to phs.wspb (ParamRows.targets). The rows of BaseDB.sql
-- with English display text (the code's translations, ClsLanguageExmp, where it has one); keep
-- the two files row for row alike apart from that text.

CREATE TABLE ParmsTable (
  ParamMibLabel TEXT NOT NULL,
  ParamDispText TEXT NOT NULL DEFAULT '',
  ParamMibOID   TEXT NOT NULL DEFAULT '',
  IsFormatable  BIT NOT NULL DEFAULT 0,
  FormatCoff    REAL NOT NULL DEFAULT 1,
  FormatText    TEXT NOT NULL DEFAULT '',
  FormatUnit    TEXT NOT NULL DEFAULT ''
);

INSERT INTO ParmsTable VALUES
  ('sysDescr', 'Description', '.1.3.6.1.2.1.1.1.0', 0, 1, '', ''),
  ('sysObjectID', 'OID', '.1.3.6.1.2.1.1.2.0', 0, 1, '', ''),
  ('sysUpTime', 'Power-time', '.1.3.6.1.2.1.1.3.0', 0, 1, '', ''),
  ('sysContact', 'Contact', '.1.3.6.1.2.1.1.4.0', 0, 1, '', ''),
  ('sysName', 'Name', '.1.3.6.1.2.1.1.5.0', 0, 1, '', ''),
  ('sysLocation', 'Position', '.1.3.6.1.2.1.1.6.0', 0, 1, '', '');

INSERT INTO ParmsTable VALUES
  ('heCommonTemperature', 'Module temp', '.1.3.6.1.4.1.5591.1.11.2.1.1.1.1.1.1.2', 1, 0.1, 'F1', '℃'),
  ('hePsOutputVoltage', 'Voltage', '.1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.2', 1, 0.1, 'F1', 'V'),
  ('heOpRxInputPower', 'Input power', '.1.3.6.1.4.1.5591.1.11.1.2.1.1.1.1.2', 1, 0.1, 'F1', 'dBm'),
  ('heOpRxOutputPower', 'RF output level', '.1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.4', 1, 0.1, 'F1', 'dBuV'),
  ('heOpRxOutputRFPadLevel', '', '.1.3.6.1.4.1.5591.1.11.1.2.1.1.2.1.5', 1, 0.1, 'F1', 'dB'),
  ('heOpTxLaserTemp', 'Laser temp', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.2', 1, 0.1, 'F1', '℃'),
  ('heOpTxLaserBiasCurrent', 'Bias', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.3', 1, 1, 'F1', 'mA'),
  ('heOpTxLaserOutputPower', 'Output power', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.4', 1, 0.1, 'F1', 'dBm'),
  ('heOpTxLaserTECCurrent', 'Cooling current', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.5', 1, 1, 'F1', 'mA'),
  ('heOpTxInputRFPower', 'Input RF power', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.2', 1, 0.1, 'F1', 'dBuV'),
  ('heOpTxInputOptPower', 'Inter input power', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.2.1.104', 1, 0.1, 'F1', 'dBm'),
  ('heOpTxLaserOutputPowerAfterAtt', 'Output power after ATT', '.1.3.6.1.4.1.5591.1.11.1.1.1.1.3.1.103', 1, 0.1, 'F1', 'dBm'),
  ('heOpAmpInputPower', 'EDFA input power', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.2.1.2', 1, 0.1, 'F1', 'dBm'),
  ('heOpAmpLaserTemp', 'EDFA laser temp', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.2', 1, 0.1, 'F1', '℃'),
  ('heOpAmpLaserBiasCurrent', 'EDFA bias', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.3', 1, 1, 'F1', 'mA'),
  ('heOpAmpLaserTECCurrent', 'EDFA cooling current', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.5', 1, 1, 'F1', 'mA'),
  ('heOpAmpOutputPower', 'EDFA output power', '.1.3.6.1.4.1.5591.1.11.1.3.1.1.4.1.4', 1, 0.1, 'F1', 'dBm'),
  ('heOpSwitchInputOpticalLevel', 'Optical switch input power', '.1.3.6.1.4.1.5591.1.11.1.4.1.1.2.1.2', 1, 0.1, 'F1', 'dBm'),
  ('heRFSwitchInputRFLevel', 'Input RF level', '.1.3.6.1.4.1.5591.1.11.4.2.1.1.2.1.2', 1, 0.1, 'F1', 'dBuV'),
  ('heRFAmpOutputLevel', 'Output level', '.1.3.6.1.4.1.5591.1.11.4.1.1.1.2.1.3', 1, 0.1, 'F1', 'dBuV');

INSERT INTO ParmsTable VALUES
  ('otdLaserTemp', 'Transmitter laser temp', '.1.3.6.1.4.1.17409.1.6.3.1.8', 1, 0.1, 'F1', '℃'),
  ('otdLaserCurrent', 'Transmitter bias', '.1.3.6.1.4.1.17409.1.6.3.1.9', 1, 0.1, 'F1', 'mA'),
  ('otdOpicalOutputPower', 'Transmitter output power', '.1.3.6.1.4.1.17409.1.6.3.1.10', 1, 0.1, 'F1', 'mW'),
  ('otdTecCurrent', 'Transmitter cooling current', '.1.3.6.1.4.1.17409.1.6.3.1.11', 1, 10, 'F0', 'mA'),
  ('otdDriveLevel', 'Module drive level', '.1.3.6.1.4.1.17409.1.6.3.1.4', 1, 1, 'F1', 'dBuV'),
  ('otdConfigurationDriveLevel', '', '.1.3.6.1.4.1.17409.1.6.3.1.13', 1, 0.1, 'F1', 'dB'),
  ('otdConfigurationRFAttenuation', '', '.1.3.6.1.4.1.17409.1.6.3.1.14', 1, 0.1, 'F1', 'dB'),
  ('otdDCPowerVoltage', 'Module voltage', '.1.3.6.1.4.1.17409.1.6.8.1.2', 1, 0.1, 'F1', 'V'),
  ('oaInputOpticalPower', 'A5KED input power', '.1.3.6.1.4.1.17409.1.11.3', 1, 0.1, 'F1', 'mW'),
  ('oaOutputOpticalPower', 'A5KED output power', '.1.3.6.1.4.1.17409.1.11.2', 1, 0.1, 'F1', 'mW'),
  ('oaPumpBIAS', 'EDFA bias', '.1.3.6.1.4.1.17409.1.11.4.1.2', 1, 1, 'F1', 'mA'),
  ('oaPumpTEC', 'EDFA cooling current', '.1.3.6.1.4.1.17409.1.11.4.1.3', 1, 0.01, 'F2', 'A'),
  ('oaPumpTemp', 'EDFA laser temp', '.1.3.6.1.4.1.17409.1.11.4.1.4', 1, 0.1, 'F1', '℃'),
  ('oaDCPowerVoltage', 'Voltage', '.1.3.6.1.4.1.17409.1.11.7.1.2', 1, 0.1, 'F1', 'V'),
  ('transfDCPowerVoltage', 'Voltage', '.1.3.6.1.4.1.17409.1.250.2.17.1.2', 1, 0.1, 'F1', 'V'),
  ('OTECcommonDeviceInternalTemperature', 'OTEC platform internal temp', '.1.3.6.1.4.1.17409.1.3.3.2.2.1.12', 1, 1, 'F1', '℃');

-- The receiver panels with a layout of their own (012 CViewWR2G600R, CViewReceSXGDS8602J,
-- CViewWR1082MONU, CViewWR1004SJ): OIDs of the code and of mibs/gb, as in BaseDB.sql.
INSERT INTO ParmsTable VALUES
  ('commonPhysAddress', 'Physical address', '.1.3.6.1.4.1.17409.1.3.1.1.0', 0, 1, '', ''),
  ('commonNELogicalID', 'Logical ID', '.1.3.6.1.4.1.17409.1.3.1.2.0', 0, 1, '', ''),
  ('commonNEModelNumber', 'Model', '.1.3.6.1.4.1.17409.1.3.1.3.0', 0, 1, '', ''),
  ('commonNESerialNumber', 'Serial number', '.1.3.6.1.4.1.17409.1.3.1.4.0', 0, 1, '', ''),
  ('commonDeviceMACAddress', 'MAC', '.1.3.6.1.4.1.17409.1.3.2.1.1', 0, 1, '', ''),
  ('commonAgentTrapIndex', 'No.', '.1.3.6.1.4.1.17409.1.3.3.1.7.1.1', 0, 1, '', ''),
  ('commonAgentTrapIP', 'Trap Address', '.1.3.6.1.4.1.17409.1.3.3.1.7.1.2', 0, 1, '', ''),
  ('dorOutputLevel', 'Output Level', '.1.3.6.1.4.1.17409.1.9.5.1.1', 1, 0.1, 'F1', 'dBm'),
  ('fnAGCGOvalue', 'AGC valid power', '.1.3.6.1.4.1.17409.1.10001.9.3', 1, 0.1, 'F1', 'dBm');

-- The other labels of those panels, under .1.3.6.1.4.1.17409.1.99 (no OID in the tree), as in BaseDB.sql.
INSERT INTO ParmsTable VALUES
  ('dorDCPowerName', 'Power name', '.1.3.6.1.4.1.17409.1.99.1', 0, 1, '', ''),
  ('dorDCPowerVoltage', 'Power voltage', '.1.3.6.1.4.1.17409.1.99.2', 1, 0.1, 'F1', 'V'),
  ('dorInputPower', 'Input optical power', '.1.3.6.1.4.1.17409.1.99.3', 1, 0.1, 'F1', 'dBm'),
  ('dorOutputRFName', 'Output port', '.1.3.6.1.4.1.17409.1.99.4', 0, 1, '', ''),
  ('dorOutputRFlevelatt', 'Attenuation', '.1.3.6.1.4.1.17409.1.99.5', 1, 0.1, 'F1', 'dB'),
  ('dorOutputRFleveleq', 'Equalization', '.1.3.6.1.4.1.17409.1.99.6', 1, 0.1, 'F1', 'dB'),
  ('dorConfigurationOutputRFlevelatt', 'ATT', '.1.3.6.1.4.1.17409.1.99.7', 1, 0.1, 'F1', 'dB'),
  ('dorConfigurationOutputRFleveleq', 'EQ', '.1.3.6.1.4.1.17409.1.99.8', 1, 0.1, 'F1', 'dB'),
  ('gldorChannelNum', 'Channels', '.1.3.6.1.4.1.17409.1.99.9', 0, 1, '', ''),
  ('commonInternalTemperature', 'Internal temperature', '.1.3.6.1.4.1.17409.1.99.10.0', 1, 0.1, 'F1', '℃'),
  ('fnDCPowerName', 'Power supply', '.1.3.6.1.4.1.17409.1.99.11', 0, 1, '', ''),
  ('fnDCPowerVoltage', 'Output voltage', '.1.3.6.1.4.1.17409.1.99.12', 1, 0.1, 'F1', 'V'),
  ('fnRFPortName', 'RF output', '.1.3.6.1.4.1.17409.1.99.13', 0, 1, '', ''),
  ('fnOutputRFlevelatt', 'ATT', '.1.3.6.1.4.1.17409.1.99.14', 1, 0.1, 'F1', 'dB'),
  ('fnOutputRFleveleq', 'EQ', '.1.3.6.1.4.1.17409.1.99.15', 1, 0.1, 'F1', 'dB'),
  ('fnRFPortReturneq', 'RS-EQ', '.1.3.6.1.4.1.17409.1.99.16', 1, 0.1, 'F1', 'dB'),
  ('fnRFPortReturnatt', 'RS-ATT', '.1.3.6.1.4.1.17409.1.99.17', 1, 0.1, 'F1', 'dB'),
  ('fnRFPortReverseAttenuationControl', 'RTN three state switcher', '.1.3.6.1.4.1.17409.1.99.18', 0, 1, '', ''),
  ('fnRFPortOutputRFLevel', 'Output level', '.1.3.6.1.4.1.17409.1.99.19', 1, 0.1, 'F1', 'dBuV'),
  ('fnReturnLaserOnLineState', 'Status', '.1.3.6.1.4.1.17409.1.99.20', 0, 1, '', ''),
  ('fnReturnLaserMdlType', 'Type', '.1.3.6.1.4.1.17409.1.99.21', 0, 1, '', ''),
  ('fnReturnOpticalPower', 'Output power', '.1.3.6.1.4.1.17409.1.99.22', 1, 0.1, 'F1', 'dBm'),
  ('fnReturnLaserCurrent', 'Bias current', '.1.3.6.1.4.1.17409.1.99.23', 1, 1, 'F0', 'mA'),
  ('fnReturnLaserModeSel', 'Mode select', '.1.3.6.1.4.1.17409.1.99.24', 0, 1, '', ''),
  ('fnReturnLaserControl', 'Laser control', '.1.3.6.1.4.1.17409.1.99.25', 0, 1, '', ''),
  ('fnOpticalReceiverPower', 'Input power', '.1.3.6.1.4.1.17409.1.99.26', 1, 0.1, 'F1', 'dBm'),
  ('fnRFChannelNum', 'Channels', '.1.3.6.1.4.1.17409.1.99.27', 0, 1, '', ''),
  ('fnOpticalReceiverABSwitchState', 'Current path', '.1.3.6.1.4.1.17409.1.99.28', 0, 1, '', ''),
  ('fnOpticalReceiverABSwitchControl', 'Path switch mode', '.1.3.6.1.4.1.17409.1.99.29', 0, 1, '', ''),
  ('fnMinSwitchPower', 'Switch optical power', '.1.3.6.1.4.1.17409.1.99.30', 1, 0.1, 'F1', 'dBm');
