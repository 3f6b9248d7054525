/*
 * Holds string key constants, codes "C001" through "C033", in one static class so other code can
 * name a key by its Japanese label instead of the literal. The keys carry no behavior, and
 * matching against them is plain string comparison.
 */
namespace 精算システム_公ます.Const
{
    public static class ComboBoxKey
    {
        public const string Key工事番号 = "C001";
        public const string Key舗装版破砕工 = "C002";
        public const string Key公ます_路面状況 = "C003";
        public const string Key取付管_路面状況 = "C004";
        public const string Key取付管新設_施工単価使用する = "C005";
        public const string Key取付管新設_施工単価使用しない = "C006";
        public const string Key施工区分 = "C007";
        public const string Key発生土処分方法 = "C008";
        public const string Key改良土運搬方法 = "C009";
        public const string Key復旧タイプ = "C010";
        /// <summary>
        /// The eleventh code exists only in two suffixed forms, "C011-1" for 公ます and "C011-2" for
        /// 取付管, so a lookup with the bare string "C011" equals neither.
        /// </summary>
        public const string Key山留タイプ_公ます = "C011-1";
        public const string Key山留タイプ_取付管 = "C011-2";
        public const string Key新設桝 = "C012";
        public const string Key新設桝蓋 = "C013";
        public const string Key斜め切断タイプ = "C014";
        public const string Key境界ブロックサイズ = "C015";
        public const string Key境界ブロック施工タイプ = "C016";
        public const string KeyL形側溝ブロック = "C017";
        public const string KeyL形側溝ブロック施工タイプ = "C018";
        public const string KeyL形こわし = "C019";
        public const string Key街渠ブロック = "C020";
        public const string Key街渠ブロック施工タイプ = "C021";
        public const string Key街渠特殊堀 = "C022";
        public const string Key植栽ブロック = "C023";
        public const string Key植栽ブロック施工タイプ = "C024";
        public const string Key歩道止石ブロック = "C025";
        public const string Key歩道止石ブロック施工タイプ = "C026";
        public const string Key計算実行施工区分 = "C027";
        public const string Key舗装集計_復旧タイプ = "C028";
        public const string Key舗装集計_他企業チェック = "C029";
        public const string Key舗装集計_計算タイプ = "C030";
        public const string Key舗装集計_関連補修工事タイプ = "C031";
        public const string Key舗装集計_単価区分 = "C032";
        public const string Key計算実行_単価区分 = "C033";
    }
}
