-- Stand-in for the host ERP's SQL Server database: only the tables and columns that the add-on's SQL names.
CREATE TABLE sl_Magazyn (mag_Id int PRIMARY KEY, mag_Symbol varchar NOT NULL DEFAULT '', mag_Nazwa varchar NOT NULL DEFAULT '', mag_Glowny int NOT NULL DEFAULT 0);
CREATE TABLE sl_GrupaTw (grt_Id int PRIMARY KEY, grt_Nazwa varchar NOT NULL DEFAULT '');
CREATE TABLE sl_CechaTw (ctw_Id int PRIMARY KEY, ctw_Nazwa varchar NOT NULL DEFAULT '');
CREATE TABLE sl_StawkaVAT (vat_Id int PRIMARY KEY, vat_Nazwa varchar NOT NULL DEFAULT '', vat_Stawka numeric(19,4) NOT NULL DEFAULT 0);
CREATE TABLE tw__Towar (tw_Id int PRIMARY KEY, tw_Symbol varchar NOT NULL DEFAULT '', tw_Nazwa varchar NOT NULL DEFAULT '',
	tw_JednMiary varchar NOT NULL DEFAULT '', tw_PKWiU varchar NOT NULL DEFAULT '', tw_SWW varchar NOT NULL DEFAULT '',
	tw_IdVatSp int, tw_IdVatZak int, tw_IdGrupa int, tw_Rodzaj int NOT NULL DEFAULT 1, tw_Zablokowany int NOT NULL DEFAULT 0,
	tw_Opis varchar NOT NULL DEFAULT '', tw_Pole1 varchar NOT NULL DEFAULT '', tw_Pole2 varchar NOT NULL DEFAULT '',
	tw_Pole3 varchar NOT NULL DEFAULT '', tw_Pole4 varchar NOT NULL DEFAULT '', tw_Pole5 varchar NOT NULL DEFAULT '',
	tw_Pole6 varchar NOT NULL DEFAULT '', tw_Pole7 varchar NOT NULL DEFAULT '', tw_Pole8 varchar NOT NULL DEFAULT '');
