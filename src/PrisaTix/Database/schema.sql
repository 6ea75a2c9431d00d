-- Printer database of PrisaTix (MariaDB/MySQL with lower_case_table_names=1), reached through the
-- ODBC data source "VELSATO Printers". Running it again keeps the data.
CREATE TABLE IF NOT EXISTS tabCustomer (
  IDCustomer INT AUTO_INCREMENT PRIMARY KEY,
  txtCustomer VARCHAR(255) NOT NULL
);
-- IDMAC is assigned by the program as the highest IDMAC plus one, so the table needs a first row:
-- IDMAC 0 is that base and no address.
CREATE TABLE IF NOT EXISTS tabMAC (
  IDMAC INT PRIMARY KEY,
  txtMAC VARCHAR(12) NOT NULL
);
INSERT IGNORE INTO tabMAC (IDMAC, txtMAC) VALUES (0, '000000000000');
-- One row for each value of VELSATO.Printer.TrwMaterialType.
CREATE TABLE IF NOT EXISTS tabTRWMaterial (
  IDMaterial INT PRIMARY KEY,
  txtMaterialName VARCHAR(50) NOT NULL
);
INSERT IGNORE INTO tabTRWMaterial (IDMaterial, txtMaterialName) VALUES
  (48, 'UNKNOWN_TYPE'), (49, 'BLUE_TYPE_1'), (50, 'BLACK_TYPE_1'),
  (51, 'BLACK_TYPE_2'), (52, 'HIGH_QUALITY'), (53, 'HIGH_QUALITY_BT1');
CREATE TABLE IF NOT EXISTS tabPrinter (
  IDPrinter INT AUTO_INCREMENT PRIMARY KEY,
  txtSerialnumber VARCHAR(20) NOT NULL UNIQUE,
  datProdDate DATE,
  lngMAC INT,
  txtConfigBits VARCHAR(10),
  txtInternalOption VARCHAR(50),
  lngCustomer INT,
  txtMemo TEXT,
  txtFirmware VARCHAR(50),
  txtConfigBitsExt VARCHAR(10),
  numPrintEnergyOffsetFactory INT,
  numCardPositionOffsetFactory INT,
  lngMaterialType INT,
  numPrintHeadOffset INT,
  numHeadPositionOffset INT,
  numPrintPositionOffset INT,
  numUserPrintEnergyOffset INT
);
-- The free addresses, lowest first; the program takes the first row.
CREATE OR REPLACE VIEW qryNextFreeMAC AS
  SELECT tabMAC.IDMAC, tabMAC.txtMAC FROM tabMAC LEFT JOIN tabPrinter ON tabPrinter.lngMAC = tabMAC.IDMAC
  WHERE tabPrinter.IDPrinter IS NULL AND tabMAC.IDMAC > 0 ORDER BY tabMAC.IDMAC;
