namespace Maker.Model
{
    /// <summary>
    /// Kinds of message sent between processes over the named pipe.
    /// </summary>
    public enum NamedPipeMsgType
    {
        Open, //启动
        InDeskTop, //嵌入桌面
        Volume, //音量设置
    }
}
