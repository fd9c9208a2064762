/*
 * Serializes and deserializes login and authentication messages in the protobuf wire format, as
 * one part of a TypeModel-derived serializer. Each type gets a pair of static overloads. Write
 * rejects subclasses (except for the map-entry struct) and emits only the non-null, non-zero
 * fields, each under a fixed field number. Read loops over field headers and merges values into
 * the instance passed in, or into one it creates when needed. Nested messages, namely the
 * authentication data inside a login request and the monster value inside an int-keyed map entry,
 * are framed by matching StartSubItem/EndSubItem calls on both sides. Because of that framing, the
 * field numbers and wire types in each Write must stay in step with the matching Read. GetKeyImpl
 * maps a Type to its index in knownTypes, or -1 for types this model does not handle.
 */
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
    /// Reads a LoginRequest and merges the data into message when it is non-null. When it is null, the
    /// first field read creates and registers the instance, and an empty message still yields a
    /// fresh one at the end.
    /// </summary>
    private static LoginRequest Read(LoginRequest message, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; any positive result is a field number to dispatch on.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // Each branch creates the instance only while message is still null, so at most
                // one object is made and registered through NoteObject per call, and later fields
                // reuse it.
                if (message == null)
                {
                    LoginRequest obj = new LoginRequest();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }

                // The current authenticationData is passed in, so a repeated field 1 merges into
                // one object instead of replacing it.
                // StartSubItem and EndSubItem must pair around the nested read. EndSubItem checks
                // that the reader stopped exactly at the sub-item's length.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PlatformAuthenticationData authenticationData = Read(message.authenticationData, reader);
                ProtoReader.EndSubItem(token, reader);
                // A null result leaves the existing authenticationData in place; otherwise the
                // assignment stores either the merged object or a newly created one when message
                // had none.
                if (authenticationData != null)
                {
                    message.authenticationData = authenticationData;
                }
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    LoginRequest obj2 = new LoginRequest();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }

                // A repeated field 2 simply overwrites, so the last value on the wire wins; when
                // field 2 is absent, deviceType keeps whatever the passed-in message held.
                int num2 = reader.ReadInt32();
                message.deviceType = num2;
                continue;
            }
            if (field == 3)
            {
                if (message == null)
                {
                    LoginRequest obj3 = new LoginRequest();
                    ProtoReader.NoteObject(obj3, reader);
                    message = obj3;
                }

                string value3 = reader.ReadString();
                // Only a non-null string replaces deviceId, so the previous value survives
                // otherwise.
                if (value3 != null)
                {
                    message.deviceId = value3;
                }
                continue;
            }
            // Unknown field numbers still force creation of the instance, then SkipField consumes
            // the value according to its wire type; the data is dropped rather than kept on the
            // message.
            if (message == null)
            {
                LoginRequest obj4 = new LoginRequest();
                ProtoReader.NoteObject(obj4, reader);
                message = obj4;
            }

            reader.SkipField();
        }

        // Reached when the input held no fields at all, for example a zero-length sub-item, so
        // callers always get a non-null instance back.
        if (message == null)
        {
            LoginRequest obj5 = new LoginRequest();
            ProtoReader.NoteObject(obj5, reader);
            message = obj5;
        }

        return message;
    }

    /// <summary>
    /// Writes LoginResult's eight fields in ascending number order and omits each one holding its
    /// default (false, 0 or null). A default-valued field and an absent one therefore read back the
    /// same.
    /// </summary>
    private static void Write(LoginResult message, ProtoWriter writer)
    {
        // Only the exact type is handled; a subclass throws here instead of being written with its
        // extra members lost.
        if (message.GetType() != typeof(LoginResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(LoginResult), message.GetType());
        }

        bool isLoginSuccess = message.isLoginSuccess;
        // false is never written, so the reader leaves isLoginSuccess at the new instance's
        // initial value.
        if (isLoginSuccess)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isLoginSuccess, writer);
        }

        ulong uid = message.uid;
        // uid is written as an unsigned varint, so small ids take few bytes; for example, 300
        // takes two.
        if (uid != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(uid, writer);
        }

        string sessionKey = message.sessionKey;
        // Only null suppresses the field; any non-null string is written with a length prefix.
        if (sessionKey != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(sessionKey, writer);
        }

        int loginErrorCode = message.loginErrorCode;
        // As an int32 varint, a negative loginErrorCode is sign-extended and takes ten bytes on
        // the wire, while a small positive code takes one.
        if (loginErrorCode != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(loginErrorCode, writer);
        }

        uint banExpire = message.banExpire;
        // banExpire is unsigned, so 0 is the only value left out.
        if (banExpire != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(banExpire, writer);
        }

        string nickname = message.nickname;
        if (nickname != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(nickname, writer);
        }

        int specialPermission = message.specialPermission;
        if (specialPermission != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(specialPermission, writer);
        }

        string helpId = message.helpId;
        // helpId is field 8, the highest number here; the reader maps 8 back to helpId and skips
        // any higher number.
        if (helpId != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(helpId, writer);
        }

    }

    /// <summary>
    /// Reads a LoginResult with the same merge and lazy-creation rules as the LoginRequest reader.
    /// Fields absent from the input keep the values message already had.
    /// </summary>
    private static LoginResult Read(LoginResult message, ProtoReader reader)
    {
        int field;
        // Fields may arrive in any order or more than once; each branch handles its own number
        // independently of the others.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    LoginResult obj = new LoginResult();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }

                bool flag = reader.ReadBoolean();
                message.isLoginSuccess = flag;
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    LoginResult obj2 = new LoginResult();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }

                ulong num2 = reader.ReadUInt64();
                message.uid = num2;
                continue;
            }
            if (field == 3)
            {
                if (message == null)
                {
                    LoginResult obj3 = new LoginResult();
                    ProtoReader.NoteObject(obj3, reader);
                    message = obj3;
                }

                string value = reader.ReadString();
                if (value != null)
                {
                    message.sessionKey = value;
                }
                continue;
            }
            if (field == 4)
            {
                if (message == null)
                {
                    LoginResult obj4 = new LoginResult();
                    ProtoReader.NoteObject(obj4, reader);
                    message = obj4;
                }

                // ReadInt32 reverses the sign-extended varint, so -1 written as ten bytes reads
                // back as -1.
                int num3 = reader.ReadInt32();
                message.loginErrorCode = num3;
                continue;
            }
            if (field == 5)
            {
                if (message == null)
                {
                    LoginResult obj5 = new LoginResult();
                    ProtoReader.NoteObject(obj5, reader);
                    message = obj5;
                }

                uint num4 = reader.ReadUInt32();
                message.banExpire = num4;
                continue;
            }
            if (field == 6)
            {
                if (message == null)
                {
                    LoginResult obj6 = new LoginResult();
                    ProtoReader.NoteObject(obj6, reader);
                    message = obj6;
                }

                string value = reader.ReadString();
                if (value != null)
                {
                    message.nickname = value;
                }
                continue;
            }
            if (field == 7)
            {
                if (message == null)
                {
                    LoginResult obj7 = new LoginResult();
                    ProtoReader.NoteObject(obj7, reader);
                    message = obj7;
                }

                int num5 = reader.ReadInt32();
                message.specialPermission = num5;
                continue;
            }
            if (field == 8)
            {
                if (message == null)
                {
                    LoginResult obj8 = new LoginResult();
                    ProtoReader.NoteObject(obj8, reader);
                    message = obj8;
                }

                string value2 = reader.ReadString();
                if (value2 != null)
                {
                    message.helpId = value2;
                }
                continue;
            }
            // Any number outside 1 to 8, such as 9, creates the instance if needed and is then
            // skipped.
            if (message == null)
            {
                LoginResult obj9 = new LoginResult();
                ProtoReader.NoteObject(obj9, reader);
                message = obj9;
            }

            reader.SkipField();
        }

        // An input with no fields still yields a fresh LoginResult, never null.
        if (message == null)
        {
            LoginResult obj10 = new LoginResult();
            ProtoReader.NoteObject(obj10, reader);
            message = obj10;
        }

        return message;
    }

    /// <summary>
    /// Writes platformType as varint field 1 and payload as length-delimited field 2. A zero
    /// platformType and a null payload are omitted.
    /// </summary>
    private static void Write(PlatformAuthenticationData message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PlatformAuthenticationData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PlatformAuthenticationData), message.GetType());
        }

        int value = message.platformType;
        if (value != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }

        byte[] value2 = message.payload;
        // A zero-length array is still written, as a field whose length prefix is 0.
        if (value2 != null)
        {
            ProtoWriter.WriteFieldHeader(2,  WireType.String, writer);
            ProtoWriter.WriteBytes(value2, writer);
        }
    }

    /// <summary>
    /// Reads the two fields written above, creating the instance on the first field or at the end,
    /// like the other readers.
    /// </summary>
    private static PlatformAuthenticationData Read(PlatformAuthenticationData message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    PlatformAuthenticationData obj = new PlatformAuthenticationData();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }

                int num2 = reader.ReadInt32();
                message.platformType = num2;
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    PlatformAuthenticationData obj2 = new PlatformAuthenticationData();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }

                // AppendBytes appends to the existing payload instead of replacing it. A repeated
                // field 2, or a message that already carried a payload, therefore concatenates: 3
                // existing bytes plus 2 read give a 5-byte array.
                byte[] value = ProtoReader.AppendBytes(message.payload, reader);
                if (value != null)
                {
                    message.payload = value;
                }
                continue;
            }
            if (message == null)
            {
                PlatformAuthenticationData obj3 = new PlatformAuthenticationData();
                ProtoReader.NoteObject(obj3, reader);
                message = obj3;
            }

            reader.SkipField();
        }

        if (message == null)
        {
            PlatformAuthenticationData obj4 = new PlatformAuthenticationData();
            ProtoReader.NoteObject(obj4, reader);
            message = obj4;
        }

        return message;
    }

    /// <summary>
    /// Writes id and password as string fields 1 and 2, each only when non-null; the exact-type
    /// check rejects subclasses.
    /// </summary>
    private static void Write(DcAuthenticationData message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(DcAuthenticationData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(DcAuthenticationData), message.GetType());
        }

        string value = message.id;
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(value, writer);
        }

        string value2 = message.password;
        if (value2 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value2, writer);
        }
    }

    /// <summary>
    /// Mirrors the writer above: the last occurrence of a repeated field wins, and absent fields
    /// keep the values message already held.
    /// </summary>
    private static DcAuthenticationData Read(DcAuthenticationData message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    DcAuthenticationData obj = new DcAuthenticationData();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }

                string value = reader.ReadString();
                if (value != null)
                {
                    message.id = value;
                }
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    DcAuthenticationData obj2 = new DcAuthenticationData();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }

                string value2 = reader.ReadString();
                if (value2 != null)
                {
                    message.password = value2;
                }
                continue;
            }
            if (message == null)
            {
                DcAuthenticationData obj3 = new DcAuthenticationData();
                ProtoReader.NoteObject(obj3, reader);
                message = obj3;
            }

            reader.SkipField();
        }
        if (message == null)
        {
            DcAuthenticationData obj4 = new DcAuthenticationData();
            ProtoReader.NoteObject(obj4, reader);
            message = obj4;
        }

        return message;
    }

    /// <summary>
    /// Uses the same layout as the DcAuthenticationData writer, with authKey in field 2. The wire
    /// bytes carry no type name, so the two types are told apart only by which Read overload the
    /// caller picks.
    /// </summary>
    private static void Write(GoogleAuthenticationData message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(GoogleAuthenticationData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GoogleAuthenticationData), message.GetType());
        }

        string value = message.id;
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(value, writer);
        }

        string value2 = message.authKey;
        if (value2 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value2, writer);
        }
    }

    /// <summary>
    /// Mirrors the writer; non-null strings overwrite, unknown fields are skipped, and an empty
    /// input still returns a new instance.
    /// </summary>
    private static GoogleAuthenticationData Read(GoogleAuthenticationData message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    GoogleAuthenticationData obj = new GoogleAuthenticationData();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }

                string value = reader.ReadString();
                if (value != null)
                {
                    message.id = value;
                }
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    GoogleAuthenticationData obj2 = new GoogleAuthenticationData();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }

                string value2 = reader.ReadString();
                if (value2 != null)
                {
                    message.authKey = value2;
                }
                continue;
            }
            if (message == null)
            {
                GoogleAuthenticationData obj3 = new GoogleAuthenticationData();
                ProtoReader.NoteObject(obj3, reader);
                message = obj3;
            }

            reader.SkipField();
        }

        if (message == null)
        {
            GoogleAuthenticationData obj4 = new GoogleAuthenticationData();
            ProtoReader.NoteObject(obj4, reader);
            message = obj4;
        }

        return message;
    }

    /// <summary>
    /// Same two-string layout again, with token in field 2.
    /// </summary>
    private static void Write(FacebookAuthenticationData message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(FacebookAuthenticationData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(FacebookAuthenticationData), message.GetType());
        }

        string value = message.id;
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(value, writer);
        }

        string value2 = message.token;
        if (value2 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value2, writer);
        }
    }

    /// <summary>
    /// Mirrors the writer, with the same merge, skip and empty-input rules as the other
    /// authentication readers.
    /// </summary>
    private static FacebookAuthenticationData Read(FacebookAuthenticationData message, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (message == null)
                {
                    FacebookAuthenticationData obj = new FacebookAuthenticationData();
                    ProtoReader.NoteObject(obj, reader);
                    message = obj;
                }

                string value = reader.ReadString();
                if (value != null)
                {
                    message.id = value;
                }
                continue;
            }
            if (field == 2)
            {
                if (message == null)
                {
                    FacebookAuthenticationData obj2 = new FacebookAuthenticationData();
                    ProtoReader.NoteObject(obj2, reader);
                    message = obj2;
                }

                string value2 = reader.ReadString();
                if (value2 != null)
                {
                    message.token = value2;
                }
                continue;
            }
            if (message == null)
            {
                FacebookAuthenticationData obj3 = new FacebookAuthenticationData();
                ProtoReader.NoteObject(obj3, reader);
                message = obj3;
            }

            reader.SkipField();
        }

        if (message == null)
        {
            FacebookAuthenticationData obj4 = new FacebookAuthenticationData();
            ProtoReader.NoteObject(obj4, reader);
            message = obj4;
        }

        return message;
    }

    /// <summary>
    /// Writes one map entry as a two-field message. The key is field 1 and is always written, even
    /// when it is 0, while a null value writes no field 2.
    /// </summary>
    private static void Write(KeyValuePair<int, MonsterInfo> entry, ProtoWriter writer)
    {
        int key = entry.Key;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(key, writer);
        MonsterInfo value = entry.Value;
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // StartSubItem reserves the length prefix that EndSubItem fills in once the nested
            // MonsterInfo bytes are known, so the pair must stay together around the nested Write.
            SubItemToken token = ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

    }

    /// <summary>
    /// KeyValuePair is immutable, so key and value are gathered in locals seeded from entry and a
    /// new pair is built at the end. If only field 2 arrives, the key stays entry.Key, for example
    /// 0 for a default entry.
    /// </summary>
    private static KeyValuePair<int, MonsterInfo> Read(KeyValuePair<int, MonsterInfo> entry, ProtoReader reader)
    {
        int key = entry.Key;
        MonsterInfo value = entry.Value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    key = reader.ReadInt32();
                    break;
                case 2:
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing the current value lets a repeated field 2 merge into the same
                    // MonsterInfo; a null result keeps the previous value.
                    MonsterInfo monsterInfo = Read(value, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (monsterInfo != null)
                    {
                        value = monsterInfo;
                    }
                    break;
                default:
                    // Unknown fields are skipped and leave both locals untouched.
                    reader.SkipField();
                    break;
            }
        }
        entry = new KeyValuePair<int, MonsterInfo>(key, value);
        return entry;
    }
    
    
    
    /// <summary>
    /// Returns the index under which this model knows type. A result of -1 means it is not among
    /// knownTypes and this serializer does not handle it.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int result;
        // A type missing from knownTypes yields -1 instead of an exception, so callers can use the
        // result as a membership test.
        if (knownTypes.TryGetValue(type, out result))
        {
            return result;
        }

        return -1;
    }

    /// <summary>
    /// Writes no fields; only the exact-type check runs, so an instance contributes an empty body
    /// to whatever contains it.
    /// </summary>
    private static void Write(WelriMex.Auth.RequestAuthenticationData obj, ProtoBuf.ProtoWriter writer)
    {
        // ReferenceEquals on Type objects works as an exact-type test because the runtime keeps
        // one Type object per loaded type. The empty branch lets a match pass, and any other type
        // throws.
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Auth.RequestAuthenticationData))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Auth.RequestAuthenticationData), obj.GetType());
    }

    /// <summary>
    /// Every field is skipped, so the result carries only its constructor state or whatever obj
    /// already held. The instance is still created as soon as any field is present, or at the end
    /// otherwise.
    /// </summary>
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

    /// <summary>
    /// Like the RequestAuthenticationData writer, this writes no fields and only rejects
    /// subclasses.
    /// </summary>
    private static void Write(WelriMex.Auth.JoinRequestData obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Auth.JoinRequestData))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Auth.JoinRequestData), obj.GetType());
    }

    /// <summary>
    /// Skips every field, so only creation and NoteObject registration take effect.
    /// </summary>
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

    /// <summary>
    /// Writes no fields; the exact-type check is the whole body.
    /// </summary>
    private static void Write(WelriMex.Auth.JoinResultData obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Auth.JoinResultData))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Auth.JoinResultData), obj.GetType());
    }

    /// <summary>
    /// Same skip-everything reader as above; the result is never null.
    /// </summary>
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

    /// <summary>
    /// Counterpart of the LoginRequest reader. Field 1 is the nested authentication data framed as
    /// a sub-item, field 2 is deviceType and field 3 is deviceId, and each is omitted at its
    /// default.
    /// </summary>
    private static void Write(WelriMex.Auth.LoginRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Auth.LoginRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Auth.LoginRequest), obj.GetType());

        if (obj.authenticationData != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.authenticationData, writer);
            // Calls the Write overload chosen by authenticationData's declared type; its output
            // becomes the length-prefixed body between the sub-item markers.
            Write(obj.authenticationData, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        // A zero deviceType is not written, and the reader then leaves it at the new instance's
        // initial value.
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