CREATE TABLE tw_Cena (tc_IdTowar int PRIMARY KEY, tc_DataKursuWaluty timestamp,
	tc_CenaNetto0 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto0 numeric(19,4) NOT NULL DEFAULT 0,
	tc_CenaNetto1 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaNetto2 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaNetto3 numeric(19,4) NOT NULL DEFAULT 0,
	tc_CenaNetto4 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaNetto5 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaNetto6 numeric(19,4) NOT NULL DEFAULT 0,
	tc_CenaNetto7 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaNetto8 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaNetto9 numeric(19,4) NOT NULL DEFAULT 0,
	tc_CenaNetto10 numeric(19,4) NOT NULL DEFAULT 0,
	tc_CenaBrutto1 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto2 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto3 numeric(19,4) NOT NULL DEFAULT 0,
	tc_CenaBrutto4 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto5 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto6 numeric(19,4) NOT NULL DEFAULT 0,
	tc_CenaBrutto7 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto8 numeric(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto9 numeric(19,4) NOT NULL DEFAULT 0,
	tc_CenaBrutto10 numeric(19,4) NOT NULL DEFAULT 0,
	tc_Zysk1 numeric(19,4), tc_Zysk2 numeric(19,4), tc_Zysk3 numeric(19,4), tc_Zysk4 numeric(19,4), tc_Zysk5 numeric(19,4),
	tc_Zysk6 numeric(19,4), tc_Zysk7 numeric(19,4), tc_Zysk8 numeric(19,4), tc_Zysk9 numeric(19,4), tc_Zysk10 numeric(19,4),
	tc_Narzut1 numeric(19,4), tc_Narzut2 numeric(19,4), tc_Narzut3 numeric(19,4), tc_Narzut4 numeric(19,4), tc_Narzut5 numeric(19,4),
	tc_Narzut6 numeric(19,4), tc_Narzut7 numeric(19,4), tc_Narzut8 numeric(19,4), tc_Narzut9 numeric(19,4), tc_Narzut10 numeric(19,4),
	tc_Marza1 numeric(19,4), tc_Marza2 numeric(19,4), tc_Marza3 numeric(19,4), tc_Marza4 numeric(19,4), tc_Marza5 numeric(19,4),
	tc_Marza6 numeric(19,4), tc_Marza7 numeric(19,4), tc_Marza8 numeric(19,4), tc_Marza9 numeric(19,4), tc_Marza10 numeric(19,4));
CREATE TABLE tw_CechaTw (cht_IdTowar int, cht_IdCecha int);
CREATE TABLE tw_Stan (st_TowId int, st_MagId int, st_Stan numeric(19,4) NOT NULL DEFAULT 0);
CREATE TABLE tw_Parametr (
	twp_NazwaCeny1 varchar NOT NULL DEFAULT '', twp_NazwaCeny2 varchar NOT NULL DEFAULT '', twp_NazwaCeny3 varchar NOT NULL DEFAULT '',
	twp_NazwaCeny4 varchar NOT NULL DEFAULT '', twp_NazwaCeny5 varchar NOT NULL DEFAULT '', twp_NazwaCeny6 varchar NOT NULL DEFAULT '',
	twp_NazwaCeny7 varchar NOT NULL DEFAULT '', twp_NazwaCeny8 varchar NOT NULL DEFAULT '', twp_NazwaCeny9 varchar NOT NULL DEFAULT '',
	twp_NazwaCeny10 varchar NOT NULL DEFAULT '',
	twp_Nazwa1 varchar NOT NULL DEFAULT '', twp_Nazwa2 varchar NOT NULL DEFAULT '', twp_Nazwa3 varchar NOT NULL DEFAULT '',
	twp_Nazwa4 varchar NOT NULL DEFAULT '', twp_Nazwa5 varchar NOT NULL DEFAULT '', twp_Nazwa6 varchar NOT NULL DEFAULT '',
	twp_Nazwa7 varchar NOT NULL DEFAULT '', twp_Nazwa8 varchar NOT NULL DEFAULT '');
CREATE TABLE adr_Historia (adrh_Id int PRIMARY KEY, adrh_Nazwa varchar NOT NULL DEFAULT '');
CREATE TABLE dok__Dokument (dok_Id int PRIMARY KEY, dok_Typ int NOT NULL DEFAULT 0, dok_NrPelny varchar NOT NULL DEFAULT '',
	dok_OdbiorcaAdreshId int, dok_DataWyst timestamp);
CREATE TABLE dok_MagRuch (mr_Id int PRIMARY KEY, mr_TowId int, mr_MagId int, mr_SeriaId int, mr_DoId int, mr_Data timestamp,
	mr_Pozostalo numeric(19,4) NOT NULL DEFAULT 0);
CREATE TABLE dok_MagWart (mw_PozId int, mw_SeriaId int, mw_Data timestamp, mw_Cena numeric(19,4) NOT NULL DEFAULT 0);
CREATE TABLE adr__Ewid (adr_Id int PRIMARY KEY, adr_TypAdresu int NOT NULL DEFAULT 0, adr_IdObiektu int NOT NULL DEFAULT 0,
	adr_Symbol varchar NOT NULL DEFAULT '', adr_NazwaPelna varchar NOT NULL DEFAULT '', adr_NIP varchar NOT NULL DEFAULT '',
	adr_Skrytka varchar NOT NULL DEFAULT '', adr_Powiat varchar NOT NULL DEFAULT '', adr_Gmina varchar NOT NULL DEFAULT '',
	adr_Poczta varchar NOT NULL DEFAULT '', adr_Kod varchar NOT NULL DEFAULT '', adr_Telefon varchar NOT NULL DEFAULT '',
	adr_Faks varchar NOT NULL DEFAULT '', adr_NrLokalu varchar NOT NULL DEFAULT '');
CREATE TABLE nz__Finanse (nzf_Data timestamp);
