namespace VELDAREN.Core.Enums
{
    /// <summary>
    /// 排序方向
    /// </summary>
    public enum QueryOrderBy
    {
        Asc,
        Desc
    }
}
