-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Schema of the Directory area (after schema.sql): the centre's detail of a catalogue item (1360, 1364, 1365)
-- and what the BasicData window stores from it.

-- Centre: the head of a catalogue item; its name and validity are CentreCatalogue's (newest version)
CREATE TABLE CentreHilist (
    hilist_code      TEXT PRIMARY KEY,
    list_type        TEXT,
    med_chrgitm_type TEXT,
    chrgitm_lv       TEXT,
    lmt_used_flag    TEXT,
    begndate         TEXT,
    enddate          TEXT,
    insu_admdvs      TEXT
);

-- Centre: price limits and self-pay ratios of an item, each in force from begndate to enddate
CREATE TABLE CentreLmtpric (
    ID                    INTEGER PRIMARY KEY AUTOINCREMENT,
    hilist_code           TEXT NOT NULL,
    hilist_lmtpric_type   TEXT,
    overlmt_dspo_way      TEXT,
    begndate              TEXT,
    enddate               TEXT,
    hilist_pric_uplmt_amt REAL,
    insu_admdvs           TEXT,
    poolarea_no           TEXT,
    vali_flag             TEXT,
    rid                   TEXT,
    updt_time             TEXT
);

CREATE TABLE CentreSelfpay (
    ID                    INTEGER PRIMARY KEY AUTOINCREMENT,
    hilist_code           TEXT NOT NULL,
    selfpay_prop_psn_type TEXT,
    selfpay_prop_type     TEXT,
    begndate              TEXT,
    enddate               TEXT,
    selfpay_prop          REAL,
    insu_admdvs           TEXT,
    vali_flag             TEXT
);

-- IRIS: the head fields BasicData writes into a stored catalogue item (09010081)
ALTER TABLE InsuDirectory ADD COLUMN CategoryCode TEXT;
ALTER TABLE InsuDirectory ADD COLUMN ListType TEXT;
ALTER TABLE InsuDirectory ADD COLUMN StartDate TEXT;
ALTER TABLE InsuDirectory ADD COLUMN EndDate TEXT;
ALTER TABLE InsuDirectory ADD COLUMN LimitFlag TEXT;
ALTER TABLE InsuDirectory ADD COLUMN ChargeItemLevel TEXT;
ALTER TABLE InsuDirectory ADD COLUMN ChargeItemLevelName TEXT;
ALTER TABLE InsuDirectory ADD COLUMN ChargeItemType TEXT;
ALTER TABLE InsuDirectory ADD COLUMN CeilingPrice TEXT;
ALTER TABLE InsuDirectory ADD COLUMN UpdateTime TEXT;

-- IRIS: the stored price limits (09010082) and self-pay ratios (09010083), one per key
CREATE TABLE InsuLimitPrice (
    ID                INTEGER PRIMARY KEY AUTOINCREMENT,
    Code              TEXT NOT NULL,
    Name              TEXT,
    LimitType         TEXT,
    DisposeWay        TEXT,
    BeginDate         TEXT,
    EndDate           TEXT,
    UpLimitAmount     TEXT,
    InsuranceAreaCode TEXT,
    PoolAreaNO        TEXT,
    ValidFlag         TEXT,
    RequiredID        TEXT,
    UpdateTime        TEXT,
    UNIQUE (Code, LimitType, BeginDate)
);

CREATE TABLE InsuSelfpayProportion (
    ID                INTEGER PRIMARY KEY AUTOINCREMENT,
    Code              TEXT NOT NULL,
    Name              TEXT,
    PersonnelType     TEXT,
    ProportionType    TEXT,
    BeginDate         TEXT,
    EndDate           TEXT,
    Proportion        TEXT,
    InsuranceAreaCode TEXT,
    PoolAreaNO        TEXT,
    ValidFlag         TEXT,
    RequiredID        TEXT,
    UpdateTime        TEXT,
    UNIQUE (Code, PersonnelType, ProportionType, BeginDate)
);
