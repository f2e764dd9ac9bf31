namespace Maker.Model
{
    /// <summary>
    /// Origin of the work: original, reprint, adaptation or other.
    /// </summary>
    public enum NaturalType
    {
        /// <summary>
        /// 原创
        /// </summary>
        Original,
        /// <summary>
        /// 转载
        /// </summary>
        Reprint,
        /// <summary>
        /// 改编
        /// </summary>
        Modify,
        /// <summary>
        /// 其他
        /// </summary>
        Other
    }
}
