-- sample4suido.sql : 初期サンプルデータベース (csSuido4onsen.mdb の SQLite 版)
-- Build: sqlite3 sample4suido < sample4suido.sql
--
-- Conventions (see shared notes database.md):
--  * INTEGER = 整数 (id, 件数, 円, フラグ), DOUBLE = 実数 (指針, 単価, 税率), TEXT = 文字列,
--    DATETIME = 日付.  REAL is not used (Mono.Data.Sqlite would return Single).
--  * DATETIME values are always stored as text 'yyyy-MM-dd HH:mm:ss'.
--  * data.前検針日 ('MM/dd') and data.振替済日 ('yyyy/MM/dd' or '') are TEXT columns.
--  * Numeric columns default to 0 like Access number columns.

BEGIN TRANSACTION;

DROP TABLE IF EXISTS Moptions;
DROP TABLE IF EXISTS MyagoOthItem;
DROP TABLE IF EXISTS MareaTanto;
DROP TABLE IF EXISTS Mginko;
DROP TABLE IF EXISTS bankgroup;
DROP TABLE IF EXISTS Munit;
DROP TABLE IF EXISTS Mround;
DROP TABLE IF EXISTS Mryokinsyubetu;
DROP TABLE IF EXISTS Tryokin;
DROP TABLE IF EXISTS Mryokinsyubetu2;
DROP TABLE IF EXISTS Tryokin2;
DROP TABLE IF EXISTS MryokinsyubetuOnsen;
DROP TABLE IF EXISTS TryokinOnsen;
DROP TABLE IF EXISTS Tarea;
DROP TABLE IF EXISTS pre_jusyo2;
DROP TABLE IF EXISTS comment;
DROP TABLE IF EXISTS tenken;
DROP TABLE IF EXISTS haiso;
DROP TABLE IF EXISTS bomb_his;
DROP TABLE IF EXISTS cstminfo;
DROP TABLE IF EXISTS data;

------------------------------------------------------------------------
-- Moptions : 設定 (id=0 の 1 行). id は PRIMARY KEY (FormOptions の CommandBuilder 用)
-- 選択肢の列は FormOptions のコンボ項目と完全に一致させる (全角コロン '：')
------------------------------------------------------------------------
CREATE TABLE Moptions (
    id                INTEGER PRIMARY KEY,
    cstm_keta         INTEGER NOT NULL DEFAULT 4,     -- 顧客番号桁数 4..9
    bu_drive          TEXT    NOT NULL DEFAULT '',    -- バックアップドライブ
    zdrive            TEXT    NOT NULL DEFAULT '',    -- ハンディ転送ドライブ
    tax               DOUBLE  NOT NULL DEFAULT 1.10,  -- 消費税率 (1.10 = 10%)
    bill_trns_omit    TEXT    NOT NULL DEFAULT '0：省略しない',
    jpost             INTEGER NOT NULL DEFAULT 0,
    print_point       TEXT    NOT NULL DEFAULT '0：印字しない',
    calc_point        TEXT    NOT NULL DEFAULT '0：ガス料金のみ',
    per_point         INTEGER NOT NULL DEFAULT 0,
    nyukin_plan_month TEXT    NOT NULL DEFAULT '0：前月残＋今月分にする',
    yobi_zan_of_ippon DOUBLE  NOT NULL DEFAULT 0,
    plan_days         INTEGER NOT NULL DEFAULT 0,
    nengo_kanzan      INTEGER NOT NULL DEFAULT 0,
    pre_syohi_prn     TEXT    NOT NULL DEFAULT '1：印字する',
    print_other       TEXT    NOT NULL DEFAULT '0：印字しない',
    holdDataYear      INTEGER NOT NULL DEFAULT 2,     -- 検針データ保存年数 2..10
    holdHisYear       INTEGER NOT NULL DEFAULT 5,     -- 履歴保存年数 5..10
    genryo_tyosei     INTEGER NOT NULL DEFAULT 0,     -- 原料費調整 1=する
    tyosei_prn        INTEGER NOT NULL DEFAULT 0,
    tyosei_gaku       DOUBLE  NOT NULL DEFAULT 0,     -- 調整単価 (円/m3)
    tyosei_yokoku     DOUBLE  NOT NULL DEFAULT 0,
    syokai            INTEGER NOT NULL DEFAULT 0,     -- 0:照会しない 1:照会する
    tansyuku          INTEGER NOT NULL DEFAULT 0,
    wareki            INTEGER NOT NULL DEFAULT 0,
    omitDays          INTEGER NOT NULL DEFAULT 0,
    kihonJuryo        INTEGER NOT NULL DEFAULT 0,
    orderByPos        INTEGER NOT NULL DEFAULT 0
);
INSERT INTO Moptions (id, cstm_keta, bu_drive, zdrive, tax,
    bill_trns_omit, jpost, print_point, calc_point, per_point, nyukin_plan_month,
    yobi_zan_of_ippon, plan_days, nengo_kanzan, pre_syohi_prn, print_other,
    holdDataYear, holdHisYear, genryo_tyosei, tyosei_prn, tyosei_gaku, tyosei_yokoku,
    syokai, tansyuku, wareki, omitDays, kihonJuryo, orderByPos)
