-- DB_使用単価（使用単価のテンプレート。添付ファイル作成でコピーして書き込む）
-- Access の .mdb に代わる SQLite の中身。ビルドが sqlite3 で <出力>/DataBase/DB_使用単価.mdb を作る（作り直しても同じ中身になる）。
-- INTEGER/REAL の列に空文字は入れない（NULL を使う）。

DROP TABLE IF EXISTS 使用単価;
CREATE TABLE 使用単価 (
    CIVILコード TEXT, 年度 TEXT, 出張所 TEXT, 工事番号 TEXT, 施工会社 TEXT, 会社番号 TEXT, 数量_小数第三位 REAL, 清算値 TEXT, 数量_小数第一位 REAL,
    単価 REAL, 金額 REAL, 単価区分 TEXT, 施工区分 TEXT, 名称 TEXT, 形状 TEXT
);
