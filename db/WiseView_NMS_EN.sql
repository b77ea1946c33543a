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