VALUES (0, 4, 'G', 'F', 1.10,
    '0：省略しない', 17, '0：印字しない', '0：ガス料金のみ', 100, '0：前月残＋今月分にする',
    2.0, 10, 2018, '1：印字する', '0：印字しない',
    2, 5, 0, 0, 0.0, 0.0,
    0, 0, 0, 0, 0, 0);

------------------------------------------------------------------------
-- MyagoOthItem : 請求書フッター (id=0 必須).  oth1 が 'done' でなければ
-- 起動時 (MainFormSub.checkTbl) に yago1..5 が既定文で埋められる
------------------------------------------------------------------------
CREATE TABLE MyagoOthItem (
    id    INTEGER PRIMARY KEY,
    yago1 TEXT DEFAULT '',
    yago2 TEXT DEFAULT '',
    yago3 TEXT DEFAULT '',
    yago4 TEXT DEFAULT '',
    yago5 TEXT DEFAULT '',
    oth1  TEXT DEFAULT ''
);
INSERT INTO MyagoOthItem (id, yago1, yago2, yago3, yago4, yago5, oth1)
VALUES (0, '', '', '', '', '', '');

------------------------------------------------------------------------
-- MareaTanto : 位置で読まれる (ConfOpt.confAreaTantoHCenter)
--   id=0 : 地区名     (ordinal 1..10)
--   id=1 : 担当者名   (ordinal 2..11)
--   id=2 : 配送センター (ordinal 1..11)
-- 列順を変えないこと: id, c1..c11
------------------------------------------------------------------------
CREATE TABLE MareaTanto (
    id  INTEGER PRIMARY KEY,
    c1  TEXT NOT NULL DEFAULT '',
    c2  TEXT NOT NULL DEFAULT '',
    c3  TEXT NOT NULL DEFAULT '',
    c4  TEXT NOT NULL DEFAULT '',
    c5  TEXT NOT NULL DEFAULT '',
    c6  TEXT NOT NULL DEFAULT '',
    c7  TEXT NOT NULL DEFAULT '',
    c8  TEXT NOT NULL DEFAULT '',
    c9  TEXT NOT NULL DEFAULT '',
    c10 TEXT NOT NULL DEFAULT '',
    c11 TEXT NOT NULL DEFAULT ''
);
INSERT INTO MareaTanto (id, c1, c2, c3, c4, c5, c6, c7, c8, c9, c10, c11) VALUES
 (0, '0000番台', '1000番台', '2000番台', '3000番台', '4000番台',
     '5000番台', '6000番台', '7000番台', '8000番台', '9000番台', ''),
 (1, '', '山田次郎', '', '', '', '', '', '', '', '', ''),
 (2, '自家配送', 'さつき苑配湯センター', '', '', '', '', '', '', '', '', '');

