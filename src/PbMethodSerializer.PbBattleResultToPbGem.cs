/*
 * Reads and writes protobuf wire data for several melrano message types as static Read and Write
 * overloads on the partial PbMethodSerializer type model. Each Read loops over field headers until
 * the reader returns 0. It creates its instance on the first field seen, registers it with
 * NoteObject, assigns scalar fields, appends repeated values, and passes unknown field numbers to
 * AppendExtensionData. Each Write rejects subclasses, writes scalars only when they are non-zero,
 * and gives every element of a repeated field its own header. It ends by writing back any stored
 * extension data. Nested messages are framed with StartSubItem/EndSubItem and handed to the
 * overload for their static type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using melrano;

public sealed partial class PbMethodSerializer : TypeModel
{
	/// <summary>
	/// Decodes one PbBattleResult from the reader's current message or sub-item. If a caller passes
	/// an existing instance, matching fields overwrite its scalars and are merged into its lists.
	/// Repeated numeric fields 2, 14, 15 and 16 accept both packed and unpacked encodings. Repeated
	/// message fields 6, 9 and 10 read one length-delimited entry per header.
	/// </summary>
	private static melrano.PbBattleResult Read(melrano.PbBattleResult instance, ProtoBuf.ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, so this loop
		// consumes exactly one message. Fields may arrive in any order and may repeat; for a
		// repeated scalar the last value wins.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				// The instance is created lazily inside every branch rather than once before the
				// loop. This keeps a caller-supplied instance in use and still yields a fresh
				// object when the first field arrives.
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					// NoteObject registers the new object with the reader before any of its fields
					// are filled. The reader's object tracking can then refer to it while nested
					// items are still being read.
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				// A varint is read as a 32-bit integer here. Because Write skips zero values
				// elsewhere in this class, an absent field leaves the object's default in place.
				int teamWin = source.ReadInt32();
				instance.teamWin = teamWin;
			}
			else if (field == 2)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				List<long> bonuses = instance.aBonus;
				if (bonuses == null)
				{
					bonuses = new List<long>();
				}
				// An unpacked repeated field arrives as wire type Variant with one header per
				// value. A packed one arrives as a single length-delimited (String) block holding
				// several varints. For example, the values 3 and 300 under field 2 are tagged 0x10
				// 03 0x10 AC 02 when unpacked, and 0x12 03 03 AC 02 when packed.
				if (source.WireType != ProtoBuf.WireType.String)
				{
					// The field number is kept so that TryReadFieldHeader only consumes the next
					// header when it carries the same number. Consecutive entries are gathered in
					// one pass, and a different field is left for the outer loop.
					int fieldNumber = source.FieldNumber;
					do
					{
						bonuses.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// StartSubItem reads the length prefix and limits the reader to that block.
					// HasSubValue then reports whether another varint remains before the limit.
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						bonuses.Add(source.ReadInt64());
					}
					// EndSubItem checks that the reader stopped exactly at the end of the
					// length-delimited block and restores the outer limit. It must pair with the
					// token from StartSubItem.
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
			}
			else if (field == 3)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				int team1Point = source.ReadInt32();
				instance.team1Point = team1Point;
			}
			else if (field == 4)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				int team2Point = source.ReadInt32();
				instance.team2Point = team2Point;
			}
			else if (field == 5)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				int star = source.ReadInt32();
				instance.star = star;
			}
			else if (field == 6)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				// Each PbHeroAttack entry is its own length-delimited message, so there is no
				// packed form here. Every header starts a new sub-item.
				List<melrano.PbHeroAttack> attacks = instance.aAttack;
				if (attacks == null)
				{
					attacks = new List<melrano.PbHeroAttack>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					// A null instance is passed so the PbHeroAttack overload creates a fresh
					// object for each entry instead of merging into the previous one.
					attacks.Add(Read((melrano.PbHeroAttack)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 7)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				int attackId = source.ReadInt32();
				instance.attackId = attackId;
			}
			else if (field == 8)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				int battleId = source.ReadInt32();
				instance.battleId = battleId;
			}
			else if (field == 9)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				// Fields 9 and 10 follow the same per-entry sub-item pattern with the PbBattleHero
				// overload. One list is filled per team.
				List<melrano.PbBattleHero> team1 = instance.team1;
				if (team1 == null)
				{
					team1 = new List<melrano.PbBattleHero>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					team1.Add(Read((melrano.PbBattleHero)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 10)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				List<melrano.PbBattleHero> team2 = instance.team2;
				if (team2 == null)
				{
					team2 = new List<melrano.PbBattleHero>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					team2.Add(Read((melrano.PbBattleHero)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 11)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				int heroSilver = source.ReadInt32();
				instance.heroSilver = heroSilver;
			}
			else if (field == 12)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				int maxRound = source.ReadInt32();
				instance.maxRound = maxRound;
			}
			else if (field == 13)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				int battleType = source.ReadInt32();
				instance.battleType = battleType;
			}
			else if (field == 14)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				// Fields 14 and 15 use the same packed-or-unpacked handling as field 2, reading
				// 64-bit values.
				List<long> team1Statistic = instance.team1Statistic;
				if (team1Statistic == null)
				{
					team1Statistic = new List<long>();
				}
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int fieldNumber = source.FieldNumber;
					do
					{
						team1Statistic.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						team1Statistic.Add(source.ReadInt64());
					}
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
			}
			else if (field == 15)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				List<long> team2Statistic = instance.team2Statistic;
				if (team2Statistic == null)
				{
					team2Statistic = new List<long>();
				}
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int fieldNumber = source.FieldNumber;
					do
					{
						team2Statistic.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						team2Statistic.Add(source.ReadInt64());
					}
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
			}
			else if (field == 16)
			{
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				// Field 16 mirrors that handling but reads each varint as a 32-bit integer.
				List<int> medals = instance.aMedal;
				if (medals == null)
				{
					medals = new List<int>();
				}
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int fieldNumber = source.FieldNumber;
					do
					{
						medals.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						medals.Add(source.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
			}
			else
			{
				// Any field number outside 1 to 16 is not dropped. AppendExtensionData copies its
				// raw bytes onto the instance so a later Write can emit them unchanged.
				if (instance == null)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				source.AppendExtensionData(instance);
			}
		}
		// A message with no fields, such as a zero-length sub-item, never enters the loop. This
		// still returns a registered, default-valued object rather than null.
		if (instance == null)
		{
			melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
			ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
			instance = pbBattleResult;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a PbBattleVerify as field 1 (battleId varint) followed by one length-delimited field
	/// 2 entry per PbInput. Any extension data captured on read comes last.
	/// </summary>
	private static void Write(melrano.PbBattleVerify instance, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance throws through
		// ThrowUnexpectedSubtype, because this method would otherwise serialise only the base
		// fields and lose the rest.
		if (instance.GetType() != typeof(melrano.PbBattleVerify))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbBattleVerify), instance.GetType());
		}
		int battleId = instance.battleId;
		// Zero is the wire default, so it is omitted. A battleId of 0 produces no bytes, and Read
		// leaves the field at its default.
		if (battleId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(battleId, dest);
		}
		if (instance.aInput != null)
		{
			List<melrano.PbInput> aInput = instance.aInput;
			// Each element gets its own field-2 header and sub-item, which is the unpacked form
			// that Read's do/while over TryReadFieldHeader expects. A null list writes nothing,
			// and an empty list also writes nothing.
			aInput.ForEach(input =>
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				// StartSubItem reserves space for the length prefix of this nested message.
				// EndSubItem fills it in once the nested Write has finished, so the two calls must
				// bracket that Write exactly.
				SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(input, dest);
				PbMethodSerializer.Write(input, dest);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			});
		}
		// Unknown fields stored by a previous Read are written after the known ones, so a message
		// passes through this code without losing data.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a PbBattleVerify: field 1 sets battleId, and each field 2 header adds one PbInput
	/// read as its own sub-item. Other fields are stored as extension data.
	/// </summary>
	private static melrano.PbBattleVerify Read(melrano.PbBattleVerify instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (instance == null)
				{
					melrano.PbBattleVerify pbBattleVerify = new melrano.PbBattleVerify();
					ProtoBuf.ProtoReader.NoteObject(pbBattleVerify, source);
					instance = pbBattleVerify;
				}
				int battleId = source.ReadInt32();
				instance.battleId = battleId;
			}
			else if (field == 2)
			{
				if (instance == null)
				{
					melrano.PbBattleVerify pbBattleVerify = new melrano.PbBattleVerify();
					ProtoBuf.ProtoReader.NoteObject(pbBattleVerify, source);
					instance = pbBattleVerify;
				}
				List<melrano.PbInput> inputs = instance.aInput;
				if (inputs == null)
				{
					inputs = new List<melrano.PbInput>();
				}
				// Consecutive field-2 entries are read in one pass. Entries separated by another
				// field are still collected, because the outer loop re-enters this branch.
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					inputs.Add(Read((melrano.PbInput)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				if (instance == null)
				{
					melrano.PbBattleVerify pbBattleVerify = new melrano.PbBattleVerify();
					ProtoBuf.ProtoReader.NoteObject(pbBattleVerify, source);
					instance = pbBattleVerify;
				}
				source.AppendExtensionData(instance);
			}
		}
		// An empty message still yields a new instance, so callers never receive null from this
		// method.
		if (instance == null)
		{
			melrano.PbBattleVerify pbBattleVerify = new melrano.PbBattleVerify();
			ProtoBuf.ProtoReader.NoteObject(pbBattleVerify, source);
			instance = pbBattleVerify;
		}
		return instance;
	}

	/// <summary>
	/// Writes stage (field 1), chestAward entries (field 2), aStage entries (field 3) and time
	/// (field 4) in field-number order. Each list element becomes its own length-delimited
	/// sub-message.
	/// </summary>
	private static void Write(melrano.PbBraveTrial instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(melrano.PbBraveTrial))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbBraveTrial), instance.GetType());
		}
		int stage = instance.stage;
		// Skipped at zero, like every scalar in these writers.
		if (stage != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(stage, dest);
		}
		if (instance.chestAward != null)
		{
			List<melrano.PbGameAward> chestAward = instance.chestAward;
			// Each PbGameAward goes through its own Write overload inside a sub-item, so its
			// nested fields and extension data are framed by the length prefix.
			chestAward.ForEach(award =>
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(award, dest);
				PbMethodSerializer.Write(award, dest);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			});
		}
		// Same per-element framing for the PbStage list, delegated to the PbStage overload of
		// Write.
		if (instance.aStage != null)
		{
			List<melrano.PbStage> aStage = instance.aStage;
			aStage.ForEach(stageItem =>
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(stageItem, dest);
				PbMethodSerializer.Write(stageItem, dest);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			});
		}
		long time = instance.time;
		// time is a 64-bit value written as a varint. For example, 1,000,000 encodes as the three
		// bytes C0 84 3D after the 0x20 tag.
		if (time != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(time, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a PbBraveTrial, the inverse of the Write above. Fields 2 and 3 read one nested
	/// message per header through the PbGameAward and PbStage overloads.
	/// </summary>
	private static melrano.PbBraveTrial Read(melrano.PbBraveTrial instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (instance == null)
				{
					melrano.PbBraveTrial pbBraveTrial = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial, source);
					instance = pbBraveTrial;
				}
				int stage = source.ReadInt32();
				instance.stage = stage;
			}
			else if (field == 2)
			{
				if (instance == null)
				{
					melrano.PbBraveTrial pbBraveTrial = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial, source);
					instance = pbBraveTrial;
				}
				List<melrano.PbGameAward> chestAward = instance.chestAward;
				if (chestAward == null)
				{
					chestAward = new List<melrano.PbGameAward>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					chestAward.Add(Read((melrano.PbGameAward)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 3)
			{
				if (instance == null)
				{
					melrano.PbBraveTrial pbBraveTrial = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial, source);
					instance = pbBraveTrial;
				}
				List<melrano.PbStage> stages = instance.aStage;
				if (stages == null)
				{
					stages = new List<melrano.PbStage>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					stages.Add(Read((melrano.PbStage)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 4)
			{
				if (instance == null)
				{
					melrano.PbBraveTrial pbBraveTrial = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial, source);
					instance = pbBraveTrial;
				}
				// Read as a 64-bit integer to match WriteInt64 on the writer side. Reading it as
				// 32 bits would truncate large values.
				long time = source.ReadInt64();
				instance.time = time;
			}
			else
			{
				if (instance == null)
				{
					melrano.PbBraveTrial pbBraveTrial = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial, source);
					instance = pbBraveTrial;
				}
				source.AppendExtensionData(instance);
			}
		}
		// A zero-length PbBraveTrial yields a fresh default object.
		if (instance == null)
		{
			melrano.PbBraveTrial pbBraveTrial = new melrano.PbBraveTrial();
			ProtoBuf.ProtoReader.NoteObject(pbBraveTrial, source);
			instance = pbBraveTrial;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a PbGameAward as an optional status varint (field 1) and the award integers as field
	/// 2.
	/// </summary>
	private static void Write(melrano.PbGameAward instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(melrano.PbGameAward))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbGameAward), instance.GetType());
		}
		int status = instance.status;
		if (status != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(status, dest);
		}
		if (instance.award != null)
		{
			List<int> award = instance.award;
			// The award integers are written unpacked, with a separate Variant header per value.
			// The values [5, 7] become 0x10 05 0x10 07. Read below accepts this form as well as a
			// packed block.
			award.ForEach(delegate(int value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(value, dest);
			});
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a PbGameAward. Field 2 may be packed or unpacked, as in PbBattleResult's repeated
	/// numeric fields.
	/// </summary>
	private static melrano.PbGameAward Read(melrano.PbGameAward instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (instance == null)
				{
					melrano.PbGameAward pbGameAward = new melrano.PbGameAward();
					ProtoBuf.ProtoReader.NoteObject(pbGameAward, source);
					instance = pbGameAward;
				}
				int status = source.ReadInt32();
				instance.status = status;
			}
			else if (field == 2)
			{
				if (instance == null)
				{
					melrano.PbGameAward pbGameAward = new melrano.PbGameAward();
					ProtoBuf.ProtoReader.NoteObject(pbGameAward, source);
					instance = pbGameAward;
				}
				List<int> award = instance.award;
				if (award == null)
				{
					award = new List<int>();
				}
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int fieldNumber = source.FieldNumber;
					do
					{
						award.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// Packed form: one length prefix followed by varints until the sub-item's
					// limit is reached.
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						award.Add(source.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
			}
			else
			{
				if (instance == null)
				{
					melrano.PbGameAward pbGameAward = new melrano.PbGameAward();
					ProtoBuf.ProtoReader.NoteObject(pbGameAward, source);
					instance = pbGameAward;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			melrano.PbGameAward pbGameAward = new melrano.PbGameAward();
			ProtoBuf.ProtoReader.NoteObject(pbGameAward, source);
			instance = pbGameAward;
		}
		return instance;
	}

	/// <summary>
	/// Encodes a PbGem's five 32-bit scalars as fields 1 to 5, each omitted when zero. An all-zero
	/// PbGem with no extension data writes no bytes at all.
	/// </summary>
	private static void Write(melrano.PbGem instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(melrano.PbGem))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbGem), instance.GetType());
		}
		int id = instance.id;
		if (id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		int gemId = instance.gemId;
		if (gemId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(gemId, dest);
		}
		int heroId = instance.heroId;
		if (heroId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(heroId, dest);
		}
		int level = instance.level;
		if (level != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		}
		int point = instance.point;
		if (point != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(point, dest);
		}
		// Any unknown fields kept from a previous Read are appended after field 5.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes a PbGem by assigning fields 1 to 5 as 32-bit varints. All other field numbers are
	/// preserved as extension data.
	/// </summary>
	private static melrano.PbGem Read(melrano.PbGem instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (instance == null)
				{
					melrano.PbGem pbGem = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem, source);
					instance = pbGem;
				}
				int id = source.ReadInt32();
				instance.id = id;
			}
			else if (field == 2)
			{
				if (instance == null)
				{
					melrano.PbGem pbGem = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem, source);
					instance = pbGem;
				}
				int gemId = source.ReadInt32();
				instance.gemId = gemId;
			}
			else if (field == 3)
			{
				if (instance == null)
				{
					melrano.PbGem pbGem = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem, source);
					instance = pbGem;
				}
				int heroId = source.ReadInt32();
				instance.heroId = heroId;
			}
			else if (field == 4)
			{
				if (instance == null)
				{
					melrano.PbGem pbGem = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem, source);
					instance = pbGem;
				}
				int level = source.ReadInt32();
				instance.level = level;
			}
			else if (field == 5)
			{
				if (instance == null)
				{
					melrano.PbGem pbGem = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem, source);
					instance = pbGem;
				}
				int point = source.ReadInt32();
				instance.point = point;
			}
			else
			{
				if (instance == null)
				{
					melrano.PbGem pbGem = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem, source);
					instance = pbGem;
				}
				source.AppendExtensionData(instance);
			}
		}
		// An empty PbGem message, which is what Write produces for an all-zero gem, comes back as
		// a new default instance.
		if (instance == null)
		{
			melrano.PbGem pbGem = new melrano.PbGem();
			ProtoBuf.ProtoReader.NoteObject(pbGem, source);
			instance = pbGem;
		}
		return instance;
	}
}
