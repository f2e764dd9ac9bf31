/*
 * Pairs a NamedPipeMsgType with a string Value as one message.
 */
namespace Maker.Model
{
    public class NamedPipeMsg
    {
        public NamedPipeMsgType ServerMsgType { get; set; }

        public string Value { get; set; }
    }
}