------------------------------------------------------------------------
-- Mginko : 銀行.  id は 0 から連番 (行位置 = id).  id=0 は「集金」(現金)
-- cstminfo.koza が banks[] の添字になる
------------------------------------------------------------------------
CREATE TABLE Mginko (
    id             INTEGER PRIMARY KEY,
    銀行名         TEXT NOT NULL DEFAULT '',
    銀行名半角カナ TEXT NOT NULL DEFAULT '',
    銀行番号       TEXT NOT NULL DEFAULT '',   -- 4 桁 (先頭 0 を保持)
    口座名         TEXT NOT NULL DEFAULT '',   -- 委託者 (当社) 口座名
    口座名半角カナ TEXT NOT NULL DEFAULT '',
    口座番号       TEXT NOT NULL DEFAULT '',
    事業主番号     TEXT NOT NULL DEFAULT '',   -- 委託者コード 10 桁
    振替日         DATETIME,                   -- 次回振替日
    FDFile名       TEXT NOT NULL DEFAULT '',
    kouiki         INTEGER NOT NULL DEFAULT 0, -- 1 = グループ代表
    nokouiki       INTEGER NOT NULL DEFAULT 0, -- グループ番号
    kaigyo         INTEGER NOT NULL DEFAULT 0,
    endoffile      INTEGER NOT NULL DEFAULT 0
);
INSERT INTO Mginko (id, 銀行名, 銀行名半角カナ, 銀行番号, 口座名, 口座名半角カナ, 口座番号,
                    事業主番号, 振替日, FDFile名, kouiki, nokouiki, kaigyo, endoffile) VALUES
 (0, '集金', '', '', '', '', '', '', '2026-12-27 00:00:00', '', 0, 0, 0, 0),
 (1, 'さつき銀行', 'ｻﾂｷｷﾞﾝｺｳ', '0599', 'さつき苑温泉供給株式会社', 'ｻﾂｷｴﾝｵﾝｾﾝｷﾖｳｷﾕｳ(ｶ', '1234567',
     '1234567890', '2026-12-27 00:00:00', 'satuki.txt', 0, 0, 0, 0),
 (2, '若葉信用金庫', 'ﾜｶﾊﾞｼﾝｷﾝ', '1599', 'さつき苑温泉供給株式会社', 'ｻﾂｷｴﾝｵﾝｾﾝｷﾖｳｷﾕｳ(ｶ', '7654321',
     '9876543210', '2026-12-26 00:00:00', 'wakaba.txt', 0, 0, 1, 0);

-- bankgroup : 振替日グループ (id>0 の件数だけボタンが出る). サンプルは空
CREATE TABLE bankgroup (
    id   INTEGER PRIMARY KEY,
    name TEXT DEFAULT ''
);

------------------------------------------------------------------------
-- 端数処理 (CalcRate*.calcRate)
--   十円単位 (Munit.id)  : 1 = 10円単位, それ以外 = 1円単位
--   四捨五入 (Mround.id) : 1 = 四捨五入, それ以外 = 切り捨て
------------------------------------------------------------------------
CREATE TABLE Munit (
    id      INTEGER PRIMARY KEY,
    round10 TEXT NOT NULL DEFAULT ''
);
INSERT INTO Munit (id, round10) VALUES (0, '1円単位'), (1, '10円単位');

CREATE TABLE Mround (
    id     INTEGER PRIMARY KEY,
    round2 TEXT NOT NULL DEFAULT ''
);
INSERT INTO Mround (id, round2) VALUES (0, '切り捨て'), (1, '四捨五入');

------------------------------------------------------------------------
-- 料金表 (3 系統).  rank は 0 から連番.
--   M*  : 料金種別ごとの基本料金・端数処理・改定日・量水器(メーター使用料)
--   T*  : 段階表. "index" = 段 (1..19), rateAry = その段の累積上限 m3,
--         -1 = 最終段 (上限なし), tanka = m3 単価 (税抜)
-- 計算 (CalcRate.calcRate): 各段の使用量 × tanka を合計し × tax,
--   十円単位/四捨五入で端数処理.
--   水道・温泉: 基本料金 (税込) は別に加算 (get_kihon).
--   下水道 (CalcRate2): 基本料金 (税抜) を段階料金と合算してから × tax.
------------------------------------------------------------------------

