-- Stand-in for the company database of Comarch ERP Optima (SQL Server there, PostgreSQL here):
-- only the tables that the program and Optima's stand-in touch, in schema cdn.
create schema cdn;

create table cdn.KodyCN (
  KCN_KCNID serial primary key,
  KCN_Kod varchar(10) not null,
  KCN_Opis varchar(255)
);
insert into cdn.KodyCN (KCN_Kod, KCN_Opis) values
  ('61091000', 'T-shirty z bawełny'),
  ('62034231', 'Spodnie z bawełny, z denimu'),
  ('64039900', 'Obuwie ze skóry'),
  ('42022100', 'Torebki ze skóry'),
  ('85176200', 'Urządzenia do transmisji danych');

create table cdn.IntrastatNag (
  ISN_ISNID serial primary key,
  ISN_Typ int not null,
  ISN_Rodzaj int not null,
  ISN_Automatyczna int not null,
  ISN_Rok int not null,
  ISN_Miesiac int not null
);

create table cdn.IntrastatElem (
  ISE_ISEID serial primary key,
  ISE_ISNID int not null references cdn.IntrastatNag,
  ISE_Lp int not null,
  ISE_KCNID int references cdn.KodyCN,
  ISE_RodzajTransakcji varchar(2),
  ISE_MasaNetto decimal(15, 3),
  ISE_IloscJMUzup decimal(15, 3),
  ISE_Kraj varchar(2),
  ISE_WartoscNetto decimal(15, 2),
  ISE_NumerIdentKnt varchar(40)
);
