-- DB_工事データ（工事データのテンプレート。新規保存で工事フォルダにコピーされる。キー制約なし、通常の rowid テーブル）
-- Access の .mdb に代わる SQLite の中身。ビルドが sqlite3 で <出力>/DataBase/DB_工事データ.mdb を作る（作り直しても同じ中身になる）。
-- INTEGER/REAL の列に空文字は入れない（NULL を使う）。

DROP TABLE IF EXISTS 工事情報;
CREATE TABLE 工事情報 (
    工事番号 INTEGER, 公ます第号 TEXT, 施工場所1 TEXT, 施工場所2 TEXT, 工期_着手_令和年 TEXT, 工期_着手_月 TEXT, 工期_着手_日 TEXT, 工期_完了_令和年 TEXT,
    工期_完了_月 TEXT, 工期_完了_日 TEXT, 主たる単価区分 INTEGER, 主たる施工区分 INTEGER, 共通仮設費_他企業復旧に適用を使用する INTEGER, 施工会社名 TEXT,
    会社住所1 TEXT, 会社住所2 TEXT, 代表者名 TEXT, 電話番号 TEXT, 担当者 TEXT, 完了届備考1 TEXT, 完了届備考2 TEXT, 完了届備考3 TEXT, 完了届備考4 TEXT,
    完了届備考5 TEXT, 完了届備考6 TEXT, 完了届備考7 TEXT, 埋戻工の選択 INTEGER, 改良土運搬工の選択 INTEGER, 改良土運搬工の選択_小菅不可平和島使用 INTEGER,
    発生土運搬工の選択 INTEGER, 発生土運搬工の選択_小菅不可平和島使用 INTEGER, 舗装版破砕工_仮復旧CODE INTEGER, 舗装版破砕工_本復旧CODE INTEGER,
    舗装版破砕工_本復旧_補助工法 INTEGER, 路床掘削 INTEGER, 路盤砕石掘削 INTEGER, 路盤遮断砂掘削 INTEGER, 会社番号 TEXT, 選任届_令和年 TEXT, 選任届_月 TEXT,
    選任届_日 TEXT, 下水道事務所 TEXT, お客さまサービス課長 TEXT, メンテ代表理事 TEXT, 現場管理者 TEXT, 選任届_公ます TEXT, 報告書表示タイプ INTEGER, 作成日時 TEXT,
    更新日時 TEXT
);

DROP TABLE IF EXISTS 入力情報;
CREATE TABLE 入力情報 (
    入力情報ID TEXT, 種別 INTEGER, タイトル TEXT, 桝_備考 TEXT, 桝_分割数 INTEGER, 取付管_備考 TEXT, 取付管_分割数 INTEGER, 本復旧単独_箇所数 INTEGER,
    並び順 INTEGER
);

DROP TABLE IF EXISTS 公ます詳細;
CREATE TABLE 公ます詳細 (
    入力情報ID TEXT, 施工単価使用CODE INTEGER, 既設取付管CODE INTEGER, 新設取付管CODE INTEGER, 占用延長 TEXT, 推進ソケット TEXT, 本管土被り TEXT,
    断面No TEXT, 土被り TEXT, 管外径 TEXT, 地下埋がある場所 INTEGER, 公ます_単価区分 TEXT, 公ます_施工区分CODE INTEGER, 公ます_発生土処分方法CODE INTEGER,
    公ます_改良土運搬方法CODE INTEGER, 公ます_復旧タイプCODE INTEGER, 公ます_山留タイプCODE INTEGER, 公ます_掘削幅 TEXT, 公ます_新設桝CODE INTEGER,
    公ます_新設桝蓋CODE INTEGER, 取付管_単価区分 TEXT, 取付管_施工区分CODE INTEGER, 取付管_発生土処分方法CODE INTEGER, 取付管_改良土運搬方法CODE INTEGER,
    取付管_復旧タイプCODE INTEGER, 取付管_山留タイプCODE INTEGER, 取付管_掘削幅 TEXT, 既設桝CODE INTEGER, 既設桝蓋CODE INTEGER, 新設桝CODE INTEGER,
    新設桝蓋CODE INTEGER
);