-- 水道
CREATE TABLE Mryokinsyubetu (
    rank        INTEGER PRIMARY KEY,
    料金種別    TEXT    NOT NULL DEFAULT '',
    十円単位    INTEGER NOT NULL DEFAULT 0,
    四捨五入    INTEGER NOT NULL DEFAULT 0,
    基本料金    DOUBLE  NOT NULL DEFAULT 0,
    tyosei_each INTEGER NOT NULL DEFAULT 0,
    改定年月日  DATETIME NOT NULL DEFAULT '2026-04-01 00:00:00',
    量水器      INTEGER NOT NULL DEFAULT 0
);
INSERT INTO Mryokinsyubetu (rank, 料金種別, 十円単位, 四捨五入, 基本料金, tyosei_each, 改定年月日, 量水器) VALUES
 (0, '一般用', 1, 0, 1650.0, 0, '2026-04-01 00:00:00', 110),
 (1, '業務用', 1, 1, 3300.0, 0, '2026-04-01 00:00:00', 220);

CREATE TABLE Tryokin (
    rank    INTEGER NOT NULL DEFAULT 0,
    "index" INTEGER NOT NULL DEFAULT 0,
    rateAry DOUBLE  NOT NULL DEFAULT 0,
    tanka   DOUBLE  NOT NULL DEFAULT 0
);
CREATE INDEX idx_Tryokin ON Tryokin (rank, "index");
INSERT INTO Tryokin (rank, "index", rateAry, tanka) VALUES
 -- 一般用: 10m3 まで基本料金内, 11-20m3 150円, 21m3- 200円
 (0, 1, 10, 0), (0, 2, 20, 150), (0, 3, -1, 200),
 -- 業務用: 20m3 まで基本料金内, 21-50m3 200円, 51m3- 250円
 (1, 1, 20, 0), (1, 2, 50, 200), (1, 3, -1, 250);

-- 下水道 (量水器の列なし)
CREATE TABLE Mryokinsyubetu2 (
    rank        INTEGER PRIMARY KEY,
    料金種別    TEXT    NOT NULL DEFAULT '',
    十円単位    INTEGER NOT NULL DEFAULT 0,
    四捨五入    INTEGER NOT NULL DEFAULT 0,
    基本料金    DOUBLE  NOT NULL DEFAULT 0,
    tyosei_each INTEGER NOT NULL DEFAULT 0,
    改定年月日  DATETIME NOT NULL DEFAULT '2026-04-01 00:00:00'
);
INSERT INTO Mryokinsyubetu2 (rank, 料金種別, 十円単位, 四捨五入, 基本料金, tyosei_each, 改定年月日) VALUES
 (0, '下水道一般', 1, 1, 1000.0, 0, '2026-04-01 00:00:00');

CREATE TABLE Tryokin2 (
    rank    INTEGER NOT NULL DEFAULT 0,
    "index" INTEGER NOT NULL DEFAULT 0,
    rateAry DOUBLE  NOT NULL DEFAULT 0,
    tanka   DOUBLE  NOT NULL DEFAULT 0
);
CREATE INDEX idx_Tryokin2 ON Tryokin2 (rank, "index");
INSERT INTO Tryokin2 (rank, "index", rateAry, tanka) VALUES
 -- 下水道一般: 10m3 まで基本料金内, 11-20m3 120円, 21m3- 150円
 (0, 1, 10, 0), (0, 2, 20, 120), (0, 3, -1, 150);

