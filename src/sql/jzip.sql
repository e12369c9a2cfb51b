-- jzip.sql : 郵便番号データベース (jzip.mdb の SQLite 版)
-- Build: sqlite3 jzip.mdb < jzip.sql
-- MyAddr.cs reads these tables by position: keep the column order.
-- Sample rows only (fictitious city さつき市).

BEGIN TRANSACTION;

DROP TABLE IF EXISTS mset;
DROP TABLE IF EXISTS jzip;

-- mset : 設定. ordinal 1 (pref) = 1 なら住所に都道府県を付けない
CREATE TABLE mset (
    id   INTEGER PRIMARY KEY,
    pref INTEGER NOT NULL DEFAULT 0
);
INSERT INTO mset (id, pref) VALUES (0, 0);

-- jzip : 郵便番号 (7 桁, ハイフンなし). ordinal 2,3,4 = 都道府県, 市区町村, 町域
CREATE TABLE jzip (
    id   INTEGER PRIMARY KEY,
    jzip TEXT NOT NULL DEFAULT '',
    pref TEXT NOT NULL DEFAULT '',
    city TEXT NOT NULL DEFAULT '',
    town TEXT NOT NULL DEFAULT ''
);
CREATE INDEX idx_jzip_jzip ON jzip (jzip);
INSERT INTO jzip (id, jzip, pref, city, town) VALUES
 (1, '5099900', '岐阜県', 'さつき市', ''),
 (2, '5099901', '岐阜県', 'さつき市', '湯の里'),
 (3, '5099902', '岐阜県', 'さつき市', '本町'),
 (4, '5099903', '岐阜県', 'さつき市', 'さつき苑一丁目'),
 (5, '5099904', '岐阜県', 'さつき市', 'さつき苑二丁目'),
 (6, '5099905', '岐阜県', 'さつき市', '温泉町'),
 (7, '5099906', '岐阜県', 'さつき市', '森'),
 (8, '5099907', '岐阜県', 'さつき市', '上原');

COMMIT;
