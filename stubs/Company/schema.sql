-- STAND-IN: the accounting system's company database (SQL Server), as a SQLite schema with only the
-- tables and columns that the program's SQL and the programming-interface stand-in name.
create table prm (ftgnamn varchar(50), orgnr varchar(15));
create table prm2 (moms1 int, moms2 int, moms3 int, moms4 int);
-- Users of the programming interface, and the SQL Server logins that the OLE DB stand-in checks.
create table anv (anvid varchar(20), loesen varchar(20));
create table sqllogin (name varchar(50), password varchar(50));
create table lev (levnr varchar(20) primary key, namn varchar(50), orgnr varchar(15), postadr varchar(50), postadr2 varchar(50),
  postnr varchar(10), ort varchar(30), land varchar(30), tel varchar(20), tel2 varchar(20), mbtel varchar(20), fax varchar(20),
  bgiro varchar(20), pgiro varchar(20), epost varchar(60), inaktiv bit);
create table levfkt (loepnr int primary key, levnr varchar(20), fkt_nr varchar(20), ocr varchar(30), pgiro varchar(20), bgiro varchar(20),
  kundnr varchar(20), fdatum datetime, ffdatum datetime, valutakod varchar(3), vkurs decimal, fkt_typ varchar(1), total decimal,
  saldo decimal, paavaeg decimal, momsbel decimal, frakt decimal, lagerfoer bit, fattest varchar(20), attest bit, makul bit,
  projekt varchar(20), resenh varchar(20), anm1 varchar(60), anm2 varchar(60), anm3 varchar(60), venhet varchar(20),
  koppl_dok varchar(20), dokument varchar(60), edidoknr varchar(20), koppl_edi varchar(20), koppl_spec varchar(20),
  betalning varchar(20), bilaga varchar(20), autogiro bit, betspaerr bit, traninfo varchar(60), utyp varchar(5), lokalanm varchar(250));
create table levfktrad (doknr int, radnr int, dat datetime, makul bit, typ varchar(2), sign varchar(10), artnr varchar(20),
  levartnr varchar(20), antut_fl bit, antal1 decimal, antal2 decimal, antal3 decimal, pris_st_i decimal, frakt_st_i decimal,
  pris_st_v decimal, pris2 decimal, kredit_fl bit, belopp_v decimal, belopp_i decimal, konto varchar(10), resenh varchar(20),
  projekt varchar(20), txt varchar(60), enhet varchar(10), radtyp varchar(2), koppl_typ varchar(2), koppl_dok varchar(20),
  koppl_rad varchar(10), res_typ varchar(2), koppl_dok2 varchar(20), koppl_rad2 varchar(10), edi varchar(20));
-- Requirement codes for project and profit centre: A always, O often, S seldom, E not allowed.
create table konto (konto varchar(10), aar_id varchar(10), txt varchar(60), ej_aktivt bit, ar int, ktyp varchar(2),
  subkonto varchar(1), projektkrav varchar(1), resenhkrav varchar(1));
create table bokfaar (aar_id varchar(10), boerjan datetime, slut datetime);
create table resenh (resenh varchar(20), namn varchar(50), aar_id varchar(10));
create table projekt (projekt varchar(20) primary key, namn varchar(50), ansvarig varchar(20), boerjan datetime, slut datetime,
  avslutat datetime, avslutatx bit);
create table saeljare (saeljare varchar(10), namn varchar(50));
create table EDI (LF_LOEPNR int, FILENAME varchar(120), DOKUMENT varchar(120), DOKTYP varchar(10));
-- Document links: status 0 new, 1 validated, -1 failed; flag 4 document available, 5 title.
create table doklank (loepnr int, dokument varchar(250), status int, flagga int);
