-- FenriRen document store: every table and column the program reads and writes, in the column
-- order its INSERTs without a column list expect. Run against the database the connection
-- strings name (MariaDB with --sql-mode=MSSQL); it creates only what is missing.

CREATE TABLE IF NOT EXISTS tblNodeTypes (
  NodeType INT NOT NULL PRIMARY KEY,
  NodeDescription VARCHAR(255) NOT NULL
);

CREATE TABLE IF NOT EXISTS tblNodes (
  NodeID INT NOT NULL PRIMARY KEY,
  NodeType INT NULL,
  ParentNode VARCHAR(50) NULL,
  NodeName VARCHAR(255) NULL,
  Add1 VARCHAR(255) NULL,
  Add2 VARCHAR(255) NULL,
  Add3 VARCHAR(255) NULL,
  Add4 VARCHAR(255) NULL,
  Postcode VARCHAR(50) NULL,
  Country VARCHAR(100) NULL,
  TelNo VARCHAR(50) NULL,
  MobNo VARCHAR(50) NULL,
  Email VARCHAR(255) NULL
);

CREATE TABLE IF NOT EXISTS tblDocument (
  `Document ID` VARCHAR(50) NOT NULL PRIMARY KEY,
  Title VARCHAR(255) NULL,
  DateScanned VARCHAR(50) NULL,
  DocumentDate VARCHAR(50) NULL,
  DocumentReference VARCHAR(255) NULL,
  Category VARCHAR(255) NULL,
  FilePath VARCHAR(1024) NULL,
  Comments TEXT NULL,
  `Delete` TINYINT(1) NOT NULL DEFAULT 0,
  Archived TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tblDocumentLink (
  `Document ID` VARCHAR(50) NOT NULL,
  NodeID INT NOT NULL,
  `Delete` TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tblTag (
  TagID VARCHAR(50) NOT NULL PRIMARY KEY,
  TagDescription VARCHAR(255) NOT NULL
);

CREATE TABLE IF NOT EXISTS tblDocumentTag (
  DocumentID VARCHAR(50) NOT NULL,
  TagID VARCHAR(50) NOT NULL
);

CREATE TABLE IF NOT EXISTS tblParent (
  ParentCode VARCHAR(50) NOT NULL PRIMARY KEY,
  ParentID VARCHAR(50) NULL,
  AddressID VARCHAR(50) NULL,
  Surname VARCHAR(255) NULL,
  MothersName VARCHAR(255) NULL,
  Fathersname VARCHAR(255) NULL,
  Address1 VARCHAR(255) NULL,
  Address2 VARCHAR(255) NULL,
  Address3 VARCHAR(255) NULL,
  Address4 VARCHAR(255) NULL,
  Postcode VARCHAR(50) NULL,
  HomeTelephone VARCHAR(50) NULL,
  HomeMobile VARCHAR(50) NULL,
  FathersPhone VARCHAR(50) NULL,
  MothersPhone VARCHAR(50) NULL,
  Email1 VARCHAR(255) NULL,
  Email2 VARCHAR(255) NULL
);

CREATE TABLE IF NOT EXISTS tblChild (
  Childcode VARCHAR(50) NOT NULL PRIMARY KEY,
  ParentCode VARCHAR(50) NULL,
  Surname VARCHAR(255) NULL,
  ForeName VARCHAR(255) NULL,
  -- the forename again, under the name the child searches read it
  name VARCHAR(255) AS (ForeName) VIRTUAL
);

CREATE TABLE IF NOT EXISTS tblDocumentChild (
  Childcode VARCHAR(50) NOT NULL,
  `Document ID` VARCHAR(50) NOT NULL
);

INSERT IGNORE INTO tblNodeTypes VALUES (1, 'Folder'), (2, 'Customer'), (3, 'Supplier'), (4, 'Employee');
