using System;
using WelriMex.Logic;

/// <summary>
/// Game-wide events that screens listen to; the FireUp methods raise them.
/// </summary>
public static class DCEvent
{
    public static event Action<PostInfo> ArrivedNewMailEvent;
    public static event Action CheckPopupMailEvent;

    public static void FireUpArrivedNewMailEvent(PostInfo post)
    {
        if (null != ArrivedNewMailEvent)
        {
            ArrivedNewMailEvent(post);
        }
    }

    public static void FireUpCheckPopupMailEvent()
    {
        if (null != CheckPopupMailEvent)
        {
            CheckPopupMailEvent();
        }
    }
}