-- 温泉
CREATE TABLE MryokinsyubetuOnsen (
    rank        INTEGER PRIMARY KEY,
    料金種別    TEXT    NOT NULL DEFAULT '',
    十円単位    INTEGER NOT NULL DEFAULT 0,
    四捨五入    INTEGER NOT NULL DEFAULT 0,
    基本料金    DOUBLE  NOT NULL DEFAULT 0,
    tyosei_each INTEGER NOT NULL DEFAULT 0,
    改定年月日  DATETIME NOT NULL DEFAULT '2026-04-01 00:00:00',
    量水器      INTEGER NOT NULL DEFAULT 0
);
INSERT INTO MryokinsyubetuOnsen (rank, 料金種別, 十円単位, 四捨五入, 基本料金, tyosei_each, 改定年月日, 量水器) VALUES
 (0, '温泉一般', 1, 0, 3300.0, 0, '2026-04-01 00:00:00', 220),
 (1, '温泉なし', 0, 0, 0.0,    0, '2026-04-01 00:00:00', 0);

CREATE TABLE TryokinOnsen (
    rank    INTEGER NOT NULL DEFAULT 0,
    "index" INTEGER NOT NULL DEFAULT 0,
    rateAry DOUBLE  NOT NULL DEFAULT 0,
    tanka   DOUBLE  NOT NULL DEFAULT 0
);
CREATE INDEX idx_TryokinOnsen ON TryokinOnsen (rank, "index");
INSERT INTO TryokinOnsen (rank, "index", rateAry, tanka) VALUES
 -- 温泉一般: 5m3 まで基本料金内, 6-20m3 400円, 21m3- 500円
 (0, 1, 5, 0), (0, 2, 20, 400), (0, 3, -1, 500),
 -- 温泉なし (温泉を引いていない顧客用): 0円
 (1, 1, -1, 0);

------------------------------------------------------------------------
-- Tarea : 検針地区 (id は 0 から連番, headnum 0..99)
------------------------------------------------------------------------
CREATE TABLE Tarea (
    id      INTEGER PRIMARY KEY,
    headnum INTEGER NOT NULL DEFAULT 0,
    name    TEXT    NOT NULL DEFAULT ''
);
INSERT INTO Tarea (id, headnum, name) VALUES
 (0, 1, '湯の里'),
 (1, 2, '本町'),
 (2, 3, 'さつき苑'),
 (3, 4, '温泉町');

------------------------------------------------------------------------
-- pre_jusyo2 : 登録済み住所 (city, code がキー)
------------------------------------------------------------------------
CREATE TABLE pre_jusyo2 (
    city  INTEGER NOT NULL DEFAULT 0,
    code  INTEGER NOT NULL DEFAULT 0,
    jusyo TEXT    NOT NULL DEFAULT '',
    PRIMARY KEY (city, code)
);
INSERT INTO pre_jusyo2 (city, code, jusyo) VALUES
 (0, 0, '岐阜県さつき市湯の里'),
 (0, 1, '岐阜県さつき市本町'),
 (0, 2, '岐阜県さつき市さつき苑一丁目'),
 (0, 3, '岐阜県さつき市温泉町');

------------------------------------------------------------------------
-- comment : ハンディ用の顧客別コメント
------------------------------------------------------------------------
CREATE TABLE comment (
    cstmid  INTEGER NOT NULL DEFAULT 0,
    comment TEXT    NOT NULL DEFAULT ''
);
INSERT INTO comment (cstmid, comment) VALUES
 (2, '犬に注意'),
 (4, 'メーターは裏口横のボックス内');

