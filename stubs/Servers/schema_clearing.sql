-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Schema of the Clearing area: the centre's own record of the settlements it made, which its
-- reconciliation functions (3201, 3260, 3261, 3202, 5261) compare with what the hospital sends.
-- SetlOptins is the clearing institution: 230199 for local settlements, 239900 for other areas.
CREATE TABLE CentreClrSetl (
    ID            INTEGER PRIMARY KEY AUTOINCREMENT,
    SetlID        TEXT NOT NULL,
    MdtrtID       TEXT,
    PsnNo         TEXT,
    Insutype      TEXT,
    ClrType       TEXT,
    SetlOptins    TEXT,
    SetlTime      TEXT,             -- yyyy-MM-dd HH:mm:ss
    MedfeeSumamt  REAL,
    FundPaySumamt REAL,
    AcctPay       REAL,
    PsnCashPay    REAL,
    RefdSetlFlag  TEXT DEFAULT '0'
);
