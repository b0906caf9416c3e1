-- The firmware database shipped with Tam (Resources/firmware.sqlite beside Tam.dll), in its plainest
-- working form: the record tables that Melbenex.Firmware maps by class and property name, without
-- product or firmware records, and the query store (TQuery) with the named queries the code runs.
--
-- Made with:  rm -f firmware.sqlite && sqlite3 firmware.sqlite < firmware.sql
--        or:  python3 -c "import sqlite3; c = sqlite3.connect('firmware.sqlite'); c.executescript(open('firmware.sql').read()); c.close()"
--
-- Named queries (Db<TQuery>.QueryScript<T> runs the query named after the record type T):
--   arguments are the parameters @p0, @p1, ...; the queries that Db<TQuery>.Join<S08PropRev, T> runs read
--   the temporary table S08PropRev (Prop, PropRevMajor) that holds the properties of a product
--   configuration with their major revisions.

BEGIN TRANSACTION;

-- Record tables ------------------------------------------------------------------------------------

-- Product families.
CREATE TABLE T01Family (
	Family TEXT NOT NULL PRIMARY KEY
);

-- Firmware types by the primary firmware id a controller reports.
CREATE TABLE T01Firmware (
	Id INTEGER NOT NULL PRIMARY KEY,
	FwType TEXT NOT NULL
);

-- Flash areas; Absence names why an area cannot be flashed (e.g. StoActive), or is null.
CREATE TABLE T01FlashArea (
	FlashArea TEXT NOT NULL PRIMARY KEY,
	Absence TEXT
);

-- Positions (lines) of a product series: the bits of the hardware id (HwidMask) and of the feature
-- flags (FeatureMask) that select the property at the position.
CREATE TABLE T01Position (
	Series TEXT NOT NULL,
	Position INTEGER NOT NULL,
	Id TEXT NOT NULL,
	Name TEXT,
	HwidMask INTEGER NOT NULL,
	FeatureMask INTEGER NOT NULL,
	Type TEXT,
	PRIMARY KEY (Series, Position)
);

-- Feature sets of a family by their identifier.
CREATE TABLE T02FeatureSet (
	FeatureSetId INTEGER NOT NULL,
	Family TEXT NOT NULL,
	FeatureSet TEXT NOT NULL,
	PRIMARY KEY (Family, FeatureSetId)
);

-- The flash area that a firmware type of a hardware compatibility is flashed to.
CREATE TABLE T02HwCompat (
	FwType TEXT NOT NULL,
	HwCompat INTEGER NOT NULL,
	FlashArea TEXT NOT NULL,
	PRIMARY KEY (FwType, HwCompat)
);

-- Flash areas whose firmware depends on the firmware of a master flash area.
CREATE TABLE T02FlashAreaDependency (
	FlashArea TEXT NOT NULL,
	MasterFlashArea TEXT NOT NULL
);

-- Hardware properties (products, option modules, ...).
CREATE TABLE T02Property (
	Name TEXT NOT NULL PRIMARY KEY,
	Description TEXT,
	Category TEXT
);

-- Properties whose products may be updated while they are operational.
CREATE TABLE T03AllowUpdateWhenOperational (
	Property TEXT NOT NULL PRIMARY KEY
);

-- The property at a position of a series for the masked hardware id (HWID) and feature flags (feature).
CREATE TABLE T03PropSerialize (
	Name TEXT NOT NULL,
	Series TEXT NOT NULL,
	Position TEXT NOT NULL,
	HWID INTEGER NOT NULL,
	feature INTEGER NOT NULL
);

-- The station type (Station, Device, Drive, DriveOnLocalNode1) of a property.
CREATE TABLE T03PropStationType (
	Property TEXT NOT NULL PRIMARY KEY,
	StationType TEXT NOT NULL
);

-- The first firmware release of a firmware type that supports a property revision.
CREATE TABLE T04FwPropFadeIn (
	FwType TEXT NOT NULL,
	HwCompat INTEGER NOT NULL,
	Prop TEXT NOT NULL,
	PropRevMajor INTEGER NOT NULL,
	FwReleaseMin TEXT NOT NULL
);

-- The family of a property revision.
CREATE TABLE T04PropRevFamily (
	Family TEXT NOT NULL,
	Prop TEXT NOT NULL,
	PropRevMajor INTEGER NOT NULL
);

-- The firmware types (with hardware compatibility) of a property revision.
CREATE TABLE T04PropRevFirmware (
	Prop TEXT NOT NULL,
	PropRevMajor INTEGER NOT NULL,
	FwType TEXT NOT NULL,
	HwCompat INTEGER NOT NULL
);

-- Query store ---------------------------------------------------------------------------------------

CREATE TABLE TQuery (
	Name TEXT NOT NULL PRIMARY KEY,
	Query TEXT NOT NULL
);

