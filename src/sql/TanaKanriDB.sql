-- 棚卸管理システムのデータベース（TanaKanriDB.sdf）の表
-- 数量・金額は numeric(18,2)、日付は datetime、コードは先頭の 0 を残す nvarchar
-- 作業用テーブルの no は SQL Server Compact の IDENTITY (1,1) にあたる連番

CREATE TABLE m_code (
    bunrui nvarchar(3) NOT NULL,
    code nvarchar(10) NOT NULL,
    meisyo nvarchar(100),
    PRIMARY KEY (bunrui, code)
);

CREATE TABLE m_syohin (
    syohin_cd nvarchar(10) NOT NULL PRIMARY KEY,
    jan_cd nvarchar(13),
    syohin_name nvarchar(100),
    group_cd nvarchar(10),
    nisugata_cd nvarchar(10),
    zaiko_suryou numeric(18,2),
    genka numeric(18,2),
    tekisei_zaiko_suryou numeric(18,2),
    tanaoroshi_bi datetime,
    saisyu_zaiko_hendou_bi datetime,
    data_sakusei_bi datetime,
    data_koushin_bi datetime
);

CREATE TABLE t_nyuka (
    no int NOT NULL PRIMARY KEY,
    syohin_cd nvarchar(10),
    jan_cd nvarchar(13),
    syohin_name nvarchar(100),
    zaiko_suryou numeric(18,2),
    nyuka_suryou numeric(18,2),
    nyuka_bi datetime
);

CREATE TABLE t_syukka (
    no int NOT NULL PRIMARY KEY,
    syohin_cd nvarchar(10),
    jan_cd nvarchar(13),
    syohin_name nvarchar(100),
    zaiko_suryou numeric(18,2),
    syukka_suryou numeric(18,2),
    syukka_bi datetime
);

CREATE TABLE t_tanaoroshi (
    no int NOT NULL PRIMARY KEY,
    syohin_cd nvarchar(10),
    jan_cd nvarchar(13),
    syohin_name nvarchar(100),
    zaiko_suryou numeric(18,2),
    tanaoroshi_suryou numeric(18,2),
    tanaoroshi_bi datetime
);

CREATE TABLE w_zaiko_tanaoroshi_list (
    no INTEGER PRIMARY KEY AUTOINCREMENT,
    syohin_cd nvarchar(10),
    jan_cd nvarchar(13),
    syohin_name nvarchar(100),
    group_cd nvarchar(10),
    nisugata_cd nvarchar(10),
    zaiko_suryou numeric(18,2),
    genka numeric(18,2),
    tekisei_zaiko_suryou numeric(18,2),
    tanaoroshi_bi datetime,
    saisyu_zaiko_hendou_bi datetime,
    data_sakusei_bi datetime,
    data_koushin_bi datetime
);

CREATE TABLE w_barcode_list (
    no INTEGER PRIMARY KEY AUTOINCREMENT,
    syohin_cd nvarchar(10),
    jan_cd nvarchar(13),
    syohin_name nvarchar(100),
    group_cd nvarchar(10),
    nisugata_cd nvarchar(10),
    zaiko_suryou numeric(18,2),
    genka numeric(18,2),
    tekisei_zaiko_suryou numeric(18,2),
    tanaoroshi_bi datetime,
    saisyu_zaiko_hendou_bi datetime,
    data_sakusei_bi datetime,
    data_koushin_bi datetime,
    barcode_picture_path nvarchar(255)
);

CREATE TABLE w_qr_code_list (
    no INTEGER PRIMARY KEY AUTOINCREMENT,
    syohin_cd nvarchar(10),
    jan_cd nvarchar(13),
    syohin_name nvarchar(100),
    group_cd nvarchar(10),
    nisugata_cd nvarchar(10),
    zaiko_suryou numeric(18,2),
    genka numeric(18,2),
    tekisei_zaiko_suryou numeric(18,2),
    tanaoroshi_bi datetime,
    saisyu_zaiko_hendou_bi datetime,
    data_sakusei_bi datetime,
    data_koushin_bi datetime,
    qr_code_picture_path nvarchar(255)
);

-- コード名称の分類（CSV入力が名称からコードを探すときに使う）
INSERT INTO m_code (bunrui, code, meisyo) VALUES ('000', '100', 'グループ');
INSERT INTO m_code (bunrui, code, meisyo) VALUES ('000', '101', '荷姿');
