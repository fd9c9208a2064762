/*
 * Data class with buff id, icon string, value, valueType and expiry timestamp.
 */
namespace WelriMex.Logic
{
    public class BuffInfo
    {
        public uint buffId;
        public string icon;
        public int value;
        public int valueType;
        public long expireDateTimestamp;
    }
}
