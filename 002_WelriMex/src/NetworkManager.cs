/*
 * Wraps each request in a packet carrying the stored uid and session key, plus the request's
 * protobuf type key and serialized bytes. It posts the packet to ServerAddress and decodes the
 * reply as a RequestResult. The HTTP work continues off the main thread, so post never calls back
 * directly. It queues a completion under a lock, and Update drains that queue on the main thread,
 * where failures map to an error type and successes raise the static event before the caller's
 * callback. A successful LoginResult reply replaces the uid and key sent with every later request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using ProtoBuf.Meta;
using PelbeLor.Library;
using WelriMex.Auth;
using WelriMex.Network;

/// <summary>
/// Sends each request in a MessagePacket (uid and session key from the last successful login) to the game server
/// over HTTP and hands the answer back on the main thread: completions are queued and run in Update.
/// </summary>
public class NetworkManager : TMonoSingleton<NetworkManager>
{
    /// <summary>
    /// Raised on the main thread for every successful answer, before the request's own success callback.
    /// </summary>
    public static event Action<RequestResult> OnRequestMessageReceiveSuccessed;

    /// <summary>
    /// The server's address, from the WELRIMEX_SERVER setting unless set here.
    /// </summary>
    public static string ServerAddress = Environment.GetEnvironmentVariable("WELRIMEX_SERVER");

    private static readonly DCProtobufSerializer m_serializer = new DCProtobufSerializer();
    /// <summary>
    /// One client is shared by every request.
    /// </summary>
    private static readonly HttpClient m_httpClient = new HttpClient();
    // protobuf-net 2 gives a type's key only through TypeModel.GetKey, which is protected internal.
    private static readonly MethodInfo m_getKey = typeof(TypeModel).GetMethod("GetKey", BindingFlags.Instance | BindingFlags.NonPublic);

    private readonly Queue<Action> m_completions = new Queue<Action>();
    private ulong m_uid;
    private string m_sessionKey;

    /// <summary>
    /// Reflective call into the serializer's model for the numeric key protobuf-net gave the
    /// request type; it is stored as packet.request.type so the type travels with the bytes.
    /// </summary>
    private static int getTypeKey(Type type)
    {
        return (int)m_getKey.Invoke(m_serializer, new object[] { type });
    }

    public void RequestMessage<TRequest, TResult>(TRequest request, Action<TResult> onSuccess, Action<RequestErrorType> onFail)
    {
        post(request, result =>
        {
            // A reply with no message bytes is read from an empty stream instead of failing on
            // null.
            TResult message = (TResult)m_serializer.Deserialize(new MemoryStream(result.message ?? new byte[0]), null, typeof(TResult));
            LoginResult loginResult = message as LoginResult;
            // Only a successful login changes the credentials; a failed one keeps the previous uid
            // and key.
            if (loginResult != null && loginResult.isLoginSuccess)
            {
                m_uid = loginResult.uid;
                m_sessionKey = loginResult.sessionKey;
            }
            onSuccess?.Invoke(message);
        }, onFail);
    }

    public void RequestMessage<TRequest>(TRequest request, Action onSuccess, Action<RequestErrorType> onFail)
    {
        post(request, result => onSuccess?.Invoke(), onFail);
    }

    private async void post(object request, Action<RequestResult> onSuccess, Action<RequestErrorType> onFail)
    {
        MessagePacket packet = new MessagePacket();
        packet.metadata = new RequestMetadata();
        // Read before the first await, so on the caller's thread; before any login the uid is 0
        // and the key is null.
        packet.metadata.uid = m_uid;
        packet.metadata.sessionKey = m_sessionKey;
        packet.request = new Request();
        packet.request.type = getTypeKey(request.GetType());
        MemoryStream message = new MemoryStream();
        m_serializer.Serialize(message, request);
        packet.request.message = message.ToArray();
        MemoryStream body = new MemoryStream();
        m_serializer.Serialize(body, packet);

        RequestResult result = null;
        try
        {
            // ConfigureAwait(false) lets the rest of this method run on a pool thread, which is
            // why the outcome goes through the locked queue.
            HttpResponseMessage response = await m_httpClient.PostAsync(ServerAddress, new ByteArrayContent(body.ToArray())).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            byte[] answer = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            result = (RequestResult)m_serializer.Deserialize(new MemoryStream(answer), null, typeof(RequestResult));
        }
        catch (Exception e)
        {
            // A failure of any kind here (connection, non-success status, unreadable reply) leaves
            // result null, which the completion reports as NetworkError.
            UnityEngine.Debug.Log("[Network] " + request.GetType().Name + " failed: " + e.Message);
        }

        lock (m_completions)
        {
            m_completions.Enqueue(() =>
            {
                if (result == null)
                {
                    onFail?.Invoke(RequestErrorType.NetworkError);
                }
                else if (result.errorCode != 0)
                {
                    // A nonzero code the enum defines is passed on as that value; any other
                    // nonzero code, say an undefined 999, becomes ServerError.
                    onFail?.Invoke(Enum.IsDefined(typeof(RequestErrorType), result.errorCode) ? (RequestErrorType)result.errorCode : RequestErrorType.ServerError);
                }
                else
                {
                    OnRequestMessageReceiveSuccessed?.Invoke(result);
                    onSuccess(result);
                }
            });
        }
    }

    private void Update()
    {
        while (true)
        {
            Action completion;
            lock (m_completions)
            {
                if (m_completions.Count == 0)
                {
                    return;
                }
                completion = m_completions.Dequeue();
            }
            // Runs outside the lock so pool threads can keep enqueuing; completions added while
            // draining run in this same Update.
            completion();
        }
    }
}