DROP TABLE IF EXISTS 桝_断面;
CREATE TABLE 桝_断面 (
    桝断面ID TEXT, 入力情報ID TEXT, 路面状況CODE INTEGER, 掘削延長 TEXT, 掘削幅 TEXT, 掘削深 TEXT, 斜め切断タイプCODE INTEGER, 斜め切断厚 TEXT,
    復旧タイプCODE INTEGER, 施工区分CODE INTEGER, 発生土処分方法CODE INTEGER, 改良土運搬方法CODE INTEGER, 桝_裏管土量 TEXT, 桝_接続口数 TEXT,
    桝_L型側溝_ブロックCODE INTEGER, 桝_L型側溝_幅 TEXT, 桝_L型側溝_ブロック厚 TEXT, 桝_L型側溝_基礎Co厚 TEXT, 桝_L型側溝_砕石厚 TEXT,
    桝_L型側溝_L形こわしCODE INTEGER, 境界ブロック_ブロックCODE INTEGER, 境界ブロック_ブロック厚 TEXT, 境界ブロック_基礎Co厚 TEXT, 境界ブロック_砕石厚 TEXT,
    境界ブロック_ブロック施工タイプCODE INTEGER, 特殊堀_幅 TEXT, 特殊堀_高 TEXT, 特殊堀_備考 TEXT, 共通_掘削埋戻_切断控除長 TEXT, 共通_掘削埋戻_舗装控除面積 TEXT,
    共通_掘削埋戻_掘削路床控除量 TEXT, 共通_掘削埋戻_埋戻控除量 TEXT, 並び順 INTEGER, 舗装構成ID TEXT
);

DROP TABLE IF EXISTS 取付管_断面;
CREATE TABLE 取付管_断面 (
    取付管断面ID TEXT, 入力情報ID TEXT, 路面状況CODE INTEGER, 掘削延長 TEXT, 掘削幅 TEXT, 掘削深_上流 TEXT, 掘削深_下流 TEXT, 段差 TEXT,
    斜め切断タイプCODE INTEGER, 斜め切断厚 TEXT, 復旧タイプCODE INTEGER, 施工区分CODE INTEGER, 発生土処分方法CODE INTEGER, 改良土運搬方法CODE INTEGER,
    街渠_ブロックCODE INTEGER, 街渠_後厚 TEXT, 街渠_前厚 TEXT, 街渠_調整Co厚 TEXT, 街渠_砕石厚 TEXT, 街渠_ブロック施工タイプCODE INTEGER,
    街渠_特殊堀タイプCODE INTEGER, 街渠_特殊堀幅 TEXT, 街渠_特殊堀高 TEXT, L形側溝_ブロックCODE INTEGER, L形側溝_ブロック厚 TEXT, L形側溝_基礎Co厚 TEXT,
    L形側溝_砕石厚 TEXT, L形側溝_ブロック施工タイプCODE INTEGER, 境界ブロック_ブロックCODE INTEGER, 境界ブロック_ブロック厚 TEXT, 境界ブロック_基礎Co厚 TEXT,
    境界ブロック_砕石厚 TEXT, 境界ブロック_ブロック施工タイプCODE INTEGER, 歩道止石_ブロックCODE INTEGER, 歩道止石_ブロック厚 TEXT, 歩道止石_基礎Co厚 TEXT,
    歩道止石_砕石厚 TEXT, 歩道止石_ブロック施工タイプCODE INTEGER, 植栽ブロック_ブロックCODE INTEGER, 植栽ブロック_ブロック厚 TEXT, 植栽ブロック_基礎Co厚 TEXT,
    植栽ブロック_砕石厚 TEXT, 植栽ブロック_ブロック施工タイプCODE INTEGER, U字溝_U字構厚 TEXT, U字溝_内空幅 TEXT, U字溝_内空高 TEXT, U字溝_基礎Co厚 TEXT,
    U字溝_砕石厚 TEXT, 植樹帯_客土厚 TEXT, 特殊堀_幅 TEXT, 特殊堀_高 TEXT, 特殊堀_備考 TEXT, 共通_掘削埋戻_切断控除長 TEXT, 共通_掘削埋戻_舗装控除面積 TEXT,
    共通_掘削埋戻_掘削路床控除量 TEXT, 共通_掘削埋戻_埋戻控除量 TEXT, 並び順 INTEGER, 舗装構成ID TEXT
);

DROP TABLE IF EXISTS 桝_舗装構成;
CREATE TABLE 桝_舗装構成 (
    舗装構成ID TEXT, 地区名 TEXT, 識別番号 TEXT, 舗装名称 TEXT, 歩車道区分 INTEGER
);

