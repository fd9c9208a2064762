using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using WelriMex.Auth;
using DCProtobuf;
using WelriMex.Logic;

public sealed partial class DCProtobufSerializer : TypeModel
{
    /// <summary>
    /// Reads a LoginRequest and merges the data into a when a is non-null. When a is null, the
    /// first field read creates and registers the instance, and an empty message still yields a
    /// fresh one at the end.
    /// </summary>
    private static LoginRequest Read(LoginRequest a, ProtoReader b)
    {
        int h;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, so the
        // loop never reads past a nested length.
        while ((h = b.ReadFieldHeader()) > 0)
        {
            if (h == 1)
            {
                if (a == null)
                {
                    LoginRequest obj = new LoginRequest();
                    // The object is registered with the reader before it is filled so reference
                    // tracking can resolve it. Every creation path below does the same.
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }

                // The current authenticationData is passed in, so a repeated field 1 merges into
                // one object instead of replacing it.
                PlatformAuthenticationData value = a.authenticationData;
                // StartSubItem and EndSubItem must pair around the nested read. EndSubItem checks
                // that the reader stopped exactly at the sub-item's length.
                SubItemToken token = ProtoReader.StartSubItem(b);
                PlatformAuthenticationData value3 = Read(value, b);
                ProtoReader.EndSubItem(token, b);
                PlatformAuthenticationData value2 = value3;
                // A null result keeps the authenticationData that was already set.
                if (value2 != null)
                {
                    a.authenticationData = value2;
                }
                continue;
            }
            if (h == 2)
            {
                if (a == null)
                {
                    LoginRequest obj2 = new LoginRequest();
                    ProtoReader.NoteObject(obj2, b);
                    a = obj2;
                }

                int num2 = b.ReadInt32();
                a.deviceType = num2;
                continue;
            }
            if (h == 3)
            {
                if (a == null)
                {
                    LoginRequest obj3 = new LoginRequest();
                    ProtoReader.NoteObject(obj3, b);
                    a = obj3;
                }

                string value3 = b.ReadString();
                // A null string leaves deviceId as it was instead of clearing it.
                if (value3 != null)
                {
                    a.deviceId = value3;
                }
                continue;
            }
            // An unknown field still creates the object, so a message holding only unrecognised
            // fields does not come back null.
            if (a == null)
            {
                LoginRequest obj4 = new LoginRequest();
                ProtoReader.NoteObject(obj4, b);
                a = obj4;
            }

            // Skipping unknown fields lets this reader accept messages that carry fields it does
            // not know.
            b.SkipField();
        }

        if (a == null)
        {
            LoginRequest obj5 = new LoginRequest();
            ProtoReader.NoteObject(obj5, b);
            a = obj5;
        }

        return a;
    }

    /// <summary>
    /// Writes a LoginResult. Any field at its default (false, 0 or null) is left out, so the reader
    /// leaves that field as a freshly constructed LoginResult holds it.
    /// </summary>
    private static void Write(LoginResult a, ProtoWriter b)
    {
        // Only LoginResult's own fields are written, so a subclass is rejected rather than having
        // its extra state dropped without notice.
        if (a.GetType() != typeof(LoginResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LoginResult), a.GetType());
        }

        bool value = a.isLoginSuccess;
        if (value)
        {
            // A field header is (field << 3) | wire type, so field 1 as a varint encodes as the
            // single byte 0x08.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteBoolean(value, b);
        }

        ulong value2 = a.uid;
        if (value2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt64(value2, b);
        }

