-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Seed data of the Clearing area: settlements of hospital 50 (interface 8) in 2024-05 and the centre's
-- record of them. Local 310/11 agrees on both sides; local 390/21 differs (CLR0512 only at the
-- hospital, CLR0513 only at the centre); CLR0521 is an other-area settlement (239900).
INSERT OR IGNORE INTO InsuDict (Type, Value, Label, ParentValue, ValiFlag) VALUES
    ('insutype', '310', '职工基本医疗保险', '', '1'),
    ('insutype', '320', '公务员医疗补助', '', '1'),
    ('insutype', '390', '城乡居民基本医疗保险', '', '1'),
    ('clr_type', '11', '普通门诊', '', '1'),
    ('clr_type', '21', '住院', '', '1'),
    ('clr_type', '41', '定点药店购药', '', '1');

INSERT INTO BS_MedInsuSettlement (Hospital_Dr, Interface_Dr, Adm_Dr, AdmType, MdtrtID, SettlementID, PsnNo, PersonnelNO, PsnName,
    BillType, ValidFlag, ReversalFlag, OccurTime, InsuranceType, ClearingType, ClearingOrgan, InsuranceAreaCode, insuplc_admdvs,
    Sumamt, FundPaySumamt, AccountPaySumamt, PersonCashPay) VALUES
    (50, 8, 9501, 1, 'MD0501', 'CLR0501', '23010000000000000501', '23010000000000000501', '赵清一', 1, 1, 0, '2024-05-06 09:10:00', '310', '11', '230199', '230102', '230102', 356.80, 245.30, 60.00, 51.50),
    (50, 8, 9502, 1, 'MD0502', 'CLR0502', '23010000000000000502', '23010000000000000502', '钱清二', 1, 1, 0, '2024-05-13 10:20:00', '310', '11', '230199', '230103', '230103', 128.40, 80.00, 28.40, 20.00),
    (50, 8, 9503, 1, 'MD0503', 'CLR0503', '23010000000000000503', '23010000000000000503', '孙清三', 1, 1, 0, '2024-05-20 15:45:00', '310', '11', '230199', '239900', '239900', 1045.00, 800.00, 100.00, 145.00),
    (50, 8, 9511, 2, 'MD0511', 'CLR0511', '23310000000000000511', '23310000000000000511', '李清四', 1, 1, 0, '2024-05-08 11:00:00', '390', '21', '230199', '233101', '233101', 5230.60, 4100.00, 0, 1130.60),
    (50, 8, 9512, 2, 'MD0512', 'CLR0512', '23010000000000000512', '23010000000000000512', '周清五', 1, 1, 0, '2024-05-25 16:30:00', '390', '21', '230199', '230104', '230104', 3120.00, 2500.00, 0, 620.00),
    (50, 8, 9521, 1, 'MD0521', 'CLR0521', '44010000000000000521', '44010000000000000521', '吴清六', 1, 1, 0, '2024-05-15 14:00:00', '310', '11', '239900', '440106', '440106', 268.00, 150.00, 50.00, 68.00);

INSERT INTO CentreClrSetl (SetlID, MdtrtID, PsnNo, Insutype, ClrType, SetlOptins, SetlTime, MedfeeSumamt, FundPaySumamt, AcctPay, PsnCashPay) VALUES
    ('CLR0501', 'MD0501', '23010000000000000501', '310', '11', '230199', '2024-05-06 09:10:00', 356.80, 245.30, 60.00, 51.50),
    ('CLR0502', 'MD0502', '23010000000000000502', '310', '11', '230199', '2024-05-13 10:20:00', 128.40, 80.00, 28.40, 20.00),
    ('CLR0503', 'MD0503', '23010000000000000503', '310', '11', '230199', '2024-05-20 15:45:00', 1045.00, 800.00, 100.00, 145.00),
    ('CLR0511', 'MD0511', '23310000000000000511', '390', '21', '230199', '2024-05-08 11:00:00', 5230.60, 4100.00, 0, 1130.60),
    ('CLR0513', 'MD0513', '23010000000000000513', '390', '21', '230199', '2024-05-27 08:40:00', 2890.00, 2300.00, 0, 590.00),
    ('CLR0521', 'MD0521', '44010000000000000521', '310', '11', '239900', '2024-05-15 14:00:00', 268.00, 150.00, 50.00, 68.00);
