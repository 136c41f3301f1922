-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Seed data of the Patient area (after seed.sql).

-- Insured persons: 张三 shows an e-voucher and has two insurance records; 李四 (residents' insurance
-- 390) has a card with a PIN; 王五 is insured in area 239900; 赵六 types his ID.
INSERT INTO InsuredPerson (psn_no, psn_name, gend, naty, brdy, psn_cert_type, certno, card_no, card_sn, ec_qrcode, ec_token) VALUES
    ('51000000000001', '张三', '1', '01', '1980-01-01', '01', '510101198001011234', 'A51010100001', 'SN510101000001', 'EC510101198001011234', 'ECTK510000000000000001'),
    ('51000000000002', '李四', '2', '01', '1975-05-20', '01', '510104197505202345', 'A51010400002', 'SN510104000002', 'EC510104197505202345', 'ECTK510000000000000002'),
    ('23990000000003', '王五', '1', '02', '1968-03-15', '01', '230103196803153456', 'A23010300003', 'SN230103000003', 'EC230103196803153456', 'ECTK239900000000000003'),
    ('51000000000004', '赵六', '1', '01', '1990-12-31', '01', '510105199012314567', '', '', '', '');

INSERT INTO InsuredInsuInfo (psn_no, insutype, psn_type, psn_insu_stas, psn_insu_date, paus_insu_date, cvlserv_flag, insuplc_admdvs, emp_name, balc) VALUES
    ('51000000000001', '310', '11', '1', '2005-07-01', '', '0', '510100', '成都锦江电子科技有限公司', 1250.50),
    ('51000000000001', '390', '11', '2', '2001-01-01', '2005-06-30', '0', '510100', '', 0),
    ('51000000000002', '390', '11', '1', '2010-01-01', '', '0', '510100', '', 0),
    ('23990000000003', '310', '21', '1', '1990-09-01', '', '1', '239900', '黑龙江省农垦总局', 3680.00),
    ('51000000000004', '310', '11', '1', '2015-03-01', '', '0', '510100', '成都天府软件园有限公司', 860.20);

INSERT INTO InsuredIdetInfo (psn_no, psn_idet_type, psn_type_lv, memo, begntime, endtime) VALUES
    ('51000000000001', '2302', '1', '', '2018-01-01 00:00:00', '2099-12-31 00:00:00'),
    ('51000000000002', '2201', '2', '低保', '2020-01-01 00:00:00', '2099-12-31 00:00:00');

-- Centre dictionary of the person information's codes
INSERT INTO CentreDict (Type, Value, Label, ParentValue, Sort, ValiFlag, CreateTime, UpdateDate) VALUES
    ('psn_cert_type', '01',   '居民身份证', '', 1, '1', '2024-01-01 00:00:00', '2024-01-01'),
    ('naty',          '01',   '汉族',       '', 1, '1', '2024-01-01 00:00:00', '2024-01-01'),
    ('naty',          '02',   '蒙古族',     '', 2, '1', '2024-01-01 00:00:00', '2024-01-01'),
    ('psn_insu_stas', '1',    '正常参保',   '', 1, '1', '2024-01-01 00:00:00', '2024-01-01'),
    ('psn_insu_stas', '2',    '暂停参保',   '', 2, '1', '2024-01-01 00:00:00', '2024-01-01'),
    ('cvlserv_flag',  '0',    '否',         '', 1, '1', '2024-01-01 00:00:00', '2024-01-01'),
    ('cvlserv_flag',  '1',    '是',         '', 2, '1', '2024-01-01 00:00:00', '2024-01-01'),
    ('psn_idet_type', '2201', '低保对象',   '', 1, '1', '2024-01-01 00:00:00', '2024-01-01'),
    ('psn_idet_type', '2302', '优抚对象',   '', 2, '1', '2024-01-01 00:00:00', '2024-01-01');

-- The hospital downloaded the centre dictionary before (IRIS InsuDict)
INSERT OR IGNORE INTO InsuDict (Type, Value, Label, ParentValue, ValiFlag)
SELECT Type, Value, Label, ParentValue, ValiFlag FROM CentreDict ORDER BY ID;

-- HIS patients (named as insured) and their inpatient visits 20001..20005 (张三 has two), each with four diagnoses
-- and 56 fees: eight items in turn, the eighth (a syringe) not mapped to the insurance catalogue.
INSERT INTO HisPatient (PatID, patName, patSex, patBirthdate, naty, credCode, credNo) VALUES
    (1001, '李四', '女', '1975-05-20', '汉族', '01', '510104197505202345'),
    (1002, '张三', '男', '1980-01-01', '汉族', '01', '510101198001011234'),
    (1003, '赵六', '男', '1990-12-31', '汉族', '01', '510105199012314567'),
    (1004, '王五', '男', '1968-03-15', '蒙古族', '01', '230103196803153456');