DROP TABLE IF EXISTS 桝_舗装構成_詳細;
CREATE TABLE 桝_舗装構成_詳細 (
    舗装構成ID TEXT, 種別CODE INTEGER, 表層1_名称CODE TEXT, 表層1_厚 TEXT, 表層1_転圧回数 TEXT, 表層1_瀝青材CODE TEXT, 表層2_名称CODE TEXT,
    表層2_厚 TEXT, 表層2_転圧回数 TEXT, 表層2_瀝青材CODE TEXT, 基層1_名称CODE TEXT, 基層1_厚 TEXT, 基層1_転圧回数 TEXT, 基層1_瀝青材CODE TEXT,
    基層2_名称CODE TEXT, 基層2_厚 TEXT, 基層2_転圧回数 TEXT, 基層2_瀝青材CODE TEXT, 基層3_名称CODE TEXT, 基層3_厚 TEXT, 基層3_転圧回数 TEXT,
    基層3_瀝青材CODE TEXT, 基層4_名称CODE TEXT, 基層4_厚 TEXT, 基層4_転圧回数 TEXT, 基層4_瀝青材CODE TEXT, 路盤1_名称CODE TEXT, 路盤1_厚 TEXT,
    路盤1_転圧回数 TEXT, 路盤1_瀝青材CODE TEXT, 路盤2_名称CODE TEXT, 路盤2_厚 TEXT, 路盤2_転圧回数 TEXT, 路盤2_瀝青材CODE TEXT, 路盤3_名称CODE TEXT,
    路盤3_厚 TEXT, 路盤3_転圧回数 TEXT, 路盤3_瀝青材CODE TEXT, 路盤4_名称CODE TEXT, 路盤4_厚 TEXT, 路盤4_転圧回数 TEXT, 路盤4_瀝青材CODE TEXT
);

DROP TABLE IF EXISTS 取付管_舗装構成;
CREATE TABLE 取付管_舗装構成 (
    舗装構成ID TEXT, 地区名 TEXT, 識別番号 TEXT, 舗装名称 TEXT, 歩車道区分 INTEGER
);

DROP TABLE IF EXISTS 取付管_舗装構成_詳細;
CREATE TABLE 取付管_舗装構成_詳細 (
    舗装構成ID TEXT, 種別CODE INTEGER, 表層1_名称CODE TEXT, 表層1_厚 TEXT, 表層1_転圧回数 TEXT, 表層1_瀝青材CODE TEXT, 表層2_名称CODE TEXT,
    表層2_厚 TEXT, 表層2_転圧回数 TEXT, 表層2_瀝青材CODE TEXT, 基層1_名称CODE TEXT, 基層1_厚 TEXT, 基層1_転圧回数 TEXT, 基層1_瀝青材CODE TEXT,
    基層2_名称CODE TEXT, 基層2_厚 TEXT, 基層2_転圧回数 TEXT, 基層2_瀝青材CODE TEXT, 基層3_名称CODE TEXT, 基層3_厚 TEXT, 基層3_転圧回数 TEXT,
    基層3_瀝青材CODE TEXT, 基層4_名称CODE TEXT, 基層4_厚 TEXT, 基層4_転圧回数 TEXT, 基層4_瀝青材CODE TEXT, 路盤1_名称CODE TEXT, 路盤1_厚 TEXT,
    路盤1_転圧回数 TEXT, 路盤1_瀝青材CODE TEXT, 路盤2_名称CODE TEXT, 路盤2_厚 TEXT, 路盤2_転圧回数 TEXT, 路盤2_瀝青材CODE TEXT, 路盤3_名称CODE TEXT,
    路盤3_厚 TEXT, 路盤3_転圧回数 TEXT, 路盤3_瀝青材CODE TEXT, 路盤4_名称CODE TEXT, 路盤4_厚 TEXT, 路盤4_転圧回数 TEXT, 路盤4_瀝青材CODE TEXT
);

DROP TABLE IF EXISTS 舗装集計_舗装構成;
CREATE TABLE 舗装集計_舗装構成 (
    舗装構成ID TEXT, 地区名 TEXT, 識別番号 TEXT, 舗装名称 TEXT, 歩車道区分 INTEGER
);

