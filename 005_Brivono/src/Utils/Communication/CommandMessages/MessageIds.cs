/*
 * Message numbers for command requests and responses; only responses have Failure, as 0.
 */
namespace Brivono.Utils.Communication.CommandMessages
{
    /// <summary>
    /// 请求消息编号。
    /// </summary>
    public enum RequestMessageId
    {
        Command = 1,
        StopRequest = 2
    }

    /// <summary>
    /// 应答消息编号。
    /// </summary>
    public enum ResponseMessageId
    {
        Failure = 0,
        Command = 1,
        StopResponse = 2
    }
}
