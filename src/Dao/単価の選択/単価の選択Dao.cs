namespace 精算システム_公ます.Dao.単価の選択
{
    /// <summary>
    /// 単価の選択（単価は CacheDataStore から読むので DB への問い合わせはない）
    /// </summary>
    public class 単価の選択Dao : BaseDao
    {
    }
}
