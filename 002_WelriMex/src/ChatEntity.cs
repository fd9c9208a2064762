using WelriMex.Logic;

/// <summary>
/// One chat message as the chat channel stores it.
/// </summary>
public class ChatEntity
{
    public ChatType chatType;
    public ulong uid;
    public string nickName;
    public string message;
    public int dataId;          // item or card shown with the message
    public long timeStamp;      // Unix seconds
}
