-- The empty tables of speedup.sqlite3 (sqlite3 speedup.sqlite3 < speedup.sql). DataCore's ExecQuery
-- fills each property from the column of its name: INT for int, TEXT for string; nothing is NULL.
CREATE TABLE setting (name TEXT PRIMARY KEY, value TEXT NOT NULL DEFAULT '');
CREATE TABLE userinfo (id TEXT NOT NULL DEFAULT '', name TEXT NOT NULL DEFAULT '', phone TEXT NOT NULL DEFAULT '',
  password TEXT NOT NULL DEFAULT '', employeeid TEXT NOT NULL DEFAULT '', department TEXT NOT NULL DEFAULT '',
  createdate TEXT NOT NULL DEFAULT '', validdate TEXT NOT NULL DEFAULT '', dalsatiaId TEXT NOT NULL DEFAULT '',
  logintime TEXT NOT NULL DEFAULT '', buildingId TEXT NOT NULL DEFAULT '', buildingName TEXT NOT NULL DEFAULT '',
  canaddvisitor INT NOT NULL DEFAULT 0, canremoteopendoor INT NOT NULL DEFAULT 0);
CREATE TABLE building (Id TEXT NOT NULL DEFAULT '', name TEXT NOT NULL DEFAULT '');
CREATE TABLE doors (doorid TEXT NOT NULL DEFAULT '', name TEXT NOT NULL DEFAULT '', location TEXT NOT NULL DEFAULT '',
  online INT NOT NULL DEFAULT 0, sdkkey TEXT NOT NULL DEFAULT '', type INT NOT NULL DEFAULT 0, buildId TEXT NOT NULL DEFAULT '',
  validbegin1 TEXT NOT NULL DEFAULT '', validbegin2 TEXT NOT NULL DEFAULT '', validbegin3 TEXT NOT NULL DEFAULT '',
  validbegin4 TEXT NOT NULL DEFAULT '', validend1 TEXT NOT NULL DEFAULT '', validend2 TEXT NOT NULL DEFAULT '',
  validend3 TEXT NOT NULL DEFAULT '', validend4 TEXT NOT NULL DEFAULT '');
CREATE TABLE floor (floorId TEXT NOT NULL DEFAULT '', name TEXT NOT NULL DEFAULT '', floorNumber INT NOT NULL DEFAULT 0,
  buildingId TEXT NOT NULL DEFAULT '');
CREATE TABLE openlog (doorid TEXT NOT NULL DEFAULT '', userid TEXT NOT NULL DEFAULT '', opentime TEXT NOT NULL DEFAULT '');
CREATE TABLE visitorinvitation (id TEXT NOT NULL DEFAULT '', create_time TEXT NOT NULL DEFAULT '',
  visitorname TEXT NOT NULL DEFAULT '', visitorphone TEXT NOT NULL DEFAULT '', invitecode TEXT NOT NULL DEFAULT '',
  begintime TEXT NOT NULL DEFAULT '', endtime TEXT NOT NULL DEFAULT '', companyName TEXT NOT NULL DEFAULT '',
  floorNumber TEXT NOT NULL DEFAULT '');
