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
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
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
                        WelriMex.Logic.BuffInfo val1 = Read(default(WelriMex.Logic.BuffInfo), reader);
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
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.craftId, writer);
        }
        if (obj.count != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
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
                        WelriMex.Logic.MissionInfo val1 = Read(default(WelriMex.Logic.MissionInfo), reader);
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
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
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
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.deckId, writer);
        }
        if (obj.pos != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.pos, writer);
        }
        if (obj.cardId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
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
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.cardId, writer);
        }
        // Materials are written unpacked: one field 2 header and one varint per id. For ids 5 and
        // 7 that gives the four bytes 10 05 10 07.
        if (obj.materialList != null)
        {
            List<ulong> list1 = obj.materialList;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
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
                        while ((ProtoReader.HasSubValue(WireType.Variant, reader)))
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
                        WelriMex.Logic.ItemInfo val1 = Read(default(WelriMex.Logic.ItemInfo), reader);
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

    private static void Write(WelriMex.Network.MessagePacket obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Network.MessagePacket))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Network.MessagePacket), obj.GetType());

        if (obj.metadata != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.metadata, writer);
            Write(obj.metadata, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.request != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(obj.request, writer);
            Write(obj.request, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
    }

    private static WelriMex.Network.MessagePacket Read(WelriMex.Network.MessagePacket obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Network.MessagePacket __newItem = new WelriMex.Network.MessagePacket(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Network.RequestMetadata subValue1 = Read(obj.metadata, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.metadata = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Network.MessagePacket __newItem = new WelriMex.Network.MessagePacket(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Network.Request subValue1 = Read(obj.request, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.request = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Network.MessagePacket __newItem = new WelriMex.Network.MessagePacket(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Network.MessagePacket __newItem = new WelriMex.Network.MessagePacket(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Network.Request obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Network.Request))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Network.Request), obj.GetType());

        if (obj.type != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.type, writer);
        }
        if (obj.message != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteBytes(obj.message, writer);
        }
    }

    private static WelriMex.Network.Request Read(WelriMex.Network.Request obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Network.Request __newItem = new WelriMex.Network.Request(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.type = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Network.Request __newItem = new WelriMex.Network.Request(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    byte[] val = ProtoReader.AppendBytes(obj.message, reader);
                    if (val != null) obj.message = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Network.Request __newItem = new WelriMex.Network.Request(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Network.Request __newItem = new WelriMex.Network.Request(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Network.RequestResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Network.RequestResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Network.RequestResult), obj.GetType());

        if (obj.errorCode != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.errorCode, writer);
        }
        if (obj.type != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.type, writer);
        }
        if (obj.message != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteBytes(obj.message, writer);
        }
        if (obj.newPosts != null)
        {
            List<WelriMex.Logic.PostInfo> list1 = obj.newPosts;
            foreach (WelriMex.Logic.PostInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Network.RequestResult Read(WelriMex.Network.RequestResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Network.RequestResult __newItem = new WelriMex.Network.RequestResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.errorCode = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Network.RequestResult __newItem = new WelriMex.Network.RequestResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.type = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Network.RequestResult __newItem = new WelriMex.Network.RequestResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    byte[] val = ProtoReader.AppendBytes(obj.message, reader);
                    if (val != null) obj.message = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Network.RequestResult __newItem = new WelriMex.Network.RequestResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.PostInfo> subValue4 = obj.newPosts;
                    List<WelriMex.Logic.PostInfo> oldList4 = subValue4;
                    if ((obj.newPosts == null)) {
                    subValue4 = (new List<WelriMex.Logic.PostInfo>());
                    }
                    int field4 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.PostInfo> list1 = subValue4;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.PostInfo val1 = Read(default(WelriMex.Logic.PostInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field4));
                    if ((oldList4 != subValue4)) {obj.newPosts = subValue4;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Network.RequestResult __newItem = new WelriMex.Network.RequestResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Network.RequestResult __newItem = new WelriMex.Network.RequestResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Network.RequestMetadata obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Network.RequestMetadata))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Network.RequestMetadata), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.sessionKey != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.sessionKey, writer);
        }
    }

    private static WelriMex.Network.RequestMetadata Read(WelriMex.Network.RequestMetadata obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Network.RequestMetadata __newItem = new WelriMex.Network.RequestMetadata(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Network.RequestMetadata __newItem = new WelriMex.Network.RequestMetadata(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.sessionKey = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Network.RequestMetadata __newItem = new WelriMex.Network.RequestMetadata(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Network.RequestMetadata __newItem = new WelriMex.Network.RequestMetadata(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.AttendanceRewardRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.AttendanceRewardRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.AttendanceRewardRequest), obj.GetType());
    }

    private static WelriMex.Logic.AttendanceRewardRequest Read(WelriMex.Logic.AttendanceRewardRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.AttendanceRewardRequest __newItem = new WelriMex.Logic.AttendanceRewardRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.AttendanceRewardRequest __newItem = new WelriMex.Logic.AttendanceRewardRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.AttendanceRewardResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.AttendanceRewardResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.AttendanceRewardResult), obj.GetType());
    }

    private static WelriMex.Logic.AttendanceRewardResult Read(WelriMex.Logic.AttendanceRewardResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.AttendanceRewardResult __newItem = new WelriMex.Logic.AttendanceRewardResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.AttendanceRewardResult __newItem = new WelriMex.Logic.AttendanceRewardResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleDayOfWeekEnterRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleDayOfWeekEnterRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleDayOfWeekEnterRequest), obj.GetType());

        if (obj.chapter != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.chapter, writer);
        }
        if (obj.stage != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stage, writer);
        }
        if (obj.deckId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.deckId, writer);
        }
        if (obj.helper != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.helper, writer);
        }
    }

    private static WelriMex.Logic.BattleDayOfWeekEnterRequest Read(WelriMex.Logic.BattleDayOfWeekEnterRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekEnterRequest __newItem = new WelriMex.Logic.BattleDayOfWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.chapter = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekEnterRequest __newItem = new WelriMex.Logic.BattleDayOfWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stage = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekEnterRequest __newItem = new WelriMex.Logic.BattleDayOfWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.deckId = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekEnterRequest __newItem = new WelriMex.Logic.BattleDayOfWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.helper = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleDayOfWeekEnterRequest __newItem = new WelriMex.Logic.BattleDayOfWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleDayOfWeekEnterRequest __newItem = new WelriMex.Logic.BattleDayOfWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleDayOfWeekEnterResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleDayOfWeekEnterResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleDayOfWeekEnterResult), obj.GetType());

        if (obj.dungeonInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.dungeonInfo, writer);
            Write(obj.dungeonInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.BattleDayOfWeekEnterResult Read(WelriMex.Logic.BattleDayOfWeekEnterResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekEnterResult __newItem = new WelriMex.Logic.BattleDayOfWeekEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.DungeonInfo subValue1 = Read(obj.dungeonInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.dungeonInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleDayOfWeekEnterResult __newItem = new WelriMex.Logic.BattleDayOfWeekEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleDayOfWeekEnterResult __newItem = new WelriMex.Logic.BattleDayOfWeekEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleDayOfWeekClearRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleDayOfWeekClearRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleDayOfWeekClearRequest), obj.GetType());

        if (obj.instanceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.instanceId, writer);
        }
        if (obj.isSuccess)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isSuccess, writer);
        }
        if (obj.clearTurn != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.clearTurn, writer);
        }
        if (obj.freeRespin != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.freeRespin, writer);
        }
    }

    private static WelriMex.Logic.BattleDayOfWeekClearRequest Read(WelriMex.Logic.BattleDayOfWeekClearRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekClearRequest __newItem = new WelriMex.Logic.BattleDayOfWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.instanceId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekClearRequest __newItem = new WelriMex.Logic.BattleDayOfWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isSuccess = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekClearRequest __newItem = new WelriMex.Logic.BattleDayOfWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.clearTurn = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekClearRequest __newItem = new WelriMex.Logic.BattleDayOfWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.freeRespin = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleDayOfWeekClearRequest __newItem = new WelriMex.Logic.BattleDayOfWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleDayOfWeekClearRequest __newItem = new WelriMex.Logic.BattleDayOfWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleDayOfWeekClearResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleDayOfWeekClearResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleDayOfWeekClearResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.BattleDayOfWeekClearResult Read(WelriMex.Logic.BattleDayOfWeekClearResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleDayOfWeekClearResult __newItem = new WelriMex.Logic.BattleDayOfWeekClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleDayOfWeekClearResult __newItem = new WelriMex.Logic.BattleDayOfWeekClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleDayOfWeekClearResult __newItem = new WelriMex.Logic.BattleDayOfWeekClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleFieldRaidEnterRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleFieldRaidEnterRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleFieldRaidEnterRequest), obj.GetType());

        if (obj.fieldRaidId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.fieldRaidId, writer);
        }
        if (obj.stage != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stage, writer);
        }
        if (obj.deckId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.deckId, writer);
        }
        if (obj.helper != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.helper, writer);
        }
    }

    private static WelriMex.Logic.BattleFieldRaidEnterRequest Read(WelriMex.Logic.BattleFieldRaidEnterRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidEnterRequest __newItem = new WelriMex.Logic.BattleFieldRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.fieldRaidId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidEnterRequest __newItem = new WelriMex.Logic.BattleFieldRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stage = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidEnterRequest __newItem = new WelriMex.Logic.BattleFieldRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.deckId = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidEnterRequest __newItem = new WelriMex.Logic.BattleFieldRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.helper = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleFieldRaidEnterRequest __newItem = new WelriMex.Logic.BattleFieldRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleFieldRaidEnterRequest __newItem = new WelriMex.Logic.BattleFieldRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleFieldRaidEnterResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleFieldRaidEnterResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleFieldRaidEnterResult), obj.GetType());

        if (obj.dungeonInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.dungeonInfo, writer);
            Write(obj.dungeonInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.BattleFieldRaidEnterResult Read(WelriMex.Logic.BattleFieldRaidEnterResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidEnterResult __newItem = new WelriMex.Logic.BattleFieldRaidEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.DungeonInfo subValue1 = Read(obj.dungeonInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.dungeonInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleFieldRaidEnterResult __newItem = new WelriMex.Logic.BattleFieldRaidEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleFieldRaidEnterResult __newItem = new WelriMex.Logic.BattleFieldRaidEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleFieldRaidClearRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleFieldRaidClearRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleFieldRaidClearRequest), obj.GetType());

        if (obj.instanceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.instanceId, writer);
        }
        if (obj.isSuccess)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isSuccess, writer);
        }
        if (obj.clearTurn != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.clearTurn, writer);
        }
        if (obj.freeRespin != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.freeRespin, writer);
        }
        if (obj.damage != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.damage, writer);
        }
        if (obj.magSum != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.magSum, writer);
        }
    }

    private static WelriMex.Logic.BattleFieldRaidClearRequest Read(WelriMex.Logic.BattleFieldRaidClearRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidClearRequest __newItem = new WelriMex.Logic.BattleFieldRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.instanceId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidClearRequest __newItem = new WelriMex.Logic.BattleFieldRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isSuccess = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidClearRequest __newItem = new WelriMex.Logic.BattleFieldRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.clearTurn = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidClearRequest __newItem = new WelriMex.Logic.BattleFieldRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.freeRespin = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidClearRequest __newItem = new WelriMex.Logic.BattleFieldRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.damage = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidClearRequest __newItem = new WelriMex.Logic.BattleFieldRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.magSum = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleFieldRaidClearRequest __newItem = new WelriMex.Logic.BattleFieldRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleFieldRaidClearRequest __newItem = new WelriMex.Logic.BattleFieldRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleFieldRaidClearResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleFieldRaidClearResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleFieldRaidClearResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.BattleFieldRaidClearResult Read(WelriMex.Logic.BattleFieldRaidClearResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidClearResult __newItem = new WelriMex.Logic.BattleFieldRaidClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleFieldRaidClearResult __newItem = new WelriMex.Logic.BattleFieldRaidClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleFieldRaidClearResult __newItem = new WelriMex.Logic.BattleFieldRaidClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleFieldRaidDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleFieldRaidDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleFieldRaidDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.BattleFieldRaidDataRequest Read(WelriMex.Logic.BattleFieldRaidDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.BattleFieldRaidDataRequest __newItem = new WelriMex.Logic.BattleFieldRaidDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleFieldRaidDataRequest __newItem = new WelriMex.Logic.BattleFieldRaidDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleFieldRaidDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleFieldRaidDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleFieldRaidDataResult), obj.GetType());

        if (obj.raidInfos != null)
        {
            List<WelriMex.Logic.BattleFieldRaidInfo> list1 = obj.raidInfos;
            foreach (WelriMex.Logic.BattleFieldRaidInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.BattleFieldRaidDataResult Read(WelriMex.Logic.BattleFieldRaidDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidDataResult __newItem = new WelriMex.Logic.BattleFieldRaidDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.BattleFieldRaidInfo> subValue1 = obj.raidInfos;
                    List<WelriMex.Logic.BattleFieldRaidInfo> oldList1 = subValue1;
                    if ((obj.raidInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.BattleFieldRaidInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.BattleFieldRaidInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.BattleFieldRaidInfo val1 = Read(default(WelriMex.Logic.BattleFieldRaidInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.raidInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleFieldRaidDataResult __newItem = new WelriMex.Logic.BattleFieldRaidDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleFieldRaidDataResult __newItem = new WelriMex.Logic.BattleFieldRaidDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.BattleInfiniteDataRequest Read(WelriMex.Logic.BattleInfiniteDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.BattleInfiniteDataRequest __newItem = new WelriMex.Logic.BattleInfiniteDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteDataRequest __newItem = new WelriMex.Logic.BattleInfiniteDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteDataResult), obj.GetType());

        if (obj.battleInfiniteInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.battleInfiniteInfo, writer);
            Write(obj.battleInfiniteInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.myRanking != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.myRanking, writer);
        }
        if (obj.rankLength != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.rankLength, writer);
        }
        if (obj.rankingInfos != null)
        {
            List<WelriMex.Logic.RankingInfo> list1 = obj.rankingInfos;
            foreach (WelriMex.Logic.RankingInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
    }

    private static WelriMex.Logic.BattleInfiniteDataResult Read(WelriMex.Logic.BattleInfiniteDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteDataResult __newItem = new WelriMex.Logic.BattleInfiniteDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.BattleInfiniteInfo subValue1 = Read(obj.battleInfiniteInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.battleInfiniteInfo = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteDataResult __newItem = new WelriMex.Logic.BattleInfiniteDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.myRanking = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteDataResult __newItem = new WelriMex.Logic.BattleInfiniteDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.rankLength = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteDataResult __newItem = new WelriMex.Logic.BattleInfiniteDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.RankingInfo> subValue4 = obj.rankingInfos;
                    List<WelriMex.Logic.RankingInfo> oldList4 = subValue4;
                    if ((obj.rankingInfos == null)) {
                    subValue4 = (new List<WelriMex.Logic.RankingInfo>());
                    }
                    int field4 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.RankingInfo> list1 = subValue4;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.RankingInfo val1 = Read(default(WelriMex.Logic.RankingInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field4));
                    if ((oldList4 != subValue4)) {obj.rankingInfos = subValue4;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteDataResult __newItem = new WelriMex.Logic.BattleInfiniteDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteDataResult __newItem = new WelriMex.Logic.BattleInfiniteDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteRankingRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteRankingRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteRankingRequest), obj.GetType());

        if (obj.start != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.start, writer);
        }
        if (obj.stop != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.stop, writer);
        }
    }

    private static WelriMex.Logic.BattleInfiniteRankingRequest Read(WelriMex.Logic.BattleInfiniteRankingRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteRankingRequest __newItem = new WelriMex.Logic.BattleInfiniteRankingRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.start = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteRankingRequest __newItem = new WelriMex.Logic.BattleInfiniteRankingRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.stop = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteRankingRequest __newItem = new WelriMex.Logic.BattleInfiniteRankingRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteRankingRequest __newItem = new WelriMex.Logic.BattleInfiniteRankingRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteRankingResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteRankingResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteRankingResult), obj.GetType());

        if (obj.rankingInfos != null)
        {
            List<WelriMex.Logic.RankingInfo> list1 = obj.rankingInfos;
            foreach (WelriMex.Logic.RankingInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.BattleInfiniteRankingResult Read(WelriMex.Logic.BattleInfiniteRankingResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteRankingResult __newItem = new WelriMex.Logic.BattleInfiniteRankingResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.RankingInfo> subValue1 = obj.rankingInfos;
                    List<WelriMex.Logic.RankingInfo> oldList1 = subValue1;
                    if ((obj.rankingInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.RankingInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.RankingInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.RankingInfo val1 = Read(default(WelriMex.Logic.RankingInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.rankingInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteRankingResult __newItem = new WelriMex.Logic.BattleInfiniteRankingResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteRankingResult __newItem = new WelriMex.Logic.BattleInfiniteRankingResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteUserRankingRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteUserRankingRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteUserRankingRequest), obj.GetType());

        if (obj.uids != null)
        {
            List<ulong> list1 = obj.uids;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(val1, writer);
            }
        }
    }

    private static WelriMex.Logic.BattleInfiniteUserRankingRequest Read(WelriMex.Logic.BattleInfiniteUserRankingRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteUserRankingRequest __newItem = new WelriMex.Logic.BattleInfiniteUserRankingRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<ulong> subValue1 = obj.uids;
                    List<ulong> oldList1 = subValue1;
                    if ((obj.uids == null)) {
                    subValue1 = (new List<ulong>());
                    }
                    if ((reader.WireType != WireType.String)) {
                        int field1 = reader.FieldNumber;
                        do
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        while (reader.TryReadFieldHeader(field1));
                    }
                    else {
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        while ((ProtoReader.HasSubValue(WireType.Variant, reader)))
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token1, reader);
                    }
                    if ((oldList1 != subValue1)) {obj.uids = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteUserRankingRequest __newItem = new WelriMex.Logic.BattleInfiniteUserRankingRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteUserRankingRequest __newItem = new WelriMex.Logic.BattleInfiniteUserRankingRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteUserRankingResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteUserRankingResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteUserRankingResult), obj.GetType());

        if (obj.rankingInfos != null)
        {
            List<WelriMex.Logic.RankingInfo> list1 = obj.rankingInfos;
            foreach (WelriMex.Logic.RankingInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.BattleInfiniteUserRankingResult Read(WelriMex.Logic.BattleInfiniteUserRankingResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteUserRankingResult __newItem = new WelriMex.Logic.BattleInfiniteUserRankingResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.RankingInfo> subValue1 = obj.rankingInfos;
                    List<WelriMex.Logic.RankingInfo> oldList1 = subValue1;
                    if ((obj.rankingInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.RankingInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.RankingInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.RankingInfo val1 = Read(default(WelriMex.Logic.RankingInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.rankingInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteUserRankingResult __newItem = new WelriMex.Logic.BattleInfiniteUserRankingResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteUserRankingResult __newItem = new WelriMex.Logic.BattleInfiniteUserRankingResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteEnterRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteEnterRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteEnterRequest), obj.GetType());

        if (obj.deckId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.deckId, writer);
        }
        if (obj.helper != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.helper, writer);
        }
    }

    private static WelriMex.Logic.BattleInfiniteEnterRequest Read(WelriMex.Logic.BattleInfiniteEnterRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteEnterRequest __newItem = new WelriMex.Logic.BattleInfiniteEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.deckId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteEnterRequest __newItem = new WelriMex.Logic.BattleInfiniteEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.helper = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteEnterRequest __newItem = new WelriMex.Logic.BattleInfiniteEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteEnterRequest __newItem = new WelriMex.Logic.BattleInfiniteEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteEnterResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteEnterResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteEnterResult), obj.GetType());

        if (obj.dungeonInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.dungeonInfo, writer);
            Write(obj.dungeonInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.BattleInfiniteEnterResult Read(WelriMex.Logic.BattleInfiniteEnterResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteEnterResult __newItem = new WelriMex.Logic.BattleInfiniteEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.DungeonInfo subValue1 = Read(obj.dungeonInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.dungeonInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteEnterResult __newItem = new WelriMex.Logic.BattleInfiniteEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteEnterResult __newItem = new WelriMex.Logic.BattleInfiniteEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteClearRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteClearRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteClearRequest), obj.GetType());

        if (obj.instanceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.instanceId, writer);
        }
        if (obj.isSuccess)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isSuccess, writer);
        }
        if (obj.clearTurn != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.clearTurn, writer);
        }
        if (obj.freeRespin != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.freeRespin, writer);
        }
    }

    private static WelriMex.Logic.BattleInfiniteClearRequest Read(WelriMex.Logic.BattleInfiniteClearRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteClearRequest __newItem = new WelriMex.Logic.BattleInfiniteClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.instanceId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteClearRequest __newItem = new WelriMex.Logic.BattleInfiniteClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isSuccess = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteClearRequest __newItem = new WelriMex.Logic.BattleInfiniteClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.clearTurn = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteClearRequest __newItem = new WelriMex.Logic.BattleInfiniteClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.freeRespin = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteClearRequest __newItem = new WelriMex.Logic.BattleInfiniteClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteClearRequest __newItem = new WelriMex.Logic.BattleInfiniteClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteClearResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteClearResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteClearResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.ranking != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.ranking, writer);
        }
    }

    private static WelriMex.Logic.BattleInfiniteClearResult Read(WelriMex.Logic.BattleInfiniteClearResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteClearResult __newItem = new WelriMex.Logic.BattleInfiniteClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteClearResult __newItem = new WelriMex.Logic.BattleInfiniteClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.ranking = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteClearResult __newItem = new WelriMex.Logic.BattleInfiniteClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteClearResult __newItem = new WelriMex.Logic.BattleInfiniteClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleWeekEnterRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleWeekEnterRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleWeekEnterRequest), obj.GetType());

        if (obj.weekId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.weekId, writer);
        }
        if (obj.chapter != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.chapter, writer);
        }
        if (obj.stage != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stage, writer);
        }
    }

    private static WelriMex.Logic.BattleWeekEnterRequest Read(WelriMex.Logic.BattleWeekEnterRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekEnterRequest __newItem = new WelriMex.Logic.BattleWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.weekId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekEnterRequest __newItem = new WelriMex.Logic.BattleWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.chapter = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekEnterRequest __newItem = new WelriMex.Logic.BattleWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stage = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleWeekEnterRequest __newItem = new WelriMex.Logic.BattleWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleWeekEnterRequest __newItem = new WelriMex.Logic.BattleWeekEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleWeekEnterResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleWeekEnterResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleWeekEnterResult), obj.GetType());

        if (obj.dungeonInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.dungeonInfo, writer);
            Write(obj.dungeonInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.BattleWeekEnterResult Read(WelriMex.Logic.BattleWeekEnterResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekEnterResult __newItem = new WelriMex.Logic.BattleWeekEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.DungeonInfo subValue1 = Read(obj.dungeonInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.dungeonInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleWeekEnterResult __newItem = new WelriMex.Logic.BattleWeekEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleWeekEnterResult __newItem = new WelriMex.Logic.BattleWeekEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleWeekClearRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleWeekClearRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleWeekClearRequest), obj.GetType());

        if (obj.instanceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.instanceId, writer);
        }
        if (obj.isSuccess)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isSuccess, writer);
        }
        if (obj.clearTurn != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.clearTurn, writer);
        }
        if (obj.freeRespin != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.freeRespin, writer);
        }
    }

    private static WelriMex.Logic.BattleWeekClearRequest Read(WelriMex.Logic.BattleWeekClearRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekClearRequest __newItem = new WelriMex.Logic.BattleWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.instanceId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekClearRequest __newItem = new WelriMex.Logic.BattleWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isSuccess = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekClearRequest __newItem = new WelriMex.Logic.BattleWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.clearTurn = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekClearRequest __newItem = new WelriMex.Logic.BattleWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.freeRespin = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleWeekClearRequest __newItem = new WelriMex.Logic.BattleWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleWeekClearRequest __newItem = new WelriMex.Logic.BattleWeekClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleWeekClearResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleWeekClearResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleWeekClearResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.BattleWeekClearResult Read(WelriMex.Logic.BattleWeekClearResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekClearResult __newItem = new WelriMex.Logic.BattleWeekClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleWeekClearResult __newItem = new WelriMex.Logic.BattleWeekClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleWeekClearResult __newItem = new WelriMex.Logic.BattleWeekClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleWeekDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleWeekDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleWeekDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.BattleWeekDataRequest Read(WelriMex.Logic.BattleWeekDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.BattleWeekDataRequest __newItem = new WelriMex.Logic.BattleWeekDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleWeekDataRequest __newItem = new WelriMex.Logic.BattleWeekDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleWeekDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleWeekDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleWeekDataResult), obj.GetType());

        if (obj.startDate != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.startDate, writer);
        }
        if (obj.easyChapter != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.easyChapter, writer);
        }
        if (obj.hardChapter != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.hardChapter, writer);
        }
    }

    private static WelriMex.Logic.BattleWeekDataResult Read(WelriMex.Logic.BattleWeekDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekDataResult __newItem = new WelriMex.Logic.BattleWeekDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.startDate = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekDataResult __newItem = new WelriMex.Logic.BattleWeekDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.easyChapter = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleWeekDataResult __newItem = new WelriMex.Logic.BattleWeekDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.hardChapter = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleWeekDataResult __newItem = new WelriMex.Logic.BattleWeekDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleWeekDataResult __newItem = new WelriMex.Logic.BattleWeekDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CBTCouponRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CBTCouponRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CBTCouponRequest), obj.GetType());

        if (obj.phone != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.phone, writer);
        }
        if (obj.deviceId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.deviceId, writer);
        }
    }

    private static WelriMex.Logic.CBTCouponRequest Read(WelriMex.Logic.CBTCouponRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.CBTCouponRequest __newItem = new WelriMex.Logic.CBTCouponRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.phone = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.CBTCouponRequest __newItem = new WelriMex.Logic.CBTCouponRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.deviceId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.CBTCouponRequest __newItem = new WelriMex.Logic.CBTCouponRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CBTCouponRequest __newItem = new WelriMex.Logic.CBTCouponRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CBTCouponResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CBTCouponResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CBTCouponResult), obj.GetType());
    }

    private static WelriMex.Logic.CBTCouponResult Read(WelriMex.Logic.CBTCouponResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.CBTCouponResult __newItem = new WelriMex.Logic.CBTCouponResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CBTCouponResult __newItem = new WelriMex.Logic.CBTCouponResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CharacterUnlockRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CharacterUnlockRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CharacterUnlockRequest), obj.GetType());

        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dataId, writer);
        }
        if (obj.isCash)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isCash, writer);
        }
        if (obj.isFirst)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isFirst, writer);
        }
    }

    private static WelriMex.Logic.CharacterUnlockRequest Read(WelriMex.Logic.CharacterUnlockRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.CharacterUnlockRequest __newItem = new WelriMex.Logic.CharacterUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dataId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.CharacterUnlockRequest __newItem = new WelriMex.Logic.CharacterUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isCash = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.CharacterUnlockRequest __newItem = new WelriMex.Logic.CharacterUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isFirst = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.CharacterUnlockRequest __newItem = new WelriMex.Logic.CharacterUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CharacterUnlockRequest __newItem = new WelriMex.Logic.CharacterUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CharacterUnlockResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CharacterUnlockResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CharacterUnlockResult), obj.GetType());

        if (obj.characterInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.characterInfo, writer);
            Write(obj.characterInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.CharacterUnlockResult Read(WelriMex.Logic.CharacterUnlockResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.CharacterUnlockResult __newItem = new WelriMex.Logic.CharacterUnlockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.CharacterInfo subValue1 = Read(obj.characterInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.characterInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.CharacterUnlockResult __newItem = new WelriMex.Logic.CharacterUnlockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CharacterUnlockResult __newItem = new WelriMex.Logic.CharacterUnlockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CharacterChangeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CharacterChangeRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CharacterChangeRequest), obj.GetType());

        if (obj.characterId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.characterId, writer);
        }
    }

    private static WelriMex.Logic.CharacterChangeRequest Read(WelriMex.Logic.CharacterChangeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.CharacterChangeRequest __newItem = new WelriMex.Logic.CharacterChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.characterId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.CharacterChangeRequest __newItem = new WelriMex.Logic.CharacterChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CharacterChangeRequest __newItem = new WelriMex.Logic.CharacterChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CharacterChangeResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CharacterChangeResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CharacterChangeResult), obj.GetType());
    }

    private static WelriMex.Logic.CharacterChangeResult Read(WelriMex.Logic.CharacterChangeResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.CharacterChangeResult __newItem = new WelriMex.Logic.CharacterChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CharacterChangeResult __newItem = new WelriMex.Logic.CharacterChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CouponUseRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CouponUseRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CouponUseRequest), obj.GetType());
    }

    private static WelriMex.Logic.CouponUseRequest Read(WelriMex.Logic.CouponUseRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.CouponUseRequest __newItem = new WelriMex.Logic.CouponUseRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CouponUseRequest __newItem = new WelriMex.Logic.CouponUseRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CouponUseResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CouponUseResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CouponUseResult), obj.GetType());
    }

    private static WelriMex.Logic.CouponUseResult Read(WelriMex.Logic.CouponUseResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.CouponUseResult __newItem = new WelriMex.Logic.CouponUseResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CouponUseResult __newItem = new WelriMex.Logic.CouponUseResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GameLandingUserDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GameLandingUserDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GameLandingUserDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.GameLandingUserDataRequest Read(WelriMex.Logic.GameLandingUserDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GameLandingUserDataRequest __newItem = new WelriMex.Logic.GameLandingUserDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GameLandingUserDataRequest __newItem = new WelriMex.Logic.GameLandingUserDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GameLandingUserDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GameLandingUserDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GameLandingUserDataResult), obj.GetType());

        if (obj.userInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.userInfo, writer);
            Write(obj.userInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.itemInfos != null)
        {
            List<WelriMex.Logic.ItemInfo> list1 = obj.itemInfos;
            foreach (WelriMex.Logic.ItemInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        if (obj.equipmentInfos != null)
        {
            List<WelriMex.Logic.EquipmentInfo> list2 = obj.equipmentInfos;
            foreach (WelriMex.Logic.EquipmentInfo val2 in list2)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token3 = ProtoWriter.StartSubItem(val2, writer);
                Write(val2, writer);
                ProtoWriter.EndSubItem(token3, writer);
            }
        }
        if (obj.characterInfos != null)
        {
            List<WelriMex.Logic.CharacterInfo> list3 = obj.characterInfos;
            foreach (WelriMex.Logic.CharacterInfo val3 in list3)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token4 = ProtoWriter.StartSubItem(val3, writer);
                Write(val3, writer);
                ProtoWriter.EndSubItem(token4, writer);
            }
        }
        if (obj.monsterCardInfos != null)
        {
            List<WelriMex.Logic.MonsterCardInfo> list4 = obj.monsterCardInfos;
            foreach (WelriMex.Logic.MonsterCardInfo val4 in list4)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token5 = ProtoWriter.StartSubItem(val4, writer);
                Write(val4, writer);
                ProtoWriter.EndSubItem(token5, writer);
            }
        }
        if (obj.monsterCardDeckInfos != null)
        {
            List<WelriMex.Logic.MonsterCardDeckInfo> list5 = obj.monsterCardDeckInfos;
            foreach (WelriMex.Logic.MonsterCardDeckInfo val5 in list5)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token6 = ProtoWriter.StartSubItem(val5, writer);
                Write(val5, writer);
                ProtoWriter.EndSubItem(token6, writer);
            }
        }
        if (obj.monsterCardCollectionInfos != null)
        {
            List<WelriMex.Logic.MonsterCardCollectionInfo> list6 = obj.monsterCardCollectionInfos;
            foreach (WelriMex.Logic.MonsterCardCollectionInfo val6 in list6)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token7 = ProtoWriter.StartSubItem(val6, writer);
                Write(val6, writer);
                ProtoWriter.EndSubItem(token7, writer);
            }
        }
        if (obj.monsterCardCollectionLevelInfos != null)
        {
            List<WelriMex.Logic.MonsterCardCollectionLevelInfo> list7 = obj.monsterCardCollectionLevelInfos;
            foreach (WelriMex.Logic.MonsterCardCollectionLevelInfo val7 in list7)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken token8 = ProtoWriter.StartSubItem(val7, writer);
                Write(val7, writer);
                ProtoWriter.EndSubItem(token8, writer);
            }
        }
        if (obj.dungeonClearInfos != null)
        {
            List<WelriMex.Logic.DungeonClearInfo> list8 = obj.dungeonClearInfos;
            foreach (WelriMex.Logic.DungeonClearInfo val8 in list8)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                SubItemToken token9 = ProtoWriter.StartSubItem(val8, writer);
                Write(val8, writer);
                ProtoWriter.EndSubItem(token9, writer);
            }
        }
        if (obj.spinboardInfos != null)
        {
            List<WelriMex.Logic.SpinboardInfo> list9 = obj.spinboardInfos;
            foreach (WelriMex.Logic.SpinboardInfo val9 in list9)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token10 = ProtoWriter.StartSubItem(val9, writer);
                Write(val9, writer);
                ProtoWriter.EndSubItem(token10, writer);
            }
        }
        if (obj.tutorialInfos != null)
        {
            List<WelriMex.Logic.TutorialInfo> list10 = obj.tutorialInfos;
            foreach (WelriMex.Logic.TutorialInfo val10 in list10)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                SubItemToken token11 = ProtoWriter.StartSubItem(val10, writer);
                Write(val10, writer);
                ProtoWriter.EndSubItem(token11, writer);
            }
        }
        if (obj.postInfos != null)
        {
            List<WelriMex.Logic.PostInfo> list11 = obj.postInfos;
            foreach (WelriMex.Logic.PostInfo val11 in list11)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                SubItemToken token12 = ProtoWriter.StartSubItem(val11, writer);
                Write(val11, writer);
                ProtoWriter.EndSubItem(token12, writer);
            }
        }
        if (obj.userBuffInfos != null)
        {
            List<WelriMex.Logic.BuffInfo> list12 = obj.userBuffInfos;
            foreach (WelriMex.Logic.BuffInfo val12 in list12)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                SubItemToken token13 = ProtoWriter.StartSubItem(val12, writer);
                Write(val12, writer);
                ProtoWriter.EndSubItem(token13, writer);
            }
        }
        if (obj.guildBuffInfos != null)
        {
            List<WelriMex.Logic.BuffInfo> list13 = obj.guildBuffInfos;
            foreach (WelriMex.Logic.BuffInfo val13 in list13)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                SubItemToken token14 = ProtoWriter.StartSubItem(val13, writer);
                Write(val13, writer);
                ProtoWriter.EndSubItem(token14, writer);
            }
        }
        if (obj.globalBuffInfos != null)
        {
            List<WelriMex.Logic.BuffInfo> list14 = obj.globalBuffInfos;
            foreach (WelriMex.Logic.BuffInfo val14 in list14)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                SubItemToken token15 = ProtoWriter.StartSubItem(val14, writer);
                Write(val14, writer);
                ProtoWriter.EndSubItem(token15, writer);
            }
        }
        if (obj.timeEventInfos != null)
        {
            List<WelriMex.Logic.TimeEventInfo> list15 = obj.timeEventInfos;
            foreach (WelriMex.Logic.TimeEventInfo val15 in list15)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                SubItemToken token16 = ProtoWriter.StartSubItem(val15, writer);
                Write(val15, writer);
                ProtoWriter.EndSubItem(token16, writer);
            }
        }
    }

    private static WelriMex.Logic.GameLandingUserDataResult Read(WelriMex.Logic.GameLandingUserDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.UserBasicInfo subValue1 = Read(obj.userInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.userInfo = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.ItemInfo> subValue2 = obj.itemInfos;
                    List<WelriMex.Logic.ItemInfo> oldList2 = subValue2;
                    if ((obj.itemInfos == null)) {
                    subValue2 = (new List<WelriMex.Logic.ItemInfo>());
                    }
                    int field2 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.ItemInfo> list1 = subValue2;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.ItemInfo val1 = Read(default(WelriMex.Logic.ItemInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field2));
                    if ((oldList2 != subValue2)) {obj.itemInfos = subValue2;}
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.EquipmentInfo> subValue3 = obj.equipmentInfos;
                    List<WelriMex.Logic.EquipmentInfo> oldList3 = subValue3;
                    if ((obj.equipmentInfos == null)) {
                    subValue3 = (new List<WelriMex.Logic.EquipmentInfo>());
                    }
                    int field3 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.EquipmentInfo> list1 = subValue3;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.EquipmentInfo val1 = Read(default(WelriMex.Logic.EquipmentInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field3));
                    if ((oldList3 != subValue3)) {obj.equipmentInfos = subValue3;}
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.CharacterInfo> subValue4 = obj.characterInfos;
                    List<WelriMex.Logic.CharacterInfo> oldList4 = subValue4;
                    if ((obj.characterInfos == null)) {
                    subValue4 = (new List<WelriMex.Logic.CharacterInfo>());
                    }
                    int field4 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.CharacterInfo> list1 = subValue4;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.CharacterInfo val1 = Read(default(WelriMex.Logic.CharacterInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field4));
                    if ((oldList4 != subValue4)) {obj.characterInfos = subValue4;}
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.MonsterCardInfo> subValue5 = obj.monsterCardInfos;
                    List<WelriMex.Logic.MonsterCardInfo> oldList5 = subValue5;
                    if ((obj.monsterCardInfos == null)) {
                    subValue5 = (new List<WelriMex.Logic.MonsterCardInfo>());
                    }
                    int field5 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.MonsterCardInfo> list1 = subValue5;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.MonsterCardInfo val1 = Read(default(WelriMex.Logic.MonsterCardInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field5));
                    if ((oldList5 != subValue5)) {obj.monsterCardInfos = subValue5;}
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.MonsterCardDeckInfo> subValue6 = obj.monsterCardDeckInfos;
                    List<WelriMex.Logic.MonsterCardDeckInfo> oldList6 = subValue6;
                    if ((obj.monsterCardDeckInfos == null)) {
                    subValue6 = (new List<WelriMex.Logic.MonsterCardDeckInfo>());
                    }
                    int field6 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.MonsterCardDeckInfo> list1 = subValue6;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.MonsterCardDeckInfo val1 = Read(default(WelriMex.Logic.MonsterCardDeckInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field6));
                    if ((oldList6 != subValue6)) {obj.monsterCardDeckInfos = subValue6;}
                    continue;
                }
                case 7:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.MonsterCardCollectionInfo> subValue7 = obj.monsterCardCollectionInfos;
                    List<WelriMex.Logic.MonsterCardCollectionInfo> oldList7 = subValue7;
                    if ((obj.monsterCardCollectionInfos == null)) {
                    subValue7 = (new List<WelriMex.Logic.MonsterCardCollectionInfo>());
                    }
                    int field7 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.MonsterCardCollectionInfo> list1 = subValue7;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.MonsterCardCollectionInfo val1 = Read(default(WelriMex.Logic.MonsterCardCollectionInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field7));
                    if ((oldList7 != subValue7)) {obj.monsterCardCollectionInfos = subValue7;}
                    continue;
                }
                case 8:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.MonsterCardCollectionLevelInfo> subValue8 = obj.monsterCardCollectionLevelInfos;
                    List<WelriMex.Logic.MonsterCardCollectionLevelInfo> oldList8 = subValue8;
                    if ((obj.monsterCardCollectionLevelInfos == null)) {
                    subValue8 = (new List<WelriMex.Logic.MonsterCardCollectionLevelInfo>());
                    }
                    int field8 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.MonsterCardCollectionLevelInfo> list1 = subValue8;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.MonsterCardCollectionLevelInfo val1 = Read(default(WelriMex.Logic.MonsterCardCollectionLevelInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field8));
                    if ((oldList8 != subValue8)) {obj.monsterCardCollectionLevelInfos = subValue8;}
                    continue;
                }
                case 9:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.DungeonClearInfo> subValue9 = obj.dungeonClearInfos;
                    List<WelriMex.Logic.DungeonClearInfo> oldList9 = subValue9;
                    if ((obj.dungeonClearInfos == null)) {
                    subValue9 = (new List<WelriMex.Logic.DungeonClearInfo>());
                    }
                    int field9 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.DungeonClearInfo> list1 = subValue9;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.DungeonClearInfo val1 = Read(default(WelriMex.Logic.DungeonClearInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field9));
                    if ((oldList9 != subValue9)) {obj.dungeonClearInfos = subValue9;}
                    continue;
                }
                case 10:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.SpinboardInfo> subValue10 = obj.spinboardInfos;
                    List<WelriMex.Logic.SpinboardInfo> oldList10 = subValue10;
                    if ((obj.spinboardInfos == null)) {
                    subValue10 = (new List<WelriMex.Logic.SpinboardInfo>());
                    }
                    int field10 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.SpinboardInfo> list1 = subValue10;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.SpinboardInfo val1 = Read(default(WelriMex.Logic.SpinboardInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field10));
                    if ((oldList10 != subValue10)) {obj.spinboardInfos = subValue10;}
                    continue;
                }
                case 11:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.TutorialInfo> subValue11 = obj.tutorialInfos;
                    List<WelriMex.Logic.TutorialInfo> oldList11 = subValue11;
                    if ((obj.tutorialInfos == null)) {
                    subValue11 = (new List<WelriMex.Logic.TutorialInfo>());
                    }
                    int field11 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.TutorialInfo> list1 = subValue11;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.TutorialInfo val1 = Read(default(WelriMex.Logic.TutorialInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field11));
                    if ((oldList11 != subValue11)) {obj.tutorialInfos = subValue11;}
                    continue;
                }
                case 12:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.PostInfo> subValue12 = obj.postInfos;
                    List<WelriMex.Logic.PostInfo> oldList12 = subValue12;
                    if ((obj.postInfos == null)) {
                    subValue12 = (new List<WelriMex.Logic.PostInfo>());
                    }
                    int field12 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.PostInfo> list1 = subValue12;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.PostInfo val1 = Read(default(WelriMex.Logic.PostInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field12));
                    if ((oldList12 != subValue12)) {obj.postInfos = subValue12;}
                    continue;
                }
                case 13:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.BuffInfo> subValue13 = obj.userBuffInfos;
                    List<WelriMex.Logic.BuffInfo> oldList13 = subValue13;
                    if ((obj.userBuffInfos == null)) {
                    subValue13 = (new List<WelriMex.Logic.BuffInfo>());
                    }
                    int field13 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.BuffInfo> list1 = subValue13;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.BuffInfo val1 = Read(default(WelriMex.Logic.BuffInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field13));
                    if ((oldList13 != subValue13)) {obj.userBuffInfos = subValue13;}
                    continue;
                }
                case 14:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.BuffInfo> subValue14 = obj.guildBuffInfos;
                    List<WelriMex.Logic.BuffInfo> oldList14 = subValue14;
                    if ((obj.guildBuffInfos == null)) {
                    subValue14 = (new List<WelriMex.Logic.BuffInfo>());
                    }
                    int field14 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.BuffInfo> list1 = subValue14;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.BuffInfo val1 = Read(default(WelriMex.Logic.BuffInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field14));
                    if ((oldList14 != subValue14)) {obj.guildBuffInfos = subValue14;}
                    continue;
                }
                case 15:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.BuffInfo> subValue15 = obj.globalBuffInfos;
                    List<WelriMex.Logic.BuffInfo> oldList15 = subValue15;
                    if ((obj.globalBuffInfos == null)) {
                    subValue15 = (new List<WelriMex.Logic.BuffInfo>());
                    }
                    int field15 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.BuffInfo> list1 = subValue15;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.BuffInfo val1 = Read(default(WelriMex.Logic.BuffInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field15));
                    if ((oldList15 != subValue15)) {obj.globalBuffInfos = subValue15;}
                    continue;
                }
                case 16:
                {
                    if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.TimeEventInfo> subValue16 = obj.timeEventInfos;
                    List<WelriMex.Logic.TimeEventInfo> oldList16 = subValue16;
                    if ((obj.timeEventInfos == null)) {
                    subValue16 = (new List<WelriMex.Logic.TimeEventInfo>());
                    }
                    int field16 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.TimeEventInfo> list1 = subValue16;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.TimeEventInfo val1 = Read(default(WelriMex.Logic.TimeEventInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field16));
                    if ((oldList16 != subValue16)) {obj.timeEventInfos = subValue16;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GameLandingUserDataResult __newItem = new WelriMex.Logic.GameLandingUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonEnterRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonEnterRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonEnterRequest), obj.GetType());

        if (obj.chapter != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.chapter, writer);
        }
        if (obj.stage != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stage, writer);
        }
        if (obj.deckId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.deckId, writer);
        }
        if (obj.helper != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.helper, writer);
        }
    }

    private static WelriMex.Logic.DungeonEnterRequest Read(WelriMex.Logic.DungeonEnterRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonEnterRequest __newItem = new WelriMex.Logic.DungeonEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.chapter = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.DungeonEnterRequest __newItem = new WelriMex.Logic.DungeonEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stage = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.DungeonEnterRequest __newItem = new WelriMex.Logic.DungeonEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.deckId = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.DungeonEnterRequest __newItem = new WelriMex.Logic.DungeonEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.helper = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonEnterRequest __newItem = new WelriMex.Logic.DungeonEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonEnterRequest __newItem = new WelriMex.Logic.DungeonEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonEnterResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonEnterResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonEnterResult), obj.GetType());

        if (obj.dungeonInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.dungeonInfo, writer);
            Write(obj.dungeonInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.DungeonEnterResult Read(WelriMex.Logic.DungeonEnterResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonEnterResult __newItem = new WelriMex.Logic.DungeonEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.DungeonInfo subValue1 = Read(obj.dungeonInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.dungeonInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonEnterResult __newItem = new WelriMex.Logic.DungeonEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonEnterResult __newItem = new WelriMex.Logic.DungeonEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonClearRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonClearRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonClearRequest), obj.GetType());

        if (obj.instanceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.instanceId, writer);
        }
        if (obj.isSuccess)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isSuccess, writer);
        }
        if (obj.freeRespin != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.freeRespin, writer);
        }
        if (obj.treasureBoxKey != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.treasureBoxKey, writer);
        }
    }

    private static WelriMex.Logic.DungeonClearRequest Read(WelriMex.Logic.DungeonClearRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearRequest __newItem = new WelriMex.Logic.DungeonClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.instanceId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearRequest __newItem = new WelriMex.Logic.DungeonClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isSuccess = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearRequest __newItem = new WelriMex.Logic.DungeonClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.freeRespin = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearRequest __newItem = new WelriMex.Logic.DungeonClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.treasureBoxKey = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonClearRequest __newItem = new WelriMex.Logic.DungeonClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonClearRequest __newItem = new WelriMex.Logic.DungeonClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonClearResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonClearResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonClearResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.earnedExp != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.earnedExp, writer);
        }
        if (obj.appliedEventInfos != null)
        {
            List<WelriMex.Logic.TimeEventInfo> list1 = obj.appliedEventInfos;
            foreach (WelriMex.Logic.TimeEventInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
    }

    private static WelriMex.Logic.DungeonClearResult Read(WelriMex.Logic.DungeonClearResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearResult __newItem = new WelriMex.Logic.DungeonClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearResult __newItem = new WelriMex.Logic.DungeonClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.earnedExp = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearResult __newItem = new WelriMex.Logic.DungeonClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.TimeEventInfo> subValue3 = obj.appliedEventInfos;
                    List<WelriMex.Logic.TimeEventInfo> oldList3 = subValue3;
                    if ((obj.appliedEventInfos == null)) {
                    subValue3 = (new List<WelriMex.Logic.TimeEventInfo>());
                    }
                    int field3 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.TimeEventInfo> list1 = subValue3;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.TimeEventInfo val1 = Read(default(WelriMex.Logic.TimeEventInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field3));
                    if ((oldList3 != subValue3)) {obj.appliedEventInfos = subValue3;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonClearResult __newItem = new WelriMex.Logic.DungeonClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonClearResult __newItem = new WelriMex.Logic.DungeonClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonClaimTresureBoxRewardRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonClaimTresureBoxRewardRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonClaimTresureBoxRewardRequest), obj.GetType());
    }

    private static WelriMex.Logic.DungeonClaimTresureBoxRewardRequest Read(WelriMex.Logic.DungeonClaimTresureBoxRewardRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.DungeonClaimTresureBoxRewardRequest __newItem = new WelriMex.Logic.DungeonClaimTresureBoxRewardRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonClaimTresureBoxRewardRequest __newItem = new WelriMex.Logic.DungeonClaimTresureBoxRewardRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonClaimTresureBoxRewardResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonClaimTresureBoxRewardResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonClaimTresureBoxRewardResult), obj.GetType());
    }

    private static WelriMex.Logic.DungeonClaimTresureBoxRewardResult Read(WelriMex.Logic.DungeonClaimTresureBoxRewardResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.DungeonClaimTresureBoxRewardResult __newItem = new WelriMex.Logic.DungeonClaimTresureBoxRewardResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonClaimTresureBoxRewardResult __newItem = new WelriMex.Logic.DungeonClaimTresureBoxRewardResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonRespinRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonRespinRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonRespinRequest), obj.GetType());
    }

    private static WelriMex.Logic.DungeonRespinRequest Read(WelriMex.Logic.DungeonRespinRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.DungeonRespinRequest __newItem = new WelriMex.Logic.DungeonRespinRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonRespinRequest __newItem = new WelriMex.Logic.DungeonRespinRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonRespinResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonRespinResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonRespinResult), obj.GetType());
    }

    private static WelriMex.Logic.DungeonRespinResult Read(WelriMex.Logic.DungeonRespinResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.DungeonRespinResult __newItem = new WelriMex.Logic.DungeonRespinResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonRespinResult __newItem = new WelriMex.Logic.DungeonRespinResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonUseClearTicketRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonUseClearTicketRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonUseClearTicketRequest), obj.GetType());

        if (obj.chapter != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.chapter, writer);
        }
        if (obj.stage != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stage, writer);
        }
        if (obj.count != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.count, writer);
        }
    }

    private static WelriMex.Logic.DungeonUseClearTicketRequest Read(WelriMex.Logic.DungeonUseClearTicketRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonUseClearTicketRequest __newItem = new WelriMex.Logic.DungeonUseClearTicketRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.chapter = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.DungeonUseClearTicketRequest __newItem = new WelriMex.Logic.DungeonUseClearTicketRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stage = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.DungeonUseClearTicketRequest __newItem = new WelriMex.Logic.DungeonUseClearTicketRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.count = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonUseClearTicketRequest __newItem = new WelriMex.Logic.DungeonUseClearTicketRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonUseClearTicketRequest __newItem = new WelriMex.Logic.DungeonUseClearTicketRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonUseClearTicketResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonUseClearTicketResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonUseClearTicketResult), obj.GetType());

        if (obj.rewardResults != null)
        {
            List<WelriMex.Logic.RewardResultInfo> list1 = obj.rewardResults;
            foreach (WelriMex.Logic.RewardResultInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.DungeonUseClearTicketResult Read(WelriMex.Logic.DungeonUseClearTicketResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonUseClearTicketResult __newItem = new WelriMex.Logic.DungeonUseClearTicketResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.RewardResultInfo> subValue1 = obj.rewardResults;
                    List<WelriMex.Logic.RewardResultInfo> oldList1 = subValue1;
                    if ((obj.rewardResults == null)) {
                    subValue1 = (new List<WelriMex.Logic.RewardResultInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.RewardResultInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.RewardResultInfo val1 = Read(default(WelriMex.Logic.RewardResultInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.rewardResults = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonUseClearTicketResult __newItem = new WelriMex.Logic.DungeonUseClearTicketResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonUseClearTicketResult __newItem = new WelriMex.Logic.DungeonUseClearTicketResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonContinueRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonContinueRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonContinueRequest), obj.GetType());

        if (obj.instanceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.instanceId, writer);
        }
        if (obj.isVip)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isVip, writer);
        }
    }

    private static WelriMex.Logic.DungeonContinueRequest Read(WelriMex.Logic.DungeonContinueRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonContinueRequest __newItem = new WelriMex.Logic.DungeonContinueRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.instanceId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.DungeonContinueRequest __newItem = new WelriMex.Logic.DungeonContinueRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isVip = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonContinueRequest __newItem = new WelriMex.Logic.DungeonContinueRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonContinueRequest __newItem = new WelriMex.Logic.DungeonContinueRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonContinueResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonContinueResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonContinueResult), obj.GetType());
    }

    private static WelriMex.Logic.DungeonContinueResult Read(WelriMex.Logic.DungeonContinueResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.DungeonContinueResult __newItem = new WelriMex.Logic.DungeonContinueResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonContinueResult __newItem = new WelriMex.Logic.DungeonContinueResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonHelperRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonHelperRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonHelperRequest), obj.GetType());

        if (obj.playType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.playType, writer);
        }
        if (obj.isRefresh)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isRefresh, writer);
        }
    }

    private static WelriMex.Logic.DungeonHelperRequest Read(WelriMex.Logic.DungeonHelperRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonHelperRequest __newItem = new WelriMex.Logic.DungeonHelperRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.playType = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.DungeonHelperRequest __newItem = new WelriMex.Logic.DungeonHelperRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isRefresh = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonHelperRequest __newItem = new WelriMex.Logic.DungeonHelperRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonHelperRequest __newItem = new WelriMex.Logic.DungeonHelperRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonHelperResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonHelperResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonHelperResult), obj.GetType());

        if (obj.helpers != null)
        {
            List<WelriMex.Logic.HelperInfo> list1 = obj.helpers;
            foreach (WelriMex.Logic.HelperInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.DungeonHelperResult Read(WelriMex.Logic.DungeonHelperResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonHelperResult __newItem = new WelriMex.Logic.DungeonHelperResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.HelperInfo> subValue1 = obj.helpers;
                    List<WelriMex.Logic.HelperInfo> oldList1 = subValue1;
                    if ((obj.helpers == null)) {
                    subValue1 = (new List<WelriMex.Logic.HelperInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.HelperInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.HelperInfo val1 = Read(default(WelriMex.Logic.HelperInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.helpers = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonHelperResult __newItem = new WelriMex.Logic.DungeonHelperResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonHelperResult __newItem = new WelriMex.Logic.DungeonHelperResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentEnhanceRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentEnhanceRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentEnhanceRequest), obj.GetType());
    }

    private static WelriMex.Logic.EquipmentEnhanceRequest Read(WelriMex.Logic.EquipmentEnhanceRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.EquipmentEnhanceRequest __newItem = new WelriMex.Logic.EquipmentEnhanceRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentEnhanceRequest __newItem = new WelriMex.Logic.EquipmentEnhanceRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentEnhanceResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentEnhanceResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentEnhanceResult), obj.GetType());
    }

    private static WelriMex.Logic.EquipmentEnhanceResult Read(WelriMex.Logic.EquipmentEnhanceResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.EquipmentEnhanceResult __newItem = new WelriMex.Logic.EquipmentEnhanceResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentEnhanceResult __newItem = new WelriMex.Logic.EquipmentEnhanceResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentEquipRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentEquipRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentEquipRequest), obj.GetType());

        if (obj.monsterCardId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.monsterCardId, writer);
        }
        if (obj.equipId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.equipId, writer);
        }
    }

    private static WelriMex.Logic.EquipmentEquipRequest Read(WelriMex.Logic.EquipmentEquipRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.EquipmentEquipRequest __newItem = new WelriMex.Logic.EquipmentEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.monsterCardId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.EquipmentEquipRequest __newItem = new WelriMex.Logic.EquipmentEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.equipId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.EquipmentEquipRequest __newItem = new WelriMex.Logic.EquipmentEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentEquipRequest __newItem = new WelriMex.Logic.EquipmentEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentEquipResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentEquipResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentEquipResult), obj.GetType());
    }

    private static WelriMex.Logic.EquipmentEquipResult Read(WelriMex.Logic.EquipmentEquipResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.EquipmentEquipResult __newItem = new WelriMex.Logic.EquipmentEquipResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentEquipResult __newItem = new WelriMex.Logic.EquipmentEquipResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentSellRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentSellRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentSellRequest), obj.GetType());
    }

    private static WelriMex.Logic.EquipmentSellRequest Read(WelriMex.Logic.EquipmentSellRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.EquipmentSellRequest __newItem = new WelriMex.Logic.EquipmentSellRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentSellRequest __newItem = new WelriMex.Logic.EquipmentSellRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentSellResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentSellResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentSellResult), obj.GetType());
    }

    private static WelriMex.Logic.EquipmentSellResult Read(WelriMex.Logic.EquipmentSellResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.EquipmentSellResult __newItem = new WelriMex.Logic.EquipmentSellResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentSellResult __newItem = new WelriMex.Logic.EquipmentSellResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentSlotAddRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentSlotAddRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentSlotAddRequest), obj.GetType());
    }

    private static WelriMex.Logic.EquipmentSlotAddRequest Read(WelriMex.Logic.EquipmentSlotAddRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.EquipmentSlotAddRequest __newItem = new WelriMex.Logic.EquipmentSlotAddRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentSlotAddRequest __newItem = new WelriMex.Logic.EquipmentSlotAddRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentSlotAddResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentSlotAddResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentSlotAddResult), obj.GetType());
    }

    private static WelriMex.Logic.EquipmentSlotAddResult Read(WelriMex.Logic.EquipmentSlotAddResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.EquipmentSlotAddResult __newItem = new WelriMex.Logic.EquipmentSlotAddResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentSlotAddResult __newItem = new WelriMex.Logic.EquipmentSlotAddResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ExploreDataRequestMessage obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ExploreDataRequestMessage))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ExploreDataRequestMessage), obj.GetType());
    }

    private static WelriMex.Logic.ExploreDataRequestMessage Read(WelriMex.Logic.ExploreDataRequestMessage obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.ExploreDataRequestMessage __newItem = new WelriMex.Logic.ExploreDataRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ExploreDataRequestMessage __newItem = new WelriMex.Logic.ExploreDataRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ExploreDataResultMessage obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ExploreDataResultMessage))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ExploreDataResultMessage), obj.GetType());

        if (obj.exploreList != null)
        {
            List<WelriMex.Logic.ExploreInfo> list1 = obj.exploreList;
            foreach (WelriMex.Logic.ExploreInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.ExploreDataResultMessage Read(WelriMex.Logic.ExploreDataResultMessage obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.ExploreDataResultMessage __newItem = new WelriMex.Logic.ExploreDataResultMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.ExploreInfo> subValue1 = obj.exploreList;
                    List<WelriMex.Logic.ExploreInfo> oldList1 = subValue1;
                    if ((obj.exploreList == null)) {
                    subValue1 = (new List<WelriMex.Logic.ExploreInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.ExploreInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.ExploreInfo val1 = Read(default(WelriMex.Logic.ExploreInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.exploreList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.ExploreDataResultMessage __newItem = new WelriMex.Logic.ExploreDataResultMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ExploreDataResultMessage __newItem = new WelriMex.Logic.ExploreDataResultMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ExploreStartRequestMessage obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ExploreStartRequestMessage))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ExploreStartRequestMessage), obj.GetType());

        if (obj.exploreId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.exploreId, writer);
        }
        if (obj.member1 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.member1, writer);
        }
        if (obj.member2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.member2, writer);
        }
        if (obj.member3 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.member3, writer);
        }
        if (obj.member4 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.member4, writer);
        }
    }

    private static WelriMex.Logic.ExploreStartRequestMessage Read(WelriMex.Logic.ExploreStartRequestMessage obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.ExploreStartRequestMessage __newItem = new WelriMex.Logic.ExploreStartRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.exploreId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.ExploreStartRequestMessage __newItem = new WelriMex.Logic.ExploreStartRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.member1 = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.ExploreStartRequestMessage __newItem = new WelriMex.Logic.ExploreStartRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.member2 = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.ExploreStartRequestMessage __newItem = new WelriMex.Logic.ExploreStartRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.member3 = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.ExploreStartRequestMessage __newItem = new WelriMex.Logic.ExploreStartRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.member4 = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.ExploreStartRequestMessage __newItem = new WelriMex.Logic.ExploreStartRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ExploreStartRequestMessage __newItem = new WelriMex.Logic.ExploreStartRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ExploreStartResultMessage obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ExploreStartResultMessage))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ExploreStartResultMessage), obj.GetType());

        if (obj.explore != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.explore, writer);
            Write(obj.explore, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.ExploreStartResultMessage Read(WelriMex.Logic.ExploreStartResultMessage obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.ExploreStartResultMessage __newItem = new WelriMex.Logic.ExploreStartResultMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.ExploreInfo subValue1 = Read(obj.explore, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.explore = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.ExploreStartResultMessage __newItem = new WelriMex.Logic.ExploreStartResultMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ExploreStartResultMessage __newItem = new WelriMex.Logic.ExploreStartResultMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ExploreFinishRequestMessage obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ExploreFinishRequestMessage))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ExploreFinishRequestMessage), obj.GetType());

        if (obj.exploreId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.exploreId, writer);
        }
        if (obj.isCash)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isCash, writer);
        }
    }

    private static WelriMex.Logic.ExploreFinishRequestMessage Read(WelriMex.Logic.ExploreFinishRequestMessage obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.ExploreFinishRequestMessage __newItem = new WelriMex.Logic.ExploreFinishRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.exploreId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.ExploreFinishRequestMessage __newItem = new WelriMex.Logic.ExploreFinishRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isCash = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.ExploreFinishRequestMessage __newItem = new WelriMex.Logic.ExploreFinishRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ExploreFinishRequestMessage __newItem = new WelriMex.Logic.ExploreFinishRequestMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ExploreFinishResultMessage obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ExploreFinishResultMessage))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ExploreFinishResultMessage), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.ExploreFinishResultMessage Read(WelriMex.Logic.ExploreFinishResultMessage obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.ExploreFinishResultMessage __newItem = new WelriMex.Logic.ExploreFinishResultMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.ExploreFinishResultMessage __newItem = new WelriMex.Logic.ExploreFinishResultMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ExploreFinishResultMessage __newItem = new WelriMex.Logic.ExploreFinishResultMessage(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendSearchRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendSearchRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendSearchRequest), obj.GetType());

        if (obj.nickname != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.nickname, writer);
        }
    }

    private static WelriMex.Logic.FriendSearchRequest Read(WelriMex.Logic.FriendSearchRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.FriendSearchRequest __newItem = new WelriMex.Logic.FriendSearchRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.nickname = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.FriendSearchRequest __newItem = new WelriMex.Logic.FriendSearchRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendSearchRequest __newItem = new WelriMex.Logic.FriendSearchRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendSearchResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendSearchResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendSearchResult), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
    }

    private static WelriMex.Logic.FriendSearchResult Read(WelriMex.Logic.FriendSearchResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.FriendSearchResult __newItem = new WelriMex.Logic.FriendSearchResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.FriendSearchResult __newItem = new WelriMex.Logic.FriendSearchResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendSearchResult __newItem = new WelriMex.Logic.FriendSearchResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendRequestRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendRequestRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendRequestRequest), obj.GetType());

        if (obj.friendUid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.friendUid, writer);
        }
    }

    private static WelriMex.Logic.FriendRequestRequest Read(WelriMex.Logic.FriendRequestRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.FriendRequestRequest __newItem = new WelriMex.Logic.FriendRequestRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.friendUid = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.FriendRequestRequest __newItem = new WelriMex.Logic.FriendRequestRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendRequestRequest __newItem = new WelriMex.Logic.FriendRequestRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendRequestResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendRequestResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendRequestResult), obj.GetType());
    }

    private static WelriMex.Logic.FriendRequestResult Read(WelriMex.Logic.FriendRequestResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.FriendRequestResult __newItem = new WelriMex.Logic.FriendRequestResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendRequestResult __newItem = new WelriMex.Logic.FriendRequestResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendAcceptRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendAcceptRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendAcceptRequest), obj.GetType());

        if (obj.friendUid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.friendUid, writer);
        }
        if (obj.accept)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.accept, writer);
        }
    }

    private static WelriMex.Logic.FriendAcceptRequest Read(WelriMex.Logic.FriendAcceptRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.FriendAcceptRequest __newItem = new WelriMex.Logic.FriendAcceptRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.friendUid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.FriendAcceptRequest __newItem = new WelriMex.Logic.FriendAcceptRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.accept = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.FriendAcceptRequest __newItem = new WelriMex.Logic.FriendAcceptRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendAcceptRequest __newItem = new WelriMex.Logic.FriendAcceptRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendAcceptResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendAcceptResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendAcceptResult), obj.GetType());
    }

    private static WelriMex.Logic.FriendAcceptResult Read(WelriMex.Logic.FriendAcceptResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.FriendAcceptResult __newItem = new WelriMex.Logic.FriendAcceptResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendAcceptResult __newItem = new WelriMex.Logic.FriendAcceptResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendDeleteRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendDeleteRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendDeleteRequest), obj.GetType());

        if (obj.friendUid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.friendUid, writer);
        }
    }

    private static WelriMex.Logic.FriendDeleteRequest Read(WelriMex.Logic.FriendDeleteRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.FriendDeleteRequest __newItem = new WelriMex.Logic.FriendDeleteRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.friendUid = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.FriendDeleteRequest __newItem = new WelriMex.Logic.FriendDeleteRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendDeleteRequest __newItem = new WelriMex.Logic.FriendDeleteRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendDeleteResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendDeleteResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendDeleteResult), obj.GetType());
    }

    private static WelriMex.Logic.FriendDeleteResult Read(WelriMex.Logic.FriendDeleteResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.FriendDeleteResult __newItem = new WelriMex.Logic.FriendDeleteResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendDeleteResult __newItem = new WelriMex.Logic.FriendDeleteResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendSendPointRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendSendPointRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendSendPointRequest), obj.GetType());

        if (obj.friendUid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.friendUid, writer);
        }
    }

    private static WelriMex.Logic.FriendSendPointRequest Read(WelriMex.Logic.FriendSendPointRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.FriendSendPointRequest __newItem = new WelriMex.Logic.FriendSendPointRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.friendUid = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.FriendSendPointRequest __newItem = new WelriMex.Logic.FriendSendPointRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendSendPointRequest __newItem = new WelriMex.Logic.FriendSendPointRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendSendPointResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendSendPointResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendSendPointResult), obj.GetType());
    }

    private static WelriMex.Logic.FriendSendPointResult Read(WelriMex.Logic.FriendSendPointResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.FriendSendPointResult __newItem = new WelriMex.Logic.FriendSendPointResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendSendPointResult __newItem = new WelriMex.Logic.FriendSendPointResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendRecommendRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendRecommendRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendRecommendRequest), obj.GetType());
    }

    private static WelriMex.Logic.FriendRecommendRequest Read(WelriMex.Logic.FriendRecommendRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.FriendRecommendRequest __newItem = new WelriMex.Logic.FriendRecommendRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendRecommendRequest __newItem = new WelriMex.Logic.FriendRecommendRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendRecommendResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendRecommendResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendRecommendResult), obj.GetType());

        if (obj.recommendFriends != null)
        {
            List<ulong> list1 = obj.recommendFriends;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(val1, writer);
            }
        }
    }

    private static WelriMex.Logic.FriendRecommendResult Read(WelriMex.Logic.FriendRecommendResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.FriendRecommendResult __newItem = new WelriMex.Logic.FriendRecommendResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<ulong> subValue1 = obj.recommendFriends;
                    List<ulong> oldList1 = subValue1;
                    if ((obj.recommendFriends == null)) {
                    subValue1 = (new List<ulong>());
                    }
                    if ((reader.WireType != WireType.String)) {
                        int field1 = reader.FieldNumber;
                        do
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        while (reader.TryReadFieldHeader(field1));
                    }
                    else {
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        while ((ProtoReader.HasSubValue(WireType.Variant, reader)))
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token1, reader);
                    }
                    if ((oldList1 != subValue1)) {obj.recommendFriends = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.FriendRecommendResult __newItem = new WelriMex.Logic.FriendRecommendResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendRecommendResult __newItem = new WelriMex.Logic.FriendRecommendResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildCreateRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildCreateRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildCreateRequest), obj.GetType());

        if (obj.name != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.name, writer);
        }
        if (obj.desc != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.desc, writer);
        }
        if (obj.emblem != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.emblem, writer);
        }
    }

    private static WelriMex.Logic.GuildCreateRequest Read(WelriMex.Logic.GuildCreateRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildCreateRequest __newItem = new WelriMex.Logic.GuildCreateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.name = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildCreateRequest __newItem = new WelriMex.Logic.GuildCreateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.desc = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.GuildCreateRequest __newItem = new WelriMex.Logic.GuildCreateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.emblem = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildCreateRequest __newItem = new WelriMex.Logic.GuildCreateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildCreateRequest __newItem = new WelriMex.Logic.GuildCreateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildCreateResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildCreateResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildCreateResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildCreateResult Read(WelriMex.Logic.GuildCreateResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildCreateResult __newItem = new WelriMex.Logic.GuildCreateResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildCreateResult __newItem = new WelriMex.Logic.GuildCreateResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildDeleteRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildDeleteRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildDeleteRequest), obj.GetType());
    }

    private static WelriMex.Logic.GuildDeleteRequest Read(WelriMex.Logic.GuildDeleteRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildDeleteRequest __newItem = new WelriMex.Logic.GuildDeleteRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildDeleteRequest __newItem = new WelriMex.Logic.GuildDeleteRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildDeleteResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildDeleteResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildDeleteResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildDeleteResult Read(WelriMex.Logic.GuildDeleteResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildDeleteResult __newItem = new WelriMex.Logic.GuildDeleteResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildDeleteResult __newItem = new WelriMex.Logic.GuildDeleteResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinRequest), obj.GetType());

        if (obj.guildId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.guildId, writer);
        }
    }

    private static WelriMex.Logic.GuildJoinRequest Read(WelriMex.Logic.GuildJoinRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildJoinRequest __newItem = new WelriMex.Logic.GuildJoinRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.guildId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildJoinRequest __newItem = new WelriMex.Logic.GuildJoinRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinRequest __newItem = new WelriMex.Logic.GuildJoinRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildJoinResult Read(WelriMex.Logic.GuildJoinResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildJoinResult __newItem = new WelriMex.Logic.GuildJoinResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinResult __newItem = new WelriMex.Logic.GuildJoinResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinCancelRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinCancelRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinCancelRequest), obj.GetType());

        if (obj.guildId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.guildId, writer);
        }
    }

    private static WelriMex.Logic.GuildJoinCancelRequest Read(WelriMex.Logic.GuildJoinCancelRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildJoinCancelRequest __newItem = new WelriMex.Logic.GuildJoinCancelRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.guildId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildJoinCancelRequest __newItem = new WelriMex.Logic.GuildJoinCancelRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinCancelRequest __newItem = new WelriMex.Logic.GuildJoinCancelRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinCancelResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinCancelResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinCancelResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildJoinCancelResult Read(WelriMex.Logic.GuildJoinCancelResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildJoinCancelResult __newItem = new WelriMex.Logic.GuildJoinCancelResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinCancelResult __newItem = new WelriMex.Logic.GuildJoinCancelResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinAcceptRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinAcceptRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinAcceptRequest), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.accept)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.accept, writer);
        }
    }

    private static WelriMex.Logic.GuildJoinAcceptRequest Read(WelriMex.Logic.GuildJoinAcceptRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildJoinAcceptRequest __newItem = new WelriMex.Logic.GuildJoinAcceptRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildJoinAcceptRequest __newItem = new WelriMex.Logic.GuildJoinAcceptRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.accept = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildJoinAcceptRequest __newItem = new WelriMex.Logic.GuildJoinAcceptRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinAcceptRequest __newItem = new WelriMex.Logic.GuildJoinAcceptRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinAcceptResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinAcceptResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinAcceptResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildJoinAcceptResult Read(WelriMex.Logic.GuildJoinAcceptResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildJoinAcceptResult __newItem = new WelriMex.Logic.GuildJoinAcceptResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinAcceptResult __newItem = new WelriMex.Logic.GuildJoinAcceptResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildDataRequest), obj.GetType());

        if (obj.guildIds != null)
        {
            List<ulong> list1 = obj.guildIds;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(val1, writer);
            }
        }
    }

    private static WelriMex.Logic.GuildDataRequest Read(WelriMex.Logic.GuildDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildDataRequest __newItem = new WelriMex.Logic.GuildDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<ulong> subValue1 = obj.guildIds;
                    List<ulong> oldList1 = subValue1;
                    if ((obj.guildIds == null)) {
                    subValue1 = (new List<ulong>());
                    }
                    if ((reader.WireType != WireType.String)) {
                        int field1 = reader.FieldNumber;
                        do
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        while (reader.TryReadFieldHeader(field1));
                    }
                    else {
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        while ((ProtoReader.HasSubValue(WireType.Variant, reader)))
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token1, reader);
                    }
                    if ((oldList1 != subValue1)) {obj.guildIds = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildDataRequest __newItem = new WelriMex.Logic.GuildDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildDataRequest __newItem = new WelriMex.Logic.GuildDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildDataResult), obj.GetType());

        if (obj.guildInfos != null)
        {
            List<WelriMex.Logic.GuildInfo> list1 = obj.guildInfos;
            foreach (WelriMex.Logic.GuildInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.GuildDataResult Read(WelriMex.Logic.GuildDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildDataResult __newItem = new WelriMex.Logic.GuildDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.GuildInfo> subValue1 = obj.guildInfos;
                    List<WelriMex.Logic.GuildInfo> oldList1 = subValue1;
                    if ((obj.guildInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.GuildInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.GuildInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.GuildInfo val1 = Read(default(WelriMex.Logic.GuildInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.guildInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildDataResult __newItem = new WelriMex.Logic.GuildDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildDataResult __newItem = new WelriMex.Logic.GuildDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildMemberDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildMemberDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildMemberDataRequest), obj.GetType());

        if (obj.guildId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.guildId, writer);
        }
    }

    private static WelriMex.Logic.GuildMemberDataRequest Read(WelriMex.Logic.GuildMemberDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberDataRequest __newItem = new WelriMex.Logic.GuildMemberDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.guildId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildMemberDataRequest __newItem = new WelriMex.Logic.GuildMemberDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildMemberDataRequest __newItem = new WelriMex.Logic.GuildMemberDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildMemberDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildMemberDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildMemberDataResult), obj.GetType());

        if (obj.memberInfos != null)
        {
            List<WelriMex.Logic.GuildMemberInfo> list1 = obj.memberInfos;
            foreach (WelriMex.Logic.GuildMemberInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.GuildMemberDataResult Read(WelriMex.Logic.GuildMemberDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberDataResult __newItem = new WelriMex.Logic.GuildMemberDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.GuildMemberInfo> subValue1 = obj.memberInfos;
                    List<WelriMex.Logic.GuildMemberInfo> oldList1 = subValue1;
                    if ((obj.memberInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.GuildMemberInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.GuildMemberInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.GuildMemberInfo val1 = Read(default(WelriMex.Logic.GuildMemberInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.memberInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildMemberDataResult __newItem = new WelriMex.Logic.GuildMemberDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildMemberDataResult __newItem = new WelriMex.Logic.GuildMemberDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildAttendanceRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildAttendanceRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildAttendanceRequest), obj.GetType());
    }

    private static WelriMex.Logic.GuildAttendanceRequest Read(WelriMex.Logic.GuildAttendanceRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildAttendanceRequest __newItem = new WelriMex.Logic.GuildAttendanceRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildAttendanceRequest __newItem = new WelriMex.Logic.GuildAttendanceRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildAttendanceResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildAttendanceResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildAttendanceResult), obj.GetType());

        if (obj.isNew)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isNew, writer);
        }
    }

    private static WelriMex.Logic.GuildAttendanceResult Read(WelriMex.Logic.GuildAttendanceResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildAttendanceResult __newItem = new WelriMex.Logic.GuildAttendanceResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isNew = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildAttendanceResult __newItem = new WelriMex.Logic.GuildAttendanceResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildAttendanceResult __newItem = new WelriMex.Logic.GuildAttendanceResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildAttendanceRewardRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildAttendanceRewardRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildAttendanceRewardRequest), obj.GetType());
    }

    private static WelriMex.Logic.GuildAttendanceRewardRequest Read(WelriMex.Logic.GuildAttendanceRewardRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildAttendanceRewardRequest __newItem = new WelriMex.Logic.GuildAttendanceRewardRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildAttendanceRewardRequest __newItem = new WelriMex.Logic.GuildAttendanceRewardRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildAttendanceRewardResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildAttendanceRewardResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildAttendanceRewardResult), obj.GetType());

        if (obj.resultInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.resultInfo, writer);
            Write(obj.resultInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.GuildAttendanceRewardResult Read(WelriMex.Logic.GuildAttendanceRewardResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildAttendanceRewardResult __newItem = new WelriMex.Logic.GuildAttendanceRewardResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.resultInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.resultInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildAttendanceRewardResult __newItem = new WelriMex.Logic.GuildAttendanceRewardResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildAttendanceRewardResult __newItem = new WelriMex.Logic.GuildAttendanceRewardResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildNoticeDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildNoticeDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildNoticeDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.GuildNoticeDataRequest Read(WelriMex.Logic.GuildNoticeDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildNoticeDataRequest __newItem = new WelriMex.Logic.GuildNoticeDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildNoticeDataRequest __newItem = new WelriMex.Logic.GuildNoticeDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildNoticeDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildNoticeDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildNoticeDataResult), obj.GetType());

        if (obj.noticeInfos != null)
        {
            List<WelriMex.Logic.GuildNoticeInfo> list1 = obj.noticeInfos;
            foreach (WelriMex.Logic.GuildNoticeInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.GuildNoticeDataResult Read(WelriMex.Logic.GuildNoticeDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeDataResult __newItem = new WelriMex.Logic.GuildNoticeDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.GuildNoticeInfo> subValue1 = obj.noticeInfos;
                    List<WelriMex.Logic.GuildNoticeInfo> oldList1 = subValue1;
                    if ((obj.noticeInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.GuildNoticeInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.GuildNoticeInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.GuildNoticeInfo val1 = Read(default(WelriMex.Logic.GuildNoticeInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.noticeInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildNoticeDataResult __newItem = new WelriMex.Logic.GuildNoticeDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildNoticeDataResult __newItem = new WelriMex.Logic.GuildNoticeDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildNoticeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildNoticeRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildNoticeRequest), obj.GetType());

        if (obj.notice != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.notice, writer);
        }
    }

    private static WelriMex.Logic.GuildNoticeRequest Read(WelriMex.Logic.GuildNoticeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeRequest __newItem = new WelriMex.Logic.GuildNoticeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.notice = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildNoticeRequest __newItem = new WelriMex.Logic.GuildNoticeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildNoticeRequest __newItem = new WelriMex.Logic.GuildNoticeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildNoticeResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildNoticeResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildNoticeResult), obj.GetType());

        if (obj.noticeId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.noticeId, writer);
        }
    }

    private static WelriMex.Logic.GuildNoticeResult Read(WelriMex.Logic.GuildNoticeResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeResult __newItem = new WelriMex.Logic.GuildNoticeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.noticeId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildNoticeResult __newItem = new WelriMex.Logic.GuildNoticeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildNoticeResult __newItem = new WelriMex.Logic.GuildNoticeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.GuildJoinDataRequest Read(WelriMex.Logic.GuildJoinDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildJoinDataRequest __newItem = new WelriMex.Logic.GuildJoinDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinDataRequest __newItem = new WelriMex.Logic.GuildJoinDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinDataResult), obj.GetType());

        if (obj.joinInfos != null)
        {
            List<WelriMex.Logic.GuildJoinInfo> list1 = obj.joinInfos;
            foreach (WelriMex.Logic.GuildJoinInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.GuildJoinDataResult Read(WelriMex.Logic.GuildJoinDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildJoinDataResult __newItem = new WelriMex.Logic.GuildJoinDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.GuildJoinInfo> subValue1 = obj.joinInfos;
                    List<WelriMex.Logic.GuildJoinInfo> oldList1 = subValue1;
                    if ((obj.joinInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.GuildJoinInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.GuildJoinInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.GuildJoinInfo val1 = Read(default(WelriMex.Logic.GuildJoinInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.joinInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildJoinDataResult __newItem = new WelriMex.Logic.GuildJoinDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinDataResult __newItem = new WelriMex.Logic.GuildJoinDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinRequestDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinRequestDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinRequestDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.GuildJoinRequestDataRequest Read(WelriMex.Logic.GuildJoinRequestDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildJoinRequestDataRequest __newItem = new WelriMex.Logic.GuildJoinRequestDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinRequestDataRequest __newItem = new WelriMex.Logic.GuildJoinRequestDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinRequestDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinRequestDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinRequestDataResult), obj.GetType());

        if (obj.joinInfos != null)
        {
            List<WelriMex.Logic.GuildJoinInfo> list1 = obj.joinInfos;
            foreach (WelriMex.Logic.GuildJoinInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.GuildJoinRequestDataResult Read(WelriMex.Logic.GuildJoinRequestDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildJoinRequestDataResult __newItem = new WelriMex.Logic.GuildJoinRequestDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.GuildJoinInfo> subValue1 = obj.joinInfos;
                    List<WelriMex.Logic.GuildJoinInfo> oldList1 = subValue1;
                    if ((obj.joinInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.GuildJoinInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.GuildJoinInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.GuildJoinInfo val1 = Read(default(WelriMex.Logic.GuildJoinInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.joinInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildJoinRequestDataResult __newItem = new WelriMex.Logic.GuildJoinRequestDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinRequestDataResult __newItem = new WelriMex.Logic.GuildJoinRequestDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildNameChangeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildNameChangeRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildNameChangeRequest), obj.GetType());

        if (obj.name != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.name, writer);
        }
    }

    private static WelriMex.Logic.GuildNameChangeRequest Read(WelriMex.Logic.GuildNameChangeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildNameChangeRequest __newItem = new WelriMex.Logic.GuildNameChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.name = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildNameChangeRequest __newItem = new WelriMex.Logic.GuildNameChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildNameChangeRequest __newItem = new WelriMex.Logic.GuildNameChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildNameChangeResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildNameChangeResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildNameChangeResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildNameChangeResult Read(WelriMex.Logic.GuildNameChangeResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildNameChangeResult __newItem = new WelriMex.Logic.GuildNameChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildNameChangeResult __newItem = new WelriMex.Logic.GuildNameChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildDescChangeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildDescChangeRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildDescChangeRequest), obj.GetType());

        if (obj.desc != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.desc, writer);
        }
    }

    private static WelriMex.Logic.GuildDescChangeRequest Read(WelriMex.Logic.GuildDescChangeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildDescChangeRequest __newItem = new WelriMex.Logic.GuildDescChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.desc = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildDescChangeRequest __newItem = new WelriMex.Logic.GuildDescChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildDescChangeRequest __newItem = new WelriMex.Logic.GuildDescChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildDeskChangeResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildDeskChangeResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildDeskChangeResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildDeskChangeResult Read(WelriMex.Logic.GuildDeskChangeResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildDeskChangeResult __newItem = new WelriMex.Logic.GuildDeskChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildDeskChangeResult __newItem = new WelriMex.Logic.GuildDeskChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildEmblemChangeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildEmblemChangeRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildEmblemChangeRequest), obj.GetType());

        if (obj.emblem != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.emblem, writer);
        }
    }

    private static WelriMex.Logic.GuildEmblemChangeRequest Read(WelriMex.Logic.GuildEmblemChangeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildEmblemChangeRequest __newItem = new WelriMex.Logic.GuildEmblemChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.emblem = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildEmblemChangeRequest __newItem = new WelriMex.Logic.GuildEmblemChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildEmblemChangeRequest __newItem = new WelriMex.Logic.GuildEmblemChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildEmblemChangeResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildEmblemChangeResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildEmblemChangeResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildEmblemChangeResult Read(WelriMex.Logic.GuildEmblemChangeResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildEmblemChangeResult __newItem = new WelriMex.Logic.GuildEmblemChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildEmblemChangeResult __newItem = new WelriMex.Logic.GuildEmblemChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildLeaveRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildLeaveRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildLeaveRequest), obj.GetType());
    }

    private static WelriMex.Logic.GuildLeaveRequest Read(WelriMex.Logic.GuildLeaveRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildLeaveRequest __newItem = new WelriMex.Logic.GuildLeaveRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildLeaveRequest __newItem = new WelriMex.Logic.GuildLeaveRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildLeaveResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildLeaveResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildLeaveResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildLeaveResult Read(WelriMex.Logic.GuildLeaveResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildLeaveResult __newItem = new WelriMex.Logic.GuildLeaveResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildLeaveResult __newItem = new WelriMex.Logic.GuildLeaveResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildBanRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildBanRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildBanRequest), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
    }

    private static WelriMex.Logic.GuildBanRequest Read(WelriMex.Logic.GuildBanRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildBanRequest __newItem = new WelriMex.Logic.GuildBanRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildBanRequest __newItem = new WelriMex.Logic.GuildBanRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildBanRequest __newItem = new WelriMex.Logic.GuildBanRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildBanResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildBanResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildBanResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildBanResult Read(WelriMex.Logic.GuildBanResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildBanResult __newItem = new WelriMex.Logic.GuildBanResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildBanResult __newItem = new WelriMex.Logic.GuildBanResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildAdminChangeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildAdminChangeRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildAdminChangeRequest), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
    }

    private static WelriMex.Logic.GuildAdminChangeRequest Read(WelriMex.Logic.GuildAdminChangeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildAdminChangeRequest __newItem = new WelriMex.Logic.GuildAdminChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildAdminChangeRequest __newItem = new WelriMex.Logic.GuildAdminChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildAdminChangeRequest __newItem = new WelriMex.Logic.GuildAdminChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildAdminChangeResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildAdminChangeResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildAdminChangeResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildAdminChangeResult Read(WelriMex.Logic.GuildAdminChangeResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildAdminChangeResult __newItem = new WelriMex.Logic.GuildAdminChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildAdminChangeResult __newItem = new WelriMex.Logic.GuildAdminChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildSubAdminChangeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildSubAdminChangeRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildSubAdminChangeRequest), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.isSubAdmin)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isSubAdmin, writer);
        }
    }

    private static WelriMex.Logic.GuildSubAdminChangeRequest Read(WelriMex.Logic.GuildSubAdminChangeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildSubAdminChangeRequest __newItem = new WelriMex.Logic.GuildSubAdminChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildSubAdminChangeRequest __newItem = new WelriMex.Logic.GuildSubAdminChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isSubAdmin = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildSubAdminChangeRequest __newItem = new WelriMex.Logic.GuildSubAdminChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildSubAdminChangeRequest __newItem = new WelriMex.Logic.GuildSubAdminChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildSubAdminChangeResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildSubAdminChangeResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildSubAdminChangeResult), obj.GetType());
    }

    private static WelriMex.Logic.GuildSubAdminChangeResult Read(WelriMex.Logic.GuildSubAdminChangeResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildSubAdminChangeResult __newItem = new WelriMex.Logic.GuildSubAdminChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildSubAdminChangeResult __newItem = new WelriMex.Logic.GuildSubAdminChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildSearchRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildSearchRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildSearchRequest), obj.GetType());

        if (obj.name != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(obj.name, writer);
        }
    }

    private static WelriMex.Logic.GuildSearchRequest Read(WelriMex.Logic.GuildSearchRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildSearchRequest __newItem = new WelriMex.Logic.GuildSearchRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.name = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildSearchRequest __newItem = new WelriMex.Logic.GuildSearchRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildSearchRequest __newItem = new WelriMex.Logic.GuildSearchRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildSearchResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildSearchResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildSearchResult), obj.GetType());

        if (obj.guildInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.guildInfo, writer);
            Write(obj.guildInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.GuildSearchResult Read(WelriMex.Logic.GuildSearchResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildSearchResult __newItem = new WelriMex.Logic.GuildSearchResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.GuildInfo subValue1 = Read(obj.guildInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.guildInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildSearchResult __newItem = new WelriMex.Logic.GuildSearchResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildSearchResult __newItem = new WelriMex.Logic.GuildSearchResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRecommendRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRecommendRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRecommendRequest), obj.GetType());
    }

    private static WelriMex.Logic.GuildRecommendRequest Read(WelriMex.Logic.GuildRecommendRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildRecommendRequest __newItem = new WelriMex.Logic.GuildRecommendRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRecommendRequest __newItem = new WelriMex.Logic.GuildRecommendRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRecommendResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRecommendResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRecommendResult), obj.GetType());

        if (obj.recommendGuilds != null)
        {
            List<ulong> list1 = obj.recommendGuilds;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(val1, writer);
            }
        }
    }

    private static WelriMex.Logic.GuildRecommendResult Read(WelriMex.Logic.GuildRecommendResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildRecommendResult __newItem = new WelriMex.Logic.GuildRecommendResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<ulong> subValue1 = obj.recommendGuilds;
                    List<ulong> oldList1 = subValue1;
                    if ((obj.recommendGuilds == null)) {
                    subValue1 = (new List<ulong>());
                    }
                    if ((reader.WireType != WireType.String)) {
                        int field1 = reader.FieldNumber;
                        do
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        while (reader.TryReadFieldHeader(field1));
                    }
                    else {
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        while ((ProtoReader.HasSubValue(WireType.Variant, reader)))
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token1, reader);
                    }
                    if ((oldList1 != subValue1)) {obj.recommendGuilds = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildRecommendResult __newItem = new WelriMex.Logic.GuildRecommendResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRecommendResult __newItem = new WelriMex.Logic.GuildRecommendResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildUserDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildUserDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildUserDataRequest), obj.GetType());

        if (obj.uids != null)
        {
            List<ulong> list1 = obj.uids;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(val1, writer);
            }
        }
    }

    private static WelriMex.Logic.GuildUserDataRequest Read(WelriMex.Logic.GuildUserDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildUserDataRequest __newItem = new WelriMex.Logic.GuildUserDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<ulong> subValue1 = obj.uids;
                    List<ulong> oldList1 = subValue1;
                    if ((obj.uids == null)) {
                    subValue1 = (new List<ulong>());
                    }
                    if ((reader.WireType != WireType.String)) {
                        int field1 = reader.FieldNumber;
                        do
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        while (reader.TryReadFieldHeader(field1));
                    }
                    else {
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        while ((ProtoReader.HasSubValue(WireType.Variant, reader)))
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token1, reader);
                    }
                    if ((oldList1 != subValue1)) {obj.uids = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildUserDataRequest __newItem = new WelriMex.Logic.GuildUserDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildUserDataRequest __newItem = new WelriMex.Logic.GuildUserDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildUserDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildUserDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildUserDataResult), obj.GetType());

        if (obj.guildInfos != null)
        {
            List<WelriMex.Logic.GuildInfo> list1 = obj.guildInfos;
            foreach (WelriMex.Logic.GuildInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        if (obj.memberInfos != null)
        {
            List<WelriMex.Logic.GuildMemberInfo> list2 = obj.memberInfos;
            foreach (WelriMex.Logic.GuildMemberInfo val2 in list2)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val2, writer);
                Write(val2, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
    }

    private static WelriMex.Logic.GuildUserDataResult Read(WelriMex.Logic.GuildUserDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildUserDataResult __newItem = new WelriMex.Logic.GuildUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.GuildInfo> subValue1 = obj.guildInfos;
                    List<WelriMex.Logic.GuildInfo> oldList1 = subValue1;
                    if ((obj.guildInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.GuildInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.GuildInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.GuildInfo val1 = Read(default(WelriMex.Logic.GuildInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.guildInfos = subValue1;}
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildUserDataResult __newItem = new WelriMex.Logic.GuildUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.GuildMemberInfo> subValue2 = obj.memberInfos;
                    List<WelriMex.Logic.GuildMemberInfo> oldList2 = subValue2;
                    if ((obj.memberInfos == null)) {
                    subValue2 = (new List<WelriMex.Logic.GuildMemberInfo>());
                    }
                    int field2 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.GuildMemberInfo> list1 = subValue2;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.GuildMemberInfo val1 = Read(default(WelriMex.Logic.GuildMemberInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field2));
                    if ((oldList2 != subValue2)) {obj.memberInfos = subValue2;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildUserDataResult __newItem = new WelriMex.Logic.GuildUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildUserDataResult __newItem = new WelriMex.Logic.GuildUserDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRaidDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRaidDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.GuildRaidDataRequest Read(WelriMex.Logic.GuildRaidDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildRaidDataRequest __newItem = new WelriMex.Logic.GuildRaidDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRaidDataRequest __newItem = new WelriMex.Logic.GuildRaidDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRaidDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRaidDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidDataResult), obj.GetType());

        if (obj.raidInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.raidInfo, writer);
            Write(obj.raidInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.GuildRaidDataResult Read(WelriMex.Logic.GuildRaidDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidDataResult __newItem = new WelriMex.Logic.GuildRaidDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.GuildRaidInfo subValue1 = Read(obj.raidInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.raidInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildRaidDataResult __newItem = new WelriMex.Logic.GuildRaidDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRaidDataResult __newItem = new WelriMex.Logic.GuildRaidDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRaidEnterRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRaidEnterRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidEnterRequest), obj.GetType());

        if (obj.chapter != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.chapter, writer);
        }
        if (obj.stage != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stage, writer);
        }
        if (obj.deckId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.deckId, writer);
        }
        if (obj.helper != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.helper, writer);
        }
    }

    private static WelriMex.Logic.GuildRaidEnterRequest Read(WelriMex.Logic.GuildRaidEnterRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidEnterRequest __newItem = new WelriMex.Logic.GuildRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.chapter = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidEnterRequest __newItem = new WelriMex.Logic.GuildRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stage = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidEnterRequest __newItem = new WelriMex.Logic.GuildRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.deckId = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidEnterRequest __newItem = new WelriMex.Logic.GuildRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.helper = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildRaidEnterRequest __newItem = new WelriMex.Logic.GuildRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRaidEnterRequest __newItem = new WelriMex.Logic.GuildRaidEnterRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRaidEnterResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRaidEnterResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidEnterResult), obj.GetType());

        if (obj.dungeonInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.dungeonInfo, writer);
            Write(obj.dungeonInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.GuildRaidEnterResult Read(WelriMex.Logic.GuildRaidEnterResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidEnterResult __newItem = new WelriMex.Logic.GuildRaidEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.DungeonInfo subValue1 = Read(obj.dungeonInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.dungeonInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildRaidEnterResult __newItem = new WelriMex.Logic.GuildRaidEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRaidEnterResult __newItem = new WelriMex.Logic.GuildRaidEnterResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRaidClearRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRaidClearRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidClearRequest), obj.GetType());

        if (obj.instanceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.instanceId, writer);
        }
        if (obj.clearWave != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.clearWave, writer);
        }
        if (obj.lastWaveDamage != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.lastWaveDamage, writer);
        }
        if (obj.allDamage != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.allDamage, writer);
        }
    }

    private static WelriMex.Logic.GuildRaidClearRequest Read(WelriMex.Logic.GuildRaidClearRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidClearRequest __newItem = new WelriMex.Logic.GuildRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.instanceId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidClearRequest __newItem = new WelriMex.Logic.GuildRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.clearWave = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidClearRequest __newItem = new WelriMex.Logic.GuildRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.lastWaveDamage = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidClearRequest __newItem = new WelriMex.Logic.GuildRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.allDamage = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildRaidClearRequest __newItem = new WelriMex.Logic.GuildRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRaidClearRequest __newItem = new WelriMex.Logic.GuildRaidClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRaidClearResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRaidClearResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidClearResult), obj.GetType());

        if (obj.guildPoint != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.guildPoint, writer);
        }
    }

    private static WelriMex.Logic.GuildRaidClearResult Read(WelriMex.Logic.GuildRaidClearResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidClearResult __newItem = new WelriMex.Logic.GuildRaidClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.guildPoint = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildRaidClearResult __newItem = new WelriMex.Logic.GuildRaidClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRaidClearResult __newItem = new WelriMex.Logic.GuildRaidClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardGradeUpgradeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardGradeUpgradeRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardGradeUpgradeRequest), obj.GetType());

        if (obj.cardId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.cardId, writer);
        }
        if (obj.material != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.material, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardGradeUpgradeRequest Read(WelriMex.Logic.MonsterCardGradeUpgradeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardGradeUpgradeRequest __newItem = new WelriMex.Logic.MonsterCardGradeUpgradeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.cardId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardGradeUpgradeRequest __newItem = new WelriMex.Logic.MonsterCardGradeUpgradeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.material = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardGradeUpgradeRequest __newItem = new WelriMex.Logic.MonsterCardGradeUpgradeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardGradeUpgradeRequest __newItem = new WelriMex.Logic.MonsterCardGradeUpgradeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardGradeUpgradeResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardGradeUpgradeResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardGradeUpgradeResult), obj.GetType());
    }

    private static WelriMex.Logic.MonsterCardGradeUpgradeResult Read(WelriMex.Logic.MonsterCardGradeUpgradeResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.MonsterCardGradeUpgradeResult __newItem = new WelriMex.Logic.MonsterCardGradeUpgradeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardGradeUpgradeResult __newItem = new WelriMex.Logic.MonsterCardGradeUpgradeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest), obj.GetType());

        if (obj.cardId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.cardId, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest Read(WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest __newItem = new WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.cardId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest __newItem = new WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest __newItem = new WelriMex.Logic.MonsterCardActiveSkillLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardActiveSkillLevelUpResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardActiveSkillLevelUpResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardActiveSkillLevelUpResult), obj.GetType());
    }

    private static WelriMex.Logic.MonsterCardActiveSkillLevelUpResult Read(WelriMex.Logic.MonsterCardActiveSkillLevelUpResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.MonsterCardActiveSkillLevelUpResult __newItem = new WelriMex.Logic.MonsterCardActiveSkillLevelUpResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardActiveSkillLevelUpResult __newItem = new WelriMex.Logic.MonsterCardActiveSkillLevelUpResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardSellRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardSellRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardSellRequest), obj.GetType());

        if (obj.targetList != null)
        {
            List<ulong> list1 = obj.targetList;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(val1, writer);
            }
        }
    }

    private static WelriMex.Logic.MonsterCardSellRequest Read(WelriMex.Logic.MonsterCardSellRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardSellRequest __newItem = new WelriMex.Logic.MonsterCardSellRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<ulong> subValue1 = obj.targetList;
                    List<ulong> oldList1 = subValue1;
                    if ((obj.targetList == null)) {
                    subValue1 = (new List<ulong>());
                    }
                    if ((reader.WireType != WireType.String)) {
                        int field1 = reader.FieldNumber;
                        do
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        while (reader.TryReadFieldHeader(field1));
                    }
                    else {
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        while ((ProtoReader.HasSubValue(WireType.Variant, reader)))
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token1, reader);
                    }
                    if ((oldList1 != subValue1)) {obj.targetList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardSellRequest __newItem = new WelriMex.Logic.MonsterCardSellRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardSellRequest __newItem = new WelriMex.Logic.MonsterCardSellRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardSellResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardSellResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardSellResult), obj.GetType());

        if (obj.earnedGold != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.earnedGold, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardSellResult Read(WelriMex.Logic.MonsterCardSellResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardSellResult __newItem = new WelriMex.Logic.MonsterCardSellResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.earnedGold = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardSellResult __newItem = new WelriMex.Logic.MonsterCardSellResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardSellResult __newItem = new WelriMex.Logic.MonsterCardSellResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardLockRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardLockRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardLockRequest), obj.GetType());

        if (obj.cardId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.cardId, writer);
        }
        if (obj.isLock)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isLock, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardLockRequest Read(WelriMex.Logic.MonsterCardLockRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardLockRequest __newItem = new WelriMex.Logic.MonsterCardLockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.cardId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardLockRequest __newItem = new WelriMex.Logic.MonsterCardLockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isLock = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardLockRequest __newItem = new WelriMex.Logic.MonsterCardLockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardLockRequest __newItem = new WelriMex.Logic.MonsterCardLockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardLockResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardLockResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardLockResult), obj.GetType());
    }

    private static WelriMex.Logic.MonsterCardLockResult Read(WelriMex.Logic.MonsterCardLockResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.MonsterCardLockResult __newItem = new WelriMex.Logic.MonsterCardLockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardLockResult __newItem = new WelriMex.Logic.MonsterCardLockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardSlotAddRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardSlotAddRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardSlotAddRequest), obj.GetType());
    }

    private static WelriMex.Logic.MonsterCardSlotAddRequest Read(WelriMex.Logic.MonsterCardSlotAddRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.MonsterCardSlotAddRequest __newItem = new WelriMex.Logic.MonsterCardSlotAddRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardSlotAddRequest __newItem = new WelriMex.Logic.MonsterCardSlotAddRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardSlotAddResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardSlotAddResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardSlotAddResult), obj.GetType());
    }

    private static WelriMex.Logic.MonsterCardSlotAddResult Read(WelriMex.Logic.MonsterCardSlotAddResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.MonsterCardSlotAddResult __newItem = new WelriMex.Logic.MonsterCardSlotAddResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardSlotAddResult __newItem = new WelriMex.Logic.MonsterCardSlotAddResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardDeckAddRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardDeckAddRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardDeckAddRequest), obj.GetType());

        if (obj.deckId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.deckId, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardDeckAddRequest Read(WelriMex.Logic.MonsterCardDeckAddRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardDeckAddRequest __newItem = new WelriMex.Logic.MonsterCardDeckAddRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.deckId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardDeckAddRequest __newItem = new WelriMex.Logic.MonsterCardDeckAddRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardDeckAddRequest __newItem = new WelriMex.Logic.MonsterCardDeckAddRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardDeckAddResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardDeckAddResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardDeckAddResult), obj.GetType());
    }

    private static WelriMex.Logic.MonsterCardDeckAddResult Read(WelriMex.Logic.MonsterCardDeckAddResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.MonsterCardDeckAddResult __newItem = new WelriMex.Logic.MonsterCardDeckAddResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardDeckAddResult __newItem = new WelriMex.Logic.MonsterCardDeckAddResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PlatformChangeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PlatformChangeRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PlatformChangeRequest), obj.GetType());
    }

    private static WelriMex.Logic.PlatformChangeRequest Read(WelriMex.Logic.PlatformChangeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.PlatformChangeRequest __newItem = new WelriMex.Logic.PlatformChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PlatformChangeRequest __newItem = new WelriMex.Logic.PlatformChangeRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PlatformChangeResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PlatformChangeResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PlatformChangeResult), obj.GetType());
    }

    private static WelriMex.Logic.PlatformChangeResult Read(WelriMex.Logic.PlatformChangeResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.PlatformChangeResult __newItem = new WelriMex.Logic.PlatformChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PlatformChangeResult __newItem = new WelriMex.Logic.PlatformChangeResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PlatformOverwriteRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PlatformOverwriteRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PlatformOverwriteRequest), obj.GetType());
    }

    private static WelriMex.Logic.PlatformOverwriteRequest Read(WelriMex.Logic.PlatformOverwriteRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.PlatformOverwriteRequest __newItem = new WelriMex.Logic.PlatformOverwriteRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PlatformOverwriteRequest __newItem = new WelriMex.Logic.PlatformOverwriteRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PlatformOverwriteResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PlatformOverwriteResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PlatformOverwriteResult), obj.GetType());
    }

    private static WelriMex.Logic.PlatformOverwriteResult Read(WelriMex.Logic.PlatformOverwriteResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.PlatformOverwriteResult __newItem = new WelriMex.Logic.PlatformOverwriteResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PlatformOverwriteResult __newItem = new WelriMex.Logic.PlatformOverwriteResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PostBoxReceiveRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PostBoxReceiveRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PostBoxReceiveRequest), obj.GetType());

        if (obj.posts != null)
        {
            List<ulong> list1 = obj.posts;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(val1, writer);
            }
        }
    }

    private static WelriMex.Logic.PostBoxReceiveRequest Read(WelriMex.Logic.PostBoxReceiveRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.PostBoxReceiveRequest __newItem = new WelriMex.Logic.PostBoxReceiveRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<ulong> subValue1 = obj.posts;
                    List<ulong> oldList1 = subValue1;
                    if ((obj.posts == null)) {
                    subValue1 = (new List<ulong>());
                    }
                    if ((reader.WireType != WireType.String)) {
                        int field1 = reader.FieldNumber;
                        do
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        while (reader.TryReadFieldHeader(field1));
                    }
                    else {
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        while ((ProtoReader.HasSubValue(WireType.Variant, reader)))
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token1, reader);
                    }
                    if ((oldList1 != subValue1)) {obj.posts = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.PostBoxReceiveRequest __newItem = new WelriMex.Logic.PostBoxReceiveRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PostBoxReceiveRequest __newItem = new WelriMex.Logic.PostBoxReceiveRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PostBoxReceiveResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PostBoxReceiveResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PostBoxReceiveResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.PostBoxReceiveResult Read(WelriMex.Logic.PostBoxReceiveResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.PostBoxReceiveResult __newItem = new WelriMex.Logic.PostBoxReceiveResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.PostBoxReceiveResult __newItem = new WelriMex.Logic.PostBoxReceiveResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PostBoxReceiveResult __newItem = new WelriMex.Logic.PostBoxReceiveResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PostBoxDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PostBoxDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PostBoxDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.PostBoxDataRequest Read(WelriMex.Logic.PostBoxDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.PostBoxDataRequest __newItem = new WelriMex.Logic.PostBoxDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PostBoxDataRequest __newItem = new WelriMex.Logic.PostBoxDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PostBoxDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PostBoxDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PostBoxDataResult), obj.GetType());

        if (obj.postList != null)
        {
            List<WelriMex.Logic.PostInfo> list1 = obj.postList;
            foreach (WelriMex.Logic.PostInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.PostBoxDataResult Read(WelriMex.Logic.PostBoxDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.PostBoxDataResult __newItem = new WelriMex.Logic.PostBoxDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.PostInfo> subValue1 = obj.postList;
                    List<WelriMex.Logic.PostInfo> oldList1 = subValue1;
                    if ((obj.postList == null)) {
                    subValue1 = (new List<WelriMex.Logic.PostInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.PostInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.PostInfo val1 = Read(default(WelriMex.Logic.PostInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.postList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.PostBoxDataResult __newItem = new WelriMex.Logic.PostBoxDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PostBoxDataResult __newItem = new WelriMex.Logic.PostBoxDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PlayerDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PlayerDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PlayerDataRequest), obj.GetType());

        if (obj.playerList != null)
        {
            List<ulong> list1 = obj.playerList;
            foreach (ulong val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(val1, writer);
            }
        }
    }

    private static WelriMex.Logic.PlayerDataRequest Read(WelriMex.Logic.PlayerDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.PlayerDataRequest __newItem = new WelriMex.Logic.PlayerDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<ulong> subValue1 = obj.playerList;
                    List<ulong> oldList1 = subValue1;
                    if ((obj.playerList == null)) {
                    subValue1 = (new List<ulong>());
                    }
                    if ((reader.WireType != WireType.String)) {
                        int field1 = reader.FieldNumber;
                        do
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        while (reader.TryReadFieldHeader(field1));
                    }
                    else {
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        while ((ProtoReader.HasSubValue(WireType.Variant, reader)))
                        {
                            subValue1.Add(reader.ReadUInt64());
                        }
                        ProtoReader.EndSubItem(token1, reader);
                    }
                    if ((oldList1 != subValue1)) {obj.playerList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.PlayerDataRequest __newItem = new WelriMex.Logic.PlayerDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PlayerDataRequest __newItem = new WelriMex.Logic.PlayerDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PlayerDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PlayerDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PlayerDataResult), obj.GetType());

        if (obj.playerInfos != null)
        {
            List<WelriMex.Logic.PlayerInfo> list1 = obj.playerInfos;
            foreach (WelriMex.Logic.PlayerInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.PlayerDataResult Read(WelriMex.Logic.PlayerDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.PlayerDataResult __newItem = new WelriMex.Logic.PlayerDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.PlayerInfo> subValue1 = obj.playerInfos;
                    List<WelriMex.Logic.PlayerInfo> oldList1 = subValue1;
                    if ((obj.playerInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.PlayerInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.PlayerInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.PlayerInfo val1 = Read(default(WelriMex.Logic.PlayerInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.playerInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.PlayerDataResult __newItem = new WelriMex.Logic.PlayerDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PlayerDataResult __newItem = new WelriMex.Logic.PlayerDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.SocialDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.SocialDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.SocialDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.SocialDataRequest Read(WelriMex.Logic.SocialDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.SocialDataRequest __newItem = new WelriMex.Logic.SocialDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.SocialDataRequest __newItem = new WelriMex.Logic.SocialDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.SocialDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.SocialDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.SocialDataResult), obj.GetType());

        if (obj.friendInfos != null)
        {
            List<WelriMex.Logic.FriendInfo> list1 = obj.friendInfos;
            foreach (WelriMex.Logic.FriendInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.SocialDataResult Read(WelriMex.Logic.SocialDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.SocialDataResult __newItem = new WelriMex.Logic.SocialDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.FriendInfo> subValue1 = obj.friendInfos;
                    List<WelriMex.Logic.FriendInfo> oldList1 = subValue1;
                    if ((obj.friendInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.FriendInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.FriendInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.FriendInfo val1 = Read(default(WelriMex.Logic.FriendInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.friendInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.SocialDataResult __newItem = new WelriMex.Logic.SocialDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.SocialDataResult __newItem = new WelriMex.Logic.SocialDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.SpinboardUnlockRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.SpinboardUnlockRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.SpinboardUnlockRequest), obj.GetType());

        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dataId, writer);
        }
        if (obj.level != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.level, writer);
        }
    }

    private static WelriMex.Logic.SpinboardUnlockRequest Read(WelriMex.Logic.SpinboardUnlockRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.SpinboardUnlockRequest __newItem = new WelriMex.Logic.SpinboardUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dataId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.SpinboardUnlockRequest __newItem = new WelriMex.Logic.SpinboardUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.level = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.SpinboardUnlockRequest __newItem = new WelriMex.Logic.SpinboardUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.SpinboardUnlockRequest __newItem = new WelriMex.Logic.SpinboardUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.SpinboardUnlockResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.SpinboardUnlockResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.SpinboardUnlockResult), obj.GetType());

        if (obj.spinboardInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.spinboardInfo, writer);
            Write(obj.spinboardInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.SpinboardUnlockResult Read(WelriMex.Logic.SpinboardUnlockResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.SpinboardUnlockResult __newItem = new WelriMex.Logic.SpinboardUnlockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.SpinboardInfo subValue1 = Read(obj.spinboardInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.spinboardInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.SpinboardUnlockResult __newItem = new WelriMex.Logic.SpinboardUnlockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.SpinboardUnlockResult __newItem = new WelriMex.Logic.SpinboardUnlockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.SpinboardEquipRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.SpinboardEquipRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.SpinboardEquipRequest), obj.GetType());

        if (obj.spinboardId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.spinboardId, writer);
        }
    }

    private static WelriMex.Logic.SpinboardEquipRequest Read(WelriMex.Logic.SpinboardEquipRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.SpinboardEquipRequest __newItem = new WelriMex.Logic.SpinboardEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.spinboardId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.SpinboardEquipRequest __newItem = new WelriMex.Logic.SpinboardEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.SpinboardEquipRequest __newItem = new WelriMex.Logic.SpinboardEquipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.SpinboardEquipResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.SpinboardEquipResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.SpinboardEquipResult), obj.GetType());
    }

    private static WelriMex.Logic.SpinboardEquipResult Read(WelriMex.Logic.SpinboardEquipResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.SpinboardEquipResult __newItem = new WelriMex.Logic.SpinboardEquipResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.SpinboardEquipResult __newItem = new WelriMex.Logic.SpinboardEquipResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreDataRequest), obj.GetType());

        if (obj.storeType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.storeType, writer);
        }
    }

    private static WelriMex.Logic.StoreDataRequest Read(WelriMex.Logic.StoreDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreDataRequest __newItem = new WelriMex.Logic.StoreDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.storeType = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreDataRequest __newItem = new WelriMex.Logic.StoreDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreDataRequest __newItem = new WelriMex.Logic.StoreDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreDataResult), obj.GetType());

        if (obj.storeList != null)
        {
            List<WelriMex.Logic.StoreInfo> list1 = obj.storeList;
            foreach (WelriMex.Logic.StoreInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.StoreDataResult Read(WelriMex.Logic.StoreDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreDataResult __newItem = new WelriMex.Logic.StoreDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.StoreInfo> subValue1 = obj.storeList;
                    List<WelriMex.Logic.StoreInfo> oldList1 = subValue1;
                    if ((obj.storeList == null)) {
                    subValue1 = (new List<WelriMex.Logic.StoreInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.StoreInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.StoreInfo val1 = Read(default(WelriMex.Logic.StoreInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.storeList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreDataResult __newItem = new WelriMex.Logic.StoreDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreDataResult __newItem = new WelriMex.Logic.StoreDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreUpdateRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreUpdateRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreUpdateRequest), obj.GetType());

        if (obj.storeId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.storeId, writer);
        }
        if (obj.isForce)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isForce, writer);
        }
        if (obj.isVip)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isVip, writer);
        }
    }

    private static WelriMex.Logic.StoreUpdateRequest Read(WelriMex.Logic.StoreUpdateRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreUpdateRequest __newItem = new WelriMex.Logic.StoreUpdateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.storeId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StoreUpdateRequest __newItem = new WelriMex.Logic.StoreUpdateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isForce = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.StoreUpdateRequest __newItem = new WelriMex.Logic.StoreUpdateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isVip = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreUpdateRequest __newItem = new WelriMex.Logic.StoreUpdateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreUpdateRequest __newItem = new WelriMex.Logic.StoreUpdateRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreUpdateResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreUpdateResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreUpdateResult), obj.GetType());
    }

    private static WelriMex.Logic.StoreUpdateResult Read(WelriMex.Logic.StoreUpdateResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.StoreUpdateResult __newItem = new WelriMex.Logic.StoreUpdateResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreUpdateResult __newItem = new WelriMex.Logic.StoreUpdateResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreStockBuyRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreStockBuyRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreStockBuyRequest), obj.GetType());

        if (obj.storeId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.storeId, writer);
        }
        if (obj.productId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.productId, writer);
        }
        if (obj.isCoupon)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isCoupon, writer);
        }
    }

    private static WelriMex.Logic.StoreStockBuyRequest Read(WelriMex.Logic.StoreStockBuyRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreStockBuyRequest __newItem = new WelriMex.Logic.StoreStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.storeId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StoreStockBuyRequest __newItem = new WelriMex.Logic.StoreStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.productId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.StoreStockBuyRequest __newItem = new WelriMex.Logic.StoreStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isCoupon = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreStockBuyRequest __newItem = new WelriMex.Logic.StoreStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreStockBuyRequest __newItem = new WelriMex.Logic.StoreStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreStockBuyResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreStockBuyResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreStockBuyResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.StoreStockBuyResult Read(WelriMex.Logic.StoreStockBuyResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreStockBuyResult __newItem = new WelriMex.Logic.StoreStockBuyResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreStockBuyResult __newItem = new WelriMex.Logic.StoreStockBuyResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreStockBuyResult __newItem = new WelriMex.Logic.StoreStockBuyResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreSlotUnlockRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreSlotUnlockRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreSlotUnlockRequest), obj.GetType());

        if (obj.storeId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.storeId, writer);
        }
        if (obj.slotPos != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.slotPos, writer);
        }
        if (obj.isCash)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isCash, writer);
        }
    }

    private static WelriMex.Logic.StoreSlotUnlockRequest Read(WelriMex.Logic.StoreSlotUnlockRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreSlotUnlockRequest __newItem = new WelriMex.Logic.StoreSlotUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.storeId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StoreSlotUnlockRequest __newItem = new WelriMex.Logic.StoreSlotUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.slotPos = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.StoreSlotUnlockRequest __newItem = new WelriMex.Logic.StoreSlotUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isCash = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreSlotUnlockRequest __newItem = new WelriMex.Logic.StoreSlotUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreSlotUnlockRequest __newItem = new WelriMex.Logic.StoreSlotUnlockRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreSlotUnlockResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreSlotUnlockResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreSlotUnlockResult), obj.GetType());

        if (obj.storeStock != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.storeStock, writer);
            Write(obj.storeStock, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.StoreSlotUnlockResult Read(WelriMex.Logic.StoreSlotUnlockResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreSlotUnlockResult __newItem = new WelriMex.Logic.StoreSlotUnlockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.StoreStockInfo subValue1 = Read(obj.storeStock, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.storeStock = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreSlotUnlockResult __newItem = new WelriMex.Logic.StoreSlotUnlockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreSlotUnlockResult __newItem = new WelriMex.Logic.StoreSlotUnlockResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StorePackageDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StorePackageDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StorePackageDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.StorePackageDataRequest Read(WelriMex.Logic.StorePackageDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.StorePackageDataRequest __newItem = new WelriMex.Logic.StorePackageDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StorePackageDataRequest __newItem = new WelriMex.Logic.StorePackageDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StorePackageDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StorePackageDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StorePackageDataResult), obj.GetType());

        if (obj.storePackageList != null)
        {
            List<WelriMex.Logic.StorePackageInfo> list1 = obj.storePackageList;
            foreach (WelriMex.Logic.StorePackageInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.StorePackageDataResult Read(WelriMex.Logic.StorePackageDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageDataResult __newItem = new WelriMex.Logic.StorePackageDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.StorePackageInfo> subValue1 = obj.storePackageList;
                    List<WelriMex.Logic.StorePackageInfo> oldList1 = subValue1;
                    if ((obj.storePackageList == null)) {
                    subValue1 = (new List<WelriMex.Logic.StorePackageInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.StorePackageInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.StorePackageInfo val1 = Read(default(WelriMex.Logic.StorePackageInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.storePackageList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StorePackageDataResult __newItem = new WelriMex.Logic.StorePackageDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StorePackageDataResult __newItem = new WelriMex.Logic.StorePackageDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreSummonDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreSummonDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreSummonDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.StoreSummonDataRequest Read(WelriMex.Logic.StoreSummonDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.StoreSummonDataRequest __newItem = new WelriMex.Logic.StoreSummonDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreSummonDataRequest __newItem = new WelriMex.Logic.StoreSummonDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreSummonDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreSummonDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreSummonDataResult), obj.GetType());

        if (obj.storeSummonList != null)
        {
            List<WelriMex.Logic.StoreSummonInfo> list1 = obj.storeSummonList;
            foreach (WelriMex.Logic.StoreSummonInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.StoreSummonDataResult Read(WelriMex.Logic.StoreSummonDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonDataResult __newItem = new WelriMex.Logic.StoreSummonDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.StoreSummonInfo> subValue1 = obj.storeSummonList;
                    List<WelriMex.Logic.StoreSummonInfo> oldList1 = subValue1;
                    if ((obj.storeSummonList == null)) {
                    subValue1 = (new List<WelriMex.Logic.StoreSummonInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.StoreSummonInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.StoreSummonInfo val1 = Read(default(WelriMex.Logic.StoreSummonInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.storeSummonList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreSummonDataResult __newItem = new WelriMex.Logic.StoreSummonDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreSummonDataResult __newItem = new WelriMex.Logic.StoreSummonDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreSummonStockBuyRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreSummonStockBuyRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreSummonStockBuyRequest), obj.GetType());

        if (obj.storeSummonId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.storeSummonId, writer);
        }
        if (obj.button != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.button, writer);
        }
        if (obj.isFree)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isFree, writer);
        }
    }

    private static WelriMex.Logic.StoreSummonStockBuyRequest Read(WelriMex.Logic.StoreSummonStockBuyRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockBuyRequest __newItem = new WelriMex.Logic.StoreSummonStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.storeSummonId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockBuyRequest __newItem = new WelriMex.Logic.StoreSummonStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.button = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockBuyRequest __newItem = new WelriMex.Logic.StoreSummonStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isFree = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreSummonStockBuyRequest __newItem = new WelriMex.Logic.StoreSummonStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreSummonStockBuyRequest __newItem = new WelriMex.Logic.StoreSummonStockBuyRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreSummonStockBuyResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreSummonStockBuyResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreSummonStockBuyResult), obj.GetType());

        if (obj.rewardResult != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardResult, writer);
            Write(obj.rewardResult, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.coolTime != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.coolTime, writer);
        }
    }

    private static WelriMex.Logic.StoreSummonStockBuyResult Read(WelriMex.Logic.StoreSummonStockBuyResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockBuyResult __newItem = new WelriMex.Logic.StoreSummonStockBuyResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.rewardResult, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardResult = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockBuyResult __newItem = new WelriMex.Logic.StoreSummonStockBuyResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.coolTime = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreSummonStockBuyResult __newItem = new WelriMex.Logic.StoreSummonStockBuyResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreSummonStockBuyResult __newItem = new WelriMex.Logic.StoreSummonStockBuyResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.TutorialStartRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.TutorialStartRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.TutorialStartRequest), obj.GetType());

        if (obj.tutorialId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.tutorialId, writer);
        }
    }

    private static WelriMex.Logic.TutorialStartRequest Read(WelriMex.Logic.TutorialStartRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.TutorialStartRequest __newItem = new WelriMex.Logic.TutorialStartRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.tutorialId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.TutorialStartRequest __newItem = new WelriMex.Logic.TutorialStartRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.TutorialStartRequest __newItem = new WelriMex.Logic.TutorialStartRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.TutorialStartResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.TutorialStartResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.TutorialStartResult), obj.GetType());

        if (obj.tutorial != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.tutorial, writer);
            Write(obj.tutorial, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.material != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(obj.material, writer);
            Write(obj.material, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
    }

    private static WelriMex.Logic.TutorialStartResult Read(WelriMex.Logic.TutorialStartResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.TutorialStartResult __newItem = new WelriMex.Logic.TutorialStartResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.TutorialInfo subValue1 = Read(obj.tutorial, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.tutorial = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.TutorialStartResult __newItem = new WelriMex.Logic.TutorialStartResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardResultInfo subValue1 = Read(obj.material, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.material = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.TutorialStartResult __newItem = new WelriMex.Logic.TutorialStartResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.TutorialStartResult __newItem = new WelriMex.Logic.TutorialStartResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.TutorialClearRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.TutorialClearRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.TutorialClearRequest), obj.GetType());

        if (obj.tutorialId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.tutorialId, writer);
        }
    }

    private static WelriMex.Logic.TutorialClearRequest Read(WelriMex.Logic.TutorialClearRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.TutorialClearRequest __newItem = new WelriMex.Logic.TutorialClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.tutorialId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.TutorialClearRequest __newItem = new WelriMex.Logic.TutorialClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.TutorialClearRequest __newItem = new WelriMex.Logic.TutorialClearRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.TutorialClearResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.TutorialClearResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.TutorialClearResult), obj.GetType());
    }

    private static WelriMex.Logic.TutorialClearResult Read(WelriMex.Logic.TutorialClearResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.TutorialClearResult __newItem = new WelriMex.Logic.TutorialClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.TutorialClearResult __newItem = new WelriMex.Logic.TutorialClearResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.TutorialSkipRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.TutorialSkipRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.TutorialSkipRequest), obj.GetType());
    }

    private static WelriMex.Logic.TutorialSkipRequest Read(WelriMex.Logic.TutorialSkipRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.TutorialSkipRequest __newItem = new WelriMex.Logic.TutorialSkipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.TutorialSkipRequest __newItem = new WelriMex.Logic.TutorialSkipRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.TutorialSkipResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.TutorialSkipResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.TutorialSkipResult), obj.GetType());

        if (obj.clearTutorialInfos != null)
        {
            List<WelriMex.Logic.TutorialInfo> list1 = obj.clearTutorialInfos;
            foreach (WelriMex.Logic.TutorialInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.TutorialSkipResult Read(WelriMex.Logic.TutorialSkipResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.TutorialSkipResult __newItem = new WelriMex.Logic.TutorialSkipResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.TutorialInfo> subValue1 = obj.clearTutorialInfos;
                    List<WelriMex.Logic.TutorialInfo> oldList1 = subValue1;
                    if ((obj.clearTutorialInfos == null)) {
                    subValue1 = (new List<WelriMex.Logic.TutorialInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.TutorialInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.TutorialInfo val1 = Read(default(WelriMex.Logic.TutorialInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.clearTutorialInfos = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.TutorialSkipResult __newItem = new WelriMex.Logic.TutorialSkipResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.TutorialSkipResult __newItem = new WelriMex.Logic.TutorialSkipResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.UserChangeProfileMonsterCardRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.UserChangeProfileMonsterCardRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.UserChangeProfileMonsterCardRequest), obj.GetType());

        if (obj.monsterCardId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.monsterCardId, writer);
        }
    }

    private static WelriMex.Logic.UserChangeProfileMonsterCardRequest Read(WelriMex.Logic.UserChangeProfileMonsterCardRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.UserChangeProfileMonsterCardRequest __newItem = new WelriMex.Logic.UserChangeProfileMonsterCardRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.monsterCardId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.UserChangeProfileMonsterCardRequest __newItem = new WelriMex.Logic.UserChangeProfileMonsterCardRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.UserChangeProfileMonsterCardRequest __newItem = new WelriMex.Logic.UserChangeProfileMonsterCardRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.UserChangeProfileMonsterCardResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.UserChangeProfileMonsterCardResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.UserChangeProfileMonsterCardResult), obj.GetType());
    }

    private static WelriMex.Logic.UserChangeProfileMonsterCardResult Read(WelriMex.Logic.UserChangeProfileMonsterCardResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.UserChangeProfileMonsterCardResult __newItem = new WelriMex.Logic.UserChangeProfileMonsterCardResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.UserChangeProfileMonsterCardResult __newItem = new WelriMex.Logic.UserChangeProfileMonsterCardResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.UserSkillLevelUpRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.UserSkillLevelUpRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.UserSkillLevelUpRequest), obj.GetType());
    }

    private static WelriMex.Logic.UserSkillLevelUpRequest Read(WelriMex.Logic.UserSkillLevelUpRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.UserSkillLevelUpRequest __newItem = new WelriMex.Logic.UserSkillLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.UserSkillLevelUpRequest __newItem = new WelriMex.Logic.UserSkillLevelUpRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.UserSkillLevelUpResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.UserSkillLevelUpResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.UserSkillLevelUpResult), obj.GetType());
    }

    private static WelriMex.Logic.UserSkillLevelUpResult Read(WelriMex.Logic.UserSkillLevelUpResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.UserSkillLevelUpResult __newItem = new WelriMex.Logic.UserSkillLevelUpResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.UserSkillLevelUpResult __newItem = new WelriMex.Logic.UserSkillLevelUpResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.VipDataRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.VipDataRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.VipDataRequest), obj.GetType());
    }

    private static WelriMex.Logic.VipDataRequest Read(WelriMex.Logic.VipDataRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.VipDataRequest __newItem = new WelriMex.Logic.VipDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.VipDataRequest __newItem = new WelriMex.Logic.VipDataRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.VipDataResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.VipDataResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.VipDataResult), obj.GetType());

        if (obj.grade != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.grade, writer);
        }
        if (obj.vipInfos != null)
        {
            List<WelriMex.Logic.VipBenefitInfo> list1 = obj.vipInfos;
            foreach (WelriMex.Logic.VipBenefitInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.VipDataResult Read(WelriMex.Logic.VipDataResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.VipDataResult __newItem = new WelriMex.Logic.VipDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.grade = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.VipDataResult __newItem = new WelriMex.Logic.VipDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.VipBenefitInfo> subValue2 = obj.vipInfos;
                    List<WelriMex.Logic.VipBenefitInfo> oldList2 = subValue2;
                    if ((obj.vipInfos == null)) {
                    subValue2 = (new List<WelriMex.Logic.VipBenefitInfo>());
                    }
                    int field2 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.VipBenefitInfo> list1 = subValue2;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.VipBenefitInfo val1 = Read(default(WelriMex.Logic.VipBenefitInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field2));
                    if ((oldList2 != subValue2)) {obj.vipInfos = subValue2;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.VipDataResult __newItem = new WelriMex.Logic.VipDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.VipDataResult __newItem = new WelriMex.Logic.VipDataResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.VipBenefitUseRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.VipBenefitUseRequest))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.VipBenefitUseRequest), obj.GetType());

        if (obj.benefitType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.benefitType, writer);
        }
    }

    private static WelriMex.Logic.VipBenefitUseRequest Read(WelriMex.Logic.VipBenefitUseRequest obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.VipBenefitUseRequest __newItem = new WelriMex.Logic.VipBenefitUseRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.benefitType = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.VipBenefitUseRequest __newItem = new WelriMex.Logic.VipBenefitUseRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.VipBenefitUseRequest __newItem = new WelriMex.Logic.VipBenefitUseRequest(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.VipBenefitUseResult obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.VipBenefitUseResult))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.VipBenefitUseResult), obj.GetType());
    }

    private static WelriMex.Logic.VipBenefitUseResult Read(WelriMex.Logic.VipBenefitUseResult obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.VipBenefitUseResult __newItem = new WelriMex.Logic.VipBenefitUseResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.VipBenefitUseResult __newItem = new WelriMex.Logic.VipBenefitUseResult(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.AttendanceInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.AttendanceInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.AttendanceInfo), obj.GetType());
    }

    private static WelriMex.Logic.AttendanceInfo Read(WelriMex.Logic.AttendanceInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.AttendanceInfo __newItem = new WelriMex.Logic.AttendanceInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.AttendanceInfo __newItem = new WelriMex.Logic.AttendanceInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleFieldRaidInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleFieldRaidInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleFieldRaidInfo), obj.GetType());

        if (obj.scheduleId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.scheduleId, writer);
        }
        if (obj.raidId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.raidId, writer);
        }
        if (obj.boss != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.boss, writer);
            Write(obj.boss, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.damage != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.damage, writer);
        }
        if (obj.isClear)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isClear, writer);
        }
    }

    private static WelriMex.Logic.BattleFieldRaidInfo Read(WelriMex.Logic.BattleFieldRaidInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidInfo __newItem = new WelriMex.Logic.BattleFieldRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.scheduleId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidInfo __newItem = new WelriMex.Logic.BattleFieldRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.raidId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidInfo __newItem = new WelriMex.Logic.BattleFieldRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.MonsterInfo subValue1 = Read(obj.boss, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.boss = subValue1;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidInfo __newItem = new WelriMex.Logic.BattleFieldRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.damage = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.BattleFieldRaidInfo __newItem = new WelriMex.Logic.BattleFieldRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isClear = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleFieldRaidInfo __newItem = new WelriMex.Logic.BattleFieldRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleFieldRaidInfo __newItem = new WelriMex.Logic.BattleFieldRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BattleInfiniteInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BattleInfiniteInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BattleInfiniteInfo), obj.GetType());

        if (obj.stamina != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stamina, writer);
        }
        if (obj.lastStaminaUpdateTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.lastStaminaUpdateTimestamp, writer);
        }
        if (obj.lastClearLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.lastClearLevel, writer);
        }
        if (obj.lastClearTurn != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.lastClearTurn, writer);
        }
        if (obj.cumulativeUseTurn != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.cumulativeUseTurn, writer);
        }
    }

    private static WelriMex.Logic.BattleInfiniteInfo Read(WelriMex.Logic.BattleInfiniteInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteInfo __newItem = new WelriMex.Logic.BattleInfiniteInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stamina = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteInfo __newItem = new WelriMex.Logic.BattleInfiniteInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.lastStaminaUpdateTimestamp = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteInfo __newItem = new WelriMex.Logic.BattleInfiniteInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.lastClearLevel = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteInfo __newItem = new WelriMex.Logic.BattleInfiniteInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.lastClearTurn = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.BattleInfiniteInfo __newItem = new WelriMex.Logic.BattleInfiniteInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.cumulativeUseTurn = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BattleInfiniteInfo __newItem = new WelriMex.Logic.BattleInfiniteInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BattleInfiniteInfo __newItem = new WelriMex.Logic.BattleInfiniteInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.BuffInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.BuffInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.BuffInfo), obj.GetType());

        if (obj.buffId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.buffId, writer);
        }
        if (obj.icon != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.icon, writer);
        }
        if (obj.value != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.value, writer);
        }
        if (obj.valueType != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.valueType, writer);
        }
        if (obj.expireDateTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.expireDateTimestamp, writer);
        }
    }

    private static WelriMex.Logic.BuffInfo Read(WelriMex.Logic.BuffInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.BuffInfo __newItem = new WelriMex.Logic.BuffInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.buffId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.BuffInfo __newItem = new WelriMex.Logic.BuffInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.icon = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.BuffInfo __newItem = new WelriMex.Logic.BuffInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.value = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.BuffInfo __newItem = new WelriMex.Logic.BuffInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.valueType = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.BuffInfo __newItem = new WelriMex.Logic.BuffInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.expireDateTimestamp = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.BuffInfo __newItem = new WelriMex.Logic.BuffInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.BuffInfo __newItem = new WelriMex.Logic.BuffInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CharacterComboInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CharacterComboInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CharacterComboInfo), obj.GetType());
    }

    private static WelriMex.Logic.CharacterComboInfo Read(WelriMex.Logic.CharacterComboInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.CharacterComboInfo __newItem = new WelriMex.Logic.CharacterComboInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CharacterComboInfo __newItem = new WelriMex.Logic.CharacterComboInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CharacterInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CharacterInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CharacterInfo), obj.GetType());

        if (obj.characterId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.characterId, writer);
        }
        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dataId, writer);
        }
    }

    private static WelriMex.Logic.CharacterInfo Read(WelriMex.Logic.CharacterInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.CharacterInfo __newItem = new WelriMex.Logic.CharacterInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.characterId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.CharacterInfo __newItem = new WelriMex.Logic.CharacterInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dataId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.CharacterInfo __newItem = new WelriMex.Logic.CharacterInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CharacterInfo __newItem = new WelriMex.Logic.CharacterInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CouponGroupUsedInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CouponGroupUsedInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CouponGroupUsedInfo), obj.GetType());
    }

    private static WelriMex.Logic.CouponGroupUsedInfo Read(WelriMex.Logic.CouponGroupUsedInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.CouponGroupUsedInfo __newItem = new WelriMex.Logic.CouponGroupUsedInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CouponGroupUsedInfo __newItem = new WelriMex.Logic.CouponGroupUsedInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.CouponInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.CouponInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.CouponInfo), obj.GetType());
    }

    private static WelriMex.Logic.CouponInfo Read(WelriMex.Logic.CouponInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.CouponInfo __newItem = new WelriMex.Logic.CouponInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.CouponInfo __newItem = new WelriMex.Logic.CouponInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonClearInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonClearInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonClearInfo), obj.GetType());

        if (obj.playType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.playType, writer);
        }
        if (obj.chapter != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.chapter, writer);
        }
        if (obj.stage != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stage, writer);
        }
        if (obj.index != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.index, writer);
        }
        if (obj.clearCount != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.clearCount, writer);
        }
    }

    private static WelriMex.Logic.DungeonClearInfo Read(WelriMex.Logic.DungeonClearInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearInfo __newItem = new WelriMex.Logic.DungeonClearInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.playType = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearInfo __newItem = new WelriMex.Logic.DungeonClearInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.chapter = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearInfo __newItem = new WelriMex.Logic.DungeonClearInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stage = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearInfo __newItem = new WelriMex.Logic.DungeonClearInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.index = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.DungeonClearInfo __newItem = new WelriMex.Logic.DungeonClearInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.clearCount = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonClearInfo __newItem = new WelriMex.Logic.DungeonClearInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonClearInfo __newItem = new WelriMex.Logic.DungeonClearInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.DungeonInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.DungeonInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.DungeonInfo), obj.GetType());

        if (obj.instanceId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.instanceId, writer);
        }
        if (obj.chapter != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.chapter, writer);
        }
        if (obj.stage != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stage, writer);
        }
        if (obj.waves != null)
        {
            List<WelriMex.Logic.WaveInfo> list1 = obj.waves;
            foreach (WelriMex.Logic.WaveInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.DungeonInfo Read(WelriMex.Logic.DungeonInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.DungeonInfo __newItem = new WelriMex.Logic.DungeonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.instanceId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.DungeonInfo __newItem = new WelriMex.Logic.DungeonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.chapter = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.DungeonInfo __newItem = new WelriMex.Logic.DungeonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stage = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.DungeonInfo __newItem = new WelriMex.Logic.DungeonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.WaveInfo> subValue4 = obj.waves;
                    List<WelriMex.Logic.WaveInfo> oldList4 = subValue4;
                    if ((obj.waves == null)) {
                    subValue4 = (new List<WelriMex.Logic.WaveInfo>());
                    }
                    int field4 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.WaveInfo> list1 = subValue4;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.WaveInfo val1 = Read(default(WelriMex.Logic.WaveInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field4));
                    if ((oldList4 != subValue4)) {obj.waves = subValue4;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.DungeonInfo __newItem = new WelriMex.Logic.DungeonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.DungeonInfo __newItem = new WelriMex.Logic.DungeonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentInfo), obj.GetType());

        if (obj.equipId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.equipId, writer);
        }
        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dataId, writer);
        }
        if (obj.ability != null)
        {
            List<WelriMex.Logic.EquipmentAbilityInfo> list1 = obj.ability;
            foreach (WelriMex.Logic.EquipmentAbilityInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.EquipmentInfo Read(WelriMex.Logic.EquipmentInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.EquipmentInfo __newItem = new WelriMex.Logic.EquipmentInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.equipId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.EquipmentInfo __newItem = new WelriMex.Logic.EquipmentInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dataId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.EquipmentInfo __newItem = new WelriMex.Logic.EquipmentInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.EquipmentAbilityInfo> subValue3 = obj.ability;
                    List<WelriMex.Logic.EquipmentAbilityInfo> oldList3 = subValue3;
                    if ((obj.ability == null)) {
                    subValue3 = (new List<WelriMex.Logic.EquipmentAbilityInfo>());
                    }
                    int field3 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.EquipmentAbilityInfo> list1 = subValue3;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.EquipmentAbilityInfo val1 = Read(default(WelriMex.Logic.EquipmentAbilityInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field3));
                    if ((oldList3 != subValue3)) {obj.ability = subValue3;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.EquipmentInfo __newItem = new WelriMex.Logic.EquipmentInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentInfo __newItem = new WelriMex.Logic.EquipmentInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.EquipmentAbilityInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.EquipmentAbilityInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.EquipmentAbilityInfo), obj.GetType());

        if (obj.abilityId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.abilityId, writer);
        }
        if (obj.stat != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.stat, writer);
        }
    }

    private static WelriMex.Logic.EquipmentAbilityInfo Read(WelriMex.Logic.EquipmentAbilityInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.EquipmentAbilityInfo __newItem = new WelriMex.Logic.EquipmentAbilityInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.abilityId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.EquipmentAbilityInfo __newItem = new WelriMex.Logic.EquipmentAbilityInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    float val = reader.ReadSingle();
                    obj.stat = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.EquipmentAbilityInfo __newItem = new WelriMex.Logic.EquipmentAbilityInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.EquipmentAbilityInfo __newItem = new WelriMex.Logic.EquipmentAbilityInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ExploreInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ExploreInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ExploreInfo), obj.GetType());

        if (obj.exploreId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.exploreId, writer);
        }
        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dataId, writer);
        }
        if (obj.slot != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.slot, writer);
        }
        if (obj.state != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.state, writer);
        }
        if (obj.expireTimstamp != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.expireTimstamp, writer);
        }
        if (obj.reward != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.reward, writer);
            Write(obj.reward, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.ExploreInfo Read(WelriMex.Logic.ExploreInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.ExploreInfo __newItem = new WelriMex.Logic.ExploreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.exploreId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.ExploreInfo __newItem = new WelriMex.Logic.ExploreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dataId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.ExploreInfo __newItem = new WelriMex.Logic.ExploreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.slot = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.ExploreInfo __newItem = new WelriMex.Logic.ExploreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.state = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.ExploreInfo __newItem = new WelriMex.Logic.ExploreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.expireTimstamp = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.ExploreInfo __newItem = new WelriMex.Logic.ExploreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardBoxInfo subValue1 = Read(obj.reward, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.reward = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.ExploreInfo __newItem = new WelriMex.Logic.ExploreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ExploreInfo __newItem = new WelriMex.Logic.ExploreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.FriendInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.FriendInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.FriendInfo), obj.GetType());

        if (obj.friendUid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.friendUid, writer);
        }
        if (obj.state != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.state, writer);
        }
        if (obj.lastFriendPointSendTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.lastFriendPointSendTimestamp, writer);
        }
        if (obj.friendRequestAvailableTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.friendRequestAvailableTimestamp, writer);
        }
    }

    private static WelriMex.Logic.FriendInfo Read(WelriMex.Logic.FriendInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.FriendInfo __newItem = new WelriMex.Logic.FriendInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.friendUid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.FriendInfo __newItem = new WelriMex.Logic.FriendInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.state = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.FriendInfo __newItem = new WelriMex.Logic.FriendInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.lastFriendPointSendTimestamp = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.FriendInfo __newItem = new WelriMex.Logic.FriendInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.friendRequestAvailableTimestamp = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.FriendInfo __newItem = new WelriMex.Logic.FriendInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.FriendInfo __newItem = new WelriMex.Logic.FriendInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildInfo), obj.GetType());

        if (obj.guildId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.guildId, writer);
        }
        if (obj.name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.name, writer);
        }
        if (obj.desc != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(obj.desc, writer);
        }
        if (obj.emblem != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.emblem, writer);
        }
        if (obj.admin != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.admin, writer);
        }
        if (obj.member != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.member, writer);
        }
        if (obj.point != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.point, writer);
        }
        if (obj.point_weekly != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.point_weekly, writer);
        }
    }

    private static WelriMex.Logic.GuildInfo Read(WelriMex.Logic.GuildInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.guildId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.name = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.desc = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.emblem = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.admin = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.member = val;
                    continue;
                }
                case 7:
                {
                    if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.point = val;
                    continue;
                }
                case 8:
                {
                    if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.point_weekly = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildInfo __newItem = new WelriMex.Logic.GuildInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildMemberInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildMemberInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildMemberInfo), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.guildId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.guildId, writer);
        }
        if (obj.memberType != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.memberType, writer);
        }
        if (obj.guildPoint != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.guildPoint, writer);
        }
        if (obj.guildRaidEnergy != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.guildRaidEnergy, writer);
        }
        if (obj.guildRaidTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.guildRaidTimestamp, writer);
        }
        if (obj.joinTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.joinTimestamp, writer);
        }
        if (obj.attendanceRewardTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.attendanceRewardTimestamp, writer);
        }
    }

    private static WelriMex.Logic.GuildMemberInfo Read(WelriMex.Logic.GuildMemberInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.guildId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.memberType = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.guildPoint = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.guildRaidEnergy = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.guildRaidTimestamp = val;
                    continue;
                }
                case 7:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.joinTimestamp = val;
                    continue;
                }
                case 8:
                {
                    if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.attendanceRewardTimestamp = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildMemberInfo __newItem = new WelriMex.Logic.GuildMemberInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildNoticeInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildNoticeInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildNoticeInfo), obj.GetType());

        if (obj.noticeId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.noticeId, writer);
        }
        if (obj.noticeType != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.noticeType, writer);
        }
        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.writer != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(obj.writer, writer);
        }
        if (obj.writerType != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.writerType, writer);
        }
        if (obj.notice != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(obj.notice, writer);
        }
        if (obj.writeTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.writeTimestamp, writer);
        }
    }

    private static WelriMex.Logic.GuildNoticeInfo Read(WelriMex.Logic.GuildNoticeInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeInfo __newItem = new WelriMex.Logic.GuildNoticeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.noticeId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeInfo __newItem = new WelriMex.Logic.GuildNoticeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.noticeType = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeInfo __newItem = new WelriMex.Logic.GuildNoticeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeInfo __newItem = new WelriMex.Logic.GuildNoticeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.writer = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeInfo __newItem = new WelriMex.Logic.GuildNoticeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.writerType = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeInfo __newItem = new WelriMex.Logic.GuildNoticeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.notice = val;
                    continue;
                }
                case 7:
                {
                    if (obj == null) {WelriMex.Logic.GuildNoticeInfo __newItem = new WelriMex.Logic.GuildNoticeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.writeTimestamp = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildNoticeInfo __newItem = new WelriMex.Logic.GuildNoticeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildNoticeInfo __newItem = new WelriMex.Logic.GuildNoticeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildJoinInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildJoinInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildJoinInfo), obj.GetType());

        if (obj.guildId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.guildId, writer);
        }
        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.requestTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.requestTimestamp, writer);
        }
    }

    private static WelriMex.Logic.GuildJoinInfo Read(WelriMex.Logic.GuildJoinInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildJoinInfo __newItem = new WelriMex.Logic.GuildJoinInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.guildId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildJoinInfo __newItem = new WelriMex.Logic.GuildJoinInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.GuildJoinInfo __newItem = new WelriMex.Logic.GuildJoinInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.requestTimestamp = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildJoinInfo __newItem = new WelriMex.Logic.GuildJoinInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildJoinInfo __newItem = new WelriMex.Logic.GuildJoinInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildAttendanceInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildAttendanceInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildAttendanceInfo), obj.GetType());
    }

    private static WelriMex.Logic.GuildAttendanceInfo Read(WelriMex.Logic.GuildAttendanceInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildAttendanceInfo __newItem = new WelriMex.Logic.GuildAttendanceInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildAttendanceInfo __newItem = new WelriMex.Logic.GuildAttendanceInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRaidInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRaidInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidInfo), obj.GetType());

        if (obj.chapter != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.chapter, writer);
        }
        if (obj.stage != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stage, writer);
        }
        if (obj.boss != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.boss, writer);
            Write(obj.boss, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.clearWave != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.clearWave, writer);
        }
        if (obj.lastWaveDamage != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.lastWaveDamage, writer);
        }
        if (obj.isClear)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isClear, writer);
        }
    }

    private static WelriMex.Logic.GuildRaidInfo Read(WelriMex.Logic.GuildRaidInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidInfo __newItem = new WelriMex.Logic.GuildRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.chapter = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidInfo __newItem = new WelriMex.Logic.GuildRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stage = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidInfo __newItem = new WelriMex.Logic.GuildRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.MonsterInfo subValue1 = Read(obj.boss, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.boss = subValue1;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidInfo __newItem = new WelriMex.Logic.GuildRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.clearWave = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidInfo __newItem = new WelriMex.Logic.GuildRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.lastWaveDamage = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.GuildRaidInfo __newItem = new WelriMex.Logic.GuildRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isClear = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.GuildRaidInfo __newItem = new WelriMex.Logic.GuildRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRaidInfo __newItem = new WelriMex.Logic.GuildRaidInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.GuildRaidRewardInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.GuildRaidRewardInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidRewardInfo), obj.GetType());
    }

    private static WelriMex.Logic.GuildRaidRewardInfo Read(WelriMex.Logic.GuildRaidRewardInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.GuildRaidRewardInfo __newItem = new WelriMex.Logic.GuildRaidRewardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.GuildRaidRewardInfo __newItem = new WelriMex.Logic.GuildRaidRewardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.HelperEncdInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.HelperEncdInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.HelperEncdInfo), obj.GetType());
    }

    private static WelriMex.Logic.HelperEncdInfo Read(WelriMex.Logic.HelperEncdInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.HelperEncdInfo __newItem = new WelriMex.Logic.HelperEncdInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.HelperEncdInfo __newItem = new WelriMex.Logic.HelperEncdInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.HelperInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.HelperInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.HelperInfo), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.profileMonster != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.profileMonster, writer);
            Write(obj.profileMonster, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.HelperInfo Read(WelriMex.Logic.HelperInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.HelperInfo __newItem = new WelriMex.Logic.HelperInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.HelperInfo __newItem = new WelriMex.Logic.HelperInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.MonsterCardInfo subValue1 = Read(obj.profileMonster, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.profileMonster = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.HelperInfo __newItem = new WelriMex.Logic.HelperInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.HelperInfo __newItem = new WelriMex.Logic.HelperInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.ItemInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.ItemInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ItemInfo), obj.GetType());

        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dataId, writer);
        }
        if (obj.count != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.count, writer);
        }
    }

    private static WelriMex.Logic.ItemInfo Read(WelriMex.Logic.ItemInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.ItemInfo __newItem = new WelriMex.Logic.ItemInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dataId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.ItemInfo __newItem = new WelriMex.Logic.ItemInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.count = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.ItemInfo __newItem = new WelriMex.Logic.ItemInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.ItemInfo __newItem = new WelriMex.Logic.ItemInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.LoginEventInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.LoginEventInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.LoginEventInfo), obj.GetType());
    }

    private static WelriMex.Logic.LoginEventInfo Read(WelriMex.Logic.LoginEventInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.LoginEventInfo __newItem = new WelriMex.Logic.LoginEventInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.LoginEventInfo __newItem = new WelriMex.Logic.LoginEventInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.LoginEventReceiveInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.LoginEventReceiveInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.LoginEventReceiveInfo), obj.GetType());
    }

    private static WelriMex.Logic.LoginEventReceiveInfo Read(WelriMex.Logic.LoginEventReceiveInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.LoginEventReceiveInfo __newItem = new WelriMex.Logic.LoginEventReceiveInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.LoginEventReceiveInfo __newItem = new WelriMex.Logic.LoginEventReceiveInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MissionInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MissionInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MissionInfo), obj.GetType());
    }

    private static WelriMex.Logic.MissionInfo Read(WelriMex.Logic.MissionInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.MissionInfo __newItem = new WelriMex.Logic.MissionInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MissionInfo __newItem = new WelriMex.Logic.MissionInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardCollectionInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardCollectionInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardCollectionInfo), obj.GetType());

        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dataId, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardCollectionInfo Read(WelriMex.Logic.MonsterCardCollectionInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardCollectionInfo __newItem = new WelriMex.Logic.MonsterCardCollectionInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dataId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardCollectionInfo __newItem = new WelriMex.Logic.MonsterCardCollectionInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardCollectionInfo __newItem = new WelriMex.Logic.MonsterCardCollectionInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardCollectionLevelInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardCollectionLevelInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardCollectionLevelInfo), obj.GetType());

        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dataId, writer);
        }
        if (obj.grade != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.grade, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardCollectionLevelInfo Read(WelriMex.Logic.MonsterCardCollectionLevelInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardCollectionLevelInfo __newItem = new WelriMex.Logic.MonsterCardCollectionLevelInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dataId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardCollectionLevelInfo __newItem = new WelriMex.Logic.MonsterCardCollectionLevelInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.grade = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardCollectionLevelInfo __newItem = new WelriMex.Logic.MonsterCardCollectionLevelInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardCollectionLevelInfo __newItem = new WelriMex.Logic.MonsterCardCollectionLevelInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardDeckInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardDeckInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardDeckInfo), obj.GetType());

        if (obj.deckId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.deckId, writer);
        }
        if (obj.symbol != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.symbol, writer);
        }
        if (obj.cardId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.cardId, writer);
        }
        if (obj.equipTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.equipTimestamp, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardDeckInfo Read(WelriMex.Logic.MonsterCardDeckInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardDeckInfo __newItem = new WelriMex.Logic.MonsterCardDeckInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.deckId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardDeckInfo __newItem = new WelriMex.Logic.MonsterCardDeckInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.symbol = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardDeckInfo __newItem = new WelriMex.Logic.MonsterCardDeckInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.cardId = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardDeckInfo __newItem = new WelriMex.Logic.MonsterCardDeckInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.equipTimestamp = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardDeckInfo __newItem = new WelriMex.Logic.MonsterCardDeckInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardDeckInfo __newItem = new WelriMex.Logic.MonsterCardDeckInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterCardInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterCardInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterCardInfo), obj.GetType());

        if (obj.cardId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.cardId, writer);
        }
        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dataId, writer);
        }
        if (obj.grade != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.grade, writer);
        }
        if (obj.level != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.level, writer);
        }
        if (obj.exp != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.exp, writer);
        }
        if (obj.isLock)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.isLock, writer);
        }
        if (obj.exploreId != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.exploreId, writer);
        }
        if (obj.skillLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.skillLevel, writer);
        }
        if (obj.equip != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.equip, writer);
        }
    }

    private static WelriMex.Logic.MonsterCardInfo Read(WelriMex.Logic.MonsterCardInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.cardId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dataId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.grade = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.level = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.exp = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.isLock = val;
                    continue;
                }
                case 7:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.exploreId = val;
                    continue;
                }
                case 8:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.skillLevel = val;
                    continue;
                }
                case 9:
                {
                    if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.equip = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterCardInfo __newItem = new WelriMex.Logic.MonsterCardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.MonsterInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.MonsterInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.MonsterInfo), obj.GetType());

        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.dataId, writer);
        }
        if (obj.atk != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.atk, writer);
        }
        if (obj.life != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(obj.life, writer);
        }
    }

    private static WelriMex.Logic.MonsterInfo Read(WelriMex.Logic.MonsterInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.MonsterInfo __newItem = new WelriMex.Logic.MonsterInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.dataId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.MonsterInfo __newItem = new WelriMex.Logic.MonsterInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.atk = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.MonsterInfo __newItem = new WelriMex.Logic.MonsterInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    float val = reader.ReadSingle();
                    obj.life = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.MonsterInfo __newItem = new WelriMex.Logic.MonsterInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.MonsterInfo __newItem = new WelriMex.Logic.MonsterInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PlayerInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PlayerInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PlayerInfo), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.nickname != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.nickname, writer);
        }
        if (obj.level != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.level, writer);
        }
        if (obj.lastLoginTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.lastLoginTimestamp, writer);
        }
        if (obj.lastRequestTime != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.lastRequestTime, writer);
        }
        if (obj.profileMonsterCardId != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.profileMonsterCardId, writer);
        }
        if (obj.monsterCardInfos != null)
        {
            List<WelriMex.Logic.MonsterCardInfo> list1 = obj.monsterCardInfos;
            foreach (WelriMex.Logic.MonsterCardInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        if (obj.monsterCardDeckInfos != null)
        {
            List<WelriMex.Logic.MonsterCardDeckInfo> list2 = obj.monsterCardDeckInfos;
            foreach (WelriMex.Logic.MonsterCardDeckInfo val2 in list2)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val2, writer);
                Write(val2, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        if (obj.currentDeckId != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.currentDeckId, writer);
        }
        if (obj.characterInfos != null)
        {
            List<WelriMex.Logic.CharacterInfo> list3 = obj.characterInfos;
            foreach (WelriMex.Logic.CharacterInfo val3 in list3)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token3 = ProtoWriter.StartSubItem(val3, writer);
                Write(val3, writer);
                ProtoWriter.EndSubItem(token3, writer);
            }
        }
        if (obj.currentCharacterId != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.currentCharacterId, writer);
        }
        if (obj.spinboardInfos != null)
        {
            List<WelriMex.Logic.SpinboardInfo> list4 = obj.spinboardInfos;
            foreach (WelriMex.Logic.SpinboardInfo val4 in list4)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                SubItemToken token4 = ProtoWriter.StartSubItem(val4, writer);
                Write(val4, writer);
                ProtoWriter.EndSubItem(token4, writer);
            }
        }
        if (obj.currentSpinboardId != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.currentSpinboardId, writer);
        }
    }

    private static WelriMex.Logic.PlayerInfo Read(WelriMex.Logic.PlayerInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.nickname = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.level = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.lastLoginTimestamp = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.lastRequestTime = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.profileMonsterCardId = val;
                    continue;
                }
                case 7:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.MonsterCardInfo> subValue7 = obj.monsterCardInfos;
                    List<WelriMex.Logic.MonsterCardInfo> oldList7 = subValue7;
                    if ((obj.monsterCardInfos == null)) {
                    subValue7 = (new List<WelriMex.Logic.MonsterCardInfo>());
                    }
                    int field7 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.MonsterCardInfo> list1 = subValue7;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.MonsterCardInfo val1 = Read(default(WelriMex.Logic.MonsterCardInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field7));
                    if ((oldList7 != subValue7)) {obj.monsterCardInfos = subValue7;}
                    continue;
                }
                case 8:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.MonsterCardDeckInfo> subValue8 = obj.monsterCardDeckInfos;
                    List<WelriMex.Logic.MonsterCardDeckInfo> oldList8 = subValue8;
                    if ((obj.monsterCardDeckInfos == null)) {
                    subValue8 = (new List<WelriMex.Logic.MonsterCardDeckInfo>());
                    }
                    int field8 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.MonsterCardDeckInfo> list1 = subValue8;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.MonsterCardDeckInfo val1 = Read(default(WelriMex.Logic.MonsterCardDeckInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field8));
                    if ((oldList8 != subValue8)) {obj.monsterCardDeckInfos = subValue8;}
                    continue;
                }
                case 9:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.currentDeckId = val;
                    continue;
                }
                case 10:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.CharacterInfo> subValue10 = obj.characterInfos;
                    List<WelriMex.Logic.CharacterInfo> oldList10 = subValue10;
                    if ((obj.characterInfos == null)) {
                    subValue10 = (new List<WelriMex.Logic.CharacterInfo>());
                    }
                    int field10 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.CharacterInfo> list1 = subValue10;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.CharacterInfo val1 = Read(default(WelriMex.Logic.CharacterInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field10));
                    if ((oldList10 != subValue10)) {obj.characterInfos = subValue10;}
                    continue;
                }
                case 11:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.currentCharacterId = val;
                    continue;
                }
                case 12:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.SpinboardInfo> subValue12 = obj.spinboardInfos;
                    List<WelriMex.Logic.SpinboardInfo> oldList12 = subValue12;
                    if ((obj.spinboardInfos == null)) {
                    subValue12 = (new List<WelriMex.Logic.SpinboardInfo>());
                    }
                    int field12 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.SpinboardInfo> list1 = subValue12;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.SpinboardInfo val1 = Read(default(WelriMex.Logic.SpinboardInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field12));
                    if ((oldList12 != subValue12)) {obj.spinboardInfos = subValue12;}
                    continue;
                }
                case 13:
                {
                    if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.currentSpinboardId = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PlayerInfo __newItem = new WelriMex.Logic.PlayerInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PlayerRawInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PlayerRawInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PlayerRawInfo), obj.GetType());
    }

    private static WelriMex.Logic.PlayerRawInfo Read(WelriMex.Logic.PlayerRawInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.PlayerRawInfo __newItem = new WelriMex.Logic.PlayerRawInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PlayerRawInfo __newItem = new WelriMex.Logic.PlayerRawInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PackagePurchaseInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PackagePurchaseInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PackagePurchaseInfo), obj.GetType());
    }

    private static WelriMex.Logic.PackagePurchaseInfo Read(WelriMex.Logic.PackagePurchaseInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.PackagePurchaseInfo __newItem = new WelriMex.Logic.PackagePurchaseInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PackagePurchaseInfo __newItem = new WelriMex.Logic.PackagePurchaseInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PackageInstanceInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PackageInstanceInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PackageInstanceInfo), obj.GetType());
    }

    private static WelriMex.Logic.PackageInstanceInfo Read(WelriMex.Logic.PackageInstanceInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.PackageInstanceInfo __newItem = new WelriMex.Logic.PackageInstanceInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PackageInstanceInfo __newItem = new WelriMex.Logic.PackageInstanceInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PurchaseTransactionInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PurchaseTransactionInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PurchaseTransactionInfo), obj.GetType());
    }

    private static WelriMex.Logic.PurchaseTransactionInfo Read(WelriMex.Logic.PurchaseTransactionInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.PurchaseTransactionInfo __newItem = new WelriMex.Logic.PurchaseTransactionInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PurchaseTransactionInfo __newItem = new WelriMex.Logic.PurchaseTransactionInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.RankingInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.RankingInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.RankingInfo), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.ranking != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.ranking, writer);
        }
        if (obj.score != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.score, writer);
        }
    }

    private static WelriMex.Logic.RankingInfo Read(WelriMex.Logic.RankingInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.RankingInfo __newItem = new WelriMex.Logic.RankingInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.RankingInfo __newItem = new WelriMex.Logic.RankingInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.ranking = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.RankingInfo __newItem = new WelriMex.Logic.RankingInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.score = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.RankingInfo __newItem = new WelriMex.Logic.RankingInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.RankingInfo __newItem = new WelriMex.Logic.RankingInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.RewardContentInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.RewardContentInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.RewardContentInfo), obj.GetType());
    }

    private static WelriMex.Logic.RewardContentInfo Read(WelriMex.Logic.RewardContentInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.RewardContentInfo __newItem = new WelriMex.Logic.RewardContentInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.RewardContentInfo __newItem = new WelriMex.Logic.RewardContentInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.SpinboardInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.SpinboardInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.SpinboardInfo), obj.GetType());

        if (obj.spinboardId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.spinboardId, writer);
        }
        if (obj.dataId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.dataId, writer);
        }
        if (obj.level != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.level, writer);
        }
    }

    private static WelriMex.Logic.SpinboardInfo Read(WelriMex.Logic.SpinboardInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.SpinboardInfo __newItem = new WelriMex.Logic.SpinboardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.spinboardId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.SpinboardInfo __newItem = new WelriMex.Logic.SpinboardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.dataId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.SpinboardInfo __newItem = new WelriMex.Logic.SpinboardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.level = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.SpinboardInfo __newItem = new WelriMex.Logic.SpinboardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.SpinboardInfo __newItem = new WelriMex.Logic.SpinboardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StorePackageInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StorePackageInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StorePackageInfo), obj.GetType());

        if (obj.packageId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.packageId, writer);
        }
        if (obj.iapId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.iapId, writer);
        }
        if (obj.desc != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(obj.desc, writer);
        }
        if (obj.productImg != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(obj.productImg, writer);
        }
        if (obj.priority != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.priority, writer);
        }
        if (obj.buyType != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.buyType, writer);
        }
        if (obj.buyValue != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.buyValue, writer);
        }
        if (obj.buyCount != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.buyCount, writer);
        }
        if (obj.startTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.startTimestamp, writer);
        }
        if (obj.endTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.endTimestamp, writer);
        }
        if (obj.availableTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.availableTimestamp, writer);
        }
    }

    private static WelriMex.Logic.StorePackageInfo Read(WelriMex.Logic.StorePackageInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.packageId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.iapId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.desc = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.productImg = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.priority = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.buyType = val;
                    continue;
                }
                case 7:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.buyValue = val;
                    continue;
                }
                case 8:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.buyCount = val;
                    continue;
                }
                case 9:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.startTimestamp = val;
                    continue;
                }
                case 10:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.endTimestamp = val;
                    continue;
                }
                case 11:
                {
                    if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.availableTimestamp = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StorePackageInfo __newItem = new WelriMex.Logic.StorePackageInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreSummonFreeInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreSummonFreeInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreSummonFreeInfo), obj.GetType());
    }

    private static WelriMex.Logic.StoreSummonFreeInfo Read(WelriMex.Logic.StoreSummonFreeInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.StoreSummonFreeInfo __newItem = new WelriMex.Logic.StoreSummonFreeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreSummonFreeInfo __newItem = new WelriMex.Logic.StoreSummonFreeInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreSummonInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreSummonInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreSummonInfo), obj.GetType());

        if (obj.storeId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.storeId, writer);
        }
        if (obj.priority != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.priority, writer);
        }
        if (obj.promoImg != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(obj.promoImg, writer);
        }
        if (obj.endTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.endTimestamp, writer);
        }
        if (obj.stockList != null)
        {
            List<WelriMex.Logic.StoreSummonStockInfo> list1 = obj.stockList;
            foreach (WelriMex.Logic.StoreSummonStockInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.StoreSummonInfo Read(WelriMex.Logic.StoreSummonInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonInfo __newItem = new WelriMex.Logic.StoreSummonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.storeId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonInfo __newItem = new WelriMex.Logic.StoreSummonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.priority = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonInfo __newItem = new WelriMex.Logic.StoreSummonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.promoImg = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonInfo __newItem = new WelriMex.Logic.StoreSummonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.endTimestamp = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonInfo __newItem = new WelriMex.Logic.StoreSummonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.StoreSummonStockInfo> subValue5 = obj.stockList;
                    List<WelriMex.Logic.StoreSummonStockInfo> oldList5 = subValue5;
                    if ((obj.stockList == null)) {
                    subValue5 = (new List<WelriMex.Logic.StoreSummonStockInfo>());
                    }
                    int field5 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.StoreSummonStockInfo> list1 = subValue5;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.StoreSummonStockInfo val1 = Read(default(WelriMex.Logic.StoreSummonStockInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field5));
                    if ((oldList5 != subValue5)) {obj.stockList = subValue5;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreSummonInfo __newItem = new WelriMex.Logic.StoreSummonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreSummonInfo __newItem = new WelriMex.Logic.StoreSummonInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreSummonStockInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreSummonStockInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreSummonStockInfo), obj.GetType());

        if (obj.button != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.button, writer);
        }
        if (obj.costType != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.costType, writer);
        }
        if (obj.costValue != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.costValue, writer);
        }
        if (obj.freeable)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.freeable, writer);
        }
        if (obj.freeAvaialableTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.freeAvaialableTimestamp, writer);
        }
    }

    private static WelriMex.Logic.StoreSummonStockInfo Read(WelriMex.Logic.StoreSummonStockInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockInfo __newItem = new WelriMex.Logic.StoreSummonStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.button = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockInfo __newItem = new WelriMex.Logic.StoreSummonStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.costType = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockInfo __newItem = new WelriMex.Logic.StoreSummonStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.costValue = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockInfo __newItem = new WelriMex.Logic.StoreSummonStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    bool val = reader.ReadBoolean();
                    obj.freeable = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.StoreSummonStockInfo __newItem = new WelriMex.Logic.StoreSummonStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.freeAvaialableTimestamp = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreSummonStockInfo __newItem = new WelriMex.Logic.StoreSummonStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreSummonStockInfo __newItem = new WelriMex.Logic.StoreSummonStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.TimeEventInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.TimeEventInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.TimeEventInfo), obj.GetType());
    }

    private static WelriMex.Logic.TimeEventInfo Read(WelriMex.Logic.TimeEventInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.TimeEventInfo __newItem = new WelriMex.Logic.TimeEventInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.TimeEventInfo __newItem = new WelriMex.Logic.TimeEventInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.UserSkillInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.UserSkillInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.UserSkillInfo), obj.GetType());
    }

    private static WelriMex.Logic.UserSkillInfo Read(WelriMex.Logic.UserSkillInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.UserSkillInfo __newItem = new WelriMex.Logic.UserSkillInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.UserSkillInfo __newItem = new WelriMex.Logic.UserSkillInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.PostInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.PostInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PostInfo), obj.GetType());

        if (obj.postId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.postId, writer);
        }
        if (obj.popup != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.popup, writer);
        }
        if (obj.expireDateTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.expireDateTimestamp, writer);
        }
    }

    private static WelriMex.Logic.PostInfo Read(WelriMex.Logic.PostInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.PostInfo __newItem = new WelriMex.Logic.PostInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.postId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.PostInfo __newItem = new WelriMex.Logic.PostInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.popup = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.PostInfo __newItem = new WelriMex.Logic.PostInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.expireDateTimestamp = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.PostInfo __newItem = new WelriMex.Logic.PostInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.PostInfo __newItem = new WelriMex.Logic.PostInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.RewardBoxInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.RewardBoxInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.RewardBoxInfo), obj.GetType());

        if (obj.rewardList != null)
        {
            List<WelriMex.Logic.RewardInfo> list1 = obj.rewardList;
            foreach (WelriMex.Logic.RewardInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.RewardBoxInfo Read(WelriMex.Logic.RewardBoxInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.RewardBoxInfo __newItem = new WelriMex.Logic.RewardBoxInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.RewardInfo> subValue1 = obj.rewardList;
                    List<WelriMex.Logic.RewardInfo> oldList1 = subValue1;
                    if ((obj.rewardList == null)) {
                    subValue1 = (new List<WelriMex.Logic.RewardInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.RewardInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.RewardInfo val1 = Read(default(WelriMex.Logic.RewardInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.rewardList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.RewardBoxInfo __newItem = new WelriMex.Logic.RewardBoxInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.RewardBoxInfo __newItem = new WelriMex.Logic.RewardBoxInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.RewardClaimResultInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.RewardClaimResultInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.RewardClaimResultInfo), obj.GetType());
    }

    private static WelriMex.Logic.RewardClaimResultInfo Read(WelriMex.Logic.RewardClaimResultInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null) {WelriMex.Logic.RewardClaimResultInfo __newItem = new WelriMex.Logic.RewardClaimResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.RewardClaimResultInfo __newItem = new WelriMex.Logic.RewardClaimResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.RewardInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.RewardInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.RewardInfo), obj.GetType());

        if (obj.rewardType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.rewardType, writer);
        }
        if (obj.typeId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.typeId, writer);
        }
        if (obj.amount != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.amount, writer);
        }
    }

    private static WelriMex.Logic.RewardInfo Read(WelriMex.Logic.RewardInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.RewardInfo __newItem = new WelriMex.Logic.RewardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.rewardType = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.RewardInfo __newItem = new WelriMex.Logic.RewardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.typeId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.RewardInfo __newItem = new WelriMex.Logic.RewardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.amount = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.RewardInfo __newItem = new WelriMex.Logic.RewardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.RewardInfo __newItem = new WelriMex.Logic.RewardInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.RewardResultInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.RewardResultInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.RewardResultInfo), obj.GetType());

        if (obj.userInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.userInfo, writer);
            Write(obj.userInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        if (obj.gold != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.gold, writer);
        }
        if (obj.cash != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.cash, writer);
        }
        if (obj.stamina != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.stamina, writer);
        }
        if (obj.friendPoint != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.friendPoint, writer);
        }
        if (obj.itemList != null)
        {
            List<WelriMex.Logic.ItemInfo> list1 = obj.itemList;
            foreach (WelriMex.Logic.ItemInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token2 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        if (obj.equipmentList != null)
        {
            List<WelriMex.Logic.EquipmentInfo> list2 = obj.equipmentList;
            foreach (WelriMex.Logic.EquipmentInfo val2 in list2)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken token3 = ProtoWriter.StartSubItem(val2, writer);
                Write(val2, writer);
                ProtoWriter.EndSubItem(token3, writer);
            }
        }
        if (obj.monsterCardList != null)
        {
            List<WelriMex.Logic.MonsterCardInfo> list3 = obj.monsterCardList;
            foreach (WelriMex.Logic.MonsterCardInfo val3 in list3)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken token4 = ProtoWriter.StartSubItem(val3, writer);
                Write(val3, writer);
                ProtoWriter.EndSubItem(token4, writer);
            }
        }
        if (obj.characterList != null)
        {
            List<WelriMex.Logic.CharacterInfo> list4 = obj.characterList;
            foreach (WelriMex.Logic.CharacterInfo val4 in list4)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                SubItemToken token5 = ProtoWriter.StartSubItem(val4, writer);
                Write(val4, writer);
                ProtoWriter.EndSubItem(token5, writer);
            }
        }
    }

    private static WelriMex.Logic.RewardResultInfo Read(WelriMex.Logic.RewardResultInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.UserBasicInfo subValue1 = Read(obj.userInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.userInfo = subValue1;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.gold = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.cash = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.stamina = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.friendPoint = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.ItemInfo> subValue6 = obj.itemList;
                    List<WelriMex.Logic.ItemInfo> oldList6 = subValue6;
                    if ((obj.itemList == null)) {
                    subValue6 = (new List<WelriMex.Logic.ItemInfo>());
                    }
                    int field6 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.ItemInfo> list1 = subValue6;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.ItemInfo val1 = Read(default(WelriMex.Logic.ItemInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field6));
                    if ((oldList6 != subValue6)) {obj.itemList = subValue6;}
                    continue;
                }
                case 7:
                {
                    if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.EquipmentInfo> subValue7 = obj.equipmentList;
                    List<WelriMex.Logic.EquipmentInfo> oldList7 = subValue7;
                    if ((obj.equipmentList == null)) {
                    subValue7 = (new List<WelriMex.Logic.EquipmentInfo>());
                    }
                    int field7 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.EquipmentInfo> list1 = subValue7;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.EquipmentInfo val1 = Read(default(WelriMex.Logic.EquipmentInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field7));
                    if ((oldList7 != subValue7)) {obj.equipmentList = subValue7;}
                    continue;
                }
                case 8:
                {
                    if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.MonsterCardInfo> subValue8 = obj.monsterCardList;
                    List<WelriMex.Logic.MonsterCardInfo> oldList8 = subValue8;
                    if ((obj.monsterCardList == null)) {
                    subValue8 = (new List<WelriMex.Logic.MonsterCardInfo>());
                    }
                    int field8 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.MonsterCardInfo> list1 = subValue8;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.MonsterCardInfo val1 = Read(default(WelriMex.Logic.MonsterCardInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field8));
                    if ((oldList8 != subValue8)) {obj.monsterCardList = subValue8;}
                    continue;
                }
                case 9:
                {
                    if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.CharacterInfo> subValue9 = obj.characterList;
                    List<WelriMex.Logic.CharacterInfo> oldList9 = subValue9;
                    if ((obj.characterList == null)) {
                    subValue9 = (new List<WelriMex.Logic.CharacterInfo>());
                    }
                    int field9 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.CharacterInfo> list1 = subValue9;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.CharacterInfo val1 = Read(default(WelriMex.Logic.CharacterInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field9));
                    if ((oldList9 != subValue9)) {obj.characterList = subValue9;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.RewardResultInfo __newItem = new WelriMex.Logic.RewardResultInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreInfo), obj.GetType());

        if (obj.storeId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.storeId, writer);
        }
        if (obj.renewCostId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.renewCostId, writer);
        }
        if (obj.renewCostValue != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.renewCostValue, writer);
        }
        if (obj.expireTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.expireTimestamp, writer);
        }
        if (obj.stockBoxInfo != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.stockBoxInfo, writer);
            Write(obj.stockBoxInfo, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.StoreInfo Read(WelriMex.Logic.StoreInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreInfo __newItem = new WelriMex.Logic.StoreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.storeId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StoreInfo __newItem = new WelriMex.Logic.StoreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.renewCostId = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.StoreInfo __newItem = new WelriMex.Logic.StoreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.renewCostValue = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.StoreInfo __newItem = new WelriMex.Logic.StoreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.expireTimestamp = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.StoreInfo __newItem = new WelriMex.Logic.StoreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.StockBoxInfo subValue1 = Read(obj.stockBoxInfo, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.stockBoxInfo = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreInfo __newItem = new WelriMex.Logic.StoreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreInfo __newItem = new WelriMex.Logic.StoreInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StockBoxInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StockBoxInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StockBoxInfo), obj.GetType());

        if (obj.stockList != null)
        {
            List<WelriMex.Logic.StoreStockInfo> list1 = obj.stockList;
            foreach (WelriMex.Logic.StoreStockInfo val1 in list1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(val1, writer);
                Write(val1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.StockBoxInfo Read(WelriMex.Logic.StockBoxInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StockBoxInfo __newItem = new WelriMex.Logic.StockBoxInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    List<WelriMex.Logic.StoreStockInfo> subValue1 = obj.stockList;
                    List<WelriMex.Logic.StoreStockInfo> oldList1 = subValue1;
                    if ((obj.stockList == null)) {
                    subValue1 = (new List<WelriMex.Logic.StoreStockInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        List<WelriMex.Logic.StoreStockInfo> list1 = subValue1;
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        WelriMex.Logic.StoreStockInfo val1 = Read(default(WelriMex.Logic.StoreStockInfo), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        list1.Add(val1);
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldList1 != subValue1)) {obj.stockList = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StockBoxInfo __newItem = new WelriMex.Logic.StockBoxInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StockBoxInfo __newItem = new WelriMex.Logic.StockBoxInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.StoreStockInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.StoreStockInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.StoreStockInfo), obj.GetType());

        if (obj.productId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.productId, writer);
        }
        if (obj.costType != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.costType, writer);
        }
        if (obj.costValue != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.costValue, writer);
        }
        if (obj.stock != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.stock, writer);
        }
        if (obj.rewardBox != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            SubItemToken token1 = ProtoWriter.StartSubItem(obj.rewardBox, writer);
            Write(obj.rewardBox, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
    }

    private static WelriMex.Logic.StoreStockInfo Read(WelriMex.Logic.StoreStockInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.StoreStockInfo __newItem = new WelriMex.Logic.StoreStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.productId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.StoreStockInfo __newItem = new WelriMex.Logic.StoreStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.costType = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.StoreStockInfo __newItem = new WelriMex.Logic.StoreStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.costValue = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.StoreStockInfo __newItem = new WelriMex.Logic.StoreStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.stock = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.StoreStockInfo __newItem = new WelriMex.Logic.StoreStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    WelriMex.Logic.RewardBoxInfo subValue1 = Read(obj.rewardBox, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    if (subValue1 != null) obj.rewardBox = subValue1;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.StoreStockInfo __newItem = new WelriMex.Logic.StoreStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.StoreStockInfo __newItem = new WelriMex.Logic.StoreStockInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.TutorialInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.TutorialInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.TutorialInfo), obj.GetType());

        if (obj.tutorialId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.tutorialId, writer);
        }
        if (obj.state != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.state, writer);
        }
    }

    private static WelriMex.Logic.TutorialInfo Read(WelriMex.Logic.TutorialInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.TutorialInfo __newItem = new WelriMex.Logic.TutorialInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.tutorialId = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.TutorialInfo __newItem = new WelriMex.Logic.TutorialInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.state = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.TutorialInfo __newItem = new WelriMex.Logic.TutorialInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.TutorialInfo __newItem = new WelriMex.Logic.TutorialInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.UserBasicInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.UserBasicInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.UserBasicInfo), obj.GetType());

        if (obj.uid != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.uid, writer);
        }
        if (obj.nickname != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(obj.nickname, writer);
        }
        if (obj.gameCharacter != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.gameCharacter, writer);
        }
        if (obj.level != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.level, writer);
        }
        if (obj.exp != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.exp, writer);
        }
        if (obj.vipGrade != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.vipGrade, writer);
        }
        if (obj.gold != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.gold, writer);
        }
        if (obj.cash != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.cash, writer);
        }
        if (obj.cashCumulative != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.cashCumulative, writer);
        }
        if (obj.stamina != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.stamina, writer);
        }
        if (obj.staminaLastCheckTimestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.staminaLastCheckTimestamp, writer);
        }
        if (obj.friendPoint != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.friendPoint, writer);
        }
        if (obj.profileMonsterCard != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.profileMonsterCard, writer);
        }
        if (obj.spinboard != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(obj.spinboard, writer);
        }
        if (obj.monstercardSlot != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.monstercardSlot, writer);
        }
        if (obj.equipmentSlot != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.equipmentSlot, writer);
        }
        if (obj.dayOfWeekEnergy != 0)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.dayOfWeekEnergy, writer);
        }
        if (obj.dayOfWeekLastCheck != 0)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.dayOfWeekLastCheck, writer);
        }
        if (obj.battleWeekEnergy != 0)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.battleWeekEnergy, writer);
        }
        if (obj.battleWeekLastCheck != 0)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.battleWeekLastCheck, writer);
        }
    }

    private static WelriMex.Logic.UserBasicInfo Read(WelriMex.Logic.UserBasicInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.uid = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    string val = reader.ReadString();
                    if (val != null) obj.nickname = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.gameCharacter = val;
                    continue;
                }
                case 4:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.level = val;
                    continue;
                }
                case 5:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.exp = val;
                    continue;
                }
                case 6:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.vipGrade = val;
                    continue;
                }
                case 7:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.gold = val;
                    continue;
                }
                case 8:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.cash = val;
                    continue;
                }
                case 9:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.cashCumulative = val;
                    continue;
                }
                case 10:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.stamina = val;
                    continue;
                }
                case 11:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.staminaLastCheckTimestamp = val;
                    continue;
                }
                case 12:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.friendPoint = val;
                    continue;
                }
                case 13:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.profileMonsterCard = val;
                    continue;
                }
                case 14:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    ulong val = reader.ReadUInt64();
                    obj.spinboard = val;
                    continue;
                }
                case 15:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.monstercardSlot = val;
                    continue;
                }
                case 16:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.equipmentSlot = val;
                    continue;
                }
                case 17:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.dayOfWeekEnergy = val;
                    continue;
                }
                case 18:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.dayOfWeekLastCheck = val;
                    continue;
                }
                case 19:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.battleWeekEnergy = val;
                    continue;
                }
                case 20:
                {
                    if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.battleWeekLastCheck = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.UserBasicInfo __newItem = new WelriMex.Logic.UserBasicInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.VipBenefitInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.VipBenefitInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.VipBenefitInfo), obj.GetType());

        if (obj.benefitType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.benefitType, writer);
        }
        if (obj.value != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(obj.value, writer);
        }
        if (obj.lastcheck != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(obj.lastcheck, writer);
        }
    }

    private static WelriMex.Logic.VipBenefitInfo Read(WelriMex.Logic.VipBenefitInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.VipBenefitInfo __newItem = new WelriMex.Logic.VipBenefitInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    int val = reader.ReadInt32();
                    obj.benefitType = val;
                    continue;
                }
                case 2:
                {
                    if (obj == null) {WelriMex.Logic.VipBenefitInfo __newItem = new WelriMex.Logic.VipBenefitInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    uint val = reader.ReadUInt32();
                    obj.value = val;
                    continue;
                }
                case 3:
                {
                    if (obj == null) {WelriMex.Logic.VipBenefitInfo __newItem = new WelriMex.Logic.VipBenefitInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    long val = reader.ReadInt64();
                    obj.lastcheck = val;
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.VipBenefitInfo __newItem = new WelriMex.Logic.VipBenefitInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.VipBenefitInfo __newItem = new WelriMex.Logic.VipBenefitInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }

    private static void Write(WelriMex.Logic.WaveInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (Object.ReferenceEquals(obj.GetType(), typeof(WelriMex.Logic.WaveInfo))) {}
        else ThrowUnexpectedSubtype(typeof(WelriMex.Logic.WaveInfo), obj.GetType());

        if (obj.monsters != null)
        {
            Dictionary<int, WelriMex.Logic.MonsterInfo> map1 = obj.monsters;
            foreach (KeyValuePair<int, WelriMex.Logic.MonsterInfo> pair1 in map1)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(null, writer);
                Write(pair1, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    private static WelriMex.Logic.WaveInfo Read(WelriMex.Logic.WaveInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null) {WelriMex.Logic.WaveInfo __newItem = new WelriMex.Logic.WaveInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
                    Dictionary<int, WelriMex.Logic.MonsterInfo> subValue1 = obj.monsters;
                    Dictionary<int, WelriMex.Logic.MonsterInfo> oldMap1 = subValue1;
                    if ((obj.monsters == null)) {
                    subValue1 = (new Dictionary<int, WelriMex.Logic.MonsterInfo>());
                    }
                    int field1 = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        KeyValuePair<int, WelriMex.Logic.MonsterInfo> pair1 = Read(default(KeyValuePair<int, WelriMex.Logic.MonsterInfo>), reader);
                        ProtoReader.EndSubItem(token1, reader);
                        subValue1[pair1.Key] = pair1.Value;
                    }
                    while (reader.TryReadFieldHeader(field1));
                    if ((oldMap1 != subValue1)) {obj.monsters = subValue1;}
                    continue;
                }
            }
            if (obj == null) {WelriMex.Logic.WaveInfo __newItem = new WelriMex.Logic.WaveInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
            reader.SkipField();
        }
        if (obj == null) {WelriMex.Logic.WaveInfo __newItem = new WelriMex.Logic.WaveInfo(); ProtoReader.NoteObject(__newItem, reader); obj = __newItem; }
        return obj;
    }
}
#pragma warning restore CS1591, CS0612, CS3021
