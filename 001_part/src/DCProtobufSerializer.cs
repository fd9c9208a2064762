/*
 * Encodes and decodes guild raid, guild ranking, purchase and item-sale request and result
 * messages in the protobuf wire format, with one static Write and one static Read overload per
 * message type. Each Write first rejects subclasses. It then emits a header and a value for each
 * field, skipping zero numbers and null strings or lists. Nested RankingInfo, ItemInfo and
 * RewardResultInfo values are framed as length-delimited sub-items and handed to the matching
 * overloads for those types. Each Read loops over field headers until the reader reports the end
 * of the current message, creates its target only when first needed, registers that target with
 * NoteObject, skips unknown field numbers, and always returns a non-null object when it completes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
public sealed partial class DCProtobufSerializer : TypeModel
{
	/// <summary>
	/// Writes GuildRaidRewardRequest as two optional varint fields. A zero value is left out
	/// entirely, so the reader sees an absent field and the freshly constructed object keeps its
	/// own value. Example: chapter 3 and stage 0 produce only the header byte 0x08 (field 1,
	/// varint) followed by 0x03.
	/// </summary>
	static void Write(WelriMex.Logic.GuildRaidRewardRequest value, ProtoWriter writer)
	{
		// The exact-type test makes a subclass instance throw instead of being written with only
		// the base fields. It runs before any bytes of this message are emitted.
		if (value.GetType() != typeof(WelriMex.Logic.GuildRaidRewardRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidRewardRequest), value.GetType());
		uint chapter = value.chapter;
		// Zero counts as "not set" and is skipped, so on the wire a zero chapter and a missing
		// chapter look the same.
		if (chapter != default(uint))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(chapter, writer);
		}
		uint stage = value.stage;
		if (stage != default(uint))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(stage, writer);
		}
	}
	/// <summary>
	/// Decodes a GuildRaidRewardRequest, filling the passed-in object when there is one. Fields are
	/// applied in arrival order, so if a field number repeats, the last occurrence wins.
	/// </summary>
	static WelriMex.Logic.GuildRaidRewardRequest Read(WelriMex.Logic.GuildRaidRewardRequest value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. A positive result is the field number just read.
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					// The instance is created lazily on the first field so that a caller-supplied
					// object is reused. Every case repeats this block so the new object is
					// registered with the reader before any field is stored into it, whichever
					// field arrives first.
					if (value == null)
					{
						WelriMex.Logic.GuildRaidRewardRequest created = new WelriMex.Logic.GuildRaidRewardRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					uint chapter;
					chapter = reader.ReadUInt32();
					value.chapter = chapter;
					break;
				case 2:
					if (value == null)
					{
						WelriMex.Logic.GuildRaidRewardRequest created = new WelriMex.Logic.GuildRaidRewardRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					uint stage;
					stage = reader.ReadUInt32();
					value.stage = stage;
					break;
				// Unknown field numbers are consumed by SkipField instead of failing, so data
				// carrying extra fields still decodes. The skipped values are not kept on the
				// object and are not written again by Write.
				default:
					if (value == null)
					{
						WelriMex.Logic.GuildRaidRewardRequest created = new WelriMex.Logic.GuildRaidRewardRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		// A message with no headers at all still yields a new instance, so the caller never
		// receives null from this method.
		if (value == null)
		{
			WelriMex.Logic.GuildRaidRewardRequest created = new WelriMex.Logic.GuildRaidRewardRequest();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// GuildRaidRewardResult has no serialized fields. After the subtype check nothing is written,
	/// so its encoding is zero bytes.
	/// </summary>
	static void Write(WelriMex.Logic.GuildRaidRewardResult value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.GuildRaidRewardResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRaidRewardResult), value.GetType());
	}
	static WelriMex.Logic.GuildRaidRewardResult Read(WelriMex.Logic.GuildRaidRewardResult value, ProtoReader reader)
	{
		int field;
		// No field number is known for this type, so every header read here is skipped until the
		// message ends.
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				default:
					if (value == null)
					{
						WelriMex.Logic.GuildRaidRewardResult created = new WelriMex.Logic.GuildRaidRewardResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.GuildRaidRewardResult created = new WelriMex.Logic.GuildRaidRewardResult();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// The list is written unpacked, with one field-1 header per element followed by a varint.
	/// Example: guildIds [5, 7] becomes 0x08 0x05 0x08 0x07. A null list and an empty list both
	/// write nothing, so a reader cannot tell them apart.
	/// </summary>
	static void Write(WelriMex.Logic.GuildRankingRequest value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.GuildRankingRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRankingRequest), value.GetType());
		List<ulong> guildIds = value.guildIds;
		if (guildIds != null)
			foreach (ulong guildId in guildIds)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt64(guildId, writer);
			}
	}
	/// <summary>
	/// Accepts guildIds both in the unpacked form that Write produces and in the packed form.
	/// Elements are appended to any list already on the object rather than replacing it.
	/// </summary>
	static WelriMex.Logic.GuildRankingRequest Read(WelriMex.Logic.GuildRankingRequest value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingRequest created = new WelriMex.Logic.GuildRankingRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					List<ulong> guildIds;
					// replacement keeps the original reference so the code can later tell whether
					// a new list had to be made.
					guildIds = value.guildIds;
					List<ulong> replacement;
					replacement = guildIds;
					if (guildIds == null)
						guildIds = new List<ulong>();
					// Any wire type other than length-delimited means unpacked elements.
					// TryReadFieldHeader keeps consuming directly following headers with the same
					// field number, so a run of field-1 entries is read in one pass. Entries
					// separated by other fields re-enter this case and append to the same list.
					if (reader.WireType != WireType.String)
					{
						int tag = reader.FieldNumber;
						do
							guildIds.Add(reader.ReadUInt64());
						while (reader.TryReadFieldHeader(tag));
					}
					else
					{
						// Packed form is one length-delimited block of back-to-back varints, for
						// example 0x0A 0x02 0x05 0x07 for [5, 7]. HasSubValue reports whether
						// bytes remain in the block, and EndSubItem returns the reader to the
						// outer message.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							guildIds.Add(reader.ReadUInt64());
						ProtoReader.EndSubItem(token, reader);
					}
					// The property is assigned only when a new list was created because it was
					// null. An existing list was filled in place, so it needs no reassignment.
					replacement = object.ReferenceEquals(replacement, guildIds) ? null : guildIds;
					if (replacement != null)
						value.guildIds = replacement;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingRequest created = new WelriMex.Logic.GuildRankingRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.GuildRankingRequest created = new WelriMex.Logic.GuildRankingRequest();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Each RankingInfo is written as its own length-delimited field, 1 for weekly and 2 for
	/// alltime. StartSubItem and EndSubItem frame the bytes produced by the RankingInfo Write
	/// overload with their length.
	/// </summary>
	static void Write(WelriMex.Logic.GuildRankingResult value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.GuildRankingResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRankingResult), value.GetType());
		List<WelriMex.Logic.RankingInfo> weekly = value.weekly;
		if (weekly != null)
			foreach (WelriMex.Logic.RankingInfo info in weekly)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(info, writer);
				Write(info, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		// alltime repeats the weekly pattern under field 2. The two lists are written
		// independently, with no check between them.
		List<WelriMex.Logic.RankingInfo> alltime = value.alltime;
		if (alltime != null)
			foreach (WelriMex.Logic.RankingInfo info in alltime)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(info, writer);
				Write(info, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
	}
	/// <summary>
	/// Reads the two RankingInfo lists, appending to lists the object already holds. Each element
	/// is decoded into a new object because default(RankingInfo) is passed in rather than an
	/// existing element.
	/// </summary>
	static WelriMex.Logic.GuildRankingResult Read(WelriMex.Logic.GuildRankingResult value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingResult created = new WelriMex.Logic.GuildRankingResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					List<WelriMex.Logic.RankingInfo> weekly;
					weekly = value.weekly;
					List<WelriMex.Logic.RankingInfo> weeklyReplacement;
					weeklyReplacement = weekly;
					if (weekly == null)
						weekly = new List<WelriMex.Logic.RankingInfo>();
					int weeklyTag;
					// The field number is captured so the do-while reads only consecutive entries
					// of this list. An entry for the other list ends the run and is handled by its
					// own case.
					weeklyTag = reader.FieldNumber;
					do
					{
						SubItemToken token;
						// StartSubItem reads the length prefix and limits the reader to that many
						// bytes, so the nested Read stops at the end of this element. EndSubItem
						// restores the outer message's limit.
						token = ProtoReader.StartSubItem(reader);
						WelriMex.Logic.RankingInfo info;
						info = Read(default(WelriMex.Logic.RankingInfo), reader);
						ProtoReader.EndSubItem(token, reader);
						weekly.Add(info);
					}
					while (reader.TryReadFieldHeader(weeklyTag));
					// As with guildIds, only a newly created list is stored back on the object.
					weeklyReplacement = object.ReferenceEquals(weeklyReplacement, weekly) ? null : weekly;
					if (weeklyReplacement != null)
						value.weekly = weeklyReplacement;
					break;
				case 2:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingResult created = new WelriMex.Logic.GuildRankingResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					List<WelriMex.Logic.RankingInfo> alltime;
					alltime = value.alltime;
					List<WelriMex.Logic.RankingInfo> alltimeReplacement;
					alltimeReplacement = alltime;
					if (alltime == null)
						alltime = new List<WelriMex.Logic.RankingInfo>();
					int alltimeTag;
					// Mirrors the weekly case for field 2, collecting into alltime.
					alltimeTag = reader.FieldNumber;
					do
					{
						SubItemToken token;
						token = ProtoReader.StartSubItem(reader);
						WelriMex.Logic.RankingInfo info;
						info = Read(default(WelriMex.Logic.RankingInfo), reader);
						ProtoReader.EndSubItem(token, reader);
						alltime.Add(info);
					}
					while (reader.TryReadFieldHeader(alltimeTag));
					alltimeReplacement = object.ReferenceEquals(alltimeReplacement, alltime) ? null : alltime;
					if (alltimeReplacement != null)
						value.alltime = alltimeReplacement;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingResult created = new WelriMex.Logic.GuildRankingResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.GuildRankingResult created = new WelriMex.Logic.GuildRankingResult();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// All three fields are optional varints, each omitted when zero. start and stop are signed
	/// 64-bit values written with WriteInt64, so a negative number takes the full ten varint bytes
	/// rather than a zigzag form. Example: start 0, stop 49 and rankingType 1 write 0x10 0x31 0x18
	/// 0x01.
	/// </summary>
	static void Write(WelriMex.Logic.GuildRankingRangeRequest value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.GuildRankingRangeRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRankingRangeRequest), value.GetType());
		long start = value.start;
		if (start != default(long))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(start, writer);
		}
		long stop = value.stop;
		if (stop != default(long))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(stop, writer);
		}
		uint rankingType = value.rankingType;
		if (rankingType != default(uint))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(rankingType, writer);
		}
	}
	/// <summary>
	/// Each present field overwrites its property, and absent fields leave the object's existing
	/// values untouched. This matters when a non-null value is passed in to be filled.
	/// </summary>
	static WelriMex.Logic.GuildRankingRangeRequest Read(WelriMex.Logic.GuildRankingRangeRequest value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingRangeRequest created = new WelriMex.Logic.GuildRankingRangeRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					long start;
					// ReadInt64 reverses the plain varint form written above, so negative start
					// and stop values round-trip.
					start = reader.ReadInt64();
					value.start = start;
					break;
				case 2:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingRangeRequest created = new WelriMex.Logic.GuildRankingRangeRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					long stop;
					stop = reader.ReadInt64();
					value.stop = stop;
					break;
				case 3:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingRangeRequest created = new WelriMex.Logic.GuildRankingRangeRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					uint rankingType;
					rankingType = reader.ReadUInt32();
					value.rankingType = rankingType;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingRangeRequest created = new WelriMex.Logic.GuildRankingRangeRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.GuildRankingRangeRequest created = new WelriMex.Logic.GuildRankingRangeRequest();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Writes rankingInfos like the GuildRankingResult lists: one length-delimited field-1 entry
	/// per element, and nothing for a null or empty list.
	/// </summary>
	static void Write(WelriMex.Logic.GuildRankingRangeResult value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.GuildRankingRangeResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.GuildRankingRangeResult), value.GetType());
		List<WelriMex.Logic.RankingInfo> rankingInfos = value.rankingInfos;
		if (rankingInfos != null)
			foreach (WelriMex.Logic.RankingInfo info in rankingInfos)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(info, writer);
				Write(info, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
	}
	/// <summary>
	/// Uses the same list-filling read as GuildRankingResult for a single list. Decoded RankingInfo
	/// elements are appended after any elements the passed-in object already holds.
	/// </summary>
	static WelriMex.Logic.GuildRankingRangeResult Read(WelriMex.Logic.GuildRankingRangeResult value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingRangeResult created = new WelriMex.Logic.GuildRankingRangeResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					List<WelriMex.Logic.RankingInfo> rankingInfos;
					rankingInfos = value.rankingInfos;
					List<WelriMex.Logic.RankingInfo> replacement;
					replacement = rankingInfos;
					if (rankingInfos == null)
						rankingInfos = new List<WelriMex.Logic.RankingInfo>();
					int tag;
					tag = reader.FieldNumber;
					do
					{
						SubItemToken token;
						token = ProtoReader.StartSubItem(reader);
						WelriMex.Logic.RankingInfo info;
						info = Read(default(WelriMex.Logic.RankingInfo), reader);
						ProtoReader.EndSubItem(token, reader);
						rankingInfos.Add(info);
					}
					while (reader.TryReadFieldHeader(tag));
					replacement = object.ReferenceEquals(replacement, rankingInfos) ? null : rankingInfos;
					if (replacement != null)
						value.rankingInfos = replacement;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.GuildRankingRangeResult created = new WelriMex.Logic.GuildRankingRangeResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.GuildRankingRangeResult created = new WelriMex.Logic.GuildRankingRangeResult();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Both fields are optional uint varints, omitted when zero. Example: iapId 300 and
	/// iapPlatformType 0 write 0x08 0xAC 0x02.
	/// </summary>
	static void Write(WelriMex.Logic.PurchaseReadyRequest value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.PurchaseReadyRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PurchaseReadyRequest), value.GetType());
		uint iapId = value.iapId;
		if (iapId != default(uint))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(iapId, writer);
		}
		uint iapPlatformType = value.iapPlatformType;
		if (iapPlatformType != default(uint))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(iapPlatformType, writer);
		}
	}
	/// <summary>
	/// Same lazy-create pattern as the other reads. Either field may be missing, in which case that
	/// property keeps its prior value.
	/// </summary>
	static WelriMex.Logic.PurchaseReadyRequest Read(WelriMex.Logic.PurchaseReadyRequest value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.PurchaseReadyRequest created = new WelriMex.Logic.PurchaseReadyRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					uint iapId;
					iapId = reader.ReadUInt32();
					value.iapId = iapId;
					break;
				case 2:
					if (value == null)
					{
						WelriMex.Logic.PurchaseReadyRequest created = new WelriMex.Logic.PurchaseReadyRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					uint iapPlatformType;
					iapPlatformType = reader.ReadUInt32();
					value.iapPlatformType = iapPlatformType;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.PurchaseReadyRequest created = new WelriMex.Logic.PurchaseReadyRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.PurchaseReadyRequest created = new WelriMex.Logic.PurchaseReadyRequest();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// The payload string is written whenever it is non-null. An empty string still produces a
	/// header and a zero length, 0x0A 0x00, so an empty payload and a null payload encode
	/// differently.
	/// </summary>
	static void Write(WelriMex.Logic.PurchaseReadyResult value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.PurchaseReadyResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PurchaseReadyResult), value.GetType());
		string developerPayload = value.developerPayload;
		if (developerPayload != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(developerPayload, writer);
		}
	}
	static WelriMex.Logic.PurchaseReadyResult Read(WelriMex.Logic.PurchaseReadyResult value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.PurchaseReadyResult created = new WelriMex.Logic.PurchaseReadyResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string developerPayload;
					// Only a non-null result is assigned, so this case never sets the property to
					// null.
					developerPayload = reader.ReadString();
					if (developerPayload != null)
						value.developerPayload = developerPayload;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.PurchaseReadyResult created = new WelriMex.Logic.PurchaseReadyResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.PurchaseReadyResult created = new WelriMex.Logic.PurchaseReadyResult();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// The strings are written when non-null and the platform-type number when non-zero. Write
	/// emits them in field-number order, but Read accepts them in any order.
	/// </summary>
	static void Write(WelriMex.Logic.PurchaseValidationRequest value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.PurchaseValidationRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PurchaseValidationRequest), value.GetType());
		string developerPayload = value.developerPayload;
		if (developerPayload != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(developerPayload, writer);
		}
		string receipt = value.receipt;
		if (receipt != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(receipt, writer);
		}
		uint iapPlatformType = value.iapPlatformType;
		if (iapPlatformType != default(uint))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(iapPlatformType, writer);
		}
	}
	/// <summary>
	/// The two strings and the varint are independent, and any subset of them may be present in the
	/// data.
	/// </summary>
	static WelriMex.Logic.PurchaseValidationRequest Read(WelriMex.Logic.PurchaseValidationRequest value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.PurchaseValidationRequest created = new WelriMex.Logic.PurchaseValidationRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string developerPayload;
					developerPayload = reader.ReadString();
					// As in PurchaseReadyResult, a null read result leaves the existing property
					// as it was.
					if (developerPayload != null)
						value.developerPayload = developerPayload;
					break;
				case 2:
					if (value == null)
					{
						WelriMex.Logic.PurchaseValidationRequest created = new WelriMex.Logic.PurchaseValidationRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string receipt;
					receipt = reader.ReadString();
					if (receipt != null)
						value.receipt = receipt;
					break;
				case 3:
					if (value == null)
					{
						WelriMex.Logic.PurchaseValidationRequest created = new WelriMex.Logic.PurchaseValidationRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					uint iapPlatformType;
					iapPlatformType = reader.ReadUInt32();
					value.iapPlatformType = iapPlatformType;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.PurchaseValidationRequest created = new WelriMex.Logic.PurchaseValidationRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.PurchaseValidationRequest created = new WelriMex.Logic.PurchaseValidationRequest();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// The nested reward result is written as one length-delimited field 1, only when it is
	/// non-null.
	/// </summary>
	static void Write(WelriMex.Logic.PurchaseValidationResult value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.PurchaseValidationResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.PurchaseValidationResult), value.GetType());
		WelriMex.Logic.RewardResultInfo rewardResult = value.rewardResult;
		if (rewardResult != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(rewardResult, writer);
			Write(rewardResult, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}
	static WelriMex.Logic.PurchaseValidationResult Read(WelriMex.Logic.PurchaseValidationResult value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.PurchaseValidationResult created = new WelriMex.Logic.PurchaseValidationResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Unlike the list elements, which start from default, this passes the object
					// the message already holds to the nested Read. A repeated field 1 is
					// therefore decoded against the current rewardResult, and a non-null return
					// replaces it.
					WelriMex.Logic.RewardResultInfo existing;
					existing = value.rewardResult;
					SubItemToken token;
					// The sub-item boundary keeps the nested Read from consuming fields that
					// belong to PurchaseValidationResult itself.
					token = ProtoReader.StartSubItem(reader);
					WelriMex.Logic.RewardResultInfo read;
					read = Read(existing, reader);
					ProtoReader.EndSubItem(token, reader);
					WelriMex.Logic.RewardResultInfo rewardResult;
					rewardResult = read;
					if (rewardResult != null)
						value.rewardResult = rewardResult;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.PurchaseValidationResult created = new WelriMex.Logic.PurchaseValidationResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.PurchaseValidationResult created = new WelriMex.Logic.PurchaseValidationResult();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Each item to sell is framed as its own length-delimited field 1. List order is kept on the
	/// wire, and Read appends elements in arrival order, so the order survives a round trip.
	/// </summary>
	static void Write(WelriMex.Logic.ItemSellRequest value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.ItemSellRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ItemSellRequest), value.GetType());
		List<WelriMex.Logic.ItemInfo> targetItemList = value.targetItemList;
		if (targetItemList != null)
			foreach (WelriMex.Logic.ItemInfo item in targetItemList)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
	}
	static WelriMex.Logic.ItemSellRequest Read(WelriMex.Logic.ItemSellRequest value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.ItemSellRequest created = new WelriMex.Logic.ItemSellRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					List<WelriMex.Logic.ItemInfo> targetItemList;
					targetItemList = value.targetItemList;
					List<WelriMex.Logic.ItemInfo> replacement;
					replacement = targetItemList;
					if (targetItemList == null)
						targetItemList = new List<WelriMex.Logic.ItemInfo>();
					int tag;
					// Consecutive field-1 entries are gathered in one pass. Any later field-1
					// entry re-enters this case and is appended to the same list.
					tag = reader.FieldNumber;
					do
					{
						SubItemToken token;
						token = ProtoReader.StartSubItem(reader);
						WelriMex.Logic.ItemInfo item;
						item = Read(default(WelriMex.Logic.ItemInfo), reader);
						ProtoReader.EndSubItem(token, reader);
						targetItemList.Add(item);
					}
					while (reader.TryReadFieldHeader(tag));
					replacement = object.ReferenceEquals(replacement, targetItemList) ? null : targetItemList;
					if (replacement != null)
						value.targetItemList = replacement;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.ItemSellRequest created = new WelriMex.Logic.ItemSellRequest();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.ItemSellRequest created = new WelriMex.Logic.ItemSellRequest();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// earnedGold is a signed int written as a plain varint, so a negative amount takes ten bytes,
	/// and zero is omitted. Example: 150 encodes as 0x08 0x96 0x01.
	/// </summary>
	static void Write(WelriMex.Logic.ItemSellResult value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(WelriMex.Logic.ItemSellResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(WelriMex.Logic.ItemSellResult), value.GetType());
		int earnedGold = value.earnedGold;
		if (earnedGold != default(int))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(earnedGold, writer);
		}
	}
	/// <summary>
	/// ReadInt32 recovers negative values from the ten-byte form. An absent field leaves earnedGold
	/// as the object already had it.
	/// </summary>
	static WelriMex.Logic.ItemSellResult Read(WelriMex.Logic.ItemSellResult value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field)
			{
				case 1:
					if (value == null)
					{
						WelriMex.Logic.ItemSellResult created = new WelriMex.Logic.ItemSellResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int earnedGold;
					earnedGold = reader.ReadInt32();
					value.earnedGold = earnedGold;
					break;
				default:
					if (value == null)
					{
						WelriMex.Logic.ItemSellResult created = new WelriMex.Logic.ItemSellResult();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
			}
		if (value == null)
		{
			WelriMex.Logic.ItemSellResult created = new WelriMex.Logic.ItemSellResult();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
}
