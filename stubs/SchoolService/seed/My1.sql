-- Seed of the school stand-in's client 1 (an online client, campus 1). Passwords are plain seed values (see README).
CREATE TABLE SessionMaster (cSession TEXT PRIMARY KEY, IsCurrent INTEGER NOT NULL DEFAULT 0);
INSERT INTO SessionMaster VALUES ('2025-2026', 0), ('2026-2027', 1);

CREATE TABLE AppUserMaster (
    UID INTEGER PRIMARY KEY AUTOINCREMENT,
    cUserName TEXT NOT NULL UNIQUE COLLATE NOCASE,
    cPassword TEXT NOT NULL,
    cUserType TEXT NOT NULL,            -- STUDENT, EMPLOYEE, ADMIN, QR (attendance gate), ERP (online office)
    nRelID INTEGER,                     -- the student's nStudentInSessionId or the employee's nEmployeeID
    cMobile TEXT, cEmail TEXT,
    Is_Active INTEGER NOT NULL DEFAULT 1,
    IsLoggedIn INTEGER NOT NULL DEFAULT 0,
    cGCMToken TEXT,
    cOTP TEXT, dOTPTime TEXT, IsOTPVerified INTEGER NOT NULL DEFAULT 0);
INSERT INTO AppUserMaster (cUserName, cPassword, cUserType, nRelID, cMobile, cEmail) VALUES
    ('MYS1_1_1001', 'student123', 'STUDENT', 1, '9876500001', NULL),
    ('MYE1_1_E01', 'teacher123', 'EMPLOYEE', 1, '9876500011', 'teacher@school.example'),
    ('MYA1_1_ADMIN', 'admin123', 'ADMIN', NULL, '9876500021', 'admin@school.example'),
    ('MY1_1_GATE', 'gate123', 'QR', NULL, NULL, NULL),
    ('MY1_1_OFFICE', 'office123', 'ERP', NULL, NULL, NULL);

CREATE TABLE GetStudentFullName (
    nStudentInSessionId INTEGER PRIMARY KEY, cScholarNo TEXT NOT NULL, cStudentName TEXT NOT NULL, nCampusID INTEGER NOT NULL,
    cSession TEXT NOT NULL, nClassId INTEGER NOT NULL, cIsCanceled INTEGER NOT NULL DEFAULT 0, IsTcGiven INTEGER NOT NULL DEFAULT 0);
INSERT INTO GetStudentFullName (nStudentInSessionId, cScholarNo, cStudentName, nCampusID, cSession, nClassId) VALUES
    (1, '1001', 'AARAV SHARMA', 1, '2026-2027', 1),
    (2, '1002', 'DIYA MEHTA', 1, '2026-2027', 1),
    (3, '1003', 'KABIR SINGH', 1, '2026-2027', 1);

CREATE TABLE View_HREmpRegDetail (
    nEmployeeID INTEGER PRIMARY KEY, cEmpCode TEXT NOT NULL, cEmpName TEXT NOT NULL, nCampusID INTEGER NOT NULL,
    nDepartmentID INTEGER NOT NULL, IsCurrentEmployee INTEGER);
INSERT INTO View_HREmpRegDetail VALUES (1, 'E01', 'RITA VERMA', 1, 1, 1), (2, 'E02', 'MOHAN DAS', 1, 1, 1);

CREATE TABLE AttendanceMaster (
    nAttendanceID INTEGER PRIMARY KEY AUTOINCREMENT, nAStudentSessionID INTEGER, nClassID INTEGER, dAttendanceDate TEXT,
    cDayStatus TEXT, cReason TEXT, cSession TEXT, nUserID INTEGER, nCampusID INTEGER, dEntrydate TEXT, dModificationDate TEXT);
CREATE TABLE AttendanceMasterLog (nLogId INTEGER PRIMARY KEY AUTOINCREMENT, nAStudentSessionID INTEGER, dAttendanceDate TEXT, nUserID INTEGER);
CREATE TABLE EmpAttendanceMaster (
    nAttendanceID INTEGER, nEmployeeID INTEGER, dDate TEXT, cDayStatus TEXT, cReason TEXT, nUserID INTEGER, nCampusID INTEGER,
    cSession TEXT, dEntrydate TEXT, dModificationDate TEXT);
CREATE TABLE EmpAttendanceMasterLog (nLogId INTEGER PRIMARY KEY AUTOINCREMENT, nEmployeeID INTEGER, dAttendanceDate TEXT, nUserID INTEGER);
