namespace Maker.Model
{
    /// <summary>
    /// Review state of an upload; the default value is Unaudited.
    /// </summary>
    public enum PassType
    {
        Unaudited, //未审核
        Agree, //已通过
        Refuse, //未通过
    }
}
