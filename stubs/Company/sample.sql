-- Sample company for the stand-in database. $COMPANY$ is replaced by the company folder's path.
insert into prm values ('Exempelbolaget AB', '556677-8899');
insert into prm2 values (25, 12, 6, 0);
insert into anv values ('ADMIN', 'hemligt');
insert into sqllogin values ('aol', 'sqlpass');

insert into lev values ('10', ' Kontorsvaror AB ', '556000-1111', 'Box 1', '', '111 11', 'Stockholm', 'Sverige', '08-111111', '', '070-1111111', '', '111-1111', '', 'order@kontorsvaror.example', 0);
insert into lev values ('20', 'Transport & Frakt HB', '969000-2222', 'Hamngatan 2', 'Port 3', '222 22', 'Göteborg', 'Sverige', '031-222222', '', '', '', '222-2222', '22 22 22-2', '', null);
insert into lev values ('30', 'Konsult Berg', '750101-3333', 'Bergsvägen 3', '', '333 33', 'Umeå', 'Sverige', '', '', '070-3333333', '', '', '', 'berg@konsult.example', 0);
insert into lev values ('40', 'Nedlagd Leverantör AB', '556000-4444', '', '', '', '', '', '', '', '', '', '', '', '', 1);

-- 999 lies before the profile's start number; 1002 is blocked for payment; 1003 is a credit invoice;
-- 1004 is cancelled; 1005 is exported already; 1006 is exported and then approved directly here.
insert into levfkt (loepnr, levnr, fkt_nr, ocr, kundnr, fdatum, ffdatum, valutakod, vkurs, fkt_typ, total, saldo, paavaeg, momsbel, frakt, lagerfoer, fattest, attest, makul, projekt, resenh, anm1, anm2, anm3, autogiro, betspaerr, lokalanm) values
 (999,  '10', 'F-0999', '9990', 'K-10', '2024-12-01', '2024-12-31', 'SEK', 1, 'F', 625, 625, 0, 125, 0, 0, 'EE', 0, 0, '', '', '', '', '', 0, 0, ''),
 (1001, '10', 'F-1001', '10010', 'K-10', '2025-01-15', '2025-02-14', 'SEK', 1, 'F', 1250, 1250, 0, 250, 0, 0, 'EE', 0, 0, 'P1', '10', '', '', '', 0, 0, ''),
 (1002, '20', 'F-1002', '10020', 'K-20', '2025-01-16', '2025-02-15', 'SEK', 1, 'F', 2500, 2500, 0, 500, 0, 0, 'LT', 0, 0, '', '20', '', '', '', 0, 1, ''),
 (1003, '30', 'K-1003', '', 'K-30', '2025-01-17', '2025-02-16', 'SEK', 1, 'K', 500, 500, 0, 100, 0, 0, 'EE', 0, 0, '', '', '', '', '', 0, 0, ''),
 (1004, '10', 'F-1004', '10040', 'K-10', '2025-01-18', '2025-02-17', 'SEK', 1, 'F', 100, 100, 0, 20, 0, 0, 'EE', 0, 1, '', '', '', '', '', 0, 0, ''),
 (1005, '20', 'F-1005', '10050', 'K-20', '2025-01-10', '2025-02-09', 'SEK', 1, 'F', 800, 800, 0, 160, 0, 0, 'LT', 0, 0, '', '', '', '', 'exporterad till attestonline', 0, 0, ''),
 (1006, '30', 'F-1006', '10060', 'K-30', '2025-01-11', '2025-02-10', 'SEK', 1, 'F', 400, 400, 0, 80, 0, 0, 'EE', 1, 0, '', '', '', '', 'exporterad till attestonline', 0, 0, '');

insert into levfktrad (doknr, radnr, dat, makul, typ, antal1, pris_st_i, belopp_i, belopp_v, konto, resenh, projekt, txt) values
 (999, 1, '2024-12-01', 0, 'F', 1, 500, 500, 500, '4010', '', '', 'Papper'),
 (1001, 1, '2025-01-15', 0, 'F', 10, 80, 800, 800, '4010', '10', 'P1', 'Pärmar'),
 (1001, 2, '2025-01-15', 0, 'F', 1, 200, 200, 200, '4010', '10', '', 'Pennor'),
 (1002, 1, '2025-01-16', 0, 'F', 1, 2000, 2000, 2000, '5010', '20', '', 'Frakt januari'),
 (1003, 1, '2025-01-17', 0, 'F', 1, 400, 400, 400, '4010', '', '', 'Kreditering konsulttimmar'),
 (1004, 1, '2025-01-18', 0, 'F', 1, 80, 80, 80, '4010', '', '', 'Makulerad'),
 (1005, 1, '2025-01-10', 0, 'F', 1, 640, 640, 640, '5010', '', '', 'Frakt december'),
 (1006, 1, '2025-01-11', 0, 'F', 1, 320, 320, 320, '4010', '', '', 'Rådgivning');

insert into konto values ('4010', '2025', 'Inköp varor', 0, 2025, 'K', '', 'A', 'O');
insert into konto values ('5010', '2025', 'Lokalhyra', 0, 2025, 'K', 'x', 'E', 'A');
insert into konto values ('2440', '2025', 'Leverantörsskulder', 0, 2025, 'S', '', 'E', 'E');
insert into konto values ('4090', '2025', 'Gamla inköp', 1, 2025, 'K', '', 'S', 'E');

insert into bokfaar values ('2024', '2024-01-01', '2024-12-31');
insert into bokfaar values ('2025', '2025-01-01', '2025-12-31');
insert into resenh values ('10', 'Försäljning', '2025');
insert into resenh values ('20', 'Administration', '2025');
insert into projekt values ('P1', 'Nytt kontor', 'EE', '2025-01-01 00:00:00', '2025-06-30 00:00:00', null, 0);
insert into projekt values ('P2', 'Mässa', 'LT', '2024-03-01', '2024-04-30', '2024-05-15', 1);
insert into saeljare values ('EE', 'Erik Exempelsson');
insert into saeljare values ('LT', 'Lisa Testsson');

insert into EDI values (1002, null, 'Invoice_5b2c7d4e-8f10-4a2b-9c3d-1e2f3a4b5c6d_2025_01_16T09_30_00_000.xml', 'Fakt');
insert into EDI values (1003, 'scan_1003.pdf', null, 'ScanFakt');
insert into doklank values (1001, '$COMPANY$/Dokument/avtal_1001.pdf', 1, 4);
insert into doklank values (1001, '$COMPANY$/Dokument/saknas.pdf', -1, 4);
