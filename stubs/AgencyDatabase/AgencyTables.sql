-- The older agency database's tables, with the columns the product import (ProductImport/DbOperation) reads. The
-- agency database stand-in applies this script to a new database file; the rows are the user's. Dates are written
-- 'YYYY-MM-DD HH:MM:SS', as the stand-in compares them with the dates a query passes.

-- Operators (Operatörler).
create table Turop (Kodu nvarchar(10), Adi nvarchar(100), Adr1 nvarchar(100), Adr2 nvarchar(100), Sehir nvarchar(50));

-- Regions (Bölgeler).
create table Bolge (KOD nvarchar(10), ADI nvarchar(100));

-- Hotels (Oteller): Bolge is the region code, Turu 'U' marks a product.
create table Otel (Otel nvarchar(10), Adi nvarchar(100), Bolge nvarchar(10), Kategori nvarchar(10), Tel1 nvarchar(30),
  Fax nvarchar(30), EMail nvarchar(100), Turu nvarchar(1));

-- Boards (Pansiyonlar).
create table Pansiyon (Kodu nvarchar(10), Tanim nvarchar(100));

-- Flights (Uçuşlar): Yon1 and Yon2 are the from and to region codes, GelDon 'D' a round trip.
create table Ucus (UcusNo nvarchar(20), Yon1 nvarchar(10), Yon2 nvarchar(10), GelDon nvarchar(1));

-- The products of a voucher, one row a product (summed by voucher and operator); Grup1 is the hotel code.
create table RezotelUrun (Voucher nvarchar(20), TurOp nvarchar(10), GirisTarihi datetime, CikisTarihi datetime,
  Grup1 nvarchar(20), Grup2 nvarchar(20), Grup3 nvarchar(20), Grup4 nvarchar(20), Grup5 nvarchar(20), Pans nvarchar(10),
  Yet smallint, Coc smallint, Beb smallint, OdaSayi smallint, RezNotu nvarchar(500));

-- The hotel rooms of a voucher, one row a room (Sira its order); Grup1 is the product's hotel code, Otel the room's.
create table RezOtel (Urun nvarchar(20), Voucher nvarchar(20), Turop nvarchar(10), GirisTarihi datetime,
  CikisTarihi datetime, Pans nvarchar(10), Otel nvarchar(10), SatTarihi datetime, Yet smallint, Coc smallint,
  Beb smallint, Grup1 nvarchar(20), Grup2 nvarchar(20), Grup3 nvarchar(20), Grup4 nvarchar(20), Grup5 nvarchar(20),
  Sira smallint, OdaSayi smallint, RezNotu nvarchar(500), DipNotu nvarchar(500), TrfNotu nvarchar(500),
  Crt_Date datetime, RezType smallint);

-- The guests of a voucher's product; GelYeri and DonYeri are the arrival and departure flight numbers.
create table MusteriUrun (Voucher nvarchar(20), Turop nvarchar(10), Unvan nvarchar(10), Adi nvarchar(100),
  Yasi smallint, GelYeri nvarchar(20), DonYeri nvarchar(20));

-- The guests of a voucher's rooms, by the room's Sira (RezSira).
create table RezMusV (Voucher nvarchar(20), Turop nvarchar(10), RezSira smallint, Unvan nvarchar(10),
  Adi nvarchar(100), Yasi smallint, GelYeri nvarchar(20), DonYeri nvarchar(20));
