-- Sample data for the start command: one company with an unlicensed tax number, deliveries dated from today.
INSERT INTO adr__Ewid (adr_Id, adr_TypAdresu, adr_IdObiektu, adr_NazwaPelna, adr_NIP) VALUES (1, 8, 1, 'Hurtownia Przykładowa Sp. z o.o.', '123-456-32-18');
INSERT INTO sl_Magazyn VALUES (1, 'MAG', 'Magazyn główny', 1), (2, 'SKL', 'Sklep', 0);
INSERT INTO sl_GrupaTw VALUES (1, 'Artykuły biurowe'), (2, 'Narzędzia');
INSERT INTO sl_CechaTw VALUES (1, 'Promocja'), (2, 'Nowość');
INSERT INTO sl_StawkaVAT VALUES (1, '23', 23), (2, '8', 8), (3, '0', 0);
INSERT INTO tw_Parametr (twp_NazwaCeny1, twp_NazwaCeny2, twp_NazwaCeny3, twp_Nazwa1, twp_Nazwa2) VALUES ('Detaliczna', 'Hurtowa', 'Specjalna', 'Kolor', 'Producent');
INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_JednMiary, tw_PKWiU, tw_SWW, tw_IdVatSp, tw_IdVatZak, tw_IdGrupa, tw_Rodzaj, tw_Zablokowany, tw_Opis, tw_Pole1, tw_Pole2) VALUES
	(1, 'DLG-001', 'Długopis niebieski', 'szt.', '32.99.12', '', 1, 1, 1, 1, 0, 'Długopis żelowy', 'niebieski', 'Biuromax'),
	(2, 'ZSZ-A4', 'Zeszyt A4 w kratkę', 'szt.', '', '', 2, 2, 1, 1, 0, '', 'zielony', 'Papirus'),
	(3, 'MLT-500', 'Młotek 500 g', 'szt.', '25.73.30', '', 1, 1, 2, 1, 0, 'Trzonek drewniany', '', 'Kowal'),
	(4, 'USL-TRN', 'Transport', 'usł.', '', '', 1, 1, NULL, 2, 0, '', '', ''),
	(5, 'PAL-EUR', 'Paleta EUR', 'szt.', '16.24.11', '', 1, 1, 2, 4, 0, '', '', ''),
	(6, 'KPL-BIU', 'Zestaw biurowy', 'kpl.', '', '', 1, 1, 1, 8, 0, '', '', ''),
	(7, 'KLK-OLD', 'Kalkulator (wycofany)', 'szt.', '26.20.11', '', 1, 1, 1, 1, 1, '', 'czarny', 'Biuromax');
INSERT INTO tw_Cena (tc_IdTowar, tc_CenaNetto0, tc_CenaBrutto0, tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_CenaNetto3, tc_CenaBrutto3) VALUES
	(1, 2.00, 2.46, 3.00, 3.69, 2.50, 3.08, 2.20, 2.71),
	(2, 4.00, 4.32, 6.00, 6.48, 5.00, 5.40, 4.50, 4.86),
	(3, 20.00, 24.60, 35.00, 43.05, 30.00, 36.90, 28.00, 34.44),
	(4, 0, 0, 50.00, 61.50, 45.00, 55.35, 40.00, 49.20),
	(5, 30.00, 36.90, 40.00, 49.20, 35.00, 43.05, 33.00, 40.59),
	(6, 15.00, 18.45, 25.00, 30.75, 20.00, 24.60, 18.00, 22.14),
	(7, 20.00, 24.60, 30.00, 36.90, 25.00, 30.75, 22.00, 27.06);
INSERT INTO tw_CechaTw VALUES (3, 1), (1, 2);
INSERT INTO tw_Stan VALUES (1, 1, 120), (2, 1, 40), (3, 1, 8), (5, 1, 12), (6, 1, 5), (7, 1, 2), (1, 2, 30);
INSERT INTO adr_Historia VALUES (1, 'Biuromax S.A.'), (2, 'Kowal i Syn s.c.');
INSERT INTO dok__Dokument VALUES
	(1, 1, 'PZ 1/' || EXTRACT(YEAR FROM CURRENT_DATE), 1, CURRENT_DATE),
	(2, 1, 'PZ 2/' || EXTRACT(YEAR FROM CURRENT_DATE), 2, CURRENT_DATE - 3),
	(3, 1, 'PZ 3/' || EXTRACT(YEAR FROM CURRENT_DATE), 1, CURRENT_DATE - 40);
INSERT INTO dok_MagRuch VALUES
	(1, 1, 1, 1, 1, CURRENT_DATE, 100),
	(2, 2, 1, 2, 1, CURRENT_DATE, 40),
	(3, 3, 1, 3, 2, CURRENT_DATE - 3, 8),
	(4, 1, 1, 4, 3, CURRENT_DATE - 40, 20),
	(5, 5, 1, 5, 2, CURRENT_DATE - 3, 12),
	(6, 1, 2, 6, 1, CURRENT_DATE, 30);
INSERT INTO dok_MagWart VALUES
	(1, 1, CURRENT_DATE, 1.80), (2, 2, CURRENT_DATE, 3.50), (3, 3, CURRENT_DATE - 3, 18.00),
	(4, 4, CURRENT_DATE - 40, 1.70), (5, 5, CURRENT_DATE - 3, 28.00), (6, 6, CURRENT_DATE, 1.80);
INSERT INTO nz__Finanse VALUES (CURRENT_DATE - 1);
