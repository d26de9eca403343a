-- Seed of the school stand-in's web admin database: the apps' packages and the clients.
CREATE TABLE MyWebAdmin (cPackageName TEXT PRIMARY KEY, cAppID TEXT);
INSERT INTO MyWebAdmin VALUES ('com.briraria.solteno', '1000000001');
CREATE TABLE ClientMaster (nClientID INTEGER PRIMARY KEY, cClientName TEXT NOT NULL, IsOnlineClient INTEGER NOT NULL DEFAULT 0);
INSERT INTO ClientMaster VALUES (1, 'Demo School One', 1), (2, 'Demo School Two', 0);
