// Stand-in for the Firebase realtime-database chat plug-in: an in-process chat; a channel is the path of the hierarchy list.
using System;
using System.Collections.Generic;

public class FirebaseChatting<T>
{
    private static readonly List<KeyValuePair<string, FirebaseChatting<T>>> s_listeners = new List<KeyValuePair<string, FirebaseChatting<T>>>();

    // Listening is a connection of the running app: it ends when the app quits.
    static FirebaseChatting()
    {
        UnityEngine.Application.quitting += () => s_listeners.Clear();
    }

    public event Action<T> OnChatReceived;

    public bool registerListening(List<string> hierarchy)
    {
        string path = string.Join("/", hierarchy);
        if (s_listeners.Exists(x => x.Key == path && x.Value == this))
        {
            return false;
        }
        s_listeners.Add(new KeyValuePair<string, FirebaseChatting<T>>(path, this));
        return true;
    }

    public void disconnect(List<string> hierarchy)
    {
        string path = string.Join("/", hierarchy);
        s_listeners.RemoveAll(x => x.Key == path && x.Value == this);
    }

    public void sendChat(List<string> hierarchy, T chat)
    {
        string path = string.Join("/", hierarchy);
        foreach (KeyValuePair<string, FirebaseChatting<T>> listener in s_listeners.FindAll(x => x.Key == path))
        {
            listener.Value.OnChatReceived?.Invoke(chat);
        }
    }
}
