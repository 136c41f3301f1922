-- Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
-- Seed data of the Print area: stored settlements (OccurTime 2024-03) of hospital 50 for the settlement checklist.
-- Visit 24031 has one settlement, visit 24032 two, visit 24033 none, visit 24034 one cancelled (ValidFlag 0) and one valid.

INSERT INTO BS_MedInsuSettlement (Hospital_Dr, Interface_Dr, Adm_Dr, AdmType, MdtrtID, SettlementID, PsnNo, PsnName, CertNO, BillType, ValidFlag,
    OccurTime, InsuranceType, MedicalType, PersonType, ClearingType, ClearingOrgan, ClearingWay, InsuranceAreaCode, insuplc_admdvs,
    Sumamt, FullOwnPayAmount, OverLimitAmount, PreSelfPayAmount, InscpScpAmt, FundPaySumamt, AccountPaySumamt, PersonCashPay, BalcAfter,
    UpdateUserID, UpdateDate) VALUES
    (50, 8, 24031, 1, 'MD2403100001', 'SL2403100001', 'P24030001', '打印甲', '510101199001010011', 1, 1,
     '2024-03-05 09:30:00', '310', '11', '11', '11', '0', '1', '510100', '510100',
     128.50, 10.00, 0.00, 8.50, 110.00, 77.00, 20.00, 31.50, 480.00, '1001', '2024-03-05 09:30:00'),
    (50, 8, 24032, 2, 'MD2403200001', 'SL2403200001', 'P24030002', '打印乙', '510101198502020022', 1, 1,
     '2024-03-12 10:00:00', '310', '21', '11', '21', '0', '1', '510100', '510100',
     3560.00, 200.00, 60.00, 100.00, 3200.00, 2560.00, 300.00, 700.00, 1200.00, '1001', '2024-03-12 10:00:00'),
    (50, 8, 24032, 2, 'MD2403200001', 'SL2403200002', 'P24030002', '打印乙', '510101198502020022', 1, 1,
     '2024-03-20 16:45:00', '310', '21', '11', '21', '0', '1', '510100', '510100',
     820.00, 20.00, 0.00, 30.00, 770.00, 616.00, 100.00, 104.00, 1100.00, '1001', '2024-03-20 16:45:00'),
    (50, 8, 24034, 1, 'MD2403400001', 'SL2403400001', 'P24030004', '打印丁', '510101199203030033', 1, 0,
     '2024-03-25 08:40:00', '310', '11', '11', '11', '0', '1', '510100', '510100',
     66.00, 0.00, 0.00, 6.00, 60.00, 42.00, 10.00, 14.00, 300.00, '1001', '2024-03-25 08:40:00'),
    (50, 8, 24034, 1, 'MD2403400001', 'SL2403400002', 'P24030004', '打印丁', '510101199203030033', 1, 1,
     '2024-03-25 09:10:00', '310', '11', '11', '11', '0', '1', '510100', '510100',
     66.00, 0.00, 0.00, 6.00, 60.00, 42.00, 10.00, 14.00, 300.00, '1001', '2024-03-25 09:10:00');