DROP TABLE IF EXISTS 舗装集計_舗装構成_詳細;
CREATE TABLE 舗装集計_舗装構成_詳細 (
    舗装構成ID TEXT, 種別CODE INTEGER, 表層1_名称CODE TEXT, 表層1_厚 TEXT, 表層1_転圧回数 TEXT, 表層1_瀝青材CODE TEXT, 表層2_名称CODE TEXT,
    表層2_厚 TEXT, 表層2_転圧回数 TEXT, 表層2_瀝青材CODE TEXT, 基層1_名称CODE TEXT, 基層1_厚 TEXT, 基層1_転圧回数 TEXT, 基層1_瀝青材CODE TEXT,
    基層2_名称CODE TEXT, 基層2_厚 TEXT, 基層2_転圧回数 TEXT, 基層2_瀝青材CODE TEXT, 基層3_名称CODE TEXT, 基層3_厚 TEXT, 基層3_転圧回数 TEXT,
    基層3_瀝青材CODE TEXT, 基層4_名称CODE TEXT, 基層4_厚 TEXT, 基層4_転圧回数 TEXT, 基層4_瀝青材CODE TEXT, 路盤1_名称CODE TEXT, 路盤1_厚 TEXT,
    路盤1_転圧回数 TEXT, 路盤1_瀝青材CODE TEXT, 路盤2_名称CODE TEXT, 路盤2_厚 TEXT, 路盤2_転圧回数 TEXT, 路盤2_瀝青材CODE TEXT, 路盤3_名称CODE TEXT,
    路盤3_厚 TEXT, 路盤3_転圧回数 TEXT, 路盤3_瀝青材CODE TEXT, 路盤4_名称CODE TEXT, 路盤4_厚 TEXT, 路盤4_転圧回数 TEXT, 路盤4_瀝青材CODE TEXT
);

DROP TABLE IF EXISTS 本復旧単独_舗装構成;
CREATE TABLE 本復旧単独_舗装構成 (
    舗装構成ID TEXT, 地区名 TEXT, 識別番号 TEXT, 舗装名称 TEXT, 歩車道区分 INTEGER
);

DROP TABLE IF EXISTS 本復旧単独_舗装構成_詳細;
CREATE TABLE 本復旧単独_舗装構成_詳細 (
    舗装構成ID TEXT, 種別CODE INTEGER, 表層1_名称CODE TEXT, 表層1_厚 TEXT, 表層1_転圧回数 TEXT, 表層1_瀝青材CODE TEXT, 表層2_名称CODE TEXT,
    表層2_厚 TEXT, 表層2_転圧回数 TEXT, 表層2_瀝青材CODE TEXT, 基層1_名称CODE TEXT, 基層1_厚 TEXT, 基層1_転圧回数 TEXT, 基層1_瀝青材CODE TEXT,
    基層2_名称CODE TEXT, 基層2_厚 TEXT, 基層2_転圧回数 TEXT, 基層2_瀝青材CODE TEXT, 基層3_名称CODE TEXT, 基層3_厚 TEXT, 基層3_転圧回数 TEXT,
    基層3_瀝青材CODE TEXT, 基層4_名称CODE TEXT, 基層4_厚 TEXT, 基層4_転圧回数 TEXT, 基層4_瀝青材CODE TEXT, 路盤1_名称CODE TEXT, 路盤1_厚 TEXT,
    路盤1_転圧回数 TEXT, 路盤1_瀝青材CODE TEXT, 路盤2_名称CODE TEXT, 路盤2_厚 TEXT, 路盤2_転圧回数 TEXT, 路盤2_瀝青材CODE TEXT, 路盤3_名称CODE TEXT,
    路盤3_厚 TEXT, 路盤3_転圧回数 TEXT, 路盤3_瀝青材CODE TEXT, 路盤4_名称CODE TEXT, 路盤4_厚 TEXT, 路盤4_転圧回数 TEXT, 路盤4_瀝青材CODE TEXT
);

DROP TABLE IF EXISTS 断面_舗装集計;
CREATE TABLE 断面_舗装集計 (
    断面ID TEXT, 舗装集計ID TEXT
);

