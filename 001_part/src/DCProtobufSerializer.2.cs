using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS3021
public sealed partial class DCProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes an ItemUseRequest as protobuf fields 1 and 2, in ascending field order. Every Write
    /// in this class first checks the exact runtime type. An instance of a subclass is handed to
    /// ThrowUnexpectedSubtype rather than being written with only the base fields.
    /// </summary>
    private static void Write(WelriMex.Logic.ItemUseRequest obj, ProtoBuf.ProtoWriter writer)
    {
        // The comparison is by reference on Type, so only the exact class passes; a derived type
        // fails even though it is assignable.
        if (System.Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ItemUseRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ItemUseRequest), obj.GetType());

        // A null sub-message writes nothing at all. On read the field then keeps whatever value
        // the target object already had, which is null for a freshly created object.
        if (obj.itemUseInfo != null)
        {
            // WireType.String marks a length-prefixed block. The StartSubItem and EndSubItem calls
            // must stay paired around the nested Write so the length covers exactly the nested
            // bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.itemUseInfo, writer);
            Write(obj.itemUseInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        // Zero is the default and is never written. A receiver cannot tell a zero target from an
        // absent one; both read back as 0.
        if (obj.target != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
            ProtoWriter.WriteUInt64(obj.target, writer);
        }
    }

    /// <summary>
    /// Reads into obj when one is given, otherwise into a new instance. Fields already set on a
    /// passed-in obj are overwritten or merged, not cleared first.
    /// </summary>
    private static WelriMex.Logic.ItemUseRequest Read(WelriMex.Logic.ItemUseRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the input or of the current sub-item, which ends
        // the loop. Fields may arrive in any order and may repeat.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The object is created only once a field is seen. NoteObject registers it
                    // with the reader before any nested read runs.
                    if (obj == null) {WelriMex.Logic.ItemUseRequest __newItem = new WelriMex.Logic.ItemUseRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    // The existing itemUseInfo is passed in, so a second field 1 merges into the
                    // first rather than replacing it, as protobuf requires for sub-messages.
                    WelriMex.Logic.ItemInfo subValue1 = Read(obj.itemUseInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    // A null result leaves the previous value in place.
                    if (subValue1 != null) obj.itemUseInfo = subValue1;
                    continue;
                }
                case 2:
                    {
                        if (obj == null) {WelriMex.Logic.ItemUseRequest __newItem = new WelriMex.Logic.ItemUseRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                        ulong val = reader.ReadUInt64();
                        obj.target = val;
                    continue;
                    }
            }
            // Unknown field numbers still cause the object to be created, then their payload is
            // skipped. This keeps messages from newer senders readable.
            if (obj == null) {WelriMex.Logic.ItemUseRequest __newItem = new WelriMex.Logic.ItemUseRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        // Empty input still yields a new object with default values, so callers never get null
        // back.
        if (obj == null) {WelriMex.Logic.ItemUseRequest __newItem = new WelriMex.Logic.ItemUseRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ItemUseResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ItemUseResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ItemUseResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        // Each buff is written under its own field 2 header, not as a packed block. An empty list
        // writes nothing and reads back as null on a fresh object, not as an empty list. Every
        // element must be non-null, since the nested Write calls GetType on it.
        if (obj.buffs != null)
        {
            List<WelriMex.Logic.BuffInfo> list1 = obj.buffs;
            foreach (WelriMex.Logic.BuffInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
    }

    private static WelriMex.Logic.ItemUseResult Read(WelriMex.Logic.ItemUseResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.ItemUseResult __newItem = new WelriMex.Logic.ItemUseResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.ItemUseResult __newItem = new WelriMex.Logic.ItemUseResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    // The existing list is kept and appended to. Reading into an object whose
                    // buffs already hold entries adds to them without clearing.
                    List<WelriMex.Logic.BuffInfo> subValue2 = obj.buffs;
                    List<WelriMex.Logic.BuffInfo> oldList1 = subValue2;
                    if ((obj.buffs == null)) {
                    subValue2 = (new List<WelriMex.Logic.BuffInfo>());
                    }
                    // The field number is captured so TryReadFieldHeader consumes only a following
                    // header with the same number. Any other header is left for the outer loop.
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.BuffInfo> list1 = subValue2;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        // Null is passed so each element is a new BuffInfo and never merges into
                        // an earlier one.
                        WelriMex.Logic.BuffInfo val1 = Read(null, reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    // Assigned only when a new list was made, so a caller's existing list instance
                    // is kept.
                    if ((oldList1 != subValue2)) {obj.buffs = subValue2;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.ItemUseResult __newItem = new WelriMex.Logic.ItemUseResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ItemUseResult __newItem = new WelriMex.Logic.ItemUseResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ItemCraftRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ItemCraftRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ItemCraftRequest), obj.GetType());

        // The int fields use plain varints, not zigzag. A negative craftId or count, for example
        // -1, therefore takes 10 bytes on the wire instead of 1.
        if (obj.craftId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
            ProtoWriter.WriteInt32(obj.craftId, writer);
        }
        if (obj.count != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
            ProtoWriter.WriteInt32(obj.count, writer);
        }
    }

    private static WelriMex.Logic.ItemCraftRequest Read(WelriMex.Logic.ItemCraftRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) {WelriMex.Logic.ItemCraftRequest __newItem = new WelriMex.Logic.ItemCraftRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                        int val = reader.ReadInt32();
                        obj.craftId = val;
                    continue;
                    }
                case 2:
                    {
                        if (obj == null) {WelriMex.Logic.ItemCraftRequest __newItem = new WelriMex.Logic.ItemCraftRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                        int val = reader.ReadInt32();
                        obj.count = val;
                    continue;
                    }
            }
            if (obj == null) {WelriMex.Logic.ItemCraftRequest __newItem = new WelriMex.Logic.ItemCraftRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ItemCraftRequest __newItem = new WelriMex.Logic.ItemCraftRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ItemCraftResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ItemCraftResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ItemCraftResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.ItemCraftResult Read(WelriMex.Logic.ItemCraftResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.ItemCraftResult __newItem = new WelriMex.Logic.ItemCraftResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.ItemCraftResult __newItem = new WelriMex.Logic.ItemCraftResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ItemCraftResult __newItem = new WelriMex.Logic.ItemCraftResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    /// <summary>
    /// This message has no fields, so its encoded form is zero bytes.
    /// </summary>
    private static void Write(WelriMex.Logic.MissionDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MissionDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MissionDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.MissionDataRequest Read(WelriMex.Logic.MissionDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // No field numbers are known here. Every incoming field is skipped, and the result is
            // always a default object.
            switch (num)
            {
            }
            if (obj == null) {WelriMex.Logic.MissionDataRequest __newItem = new WelriMex.Logic.MissionDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MissionDataRequest __newItem = new WelriMex.Logic.MissionDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MissionDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MissionDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MissionDataResult), obj.GetType());

        // Same repeated, unpacked layout as buffs: one field 1 header per mission.
        if (obj.missionList != null)
        {
            List<WelriMex.Logic.MissionInfo> list1 = obj.missionList;
            foreach (WelriMex.Logic.MissionInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.MissionDataResult Read(WelriMex.Logic.MissionDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MissionDataResult __newItem = new WelriMex.Logic.MissionDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.MissionInfo> subValue1 = obj.missionList;
                    List<WelriMex.Logic.MissionInfo> oldList1 = subValue1;
                    if ((obj.missionList == null)) {
                    subValue1 = (new List<WelriMex.Logic.MissionInfo>());
                    }
                    // Limits the inner loop to consecutive field 1 headers.
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.MissionInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.MissionInfo val1 = Read(null, reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.missionList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MissionDataResult __newItem = new WelriMex.Logic.MissionDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MissionDataResult __newItem = new WelriMex.Logic.MissionDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MissionClearRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MissionClearRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MissionClearRequest), obj.GetType());

        // missionId is unsigned and written as an unsigned varint, so 0 is the only value left
        // out.
        if (obj.missionId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
            ProtoWriter.WriteUInt32(obj.missionId, writer);
        }
    }

    private static WelriMex.Logic.MissionClearRequest Read(WelriMex.Logic.MissionClearRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) {WelriMex.Logic.MissionClearRequest __newItem = new WelriMex.Logic.MissionClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                        uint val = reader.ReadUInt32();
                        obj.missionId = val;
                    continue;
                    }
            }
            if (obj == null) {WelriMex.Logic.MissionClearRequest __newItem = new WelriMex.Logic.MissionClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MissionClearRequest __newItem = new WelriMex.Logic.MissionClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MissionClearResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MissionClearResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MissionClearResult), obj.GetType());

        // Fields are written in number order, 1 then 2. The reader does not depend on that order.
        if (obj.nextMission != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.nextMission, writer);
            Write(obj.nextMission, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
    }

    private static WelriMex.Logic.MissionClearResult Read(WelriMex.Logic.MissionClearResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MissionClearResult __newItem = new WelriMex.Logic.MissionClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    // Passing the current nextMission means repeated field 1 data merges into one
                    // MissionInfo.
                    WelriMex.Logic.MissionInfo subValue1 = Read(obj.nextMission, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.nextMission = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.MissionClearResult __newItem = new WelriMex.Logic.MissionClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MissionClearResult __newItem = new WelriMex.Logic.MissionClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MissionClearResult __newItem = new WelriMex.Logic.MissionClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardEquipRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardEquipRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardEquipRequest), obj.GetType());

        // deckId, pos and cardId are each left out when zero. A request for pos 0 therefore
        // carries no field 2, and the receiver sees 0 as the default.
        if (obj.deckId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
            ProtoWriter.WriteUInt32(obj.deckId, writer);
        }
        if (obj.pos != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
            ProtoWriter.WriteUInt32(obj.pos, writer);
        }
        if (obj.cardId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
            ProtoWriter.WriteUInt64(obj.cardId, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardEquipRequest Read(WelriMex.Logic.MonsterCardEquipRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) {WelriMex.Logic.MonsterCardEquipRequest __newItem = new WelriMex.Logic.MonsterCardEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                        uint val = reader.ReadUInt32();
                        obj.deckId = val;
                    continue;
                    }
                case 2:
                    {
                        if (obj == null) {WelriMex.Logic.MonsterCardEquipRequest __newItem = new WelriMex.Logic.MonsterCardEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                        uint val = reader.ReadUInt32();
                        obj.pos = val;
                    continue;
                    }
                case 3:
                    {
                        if (obj == null) {WelriMex.Logic.MonsterCardEquipRequest __newItem = new WelriMex.Logic.MonsterCardEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                        ulong val = reader.ReadUInt64();
                        obj.cardId = val;
                    continue;
                    }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardEquipRequest __newItem = new WelriMex.Logic.MonsterCardEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardEquipRequest __newItem = new WelriMex.Logic.MonsterCardEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    /// <summary>
    /// Empty result message: Write emits nothing beyond the type check, and Read skips every field.
    /// </summary>
    private static void Write(WelriMex.Logic.MonsterCardEquipResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardEquipResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardEquipResult), obj.GetType());
    }

    private static WelriMex.Logic.MonsterCardEquipResult Read(WelriMex.Logic.MonsterCardEquipResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            }
            if (obj == null) {WelriMex.Logic.MonsterCardEquipResult __newItem = new WelriMex.Logic.MonsterCardEquipResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardEquipResult __newItem = new WelriMex.Logic.MonsterCardEquipResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardLevelUpRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardLevelUpRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardLevelUpRequest), obj.GetType());

        if (obj.cardId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
            ProtoWriter.WriteUInt64(obj.cardId, writer);
        }
        // Materials are written unpacked: one field 2 header and one varint per id. For ids 5 and
        // 7 that gives the four bytes 10 05 10 07.
        if (obj.materialList != null)
        {
            List<ulong> list1 = obj.materialList;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
                ProtoWriter.WriteUInt64(val1, writer);
            }
        }
        // Item entries are length-prefixed sub-messages under field 3. Elements must be non-null
        // for the same reason as the buffs.
        if (obj.itemUseList != null)
        {
            List<WelriMex.Logic.ItemInfo> list2 = obj.itemUseList;
            foreach (WelriMex.Logic.ItemInfo val2 in list2)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val2, writer);
                Write(val2, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.MonsterCardLevelUpRequest Read(WelriMex.Logic.MonsterCardLevelUpRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null) {WelriMex.Logic.MonsterCardLevelUpRequest __newItem = new WelriMex.Logic.MonsterCardLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                        ulong val = reader.ReadUInt64();
                        obj.cardId = val;
                    continue;
                    }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardLevelUpRequest __newItem = new WelriMex.Logic.MonsterCardLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<ulong> subValue1 = obj.materialList;
                    List<ulong> oldList1 = subValue1;
                    if ((obj.materialList == null)) {
                    subValue1 = (new List<ulong>());
                    }
                    // Accepts both encodings of a repeated ulong. A varint wire type means one
                    // value per header. WireType.String means a packed block of varints, such as
                    // 12 02 05 07 for ids 5 and 7.
                    if ((reader.WireType != WireType.String)) {
                        int field1 = reader.FieldNumber;
                        do
                        {
                            // Consecutive unpacked field 2 values are read here until a different
                            // field header appears.
                            subValue1.Add(reader.ReadUInt64());
                        }
                        while (reader.TryReadFieldHeader(field1));
                    }
                    else {
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        // HasSubValue keeps reading while varints remain inside the packed block.
                        // The loop stops at the block's end, so EndSubItem finds the position it
                        // expects.
                        while ((ProtoReader.HasSubValue(WireType.Varint, reader)))
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token1, reader);
                    }
                    // As with the other lists, a caller-supplied list is appended to in place and
                    // only a new list is assigned back.
                    if ((oldList1 != subValue1)) {obj.materialList = subValue1;}
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardLevelUpRequest __newItem = new WelriMex.Logic.MonsterCardLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.ItemInfo> subValue2 = obj.itemUseList;
                    List<WelriMex.Logic.ItemInfo> oldList2 = subValue2;
                    if ((obj.itemUseList == null)) {
                    subValue2 = (new List<WelriMex.Logic.ItemInfo>());
                    }
                    int field2 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.ItemInfo> list1 = subValue2;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        // Each ItemInfo is read into a fresh object, so entries never merge.
                        WelriMex.Logic.ItemInfo val1 = Read(null, reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field2));
                    if ((oldList2 != subValue2)) {obj.itemUseList = subValue2;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardLevelUpRequest __newItem = new WelriMex.Logic.MonsterCardLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardLevelUpRequest __newItem = new WelriMex.Logic.MonsterCardLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    /// <summary>
    /// Empty result message: zero bytes are written, and reading any input gives a default object.
    /// </summary>
    private static void Write(WelriMex.Logic.MonsterCardLevelUpResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardLevelUpResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardLevelUpResult), obj.GetType());
    }

    private static WelriMex.Logic.MonsterCardLevelUpResult Read(WelriMex.Logic.MonsterCardLevelUpResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            }
            if (obj == null) {WelriMex.Logic.MonsterCardLevelUpResult __newItem = new WelriMex.Logic.MonsterCardLevelUpResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardLevelUpResult __newItem = new WelriMex.Logic.MonsterCardLevelUpResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }
}
#pragma warning restore CS1591, CS0612, CS3021
