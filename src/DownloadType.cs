namespace Maker.Model
{
    /// <summary>
    /// Source the download comes from: a direct link or Lanzou.
    /// </summary>
    public enum DownloadType
    {
        Direct, //直链
        Lanzou, //蓝奏云
    }
}
