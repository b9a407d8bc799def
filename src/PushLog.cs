/// <summary>
/// 上传客户端日志的协议
/// </summary>
public class PushLogCmd
{
    public int code;
    public string desc;

    public PushLogCmd(int code, string desc)
    {
        this.code = code;
        this.desc = desc;
    }
}

/// <summary>
/// The message that takes a client log up to the server.
/// </summary>
public class PushLogUp
{
    public string log;
}
