// Stand-in for the game's remote server: decodes each MessagePacket and answers with an answer file or an empty result.
// An answer file <RequestTypeName>.json holds the result message's JSON; top-level "errorCode" and "newPosts" go into the RequestResult.
// It fills in what only the request can give: a login's uid and session key, a tutorial start's tutorial.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.Json;
using ProtoBuf.Meta;
using WelriMex.Auth;
using WelriMex.Logic;
using WelriMex.Network;

namespace GameServer
{
    public sealed class Server : IDisposable
    {
        private static readonly DCProtobufSerializer s_serializer = new DCProtobufSerializer();
        // protobuf-net 2 gives a type's key only through TypeModel.GetKey, which is protected internal.
        private static readonly MethodInfo s_getKey = typeof(TypeModel).GetMethod("GetKey", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly JsonSerializerOptions s_json = new JsonSerializerOptions { IncludeFields = true };

        private readonly Dictionary<int, Type> m_types = new Dictionary<int, Type>();
        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_answers;

        /// <summary>Every decoded request with its metadata, in arrival order.</summary>
        public readonly List<(RequestMetadata metadata, object request)> Requests = new List<(RequestMetadata metadata, object request)>();

        public Server(int port, string answers)
        {
            m_answers = answers;
            foreach (Type type in typeof(DCProtobufSerializer).Assembly.GetTypes())
            {
                int key = KeyOf(type);
                if (key >= 0)
                {
                    m_types[key] = type;
                }
            }
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_listener.Start();
            m_listener.BeginGetContext(onContext, null);
        }

        public static int KeyOf(Type type)
        {
            return (int)s_getKey.Invoke(s_serializer, new object[] { type });
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        private void onContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = m_listener.EndGetContext(ar);
                m_listener.BeginGetContext(onContext, null);
            }
            catch (Exception)
            {
                return; // the listener was closed
            }
            try
            {
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                body.Position = 0;
                RequestResult result = answer((MessagePacket)s_serializer.Deserialize(body, null, typeof(MessagePacket)));
                MemoryStream output = new MemoryStream();
                s_serializer.Serialize(output, result);
                context.Response.ContentType = "application/octet-stream";
                context.Response.OutputStream.Write(output.ToArray());
            }
            catch (Exception e)
            {
                Console.WriteLine("bad request: " + e.Message);
                context.Response.StatusCode = 400;
            }
            context.Response.Close();
        }

        private RequestResult answer(MessagePacket packet)
        {
            Type requestType = m_types[packet.request.type];
            object request = s_serializer.Deserialize(new MemoryStream(packet.request.message ?? new byte[0]), null, requestType);
            lock (Requests)
            {
                Requests.Add((packet.metadata, request));
            }

            RequestResult result = new RequestResult();
            string name = requestType.Name;
            string resultName = name.EndsWith("RequestMessage") ? name.Substring(0, name.Length - 14) + "ResultMessage" : name.EndsWith("Request") ? name.Substring(0, name.Length - 7) + "Result" : null;
            Type resultType = resultName == null ? null : requestType.Assembly.GetType(requestType.Namespace + "." + resultName);
            string file = m_answers == null ? null : Path.Combine(m_answers, name + ".json");
            object message = null;
            if (file != null && File.Exists(file))
            {
                string json = File.ReadAllText(file);
                using (JsonDocument document = JsonDocument.Parse(json))
                {
                    if (document.RootElement.TryGetProperty("errorCode", out JsonElement errorCode))
                    {
                        result.errorCode = errorCode.GetInt32();
                    }
                    // A request whose caller reads another result message than its name gives (StoreUpdateRequest) names it.
                    if (document.RootElement.TryGetProperty("resultType", out JsonElement resultTypeName))
                    {
                        resultType = requestType.Assembly.GetType(requestType.Namespace + "." + resultTypeName.GetString());
                    }
                    if (document.RootElement.TryGetProperty("newPosts", out JsonElement newPosts))
                    {
                        result.newPosts = newPosts.Deserialize<List<PostInfo>>(s_json);
                    }
                }
                if (resultType != null)
                {
                    message = JsonSerializer.Deserialize(json, resultType, s_json);
                }
            }
            else if (resultType != null)
            {
                message = Activator.CreateInstance(resultType);
            }

            LoginResult login = message as LoginResult;
            if (login != null)
            {
                login.uid = login.uid != 0 ? login.uid : (ulong)Random.Shared.NextInt64(1, long.MaxValue);
                login.sessionKey = string.IsNullOrEmpty(login.sessionKey) ? Guid.NewGuid().ToString("N") : login.sessionKey;
            }
            // A tutorial start whose answer names no tutorial starts the one the request asks for.
            TutorialStartResult tutorialStart = message as TutorialStartResult;
            if (tutorialStart != null && tutorialStart.tutorial == null)
            {
                tutorialStart.tutorial = new TutorialInfo { tutorialId = ((TutorialStartRequest)request).tutorialId, state = 1 };
            }
            if (message != null && result.errorCode == 0)
            {
                result.type = KeyOf(resultType);
                MemoryStream output = new MemoryStream();
                s_serializer.Serialize(output, message);
                result.message = output.ToArray();
            }
            Console.WriteLine(name + " uid=" + packet.metadata?.uid + " " + JsonSerializer.Serialize(request, requestType, s_json) + (result.errorCode != 0 ? " -> error " + result.errorCode : ""));
            return result;
        }
    }
}