------------------------------------------------------------------------
-- 起動時の削除処理で参照される表 (中身は空)
------------------------------------------------------------------------
CREATE TABLE tenken (
    cstmid   INTEGER NOT NULL DEFAULT 0,
    tdate    DATETIME,
    lastflag INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE haiso (
    cstmid INTEGER NOT NULL DEFAULT 0,
    hdate  DATETIME
);
CREATE TABLE bomb_his (
    cstmid INTEGER NOT NULL DEFAULT 0,
    hdate  DATETIME
);

------------------------------------------------------------------------
-- cstminfo : 顧客.  cstmid > 0 = 顧客, < 0 = バックアップ, 0 = 対象外
--   koza      : 0 = 集金 (現金), n = Mginko.id の口座振替
--   rank/rank2/rankOnsen : 水道/下水道/温泉 の料金種別
------------------------------------------------------------------------
CREATE TABLE cstminfo (
    cstmid            INTEGER PRIMARY KEY,
    name              TEXT    NOT NULL DEFAULT '',
    tel               TEXT    DEFAULT '',
    memo1             TEXT    DEFAULT '',
    jzip              TEXT    DEFAULT '',   -- 郵便番号 7 桁 (ハイフンなし)
    addr12            TEXT    DEFAULT '',   -- 都道府県+市区町村+町域
    addr3             TEXT    DEFAULT '',   -- 番地など
    meterNo           TEXT    DEFAULT '',
    meterNoOnsen      TEXT    DEFAULT '',
    k_name            TEXT    DEFAULT '',   -- 口座名義
    kana              TEXT    DEFAULT '',   -- 口座名義 (半角カナ)
    k_num             TEXT    DEFAULT '',   -- 口座番号 7 桁
    koza              INTEGER DEFAULT 0,
    noday             INTEGER DEFAULT 0,
    rank              INTEGER DEFAULT 0,
    rank2             INTEGER DEFAULT 0,
    rankOnsen         INTEGER DEFAULT 0,
    nyukin_plan_month INTEGER DEFAULT 0,    -- 1 = 入金予定を前月残のみにする
    kyoeki            INTEGER DEFAULT 0,    -- 共益費 (円)
    haisui            INTEGER DEFAULT 0,    -- 排水施設利用料 (円)
    heisen            INTEGER DEFAULT 0,    -- 0 = 使用中
    kensinjun         INTEGER DEFAULT 0,    -- 検針順
    no_zan            INTEGER DEFAULT 0,
    each_prn_point    INTEGER DEFAULT 0,
    addr1             INTEGER DEFAULT 0,
    addr2             INTEGER DEFAULT 0
);
INSERT INTO cstminfo (cstmid, name, tel, memo1, jzip, addr12, addr3, meterNo, meterNoOnsen,
                      k_name, kana, k_num, koza, noday, rank, rank2, rankOnsen, nyukin_plan_month,
                      kyoeki, haisui, heisen, kensinjun, no_zan, each_prn_point, addr1, addr2) VALUES
 -- 1: 水道のみ, 集金
 (1, '佐藤 一郎', '0576-25-1001', '', '5099901', '岐阜県さつき市湯の里', '123番地', 'W-001', '',
     '', '', '', 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0),
 -- 2: 水道+温泉, 集金, 共益費 300円
 (2, '鈴木 花子', '0576-25-1002', '', '5099903', '岐阜県さつき市さつき苑一丁目', '45番地', 'W-002', 'O-001',
     '', '', '', 0, 0, 0, 0, 0, 0, 300, 0, 0, 2, 0, 0, 0, 2),
 -- 3: 水道のみ, さつき銀行 (Mginko.id=1) 口座振替
 (3, '高橋 健太', '0576-25-1003', '', '5099902', '岐阜県さつき市本町', '二丁目8番3号', 'W-003', '',
     '高橋 健太', 'ﾀｶﾊｼ ｹﾝﾀ', '0123456', 1, 0, 0, 0, 1, 0, 0, 0, 0, 3, 0, 0, 0, 1),
 -- 4: 旅館, 水道+温泉, 集金, 排水施設利用料 550円
 (4, '田中 正', '0576-25-1004', '旅館 やすらぎ荘', '5099905', '岐阜県さつき市温泉町', '1番地', 'W-004', 'O-002',
     '', '', '', 0, 0, 0, 0, 0, 0, 0, 550, 0, 4, 0, 0, 0, 3);

------------------------------------------------------------------------
-- data : 検針データ. 顧客ごとに最新行だけ lastflag=1
--   前検針日 TEXT 'MM/dd', 振替済日 TEXT 'yyyy/MM/dd' または ''
--   料金 = 基本料金+超過料金+量水器 + 基本料金温泉+超過料金温泉+量水器温泉 + 共益費+排水施設
--   料金温泉 = 温泉分の小計. gesui は FormKensin と同じく 0.
--   差引残 = 前月残 + 料金 (入金後は 0), nyukin_plan = 最新行の差引残 (旧行は 0)
------------------------------------------------------------------------
CREATE TABLE data (
    cstmid            INTEGER NOT NULL DEFAULT 0,
    検針日            DATETIME,
    指針              DOUBLE  DEFAULT 0,
    消費量            INTEGER DEFAULT 0,
    基本料金          INTEGER DEFAULT 0,
    前月残            INTEGER DEFAULT 0,
    期間              INTEGER DEFAULT 0,
    前指針            DOUBLE  DEFAULT 0,
    差引残            INTEGER DEFAULT 0,
    nyukin_plan       INTEGER DEFAULT 0,
    preSyohi          INTEGER DEFAULT 0,
    gesui             INTEGER DEFAULT 0,
    lastflag          INTEGER DEFAULT 0,
    前検針日          TEXT    DEFAULT '',
    超過料金          INTEGER DEFAULT 0,
    量水器            INTEGER DEFAULT 0,
    共益費            INTEGER DEFAULT 0,
    排水施設          INTEGER DEFAULT 0,
    振替済額          INTEGER DEFAULT 0,
    振替済日          TEXT    DEFAULT '',
    指針温泉          DOUBLE  DEFAULT 0,
    消費量温泉        INTEGER DEFAULT 0,
    基本料金温泉      INTEGER DEFAULT 0,
    前指針温泉        DOUBLE  DEFAULT 0,
    preSyohiOnsen     INTEGER DEFAULT 0,
    超過料金温泉      INTEGER DEFAULT 0,
    量水器温泉        INTEGER DEFAULT 0,
    交換日            DATETIME,
    前検針日4chng     DATETIME,
    旧前指針          DOUBLE  DEFAULT 0,
    旧指針            DOUBLE  DEFAULT 0,
    新指針            DOUBLE  DEFAULT 0,
    旧消費量          DOUBLE  DEFAULT 0,
    交換日温泉        DATETIME,
    前検針日4chng温泉 DATETIME,
    旧前指針温泉      DOUBLE  DEFAULT 0,
    旧指針温泉        DOUBLE  DEFAULT 0,
    新指針温泉        DOUBLE  DEFAULT 0,
    旧消費量温泉      DOUBLE  DEFAULT 0,
    chng              TEXT    DEFAULT '',   -- 'chng' = 水道メーター交換あり
    chngOnsen         TEXT    DEFAULT '',   -- 'chngOnsen' = 温泉メーター交換あり
    振替額            INTEGER DEFAULT 0,
    振替日            DATETIME,
    集金額            INTEGER DEFAULT 0,
    集金日            DATETIME,
    料金              INTEGER DEFAULT 0,
    切指針            DOUBLE  DEFAULT 0,
    料金温泉          INTEGER DEFAULT 0,
    請求発行済        INTEGER DEFAULT 0,
    領収発行済        INTEGER DEFAULT 0,
    検針済            INTEGER DEFAULT 0,
    oth1              INTEGER DEFAULT 0,
    oth2              INTEGER DEFAULT 0,
    oth3              INTEGER DEFAULT 0,
    oth4              INTEGER DEFAULT 0,
    point             INTEGER DEFAULT 0,
    addPt             INTEGER DEFAULT 0,
    平均              DOUBLE  DEFAULT 0,
    予想日            DATETIME
);
CREATE INDEX idx_data_cstmid ON data (cstmid, 検針日);
CREATE INDEX idx_data_lastflag ON data (lastflag, cstmid);

-- 検針日 2026-09-28 / 10-28 / 11-28 (前回 08-28).  水道 rank 0 (一般用),
-- 温泉 rank 0 (温泉一般).  9月・10月分は入金済, 11月分は未入金.
INSERT INTO data (cstmid, 検針日, 指針, 消費量, 基本料金, 前月残, 期間, 前指針, 差引残, nyukin_plan,
                  preSyohi, gesui, lastflag, 前検針日, 超過料金, 量水器, 共益費, 排水施設, 振替済額, 振替済日,
                  指針温泉, 消費量温泉, 基本料金温泉, 前指針温泉, preSyohiOnsen, 超過料金温泉, 量水器温泉,
                  料金, 料金温泉, 集金額, 集金日, 振替額, 振替日) VALUES
 -- 1 佐藤 一郎 (集金)
 (1,'2026-09-28 00:00:00',1218,18,1650,0,31,1200,0,0,17,0,0,'08/28',1320,110,0,0,0,'', 0,0,0,0,0,0,0, 3080,0,3080,'2026-10-05 00:00:00',0,NULL),
 (1,'2026-10-28 00:00:00',1233,15,1650,0,30,1218,0,0,18,0,0,'09/28',820,110,0,0,0,'', 0,0,0,0,0,0,0, 2580,0,2580,'2026-11-05 00:00:00',0,NULL),
 (1,'2026-11-28 00:00:00',1249,16,1650,0,31,1233,2750,2750,15,0,1,'10/28',990,110,0,0,0,'', 0,0,0,0,0,0,0, 2750,0,0,NULL,0,NULL),
 -- 2 鈴木 花子 (集金, 温泉あり, 共益費 300)
 (2,'2026-09-28 00:00:00',857,12,1650,0,31,845,0,0,13,0,0,'08/28',330,110,300,0,0,'', 2328,18,3300,2310,17,5720,220, 11630,9240,11630,'2026-10-05 00:00:00',0,NULL),
 (2,'2026-10-28 00:00:00',871,14,1650,0,30,857,0,0,12,0,0,'09/28',660,110,300,0,0,'', 2344,16,3300,2328,18,4840,220, 11080,8360,11080,'2026-11-05 00:00:00',0,NULL),
 (2,'2026-11-28 00:00:00',884,13,1650,0,31,871,10470,10470,14,0,1,'10/28',490,110,300,0,0,'', 2359,15,3300,2344,16,4400,220, 10470,7920,0,NULL,0,NULL),
 -- 3 高橋 健太 (口座振替: 翌月27日に振替, 振替済額/振替済日 は前回分)
 (3,'2026-09-28 00:00:00',2072,22,1650,0,31,2050,0,0,20,0,0,'08/28',2090,110,0,0,0,'', 0,0,0,0,0,0,0, 3850,0,0,NULL,3850,'2026-10-27 00:00:00'),
 (3,'2026-10-28 00:00:00',2091,19,1650,0,30,2072,0,0,22,0,0,'09/28',1480,110,0,0,3850,'2026/10/27', 0,0,0,0,0,0,0, 3240,0,0,NULL,3240,'2026-11-27 00:00:00'),
 (3,'2026-11-28 00:00:00',2112,21,1650,0,31,2091,3630,3630,19,0,1,'10/28',1870,110,0,0,3240,'2026/11/27', 0,0,0,0,0,0,0, 3630,0,0,NULL,0,NULL),
 -- 4 田中 正 (旅館, 集金, 温泉あり, 排水施設 550)
 (4,'2026-09-28 00:00:00',3428,28,1650,0,31,3400,0,0,26,0,0,'08/28',3410,110,0,550,0,'', 5165,45,3300,5120,44,20350,220, 29590,23870,29590,'2026-10-05 00:00:00',0,NULL),
 (4,'2026-10-28 00:00:00',3455,27,1650,0,30,3428,0,0,28,0,0,'09/28',3190,110,0,550,0,'', 5208,43,3300,5165,45,19250,220, 28270,22770,28270,'2026-11-05 00:00:00',0,NULL),
 (4,'2026-11-28 00:00:00',3485,30,1650,0,31,3455,28380,28380,27,0,1,'10/28',3850,110,0,550,0,'', 5250,42,3300,5208,43,18700,220, 28380,22220,0,NULL,0,NULL);

COMMIT;