DROP TABLE IF EXISTS 舗装集計入力;
CREATE TABLE 舗装集計入力 (
    舗装集計入力ID TEXT, 入力情報ID TEXT, 備考 TEXT, 単価区分CODE INTEGER, 施工区分CODE INTEGER, 復旧タイプCODE INTEGER, 自己負担率 TEXT,
    発生土処分方法CODE INTEGER, 改良土運搬方法CODE INTEGER, 並び順 INTEGER, 舗装構成ID TEXT
);

DROP TABLE IF EXISTS 本復旧単独;
CREATE TABLE 本復旧単独 (
    舗装集計入力ID TEXT, 入力情報ID TEXT, 備考 TEXT, 単価区分CODE INTEGER, 施工区分CODE INTEGER, 復旧タイプCODE INTEGER, 自己負担率 TEXT,
    発生土処分方法CODE INTEGER, 改良土運搬方法CODE INTEGER, 並び順 INTEGER, 舗装構成ID TEXT
);

DROP TABLE IF EXISTS 舗装集計入力_仮復旧;
CREATE TABLE 舗装集計入力_仮復旧 (
    舗装集計入力ID TEXT, 施工箇所 TEXT, 他企業チェック TEXT, 延長 TEXT, 幅 TEXT, 桝タイプ TEXT, 桝蓋控除_面積 TEXT, 舗装控除_名称1 TEXT, 舗装控除_面積1 TEXT,
    舗装控除_名称2 TEXT, 舗装控除_面積2 TEXT, 舗装控除_名称3 TEXT, 舗装控除_面積3 TEXT, 舗装控除_名称4 TEXT, 舗装控除_面積4 TEXT, 舗装控除_名称5 TEXT,
    舗装控除_面積5 TEXT, 仮復旧_面積 TEXT
);

DROP TABLE IF EXISTS 本復旧単独_仮復旧;
CREATE TABLE 本復旧単独_仮復旧 (
    舗装集計入力ID TEXT, 施工箇所 TEXT, 他企業チェック TEXT, 延長 TEXT, 幅 TEXT, 桝タイプ TEXT, 桝蓋控除_面積 TEXT, 舗装控除_名称1 TEXT, 舗装控除_面積1 TEXT,
    舗装控除_名称2 TEXT, 舗装控除_面積2 TEXT, 舗装控除_名称3 TEXT, 舗装控除_面積3 TEXT, 舗装控除_名称4 TEXT, 舗装控除_面積4 TEXT, 舗装控除_名称5 TEXT,
    舗装控除_面積5 TEXT, 仮復旧_面積 TEXT
);

DROP TABLE IF EXISTS 舗装集計入力_路盤復旧;
CREATE TABLE 舗装集計入力_路盤復旧 (
    舗装集計入力ID TEXT, 施工箇所 TEXT, 延長 TEXT, 幅 TEXT, 桝タイプ TEXT, 桝蓋控除_面積 TEXT, 路盤控除_名称1 TEXT, 路盤控除_面積1 TEXT,
    路盤控除_名称2 TEXT, 路盤控除_面積2 TEXT, 路盤控除_名称3 TEXT, 路盤控除_面積3 TEXT, 路盤控除_名称4 TEXT, 路盤控除_面積4 TEXT, 路盤控除_名称5 TEXT,
    路盤控除_面積5 TEXT, 路盤復旧_面積 TEXT, 自己負担_面積 TEXT
);

DROP TABLE IF EXISTS 本復旧単独_路盤復旧;
CREATE TABLE 本復旧単独_路盤復旧 (
    舗装集計入力ID TEXT, 施工箇所 TEXT, 延長 TEXT, 幅 TEXT, 桝タイプ TEXT, 桝蓋控除_面積 TEXT, 路盤控除_名称1 TEXT, 路盤控除_面積1 TEXT,
    路盤控除_名称2 TEXT, 路盤控除_面積2 TEXT, 路盤控除_名称3 TEXT, 路盤控除_面積3 TEXT, 路盤控除_名称4 TEXT, 路盤控除_面積4 TEXT, 路盤控除_名称5 TEXT,
    路盤控除_面積5 TEXT, 路盤復旧_面積 TEXT, 自己負担_面積 TEXT
);

