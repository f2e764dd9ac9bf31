namespace Maker.Model
{
    /// <summary>
    /// Sort orders; only TimeDesc states a direction.
    /// </summary>
    public enum WallpaperSort
    {
        /// <summary>
        /// 根据时间降序
        /// </summary>
        TimeDesc,

        /// <summary>
        /// 下载次数
        /// </summary>
        DownCount,

        /// <summary>
        /// 上传时间
        /// </summary>
        Time,

        /// <summary>
        /// 名称
        /// </summary>
        Name,
    }
}
