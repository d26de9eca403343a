-- Seed of the school stand-in's client 2: a school that is not an online client.
CREATE TABLE SessionMaster (cSession TEXT PRIMARY KEY, IsCurrent INTEGER NOT NULL DEFAULT 0);
INSERT INTO SessionMaster VALUES ('2026-2027', 1);
CREATE TABLE AppUserMaster (
    UID INTEGER PRIMARY KEY AUTOINCREMENT, cUserName TEXT NOT NULL UNIQUE COLLATE NOCASE, cPassword TEXT NOT NULL, cUserType TEXT NOT NULL,
    nRelID INTEGER, cMobile TEXT, cEmail TEXT, Is_Active INTEGER NOT NULL DEFAULT 1, IsLoggedIn INTEGER NOT NULL DEFAULT 0,
    cGCMToken TEXT, cOTP TEXT, dOTPTime TEXT, IsOTPVerified INTEGER NOT NULL DEFAULT 0);
INSERT INTO AppUserMaster (cUserName, cPassword, cUserType) VALUES ('MY2_1_OFFICE', 'office123', 'ERP');