DROP TABLE IF EXISTS 舗装集計入力_舗装復旧;
CREATE TABLE 舗装集計入力_舗装復旧 (
    舗装集計入力ID TEXT, 施工箇所 TEXT, 延長 TEXT, 幅 TEXT, 桝タイプ TEXT, 桝蓋控除_面積 TEXT, 舗装控除_名称1 TEXT, 舗装控除_面積1 TEXT,
    舗装控除_名称2 TEXT, 舗装控除_面積2 TEXT, 舗装控除_名称3 TEXT, 舗装控除_面積3 TEXT, 舗装控除_名称4 TEXT, 舗装控除_面積4 TEXT, 舗装控除_名称5 TEXT,
    舗装控除_面積5 TEXT, 舗装復旧_面積 TEXT, 自己負担_面積 TEXT, 切断延長 TEXT, 斜め切断タイプ TEXT, 斜め切断延長 TEXT, 斜め切断厚 TEXT, 自己負担切断延長 TEXT,
    自己負担斜め切断延長 TEXT
);

DROP TABLE IF EXISTS 本復旧単独_舗装復旧;
CREATE TABLE 本復旧単独_舗装復旧 (
    舗装集計入力ID TEXT, 施工箇所 TEXT, 延長 TEXT, 幅 TEXT, 桝タイプ TEXT, 桝蓋控除_面積 TEXT, 舗装控除_名称1 TEXT, 舗装控除_面積1 TEXT,
    舗装控除_名称2 TEXT, 舗装控除_面積2 TEXT, 舗装控除_名称3 TEXT, 舗装控除_面積3 TEXT, 舗装控除_名称4 TEXT, 舗装控除_面積4 TEXT, 舗装控除_名称5 TEXT,
    舗装控除_面積5 TEXT, 舗装復旧_面積 TEXT, 自己負担_面積 TEXT, 切断延長 TEXT, 斜め切断タイプ TEXT, 斜め切断延長 TEXT, 斜め切断厚 TEXT, 自己負担切断延長 TEXT,
    自己負担斜め切断延長 TEXT
);

DROP TABLE IF EXISTS 舗装集計入力_街きょ面積;
CREATE TABLE 舗装集計入力_街きょ面積 (
    舗装集計入力ID TEXT, 施工箇所 TEXT, 計算タイプ TEXT, 施工延長 TEXT, 施工幅 TEXT, ブロックタイプ TEXT, 前厚 TEXT, 後厚 TEXT, 調整Co厚 TEXT,
    砕石厚 TEXT, ブロック施工タイプ TEXT, 切断延長 TEXT, 舗装控除名称 TEXT, 舗装控除面積 TEXT, 街きょ面積 TEXT, 自己負担面積 TEXT
);

DROP TABLE IF EXISTS 本復旧単独_街きょ面積;
CREATE TABLE 本復旧単独_街きょ面積 (
    舗装集計入力ID TEXT, 施工箇所 TEXT, 計算タイプ TEXT, 施工延長 TEXT, 施工幅 TEXT, ブロックタイプ TEXT, 前厚 TEXT, 後厚 TEXT, 調整Co厚 TEXT,
    砕石厚 TEXT, ブロック施工タイプ TEXT, 切断延長 TEXT, 舗装控除名称 TEXT, 舗装控除面積 TEXT, 街きょ面積 TEXT, 自己負担面積 TEXT
);

DROP TABLE IF EXISTS 舗装集計入力_関連補修工事;
CREATE TABLE 舗装集計入力_関連補修工事 (
    舗装集計入力ID TEXT, タイプ TEXT, 延長 TEXT, 自己負担延長 TEXT
);

DROP TABLE IF EXISTS 本復旧単独_関連補修工事;
CREATE TABLE 本復旧単独_関連補修工事 (
    舗装集計入力ID TEXT, タイプ TEXT, 延長 TEXT, 自己負担延長 TEXT
);

DROP TABLE IF EXISTS 舗装集計入力_追加工種;
CREATE TABLE 舗装集計入力_追加工種 (
    舗装集計入力ID TEXT, CIVILコード TEXT, 数量 TEXT, 自己負担数量 TEXT
);

DROP TABLE IF EXISTS 本復旧単独_追加工種;
CREATE TABLE 本復旧単独_追加工種 (
    舗装集計入力ID TEXT, CIVILコード TEXT, 数量 TEXT, 自己負担数量 TEXT
);

DROP TABLE IF EXISTS 集計表_修正;
CREATE TABLE 集計表_修正 (
    CIVILコード TEXT, 施工区分 TEXT, 単価区分 TEXT, 清算値 TEXT, 備考 TEXT
);
