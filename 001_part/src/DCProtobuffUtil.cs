/*
 * Converts a T to a byte array and back. Both directions go through a MemoryStream and the shared
 * ProtobufModel.Instance. The explicit cast throws if the decoded object is not a T.
 */
using System.IO;
using DCProtobuf.Serializer;

public static class DCProtobuffUtil<T> where T : class
{
    public static byte[] Serialize(T message)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            ProtobufModel.Instance.Serialize(stream, message);
            return stream.ToArray();
        }
    }

    public static T Deserialize(byte[] buffer)
    {
        using (MemoryStream stream = new MemoryStream(buffer))
        {
            return (T)ProtobufModel.Instance.Deserialize(stream, null, typeof(T));
        }
    }
}
