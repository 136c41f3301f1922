-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Schema of the Settlement area (the centre keeps its settlements in CentreClrSetl, the platform in BS_MedInsuSettlement).

-- HIS: the insurance settlements returned to it (AdmType 1 outpatient, 2 inpatient; State 0 pre-settled, 1 settled, -1 cancelled)
CREATE TABLE HisInsuSettlement (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    admID           INTEGER,
    billID          TEXT,
    recordID        TEXT,
    AdmType         INTEGER,
    State           INTEGER,
    mdtrt_id        TEXT,
    setl_id         TEXT,
    psn_no          TEXT,
    insuplc_admdvs  TEXT,
    medfee_sumamt   REAL,
    fund_pay_sumamt REAL,
    acct_pay        REAL,
    psn_cash_pay    REAL,
    Content         TEXT,             -- what was returned
    CreateTime      TEXT
);

-- Real-name service: the persons whose face the face device has enrolled
CREATE TABLE RealNameFace (
    psn_no TEXT PRIMARY KEY
);
