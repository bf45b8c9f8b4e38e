-- The contract tables that ContractTray reads; SQL Server and SQLite both accept this script.
CREATE TABLE ContoUser (UserId INT NOT NULL PRIMARY KEY, FullName NVARCHAR(100) NOT NULL);
CREATE TABLE Contract (ContractId INT NOT NULL PRIMARY KEY, UserId INT NOT NULL, ContractName NVARCHAR(200) NOT NULL, ExpiryDate DATETIME NOT NULL);
CREATE TABLE ContractTodo (TodoId INT NOT NULL PRIMARY KEY, ContractId INT NOT NULL, UserId INT NOT NULL, Deadline DATETIME NOT NULL, IsDone BIT NOT NULL);
CREATE TABLE ContractLicensing (LicensingId INT NOT NULL PRIMARY KEY, ContractId INT NOT NULL, UserId INT NOT NULL, Deadline DATETIME NOT NULL, IsDone BIT NOT NULL);
CREATE TABLE ContractInvoicing (InvoicingId INT NOT NULL PRIMARY KEY, ContractId INT NOT NULL, UserId INT NOT NULL, InvoiceDate DATETIME NOT NULL, IsInvoiced BIT NOT NULL);
CREATE TABLE ContractSetting (DeadlineDay INT NOT NULL);
