-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Seed data of the Settlement area (after seed_patient.sql), dated 2024-07.

-- Insured persons: 孙七 (510100, account balance 800); 周八 and 吴九 are insured in 239900, and the face
-- device knows 周八's face only.
INSERT INTO InsuredPerson (psn_no, psn_name, gend, naty, brdy, psn_cert_type, certno, card_no, card_sn, ec_qrcode, ec_token) VALUES
    ('51000000002701', '孙七', '1', '01', '1985-07-07', '01', '510106198507070011', '', '', '', ''),
    ('23990000002702', '周八', '2', '01', '1972-07-07', '01', '230104197207070022', '', '', '', ''),
    ('23990000002703', '吴九', '1', '01', '1966-07-07', '01', '230105196607070033', '', '', '', '');

INSERT INTO InsuredInsuInfo (psn_no, insutype, psn_type, psn_insu_stas, psn_insu_date, paus_insu_date, cvlserv_flag, insuplc_admdvs, emp_name, balc) VALUES
    ('51000000002701', '310', '11', '1', '2008-07-01', '', '0', '510100', '成都锦城信息技术有限公司', 800.00),
    ('23990000002702', '310', '21', '1', '1995-07-01', '', '0', '239900', '黑龙江省森工总局', 2000.00),
    ('23990000002703', '390', '11', '1', '2012-07-01', '', '0', '239900', '', 0);

INSERT INTO RealNameFace (psn_no) VALUES ('23990000002702');

-- Labels of the codes a settlement answers with (IRIS InsuDict)
INSERT OR IGNORE INTO InsuDict (Type, Value, Label, ParentValue, ValiFlag) VALUES
    ('fund_pay_type', '310100', '职工基本医疗保险统筹基金', '', '1'),
    ('fund_pay_type', '390100', '城乡居民基本医疗保险基金', '', '1'),
    ('clr_way', '1', '按项目结算', '', '1');

-- HIS: their visits. Clinic: 27001 孙七, 27002 周八, 27003 吴九; wards: 27004..27007 孙七.
INSERT INTO HisPatient (PatID, patName, patSex, patBirthdate, naty, credCode, credNo) VALUES
    (2701, '孙七', '男', '1985-07-07', '汉族', '01', '510106198507070011'),
    (2702, '周八', '女', '1972-07-07', '汉族', '01', '230104197207070022'),
    (2703, '吴九', '男', '1966-07-07', '汉族', '01', '230105196607070033');

INSERT INTO HisAdm (admID, PatID, begntime, ipt_no, medrcdno, atddr_no, chfpdr_name, adm_diag_dscr, adm_dept_codg, adm_dept_name, adm_bed,
                    wardarea_codg, dscg_maindiag_code, dscg_maindiag_name, main_cond_dscr, coner_name, tel) VALUES
    (27001, 2701, '2024-07-01 09:00:00', 'MZ27001', 'BA27001', 'D001', '王医生', '眼压升高', 'A10', '眼科', '',   '',    'H40.100', '原发性开角型青光眼', '眼胀头痛一月', '', ''),
    (27002, 2702, '2024-07-02 09:00:00', 'MZ27002', 'BA27002', 'D001', '王医生', '眼压升高', 'A10', '眼科', '',   '',    'H40.100', '原发性开角型青光眼', '眼胀头痛一月', '', ''),
    (27003, 2703, '2024-07-03 09:00:00', 'MZ27003', 'BA27003', 'D001', '王医生', '眼压升高', 'A10', '眼科', '',   '',    'H40.100', '原发性开角型青光眼', '眼胀头痛一月', '', ''),
    (27004, 2701, '2024-07-04 08:30:00', 'ZY27004', 'BA27004', 'D001', '王医生', '双眼视物模糊', 'A10', '眼科', '4床', 'W01', 'H25.900', '年龄相关性白内障', '视力下降半年', '家属', '13800002704'),
    (27005, 2701, '2024-07-05 08:30:00', 'ZY27005', 'BA27005', 'D001', '王医生', '双眼视物模糊', 'A10', '眼科', '5床', 'W01', 'H25.900', '年龄相关性白内障', '视力下降半年', '家属', '13800002705'),
    (27006, 2701, '2024-07-06 08:30:00', 'ZY27006', 'BA27006', 'D001', '王医生', '双眼视物模糊', 'A10', '眼科', '6床', 'W01', 'H25.900', '年龄相关性白内障', '视力下降半年', '家属', '13800002706'),
    (27007, 2701, '2024-07-07 08:30:00', 'ZY27007', 'BA27007', 'D001', '王医生', '双眼视物模糊', 'A10', '眼科', '7床', 'W01', 'H25.900', '年龄相关性白内障', '视力下降半年', '家属', '13800002707');

INSERT INTO HisDiagnose (admID, diag_type, diaTypeCode, maindiag_flag, diag_code, diag_name, diag_dept, dise_dor_no, dise_dor_name, diag_time)
SELECT admID, t, c, m, dscg_maindiag_code, dscg_maindiag_name, '眼科', 'D001', '王医生', begntime
FROM HisAdm, (SELECT '1' AS t, 'OPD' AS c, '1' AS m UNION ALL SELECT '1', 'ADD', '1')
WHERE admID BETWEEN 27001 AND 27007 ORDER BY admID;

-- Fees: at the clinic 25.00 + 35.20 + 320.00 = 380.20 mapped and 1.60 not mapped (not uploaded);
-- in the ward 25.00 + 18.60 + 1800.00 + 320.00 = 2163.60 mapped and 2.40 not mapped.
INSERT INTO HisFee (admID, itemCode, itemDesc, itemType, spec, unit, pric, cnt, fee_ocur_time, bilg_dept_codg, bilg_dept_name, bilg_dr_codg, bilg_dr_name)
WITH items(ward, code, nm, tp, spec, unit, pric, cnt) AS (VALUES
    (0, 'ZYF001', '阿莫西林胶囊',         'drugs',       '0.25g*24粒', '盒', 12.50,   2),
    (0, 'ZYF003', '玻璃酸钠滴眼液',       'drugs',       '0.3%*5ml',   '支', 35.20,   1),
    (0, 'ZYF006', '粘弹剂',               'consumables', '1.0ml',      '支', 320.00,  1),
    (0, 'ZYF008', '一次性使用无菌注射器', 'consumables', '5ml',        '支', 0.80,    2),
    (1, 'ZYF001', '阿莫西林胶囊',         'drugs',       '0.25g*24粒', '盒', 12.50,   2),
    (1, 'ZYF002', '左氧氟沙星滴眼液',     'drugs',       '5ml:24.4mg', '支', 18.60,   1),
    (1, 'ZYF005', '人工晶状体(单焦点)',   'consumables', '折叠式',     '片', 1800.00, 1),
    (1, 'ZYF006', '粘弹剂',               'consumables', '1.0ml',      '支', 320.00,  1),
    (1, 'ZYF008', '一次性使用无菌注射器', 'consumables', '5ml',        '支', 0.80,    3))
SELECT admID, code, nm, tp, spec, unit, pric, cnt, begntime, 'A10', '眼科', 'D001', '王医生'
FROM HisAdm JOIN items ON ward = (admID >= 27004) WHERE admID BETWEEN 27001 AND 27007 ORDER BY admID, code;
