-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Schema of the stand-in's SQLite database, made anew at each start (then seed.sql fills it).

-- IRIS: the hospital's own records
CREATE TABLE Hospital (
    ID           INTEGER PRIMARY KEY,
    HospitalNO   TEXT NOT NULL,
    HospitalName TEXT NOT NULL,
    AreaCode     TEXT
);

CREATE TABLE InterfaceInfo (
    ID            INTEGER PRIMARY KEY AUTOINCREMENT,
    InterfaceNO   TEXT NOT NULL UNIQUE,
    InterfaceName TEXT,
    HospitalDr    INTEGER NOT NULL REFERENCES Hospital(ID),
    HospitalNO    TEXT,
    HospitalName  TEXT,
    CenterURL     TEXT,
    CenterURL2    TEXT,
    AreaCode      TEXT,
    DLLName       TEXT,
    ActiveFlag    TEXT,
    UpdateUserID  TEXT
);

-- HIS charge items; type is 'drugs', 'diagnosi' or 'consumables'
CREATE TABLE HisItem (
    ID         INTEGER PRIMARY KEY AUTOINCREMENT,
    itemCode   TEXT NOT NULL,
    itemDesc   TEXT NOT NULL,
    type       TEXT NOT NULL,
    spec       TEXT,
    unit       TEXT,
    price      REAL,
    HospitalDr INTEGER NOT NULL
);

-- IRIS: the insurance catalogue and dictionary the hospital stored (filled by DirectoryDownload)
CREATE TABLE InsuDirectory (
    ID            INTEGER PRIMARY KEY AUTOINCREMENT,
    DirectoryType INTEGER NOT NULL,
    Code          TEXT NOT NULL,
    Name          TEXT,
    Spec          TEXT,
    Unit          TEXT,
    Manufacturer  TEXT,
    Remark        TEXT,
    ValiFlag      TEXT,
    VersionNO     TEXT,
    UNIQUE (DirectoryType, Code)
);

CREATE TABLE InsuDict (
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    Type        TEXT NOT NULL,
    Value       TEXT NOT NULL,
    Label       TEXT,
    ParentValue TEXT,
    ValiFlag    TEXT,
    UNIQUE (Type, Value)
);

-- IRIS: HIS item <-> insurance catalogue mappings; HisType 1 drugs, 2 diagnoses, 3 consumables
CREATE TABLE InsuMapping (
    ID           INTEGER PRIMARY KEY AUTOINCREMENT,
    HospitalDr   INTEGER NOT NULL,
    InterfaceDr  INTEGER NOT NULL,
    HISCode      TEXT NOT NULL,
    HISName      TEXT,
    ChargeItemDr INTEGER,
    DiretoryDr   INTEGER,
    State        TEXT,
    HisType      INTEGER,
    HisTypeName  TEXT,
    InsuCode     TEXT,
    InsuName     TEXT,
    UpdateDate   TEXT,
    UpdateUserID TEXT,
    UNIQUE (HospitalDr, InterfaceDr, HISCode)
);

-- IRIS: the centre sign-ins the hospital recorded
CREATE TABLE InsuSignIn (
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    HospitalDr  INTEGER,
    InterfaceDr INTEGER,
    Opter       TEXT,
    SignDate    TEXT,
    SignNo      TEXT,
    CreateTime  TEXT
);

-- IRIS: InvokeMethod's call log
CREATE TABLE CallLog (
    ID         INTEGER PRIMARY KEY AUTOINCREMENT,
    Body       TEXT,
    CreateTime TEXT
);

-- Centre: sign-ins it handed out
CREATE TABLE CentreSignIn (
    ID       INTEGER PRIMARY KEY AUTOINCREMENT,
    SignNo   TEXT NOT NULL,
    SignTime TEXT,
    OpterNo  TEXT,
    Mac      TEXT,
    Ip       TEXT
);

-- Centre: every version of every catalogue (FunNo = the download transaction, 1301 ...)
CREATE TABLE CentreCatalogue (
    ID           INTEGER PRIMARY KEY AUTOINCREMENT,
    FunNo        TEXT NOT NULL,
    VersionNO    TEXT NOT NULL,
    Code         TEXT NOT NULL,
    Name         TEXT,
    Spec         TEXT,
    Unit         TEXT,
    Manufacturer TEXT,
    Remark       TEXT,
    ValiFlag     TEXT
);

-- Centre: the dictionary (1901)
CREATE TABLE CentreDict (
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    Type        TEXT NOT NULL,
    Value       TEXT NOT NULL,
    Label       TEXT,
    ParentValue TEXT,
    Sort        INTEGER,
    ValiFlag    TEXT,
    CreateTime  TEXT,
    UpdateDate  TEXT
);

-- Centre: catalogue files written for 9102
CREATE TABLE CentreFile (
    FileQuryNo TEXT PRIMARY KEY,
    FileName   TEXT NOT NULL,
    FilePath   TEXT NOT NULL,
    FunNo      TEXT,
    VersionNO  TEXT,
    DataCnt    INTEGER,
    CreateTime TEXT
);

-- IRIS: the insurance platform's settlements (written by saveSettlement, read by the SQL the code
-- sends with 09010059 / 09010061: reconciliation, printing, settlement cancel)
CREATE TABLE BS_MedInsuSettlement (
    ID                 INTEGER PRIMARY KEY AUTOINCREMENT,
    Hospital_Dr        INTEGER,
    Interface_Dr       INTEGER,
    Adm_Dr             INTEGER,
    AdmType            INTEGER,          -- 1 outpatient, 2 inpatient
    MdtrtID            TEXT,
    SettlementID       TEXT,
    PsnNo              TEXT,
    PersonnelNO        TEXT,             -- the person number as the Clearing export reads it
    PsnName            TEXT,
    CertNO             TEXT,
    BillType           INTEGER,          -- 1 settlement, -1 reversal
    ValidFlag          INTEGER,
    ReversalFlag       INTEGER DEFAULT 0,
    OccurTime          TEXT,             -- yyyy-MM-dd HH:mm:ss
    InsuranceType      TEXT,
    MedicalType        TEXT,
    PersonType         TEXT,
    ClearingType       TEXT,
    ClearingOrgan      TEXT,
    ClearingWay        TEXT,
    InsuranceAreaCode  TEXT,
    insuplc_admdvs     TEXT,
    Sumamt             REAL,
    FullOwnPayAmount   REAL,
    OverLimitAmount    REAL,
    PreSelfPayAmount   REAL,
    InscpScpAmt        REAL,
    FundPaySumamt      REAL,
    AccountPaySumamt   REAL,
    PersonCashPay      REAL,
    BalcAfter          REAL,
    UpdateUserID       TEXT,
    UpdateDate         TEXT,
    Content            TEXT              -- the centre's setlinfo as sent
);

CREATE TABLE BS_MedInsuSettlementDetail (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    SettlementID    TEXT,
    MdtrtID         TEXT,
    FundPayType     TEXT,
    InscpScpAmt     REAL,
    CrtPaybLmtAmt   REAL,
    FundPayamt      REAL,
    SetlProcInfo    TEXT
);
