-- Seed of the school stand-in's error log database.
CREATE TABLE ErrorLog (nErrorID INTEGER PRIMARY KEY AUTOINCREMENT, ErrorModule TEXT, Message TEXT, SchoolID INTEGER, ErrorDate TEXT);