        string value3 = a.sessionKey;
        // Only null is omitted. An empty string is still written as a zero-length field.
        if (value3 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, b);
            ProtoWriter.WriteString(value3, b);
        }

        int value4 = a.loginErrorCode;
        if (value4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(value4, b);
        }

        uint value5 = a.banExpire;
        if (value5 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteUInt32(value5, b);
        }

        string value3a = a.nickname;
        if (value3a != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, b);
            ProtoWriter.WriteString(value3a, b);
        }

        int value4a = a.specialPermission;
        if (value4a != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(value4a, b);
        }

        string value3b = a.helpId;
        if (value3b != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, b);
            ProtoWriter.WriteString(value3b, b);
        }

    }

    /// <summary>
    /// Reads a LoginResult with the same merge and lazy-creation rules as the LoginRequest reader.
    /// Fields absent from the input keep the values a already had.
    /// </summary>
    private static LoginResult Read(LoginResult a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    LoginResult obj = new LoginResult();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }

                bool flag = b.ReadBoolean();
                a.isLoginSuccess = flag;
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    LoginResult obj2 = new LoginResult();
                    ProtoReader.NoteObject(obj2, b);
                    a = obj2;
                }

                ulong num2 = b.ReadUInt64();
                a.uid = num2;
                continue;
            }
            if (num == 3)
            {
                if (a == null)
                {
                    LoginResult obj3 = new LoginResult();
                    ProtoReader.NoteObject(obj3, b);
                    a = obj3;
                }

                string value = b.ReadString();
                if (value != null)
                {
                    a.sessionKey = value;
                }
                continue;
            }
            if (num == 4)
            {
                if (a == null)
                {
                    LoginResult obj4 = new LoginResult();
                    ProtoReader.NoteObject(obj4, b);
                    a = obj4;
                }

                int num3 = b.ReadInt32();
                a.loginErrorCode = num3;
                continue;
            }
            if (num == 5)
            {
                if (a == null)
                {
                    LoginResult obj5 = new LoginResult();
                    ProtoReader.NoteObject(obj5, b);
                    a = obj5;
                }

                uint num4 = b.ReadUInt32();
                a.banExpire = num4;
                continue;
            }
            if (num == 6)
            {
                if (a == null)
                {
                    LoginResult obj6 = new LoginResult();
                    ProtoReader.NoteObject(obj6, b);
                    a = obj6;
                }

                string value = b.ReadString();
                if (value != null)
                {
                    a.nickname = value;
                }
                continue;
            }
            if (num == 7)
            {
                if (a == null)
                {
                    LoginResult obj7 = new LoginResult();
                    ProtoReader.NoteObject(obj7, b);
                    a = obj7;
                }

                int num5 = b.ReadInt32();
                a.specialPermission = num5;
                continue;
            }
            if (num == 8)
            {
                if (a == null)
                {
                    LoginResult obj8 = new LoginResult();
                    ProtoReader.NoteObject(obj8, b);
                    a = obj8;
                }

                string value2 = b.ReadString();
                if (value2 != null)
                {
                    a.helpId = value2;
                }
                continue;
            }
            if (a == null)
            {
                LoginResult obj9 = new LoginResult();
                ProtoReader.NoteObject(obj9, b);
                a = obj9;
            }

            b.SkipField();
        }

        if (a == null)
        {
            LoginResult obj10 = new LoginResult();
            ProtoReader.NoteObject(obj10, b);
            a = obj10;
        }

        return a;
    }

    /// <summary>
    /// Writes PlatformAuthenticationData. A platformType of 0 and a null payload are omitted.
    /// </summary>
    private static void Write(PlatformAuthenticationData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(PlatformAuthenticationData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PlatformAuthenticationData), a.GetType());
        }

        int value = a.platformType;
        if (value != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(value, b);
        }

        byte[] value2 = a.payload;
        if (value2 != null)
        {
            // Field 2 length-delimited gives the header byte (2 << 3) | 2 = 0x12, followed by the
            // byte count and then the bytes.
            ProtoWriter.WriteFieldHeader(2,  WireType.String, b);
            ProtoWriter.WriteBytes(value2, b);
        }
    }

    private static PlatformAuthenticationData Read(PlatformAuthenticationData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    PlatformAuthenticationData obj = new PlatformAuthenticationData();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }

                int num2 = b.ReadInt32();
                a.platformType = num2;
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    PlatformAuthenticationData obj2 = new PlatformAuthenticationData();
                    ProtoReader.NoteObject(obj2, b);
                    a = obj2;
                }

                // AppendBytes adds to the existing payload. Two field-2 entries of 3 and 4 bytes
                // give a 7-byte payload, and merging into an object that already has a payload
                // extends it.
                byte[] value = ProtoReader.AppendBytes(a.payload, b);
                if (value != null)
                {
                    a.payload = value;
                }
                continue;
            }
            if (a == null)
            {
                PlatformAuthenticationData obj3 = new PlatformAuthenticationData();
                ProtoReader.NoteObject(obj3, b);
                a = obj3;
            }

            b.SkipField();
        }

        if (a == null)
        {
            PlatformAuthenticationData obj4 = new PlatformAuthenticationData();
            ProtoReader.NoteObject(obj4, b);
            a = obj4;
        }

        return a;
    }

    /// <summary>
    /// Writes DcAuthenticationData. id and password go out as string fields 1 and 2 and are omitted
    /// only when null.
    /// </summary>
    private static void Write(DcAuthenticationData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(DcAuthenticationData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DcAuthenticationData), a.GetType());
        }

        string value = a.id;
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(value, b);
        }

        string value2 = a.password;
        if (value2 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(value2, b);
        }
    }

    /// <summary>
    /// Same merge rules as the other readers. A null string read never clears id or password.
    /// </summary>
    private static DcAuthenticationData Read(DcAuthenticationData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    DcAuthenticationData obj = new DcAuthenticationData();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }

                string value = b.ReadString();
                if (value != null)
                {
                    a.id = value;
                }
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    DcAuthenticationData obj2 = new DcAuthenticationData();
                    ProtoReader.NoteObject(obj2, b);
                    a = obj2;
                }

                string value2 = b.ReadString();
                if (value2 != null)
                {
                    a.password = value2;
                }
                continue;
            }
            if (a == null)
            {
                DcAuthenticationData obj3 = new DcAuthenticationData();
                ProtoReader.NoteObject(obj3, b);
                a = obj3;
            }

            b.SkipField();
        }
        if (a == null)
        {
            DcAuthenticationData obj4 = new DcAuthenticationData();
            ProtoReader.NoteObject(obj4, b);
            a = obj4;
        }

        return a;
    }

    /// <summary>
    /// Writes GoogleAuthenticationData. id and authKey are string fields 1 and 2 and are omitted
    /// only when null.
    /// </summary>
    private static void Write(GoogleAuthenticationData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(GoogleAuthenticationData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GoogleAuthenticationData), a.GetType());
        }

        string value = a.id;
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(value, b);
        }

        string value2 = a.authKey;
        if (value2 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(value2, b);
        }
    }

    /// <summary>
    /// Same merge and lazy-creation rules. A null string read keeps the existing id or authKey.
    /// </summary>
    private static GoogleAuthenticationData Read(GoogleAuthenticationData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    GoogleAuthenticationData obj = new GoogleAuthenticationData();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }

                string value = b.ReadString();
                if (value != null)
                {
                    a.id = value;
                }
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    GoogleAuthenticationData obj2 = new GoogleAuthenticationData();
                    ProtoReader.NoteObject(obj2, b);
                    a = obj2;
                }

                string value2 = b.ReadString();
                if (value2 != null)
                {
                    a.authKey = value2;
                }
                continue;
            }
            if (a == null)
            {
                GoogleAuthenticationData obj3 = new GoogleAuthenticationData();
                ProtoReader.NoteObject(obj3, b);
                a = obj3;
            }

            b.SkipField();
        }

        if (a == null)
        {
            GoogleAuthenticationData obj4 = new GoogleAuthenticationData();
            ProtoReader.NoteObject(obj4, b);
            a = obj4;
        }

        return a;
    }

    /// <summary>
    /// Writes FacebookAuthenticationData. id and token are string fields 1 and 2 and are omitted
    /// only when null.
    /// </summary>
    private static void Write(FacebookAuthenticationData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(FacebookAuthenticationData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FacebookAuthenticationData), a.GetType());
        }

        string value = a.id;
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(value, b);
        }

        string value2 = a.token;
        if (value2 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(value2, b);
        }
    }

    /// <summary>
    /// Same merge and lazy-creation rules. A null string read keeps the existing id or token.
    /// </summary>
    private static FacebookAuthenticationData Read(FacebookAuthenticationData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    FacebookAuthenticationData obj = new FacebookAuthenticationData();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }

                string value = b.ReadString();
                if (value != null)
                {
                    a.id = value;
                }
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    FacebookAuthenticationData obj2 = new FacebookAuthenticationData();
                    ProtoReader.NoteObject(obj2, b);
                    a = obj2;
                }

                string value2 = b.ReadString();
                if (value2 != null)
                {
                    a.token = value2;
                }
                continue;
            }
            if (a == null)
            {
                FacebookAuthenticationData obj3 = new FacebookAuthenticationData();
                ProtoReader.NoteObject(obj3, b);
                a = obj3;
            }

            b.SkipField();
        }

        if (a == null)
        {
            FacebookAuthenticationData obj4 = new FacebookAuthenticationData();
            ProtoReader.NoteObject(obj4, b);
            a = obj4;
        }

        return a;
    }

    /// <summary>
    /// Writes one map entry. The key is always written, even when it is 0, so an entry never
    /// arrives without its key.
    /// </summary>
    private static void Write(KeyValuePair<int, MonsterInfo> a, ProtoWriter b)
    {
        int key = a.Key;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(key, b);
        MonsterInfo value = a.Value;
        // A null MonsterInfo writes no field 2, and the reader then keeps whatever value it
        // started with.
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            // The length prefix for the nested MonsterInfo is settled by EndSubItem after the
            // nested write, so the two calls must stay paired.
            SubItemToken token = ProtoWriter.StartSubItem(value, b);
            Write(value, b);
            ProtoWriter.EndSubItem(token, b);
        }

    }

    /// <summary>
    /// The pair cannot be changed in place, so the read works on local copies of key and value and
    /// builds a new pair at the end. Missing fields keep the incoming pair's key and value.
    /// </summary>
    private static KeyValuePair<int, MonsterInfo> Read(KeyValuePair<int, MonsterInfo> a, ProtoReader b)
    {
        int key = a.Key;
        MonsterInfo value = a.Value;
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    key = b.ReadInt32();
                    break;
                case 2:
                    // The incoming value is passed to the nested read, so a repeated field 2
                    // merges into one MonsterInfo.
                    MonsterInfo value3 = value;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    MonsterInfo value4 = Read(value3, b);
                    ProtoReader.EndSubItem(token, b);
                    // A null result keeps the value already held.
                    if (value4 != null)
                    {
                        value = value4;
                    }
                    break;
                default:
                    b.SkipField();
                    break;
            }
        }
        // A new pair is built even for an empty entry, and it then equals the pair passed in.
        a = new KeyValuePair<int, MonsterInfo>(key, value);
        return a;
    }
    
    
    
    /// <summary>
    /// Returns the index under which this model knows type a. A result of -1 means a is not among
    /// knownTypes and this serializer does not handle it.
    /// </summary>
    protected override int GetKeyImpl(Type a)
    {
        int result;
        if (knownTypes.TryGetValue(a, out result))
        {
            return result;
        }

        return -1;
    }

    private static void Write(WelriMex.Auth.RequestAuthenticationData obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Auth.RequestAuthenticationData))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Auth.RequestAuthenticationData), obj.GetType());
    }

    private static WelriMex.Auth.RequestAuthenticationData Read(WelriMex.Auth.RequestAuthenticationData obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Auth.RequestAuthenticationData __newItem = new WelriMex.Auth.RequestAuthenticationData(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Auth.RequestAuthenticationData __newItem = new WelriMex.Auth.RequestAuthenticationData(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Auth.JoinRequestData obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Auth.JoinRequestData))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Auth.JoinRequestData), obj.GetType());
    }

    private static WelriMex.Auth.JoinRequestData Read(WelriMex.Auth.JoinRequestData obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Auth.JoinRequestData __newItem = new WelriMex.Auth.JoinRequestData(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Auth.JoinRequestData __newItem = new WelriMex.Auth.JoinRequestData(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Auth.JoinResultData obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Auth.JoinResultData))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Auth.JoinResultData), obj.GetType());
    }

    private static WelriMex.Auth.JoinResultData Read(WelriMex.Auth.JoinResultData obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Auth.JoinResultData __newItem = new WelriMex.Auth.JoinResultData(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Auth.JoinResultData __newItem = new WelriMex.Auth.JoinResultData(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Auth.LoginRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Auth.LoginRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Auth.LoginRequest), obj.GetType());

        if (obj.authenticationData != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.authenticationData, writer);
            Write(obj.authenticationData, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.deviceType != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.deviceType, writer);
        }
        if (obj.deviceId != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(obj.deviceId, writer);
        }
    }
}