-- The version of this database; FirmwareDatabase accepts major version 8.
INSERT INTO TQuery (Name, Query) VALUES ('S08Version',
'SELECT ''8.0.0'' AS Version');

-- The properties of a hardware id (@p0) with feature flags (@p1), by position; position 0 names the product.
INSERT INTO TQuery (Name, Query) VALUES ('IdDeserialize',
'SELECT p.Position AS Pos, p.Id AS Position, s.Name AS Name, t.StationType AS StationType,
	CASE WHEN a.Property IS NULL THEN 0 ELSE 1 END AS AllowUpdateWhenOperational
FROM T01Position p
JOIN T03PropSerialize s ON s.Series = p.Series AND s.Position = p.Id
LEFT JOIN T03PropStationType t ON t.Property = s.Name
LEFT JOIN T03AllowUpdateWhenOperational a ON a.Property = s.Name
WHERE s.HWID = (@p0 & p.HwidMask) AND s.feature = (@p1 & p.FeatureMask)
ORDER BY p.Position');

-- The properties that firmware types are made for, with their description.
INSERT INTO TQuery (Name, Query) VALUES ('S08OptionModule',
'SELECT DISTINCT f.FwType AS FwType, p.Name AS Property, p.Description AS Description, p.Category AS Category
FROM T04PropRevFirmware f
JOIN T02Property p ON p.Name = f.Prop
ORDER BY f.FwType, p.Name');

-- The families of the configuration''s property revisions.
INSERT INTO TQuery (Name, Query) VALUES ('S08Family',
'SELECT DISTINCT f.Family AS Family
FROM S08PropRev r
JOIN T04PropRevFamily f ON f.Prop = r.Prop AND f.PropRevMajor = r.PropRevMajor
ORDER BY f.Family');

-- The firmware types (and their flash areas) that support the configuration''s property revisions.
INSERT INTO TQuery (Name, Query) VALUES ('S08FwSupport',
'SELECT h.FwType AS FwType, h.HwCompat AS HwCompat, h.FlashArea AS FlashArea, r.Prop AS Prop, r.PropRevMajor AS PropRevMajor
FROM S08PropRev r
JOIN T04PropRevFirmware f ON f.Prop = r.Prop AND f.PropRevMajor = r.PropRevMajor
JOIN T02HwCompat h ON h.FwType = f.FwType AND h.HwCompat = f.HwCompat');

-- The first firmware releases that support the configuration''s property revisions.
INSERT INTO TQuery (Name, Query) VALUES ('S08FwPropFadeIn',
'SELECT i.FwType AS FwType, i.HwCompat AS HwCompat, i.FwReleaseMin AS FwReleaseMin
FROM S08PropRev r
JOIN T04FwPropFadeIn i ON i.Prop = r.Prop AND i.PropRevMajor = r.PropRevMajor');

-- The configuration''s firmware whose flash area has a reason to be absent.
INSERT INTO TQuery (Name, Query) VALUES ('S08FlashAreaAbsence',
'SELECT h.FwType AS FwType, h.HwCompat AS HwCompat, a.Absence AS Absence, r.Prop AS Prop, r.PropRevMajor AS PropRevMajor
FROM S08PropRev r
JOIN T04PropRevFirmware f ON f.Prop = r.Prop AND f.PropRevMajor = r.PropRevMajor
JOIN T02HwCompat h ON h.FwType = f.FwType AND h.HwCompat = f.HwCompat
JOIN T01FlashArea a ON a.FlashArea = h.FlashArea
WHERE a.Absence IS NOT NULL');

-- The configuration''s firmware that depends on the firmware of a master flash area of the same configuration.
INSERT INTO TQuery (Name, Query) VALUES ('S08FwDependency',
'SELECT r.Prop || ''.'' || r.PropRevMajor AS PropRevGroup, r2.Prop || ''.'' || r2.PropRevMajor AS PropRevGroup2,
	h.FwType AS FwType, h.HwCompat AS HwCompat, h2.FwType AS MasterFwType
FROM S08PropRev r
JOIN T04PropRevFirmware f ON f.Prop = r.Prop AND f.PropRevMajor = r.PropRevMajor
JOIN T02HwCompat h ON h.FwType = f.FwType AND h.HwCompat = f.HwCompat
JOIN T02FlashAreaDependency d ON d.FlashArea = h.FlashArea
JOIN T02HwCompat h2 ON h2.FlashArea = d.MasterFlashArea
JOIN T04PropRevFirmware f2 ON f2.FwType = h2.FwType AND f2.HwCompat = h2.HwCompat
JOIN S08PropRev r2 ON r2.Prop = f2.Prop AND r2.PropRevMajor = f2.PropRevMajor');

COMMIT;
