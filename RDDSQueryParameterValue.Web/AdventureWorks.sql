-- The HumanResources.Employee table of AdventureWorks, with a few made-up employees.
CREATE TABLE Employee (
    EmployeeID int NOT NULL PRIMARY KEY,
    NationalIDNumber nvarchar(15) NOT NULL,
    ContactID int NOT NULL,
    LoginID nvarchar(256) NOT NULL,
    ManagerID int NULL REFERENCES Employee (EmployeeID),
    Title nvarchar(50) NOT NULL,
    BirthDate datetime NOT NULL,
    MaritalStatus nchar(1) NOT NULL,
    Gender nchar(1) NOT NULL,
    HireDate datetime NOT NULL,
    SalariedFlag bit NOT NULL,
    VacationHours smallint NOT NULL,
    SickLeaveHours smallint NOT NULL,
    CurrentFlag bit NOT NULL,
    rowguid uniqueidentifier NOT NULL,
    ModifiedDate datetime NOT NULL
);
INSERT INTO Employee VALUES
(1, '100000001', 1001, 'adventure-works\ana0', NULL, 'Chief Executive Officer', '1960-02-03 00:00:00', 'M', 'F', '1998-01-05 00:00:00', 1, 99, 69, 1, 'a1b2c3d4-0000-4000-8000-000000000001', '2004-07-31 00:00:00'),
(2, '100000002', 1002, 'adventure-works\ben0', 1, 'Sales Manager', '1965-05-11 00:00:00', 'S', 'M', '1999-03-02 00:00:00', 1, 14, 27, 1, 'a1b2c3d4-0000-4000-8000-000000000002', '2004-07-31 00:00:00'),
(3, '100000003', 1003, 'adventure-works\cara0', 2, 'Sales Representative', '1970-08-21 00:00:00', 'M', 'F', '2001-07-01 00:00:00', 1, 33, 36, 1, 'a1b2c3d4-0000-4000-8000-000000000003', '2004-07-31 00:00:00'),
(4, '100000004', 1004, 'adventure-works\dan0', 2, 'Sales Representative', '1972-01-14 00:00:00', 'S', 'M', '2001-07-01 00:00:00', 1, 34, 37, 1, 'a1b2c3d4-0000-4000-8000-000000000004', '2004-07-31 00:00:00'),
(5, '100000005', 1005, 'adventure-works\eva0', 1, 'Production Technician', '1975-11-30 00:00:00', 'M', 'F', '2002-01-07 00:00:00', 0, 21, 30, 1, 'a1b2c3d4-0000-4000-8000-000000000005', '2004-07-31 00:00:00'),
(6, '100000006', 1006, 'adventure-works\finn0', 2, 'Sales Representative', '1968-04-09 00:00:00', 'M', 'M', '2002-05-18 00:00:00', 1, 35, 37, 1, 'a1b2c3d4-0000-4000-8000-000000000006', '2004-07-31 00:00:00'),
(7, '100000007', 1007, 'adventure-works\gus0', 2, 'Sales Representative', '1974-12-24 00:00:00', 'S', 'M', '2003-07-01 00:00:00', 1, 36, 38, 1, 'a1b2c3d4-0000-4000-8000-000000000007', '2004-07-31 00:00:00'),
(8, '100000008', 1008, 'adventure-works\hana0', 2, 'Sales Representative', '1977-06-02 00:00:00', 'S', 'F', '2003-07-01 00:00:00', 1, 37, 38, 1, 'a1b2c3d4-0000-4000-8000-000000000008', '2004-07-31 00:00:00');