INSERT INTO HisAdm (admID, PatID, begntime, ipt_no, medrcdno, atddr_no, chfpdr_name, adm_diag_dscr, adm_dept_codg, adm_dept_name, adm_bed,
                    wardarea_codg, dscg_maindiag_code, dscg_maindiag_name, main_cond_dscr, coner_name, tel)
SELECT 20000 + n, 1000 + p, '2024-06-0' || n || ' 08:30:00', 'ZY2024' || n, 'BA00' || n, 'D001', '王医生', '双眼视物模糊', 'A10', '眼科',
       n || '床', 'W01', 'H25.900', '年龄相关性白内障', '视力下降半年', '家属', '1380000000' || n
FROM (SELECT 1 AS n, 1 AS p UNION ALL SELECT 2, 2 UNION ALL SELECT 3, 3 UNION ALL SELECT 4, 4 UNION ALL SELECT 5, 2);

INSERT INTO HisDiagnose (admID, diag_type, diaTypeCode, maindiag_flag, diag_code, diag_name, diag_dept, dise_dor_no, dise_dor_name, diag_time)
SELECT admID, t, c, m, code, nm, '眼科', 'D001', '王医生', begntime
FROM HisAdm, (SELECT '1' AS t, 'OPD' AS c, '1' AS m, 'H25.900' AS code, '年龄相关性白内障' AS nm
              UNION ALL SELECT '2', 'OPD', '0', 'H52.100', '近视'
              UNION ALL SELECT '1', 'ADD', '1', 'H25.900', '年龄相关性白内障'
              UNION ALL SELECT '2', 'ADD', '0', 'H40.100', '原发性开角型青光眼')
ORDER BY admID;

INSERT INTO HisFee (admID, itemCode, itemDesc, itemType, spec, unit, pric, cnt, fee_ocur_time, bilg_dept_codg, bilg_dept_name, bilg_dr_codg, bilg_dr_name)
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 56),
items(k, code, nm, tp, spec, unit, pric) AS (VALUES
    (0, 'ZYF001', '阿莫西林胶囊',         'drugs',       '0.25g*24粒', '盒', 12.50),
    (1, 'ZYF002', '左氧氟沙星滴眼液',     'drugs',       '5ml:24.4mg', '支', 18.60),
    (2, 'ZYF003', '玻璃酸钠滴眼液',       'drugs',       '0.3%*5ml',   '支', 35.20),
    (3, 'ZYF004', '复方托吡卡胺滴眼液',   'drugs',       '5ml',        '支', 22.40),
    (4, 'ZYF005', '人工晶状体(单焦点)',   'consumables', '折叠式',     '片', 1800.00),
    (5, 'ZYF006', '粘弹剂',               'consumables', '1.0ml',      '支', 320.00),
    (6, 'ZYF007', '囊袋张力环',           'consumables', '12mm',       '个', 650.00),
    (7, 'ZYF008', '一次性使用无菌注射器', 'consumables', '5ml',        '支', 0.80))
SELECT admID, code, nm, tp, spec, unit, pric, 1 + i % 3, datetime(begntime, '+' || (i / 8) || ' days'), 'A10', '眼科', 'D001', '王医生'
FROM HisAdm, n JOIN items ON k = (i - 1) % 8 ORDER BY admID, i;

-- IRIS: the hospital's mapping of those HIS items to the insurance catalogue (interface 8)
INSERT INTO InsuMapping (HospitalDr, InterfaceDr, HISCode, HISName, State, HisType, HisTypeName, InsuCode, InsuName, UpdateDate, UpdateUserID) VALUES
    (50, 8, 'ZYF001', '阿莫西林胶囊',       '1', 1, '药品', 'XA01AAA0001', '阿莫西林胶囊1',       '2024-05-01 00:00:00', 'admin'),
    (50, 8, 'ZYF002', '左氧氟沙星滴眼液',   '1', 1, '药品', 'XA01AAA0003', '左氧氟沙星滴眼液3',   '2024-05-01 00:00:00', 'admin'),
    (50, 8, 'ZYF003', '玻璃酸钠滴眼液',     '1', 1, '药品', 'XA01AAA0004', '玻璃酸钠滴眼液4',     '2024-05-01 00:00:00', 'admin'),
    (50, 8, 'ZYF004', '复方托吡卡胺滴眼液', '1', 1, '药品', 'XA01AAA0007', '复方托吡卡胺滴眼液7', '2024-05-01 00:00:00', 'admin'),
    (50, 8, 'ZYF005', '人工晶状体(单焦点)', '1', 3, '材料', 'C0101010001', '人工晶状体(单焦点)', '2024-05-01 00:00:00', 'admin'),
    (50, 8, 'ZYF006', '粘弹剂',             '1', 3, '材料', 'C0101010003', '粘弹剂',             '2024-05-01 00:00:00', 'admin'),
    (50, 8, 'ZYF007', '囊袋张力环',         '1', 3, '材料', 'C0101010004', '囊袋张力环',         '2024-05-01 00:00:00', 'admin');
