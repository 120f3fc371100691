TRUNCATE sl_Magazyn, sl_GrupaTw, sl_CechaTw, sl_StawkaVAT, tw__Towar, tw_Cena, tw_CechaTw, tw_Stan, tw_Parametr, adr_Historia, dok__Dokument, dok_MagRuch, dok_MagWart, adr__Ewid, nz__Finanse;
INSERT INTO adr__Ewid (adr_Id, adr_TypAdresu, adr_IdObiektu, adr_NazwaPelna, adr_NIP) VALUES (1, 8, 1, E'Firma\r\nTestowa', '111-222-33-44');
INSERT INTO sl_Magazyn VALUES (1, 'A', 'Główny', 1), (2, 'B', 'Drugi', 0);
INSERT INTO sl_GrupaTw VALUES (1, 'G1'), (2, 'G2');
INSERT INTO sl_CechaTw VALUES (1, 'C1'), (2, 'C2');
INSERT INTO sl_StawkaVAT VALUES (1, '23', 23), (2, '22', 22), (3, '8', 8);
INSERT INTO tw_Parametr (twp_NazwaCeny1, twp_NazwaCeny2, twp_NazwaCeny3, twp_Nazwa1, twp_Nazwa3) VALUES ('Detal', 'Hurt', 'Spec', 'Kolor', 'Kraj');
INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_JednMiary, tw_PKWiU, tw_SWW, tw_IdVatSp, tw_IdVatZak, tw_IdGrupa, tw_Rodzaj, tw_Zablokowany, tw_Opis, tw_Pole1, tw_Pole3) VALUES
	(1, 'A1', 'Alfa', 'szt.', '', 'S1', 1, 1, 1, 1, 0, 'pierwszy', 'czerwony', 'PL'),
	(2, 'B2', 'Beta', 'kg', '', '', 2, 2, 1, 1, 0, '', 'zielony', 'DE'),
	(3, 'C3', 'Gamma', 'usł.', '11.11', '', 1, 1, 2, 2, 0, '', '', ''),
	(4, 'D4', 'Delta', 'szt.', '22.22', '', 1, 1, 2, 4, 0, '', '', ''),
	(5, 'E5', 'Epsilon', 'szt.', '33.33', '', 1, 1, 1, 1, 1, '', '', ''),
	(6, 'F6', 'Fi', 'kpl.', '44.44', '', 3, 3, 2, 8, 0, '', 'czerwony', '');
INSERT INTO tw_Cena (tc_IdTowar, tc_CenaNetto0, tc_CenaBrutto0, tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_CenaNetto3, tc_CenaBrutto3) VALUES
	(1, 8, 9.84, 10, 12.30, 9, 11.07, 0, 0),
	(2, 20, 24.40, 25, 30.50, 22, 26.84, 21, 25.62),
	(3, 40, 49.20, 50, 61.50, 45, 55.35, 42, 51.66),
	(4, 4, 4.92, 5, 6.15, 4.5, 5.54, 4.2, 5.17),
	(5, 1, 1.23, 2, 2.46, 1.5, 1.85, 1.2, 1.48),
	(6, 30, 32.40, 36, 38.88, 33, 35.64, 32, 34.56);
INSERT INTO tw_CechaTw VALUES (1, 1), (6, 1), (2, 2);
INSERT INTO tw_Stan VALUES (1, 1, 15), (2, 1, 4.5), (3, 1, 1), (4, 1, 7), (5, 1, 2), (6, 1, 3), (1, 2, 9);
INSERT INTO adr_Historia VALUES (1, 'Dostawca Jeden'), (2, 'Dostawca Dwa');
INSERT INTO dok__Dokument VALUES (11, 1, 'PZ 11', 1, CURRENT_DATE), (12, 1, 'PZ 12', 2, CURRENT_DATE - 40);
INSERT INTO dok_MagRuch VALUES
	(101, 1, 1, 1001, 11, CURRENT_DATE, 10),
	(102, 1, 1, 1002, 12, CURRENT_DATE - 40, 5),
	(103, 2, 1, 1003, 11, CURRENT_DATE, 4.5),
	(104, 6, 1, 1004, 11, CURRENT_DATE, 3),
	(105, 1, 2, 1005, 11, CURRENT_DATE, 9),
	(106, 2, 1, 1006, 11, CURRENT_DATE, 0);
INSERT INTO dok_MagWart VALUES
	(1, 1001, CURRENT_DATE - 1, 5), (2, 1001, CURRENT_DATE, 6), (3, 1002, CURRENT_DATE - 40, 7),
	(4, 1003, CURRENT_DATE, 16), (5, 1004, CURRENT_DATE, 24), (6, 1005, CURRENT_DATE, 6.5), (7, 1006, CURRENT_DATE, 1);
