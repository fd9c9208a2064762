namespace DCProtobuf.Serializer
{
    // The one protocol model the helpers share; its type table is static, so one instance serves all.
    public static class ProtobufModel
    {
        public static readonly DCProtobufSerializer Instance = new DCProtobufSerializer();
    }
}
