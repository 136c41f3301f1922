-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Seed data of the Directory area (after seed.sql).

-- HIS charge items of the HIS's own hospital 2 (the hospID the HIS passes, which BasicData asks the HIS with):
-- 55 drugs, 3 diagnoses, 3 consumables
INSERT INTO HisItem (itemCode, itemDesc, type, spec, unit, price, HospitalDr)
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 55)
SELECT printf('BDY%04d', i), '基础数据药品' || i, 'drugs', '10mg*' || i || '片', '盒', 5 + i, 2 FROM n;

INSERT INTO HisItem (itemCode, itemDesc, type, spec, unit, price, HospitalDr) VALUES
    ('BDZ0001', '老年性白内障', 'diagnosi', '', '', 0, 2),
    ('BDZ0002', '开角型青光眼', 'diagnosi', '', '', 0, 2),
    ('BDZ0003', '视网膜脱离', 'diagnosi', '', '', 0, 2),
    ('BDH0001', '人工晶状体', 'consumables', '折叠式', '片', 1800.00, 2),
    ('BDH0002', '粘弹剂', 'consumables', '1.0ml', '支', 320.00, 2),
    ('BDH0003', '囊袋张力环', 'consumables', '12mm', '个', 650.00, 2);

-- Centre detail (1360 / 1365 / 1364) of one drug (1301), one medical service (1305) and one consumable (1306)
INSERT INTO CentreHilist (hilist_code, list_type, med_chrgitm_type, chrgitm_lv, lmt_used_flag, begndate, enddate, insu_admdvs) VALUES
    ('XA01AAA0003', '101', '09', '01', '0', '2021-01-01', '2099-12-31', '510100'),
    ('310300001',   '201', '03', '01', '0', '2021-01-01', '2099-12-31', '510100'),
    ('C0101010001', '301', '08', '02', '1', '2021-01-01', '2099-12-31', '510100');

INSERT INTO CentreLmtpric (hilist_code, hilist_lmtpric_type, overlmt_dspo_way, begndate, enddate, hilist_pric_uplmt_amt, insu_admdvs, poolarea_no, vali_flag, rid, updt_time) VALUES
    ('XA01AAA0003', '3', '1', '2019-01-01', '2020-12-31', 21.00,   '510100', '510100', '1', 'LP0001', '2019-01-01 00:00:00'),
    ('XA01AAA0003', '3', '1', '2021-01-01', '2099-12-31', 18.50,   '510100', '510100', '1', 'LP0002', '2021-01-01 00:00:00'),
    ('310300001',   '3', '1', '2021-01-01', '2099-12-31', 6.00,    '510100', '510100', '1', 'LP0003', '2021-01-01 00:00:00'),
    ('C0101010001', '1', '2', '2021-01-01', '2099-12-31', 2000.00, '510100', '510100', '1', 'LP0004', '2021-01-01 00:00:00'),
    ('C0101010001', '3', '1', '2021-01-01', '2099-12-31', 1500.00, '510100', '510100', '1', 'LP0005', '2021-01-01 00:00:00');

INSERT INTO CentreSelfpay (hilist_code, selfpay_prop_psn_type, selfpay_prop_type, begndate, enddate, selfpay_prop, insu_admdvs, vali_flag) VALUES
    ('XA01AAA0003', '1', '1', '2021-01-01', '2099-12-31', 0.00, '510100', '1'),
    ('310300001',   '1', '1', '2021-01-01', '2099-12-31', 0.10, '510100', '1'),
    ('C0101010001', '1', '1', '2021-01-01', '2099-12-31', 0.30, '510100', '1'),
    ('C0101010001', '2', '1', '2021-01-01', '2099-12-31', 0.20, '510100', '1');
