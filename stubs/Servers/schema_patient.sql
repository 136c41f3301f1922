-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Schema of the Patient area (card reading and patient information).

-- Centre: the insured persons (1160, 1101, the e-voucher service). card_no / card_sn: their
-- social-security card; ec_qrcode: the code their e-voucher shows; ec_token: the token it stands for.
CREATE TABLE InsuredPerson (
    psn_no        TEXT PRIMARY KEY,
    psn_name      TEXT NOT NULL,
    gend          TEXT,
    naty          TEXT,
    brdy          TEXT,
    psn_cert_type TEXT,
    certno        TEXT NOT NULL UNIQUE,
    card_no       TEXT,
    card_sn       TEXT,
    ec_qrcode     TEXT,
    ec_token      TEXT
);

-- Centre: their insurance records (1101 insuinfo, the main one first) and identities (1101 idetinfo)
CREATE TABLE InsuredInsuInfo (
    ID             INTEGER PRIMARY KEY AUTOINCREMENT,
    psn_no         TEXT NOT NULL REFERENCES InsuredPerson(psn_no),
    insutype       TEXT,
    psn_type       TEXT,
    psn_insu_stas  TEXT,
    psn_insu_date  TEXT,
    paus_insu_date TEXT,
    cvlserv_flag   TEXT,
    insuplc_admdvs TEXT,
    emp_name       TEXT,
    balc           REAL
);

CREATE TABLE InsuredIdetInfo (
    ID            INTEGER PRIMARY KEY AUTOINCREMENT,
    psn_no        TEXT NOT NULL REFERENCES InsuredPerson(psn_no),
    psn_idet_type TEXT,
    psn_type_lv   TEXT,
    memo          TEXT,
    begntime      TEXT,
    endtime       TEXT
);

-- HIS: patients and their visits (admID = the HIS admission ID). InsuMdtrtID / InsuRegState: the
-- insurance registration the platform returned to the HIS (returnRegisterInfo; '1' registered, '0' cancelled).
CREATE TABLE HisPatient (
    PatID        INTEGER PRIMARY KEY,
    patName      TEXT NOT NULL,
    patSex       TEXT,
    patBirthdate TEXT,
    naty         TEXT,
    credCode     TEXT,
    credNo       TEXT
);

CREATE TABLE HisAdm (
    admID              INTEGER PRIMARY KEY,
    PatID              INTEGER NOT NULL REFERENCES HisPatient(PatID),
    begntime           TEXT,
    ipt_no             TEXT,
    medrcdno           TEXT,
    atddr_no           TEXT,
    chfpdr_name        TEXT,
    adm_diag_dscr      TEXT,
    adm_dept_codg      TEXT,
    adm_dept_name      TEXT,
    adm_bed            TEXT,
    wardarea_codg      TEXT,
    dscg_maindiag_code TEXT,
    dscg_maindiag_name TEXT,
    main_cond_dscr     TEXT,
    coner_name         TEXT,
    tel                TEXT,
    InsuMdtrtID        TEXT,
    InsuRegState       TEXT
);

-- HIS: diagnoses of a visit (diaTypeCode OPD at the clinic, ADD at admission)
CREATE TABLE HisDiagnose (
    ID            INTEGER PRIMARY KEY AUTOINCREMENT,
    admID         INTEGER NOT NULL REFERENCES HisAdm(admID),
    diag_type     TEXT,
    diaTypeCode   TEXT,
    maindiag_flag TEXT,
    diag_code     TEXT,
    diag_name     TEXT,
    diag_dept     TEXT,
    dise_dor_no   TEXT,
    dise_dor_name TEXT,
    diag_time     TEXT
);

-- HIS: the fees of a visit, one row a charge
CREATE TABLE HisFee (
    ID             INTEGER PRIMARY KEY AUTOINCREMENT,
    admID          INTEGER NOT NULL REFERENCES HisAdm(admID),
    itemCode       TEXT NOT NULL,
    itemDesc       TEXT,
    itemType       TEXT,            -- drugs / consumables
    spec           TEXT,
    unit           TEXT,
    pric           REAL,
    cnt            REAL,
    fee_ocur_time  TEXT,
    bilg_dept_codg TEXT,
    bilg_dept_name TEXT,
    bilg_dr_codg   TEXT,
    bilg_dr_name   TEXT
);

-- IRIS: the insurance information chosen for a visit (insertPatCurInsuInfo)
CREATE TABLE InsuPatInsuInfo (
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    HospitalDr  INTEGER,
    InterfaceDr INTEGER,
    AdmDr       INTEGER,
    MdtrtID     TEXT,
    PsnNo       TEXT,
    BaseInfo    TEXT,
    InsuInfo    TEXT,
    IdetInfo    TEXT,
    CreateTime  TEXT
);

-- IRIS: the platform's registrations (Type 1 inpatient, 3 outpatient; ValidFlag / RegState 1 registered, 0 cancelled)
CREATE TABLE InsuRegister (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    HospitalDr      INTEGER,
    InterfaceDr     INTEGER,
    AdmDr           INTEGER,
    Type            INTEGER,
    MdtrtID         TEXT,
    PsnNo           TEXT,
    PsnName         TEXT,
    MedicalType     TEXT,
    InsuType        TEXT,
    CertificateType TEXT,
    CertificateNO   TEXT,
    insuplc_admdvs  TEXT,
    ValidFlag       INTEGER,
    RegState        INTEGER,
    RegTime         TEXT,
    Content         TEXT             -- the registration as sent to the centre
);

-- IRIS: the fees uploaded for a visit (insertFee), completed by the centre's answer (updateFee)
CREATE TABLE InsuFee (
    ID                  INTEGER PRIMARY KEY AUTOINCREMENT,
    HospitalDr          INTEGER,
    InterfaceDr         INTEGER,
    AdmDr               INTEGER,
    MdtrtID             TEXT,
    feedetl_sn          TEXT,
    med_list_codg       TEXT,
    medins_list_codg    TEXT,
    cnt                 REAL,
    pric                REAL,
    det_item_fee_sumamt REAL,
    fee_ocur_time       TEXT,
    inscp_scp_amt       REAL,
    fulamt_ownpay_amt   REAL,
    overlmt_amt         REAL,
    preselfpay_amt      REAL,
    UploadFlag          INTEGER DEFAULT 0
);

-- Centre: the registrations (2401; RegState 1 in hospital, 0 cancelled by 2404; DscgTime set by a
-- discharge, cleared by 2405) and the fees it keeps (2301, 2302)
CREATE TABLE CentreRegister (
    mdtrt_id       TEXT PRIMARY KEY,
    psn_no         TEXT NOT NULL,
    insutype       TEXT,
    med_type       TEXT,
    begntime       TEXT,
    ipt_no         TEXT,
    insuplc_admdvs TEXT,
    RegState       INTEGER,
    DscgTime       TEXT,
    Content        TEXT
);

CREATE TABLE CentreFee (
    ID                  INTEGER PRIMARY KEY AUTOINCREMENT,
    mdtrt_id            TEXT NOT NULL,
    feedetl_sn          TEXT NOT NULL,
    med_list_codg       TEXT,
    cnt                 REAL,
    pric                REAL,
    det_item_fee_sumamt REAL,
    fulamt_ownpay_amt   REAL,
    UNIQUE (mdtrt_id, feedetl_sn)
);
