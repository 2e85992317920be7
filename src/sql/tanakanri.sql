-- Android端末と受け渡すデータファイル（tanakanri.db）の表
-- 端末が棚卸の結果を t_tanaoroshi に入れて up_tanakanri.db として返す

CREATE TABLE m_syohin (
    syohin_cd TEXT,
    jan_cd TEXT,
    syohin_name TEXT,
    group_name TEXT,
    nisugata_name TEXT,
    zaiko_suryou NUMERIC,
    genka NUMERIC,
    tekisei_zaiko_suryou NUMERIC,
    jitsu_zaiko_suryou NUMERIC,
    tanaoroshi_bi TEXT,
    tanaoroshi_flag TEXT
);

CREATE TABLE m_code (
    bunrui TEXT,
    code TEXT,
    meisyo TEXT
);

CREATE TABLE m_settei (
    id TEXT,
    host_ip TEXT,
    setuzoku_id TEXT,
    setuzoku_password TEXT,
    kyoyu_folder TEXT,
    sd_card_hozonsaki TEXT
);

CREATE TABLE t_tanaoroshi (
    no INTEGER,
    syohin_cd TEXT,
    jan_cd TEXT,
    syohin_name TEXT,
    zaiko_suryou NUMERIC,
    tanaoroshi_suryou NUMERIC,
    tanaoroshi_bi TEXT
);
