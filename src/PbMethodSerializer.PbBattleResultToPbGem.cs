using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using melrano;

public sealed partial class PbMethodSerializer : TypeModel
{
	/// <summary>
	/// Builds or fills a PbBattleResult from the reader. Fields may arrive in any order. A scalar
	/// field that appears twice keeps the last value.
	/// </summary>
	private static melrano.PbBattleResult Read(melrano.PbBattleResult instance, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, which ends the
		// loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				// The instance is created only when the caller passed null. NoteObject registers
				// it with the reader before any field is stored. Every branch repeats this so the
				// first field seen, whichever it is, creates the object.
				bool flag = instance == null;
				if (flag)
				{
					melrano.PbBattleResult pbBattleResult = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult, source);
					instance = pbBattleResult;
				}
				int teamWin = source.ReadInt32();
				instance.teamWin = teamWin;
			}
			else if (num == 2)
			{
				bool flag2 = instance == null;
				if (flag2)
				{
					melrano.PbBattleResult pbBattleResult2 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult2, source);
					instance = pbBattleResult2;
				}
				List<long> list = instance.aBonus;
				bool flag3 = list == null;
				if (flag3)
				{
					list = new List<long>();
				}
				// WireType String means packed form: one length-prefixed block of varints under a
				// single header (tag byte 0x12 for field 2, from 2<<3|2). Otherwise each element
				// carries its own Variant header (0x10). Both forms must be accepted because a
				// writer may use either.
				bool flag4 = source.WireType != ProtoBuf.WireType.String;
				if (flag4)
				{
					int fieldNumber = source.FieldNumber;
					// TryReadFieldHeader consumes the next header only when it carries the same
					// field number, so a run of consecutive elements is read in one pass. Any
					// other number is left for the outer loop. Elements of the same field that
					// arrive later re-enter this branch.
					do
					{
						list.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					// HasSubValue turns false at the end of the packed block, so an empty block
					// adds no elements.
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						list.Add(source.ReadInt64());
					}
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				}
			}
			else if (num == 3)
			{
				bool flag6 = instance == null;
				if (flag6)
				{
					melrano.PbBattleResult pbBattleResult3 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult3, source);
					instance = pbBattleResult3;
				}
				int team1Point = source.ReadInt32();
				instance.team1Point = team1Point;
			}
			else if (num == 4)
			{
				bool flag7 = instance == null;
				if (flag7)
				{
					melrano.PbBattleResult pbBattleResult4 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult4, source);
					instance = pbBattleResult4;
				}
				int team2Point = source.ReadInt32();
				instance.team2Point = team2Point;
			}
			else if (num == 5)
			{
				bool flag8 = instance == null;
				if (flag8)
				{
					melrano.PbBattleResult pbBattleResult5 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult5, source);
					instance = pbBattleResult5;
				}
				int star = source.ReadInt32();
				instance.star = star;
			}
			else if (num == 6)
			{
				bool flag9 = instance == null;
				if (flag9)
				{
					melrano.PbBattleResult pbBattleResult6 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult6, source);
					instance = pbBattleResult6;
				}
				List<melrano.PbHeroAttack> attacks = instance.aAttack;
				bool flag10 = attacks == null;
				if (flag10)
				{
					attacks = new List<melrano.PbHeroAttack>();
				}
				// Each hero attack is a length-delimited message. StartSubItem limits the nested
				// Read to that length, and EndSubItem returns the reader to this message.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					SubItemToken subItemToken2 = ProtoBuf.ProtoReader.StartSubItem(source);
					// Null is passed so every element is read into a new object.
					attacks.Add(Read((melrano.PbHeroAttack)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken2, source);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
			else if (num == 7)
			{
				bool flag11 = instance == null;
				if (flag11)
				{
					melrano.PbBattleResult pbBattleResult7 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult7, source);
					instance = pbBattleResult7;
				}
				int attackId = source.ReadInt32();
				instance.attackId = attackId;
			}
			else if (num == 8)
			{
				bool flag12 = instance == null;
				if (flag12)
				{
					melrano.PbBattleResult pbBattleResult8 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult8, source);
					instance = pbBattleResult8;
				}
				int battleId = source.ReadInt32();
				instance.battleId = battleId;
			}
			else if (num == 9)
			{
				bool flag13 = instance == null;
				if (flag13)
				{
					melrano.PbBattleResult pbBattleResult9 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult9, source);
					instance = pbBattleResult9;
				}
				List<melrano.PbBattleHero> team1 = instance.team1;
				bool flag14 = team1 == null;
				if (flag14)
				{
					team1 = new List<melrano.PbBattleHero>();
				}
				// Same run-reading pattern as field 6, with PbBattleHero elements for team 1.
				int fieldNumber3 = source.FieldNumber;
				do
				{
					SubItemToken subItemToken3 = ProtoBuf.ProtoReader.StartSubItem(source);
					team1.Add(Read((melrano.PbBattleHero)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken3, source);
				}
				while (source.TryReadFieldHeader(fieldNumber3));
			}
			else if (num == 10)
			{
				bool flag15 = instance == null;
				if (flag15)
				{
					melrano.PbBattleResult pbBattleResult10 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult10, source);
					instance = pbBattleResult10;
				}
				List<melrano.PbBattleHero> team2 = instance.team2;
				bool flag16 = team2 == null;
				if (flag16)
				{
					team2 = new List<melrano.PbBattleHero>();
				}
				int fieldNumber4 = source.FieldNumber;
				do
				{
					SubItemToken subItemToken4 = ProtoBuf.ProtoReader.StartSubItem(source);
					team2.Add(Read((melrano.PbBattleHero)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken4, source);
				}
				while (source.TryReadFieldHeader(fieldNumber4));
			}
			else if (num == 11)
			{
				bool flag17 = instance == null;
				if (flag17)
				{
					melrano.PbBattleResult pbBattleResult11 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult11, source);
					instance = pbBattleResult11;
				}
				int heroSilver = source.ReadInt32();
				instance.heroSilver = heroSilver;
			}
			else if (num == 12)
			{
				bool flag18 = instance == null;
				if (flag18)
				{
					melrano.PbBattleResult pbBattleResult12 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult12, source);
					instance = pbBattleResult12;
				}
				int maxRound = source.ReadInt32();
				instance.maxRound = maxRound;
			}
			else if (num == 13)
			{
				bool flag19 = instance == null;
				if (flag19)
				{
					melrano.PbBattleResult pbBattleResult13 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult13, source);
					instance = pbBattleResult13;
				}
				int battleType = source.ReadInt32();
				instance.battleType = battleType;
			}
			else if (num == 14)
			{
				bool flag20 = instance == null;
				if (flag20)
				{
					melrano.PbBattleResult pbBattleResult14 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult14, source);
					instance = pbBattleResult14;
				}
				List<long> team1Statistic = instance.team1Statistic;
				bool flag21 = team1Statistic == null;
				if (flag21)
				{
					team1Statistic = new List<long>();
				}
				// team1Statistic, team2Statistic and aMedal follow the same packed-or-unpacked
				// rule as aBonus. Medals are read as 32-bit values.
				bool flag22 = source.WireType != ProtoBuf.WireType.String;
				if (flag22)
				{
					int fieldNumber5 = source.FieldNumber;
					do
					{
						team1Statistic.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber5));
				}
				else
				{
					SubItemToken subItemToken5 = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						team1Statistic.Add(source.ReadInt64());
					}
					ProtoBuf.ProtoReader.EndSubItem(subItemToken5, source);
				}
			}
			else if (num == 15)
			{
				bool flag24 = instance == null;
				if (flag24)
				{
					melrano.PbBattleResult pbBattleResult15 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult15, source);
					instance = pbBattleResult15;
				}
				List<long> team2Statistic = instance.team2Statistic;
				bool flag25 = team2Statistic == null;
				if (flag25)
				{
					team2Statistic = new List<long>();
				}
				bool flag26 = source.WireType != ProtoBuf.WireType.String;
				if (flag26)
				{
					int fieldNumber6 = source.FieldNumber;
					do
					{
						team2Statistic.Add(source.ReadInt64());
					}
					while (source.TryReadFieldHeader(fieldNumber6));
				}
				else
				{
					SubItemToken subItemToken6 = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						team2Statistic.Add(source.ReadInt64());
					}
					ProtoBuf.ProtoReader.EndSubItem(subItemToken6, source);
				}
			}
			else if (num == 16)
			{
				bool flag28 = instance == null;
				if (flag28)
				{
					melrano.PbBattleResult pbBattleResult16 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult16, source);
					instance = pbBattleResult16;
				}
				List<int> medals = instance.aMedal;
				bool flag29 = medals == null;
				if (flag29)
				{
					medals = new List<int>();
				}
				bool flag30 = source.WireType != ProtoBuf.WireType.String;
				if (flag30)
				{
					int fieldNumber7 = source.FieldNumber;
					do
					{
						medals.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber7));
				}
				else
				{
					SubItemToken subItemToken7 = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						medals.Add(source.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(subItemToken7, source);
				}
			}
			else
			{
				// An unknown field number is kept as extension data, so writing the object again
				// carries it through unchanged.
				bool flag32 = instance == null;
				if (flag32)
				{
					melrano.PbBattleResult pbBattleResult17 = new melrano.PbBattleResult();
					ProtoBuf.ProtoReader.NoteObject(pbBattleResult17, source);
					instance = pbBattleResult17;
				}
				source.AppendExtensionData(instance);
			}
		}
		// A message with no fields, including an empty sub-item, still yields a fresh instance, so
		// Read never returns null.
		bool flag33 = instance == null;
		if (flag33)
		{
			melrano.PbBattleResult pbBattleResult18 = new melrano.PbBattleResult();
			ProtoBuf.ProtoReader.NoteObject(pbBattleResult18, source);
			instance = pbBattleResult18;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PbBattleVerify with known fields in ascending field order, followed by retained
	/// unknown data.
	/// </summary>
	private static void Write(melrano.PbBattleVerify instance, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A subclass would have fields this method never writes,
		// so it throws instead.
		bool flag = instance.GetType() != typeof(melrano.PbBattleVerify);
		if (flag)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbBattleVerify), instance.GetType());
		}
		int battleId = instance.battleId;
		// A zero battleId is skipped because an absent field reads back as 0. A nonzero value
		// costs a header plus varint: 300 is written as 08 AC 02, where 08 is 1<<3|0. A negative
		// int32 as a Variant takes ten bytes.
		bool flag2 = battleId != 0;
		if (flag2)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(battleId, dest);
		}
		// A null list writes nothing, the same as an empty one. Either reads back with no
		// elements.
		bool flag3 = instance.aInput != null;
		if (flag3)
		{
			List<melrano.PbInput> aInput = instance.aInput;
			aInput.ForEach(input =>
			{
				// Each input gets its own field-2 header and length-prefixed body. This is the
				// unpacked form that the matching Read loops over.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(input, dest);
				PbMethodSerializer.Write(input, dest);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			});
		}
		// Unknown fields captured on read are appended after the known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a PbBattleVerify. It uses the same lazy creation, run reading and unknown-field
	/// handling as PbBattleResult.
	/// </summary>
	private static melrano.PbBattleVerify Read(melrano.PbBattleVerify instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				bool flag = instance == null;
				if (flag)
				{
					melrano.PbBattleVerify pbBattleVerify = new melrano.PbBattleVerify();
					ProtoBuf.ProtoReader.NoteObject(pbBattleVerify, source);
					instance = pbBattleVerify;
				}
				int battleId = source.ReadInt32();
				instance.battleId = battleId;
			}
			else if (num == 2)
			{
				bool flag2 = instance == null;
				if (flag2)
				{
					melrano.PbBattleVerify pbBattleVerify2 = new melrano.PbBattleVerify();
					ProtoBuf.ProtoReader.NoteObject(pbBattleVerify2, source);
					instance = pbBattleVerify2;
				}
				List<melrano.PbInput> inputs = instance.aInput;
				bool flag3 = inputs == null;
				if (flag3)
				{
					inputs = new List<melrano.PbInput>();
				}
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
				bool flag4 = instance == null;
				if (flag4)
				{
					melrano.PbBattleVerify pbBattleVerify3 = new melrano.PbBattleVerify();
					ProtoBuf.ProtoReader.NoteObject(pbBattleVerify3, source);
					instance = pbBattleVerify3;
				}
				source.AppendExtensionData(instance);
			}
		}
		bool flag5 = instance == null;
		if (flag5)
		{
			melrano.PbBattleVerify pbBattleVerify4 = new melrano.PbBattleVerify();
			ProtoBuf.ProtoReader.NoteObject(pbBattleVerify4, source);
			instance = pbBattleVerify4;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PbBraveTrial: stage, chest awards, stages and time as fields 1 to 4, each skipped
	/// when zero or null.
	/// </summary>
	private static void Write(melrano.PbBraveTrial instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(melrano.PbBraveTrial);
		if (flag)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbBraveTrial), instance.GetType());
		}
		int stage = instance.stage;
		bool flag2 = stage != 0;
		if (flag2)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(stage, dest);
		}
		bool flag3 = instance.chestAward != null;
		if (flag3)
		{
			List<melrano.PbGameAward> chestAward = instance.chestAward;
			chestAward.ForEach(award =>
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(award, dest);
				PbMethodSerializer.Write(award, dest);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			});
		}
		bool flag4 = instance.aStage != null;
		if (flag4)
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
		// time is a 64-bit varint. Zero is skipped like the 32-bit fields.
		long time = instance.time;
		bool flag5 = time != 0L;
		if (flag5)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(time, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a PbBraveTrial. Fields 2 and 3 are both repeated nested messages, read by the same
	/// run-reading loop.
	/// </summary>
	private static melrano.PbBraveTrial Read(melrano.PbBraveTrial instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				bool flag = instance == null;
				if (flag)
				{
					melrano.PbBraveTrial pbBraveTrial = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial, source);
					instance = pbBraveTrial;
				}
				int stage = source.ReadInt32();
				instance.stage = stage;
			}
			else if (num == 2)
			{
				bool flag2 = instance == null;
				if (flag2)
				{
					melrano.PbBraveTrial pbBraveTrial2 = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial2, source);
					instance = pbBraveTrial2;
				}
				List<melrano.PbGameAward> chestAward = instance.chestAward;
				bool flag3 = chestAward == null;
				if (flag3)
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
			else if (num == 3)
			{
				bool flag4 = instance == null;
				if (flag4)
				{
					melrano.PbBraveTrial pbBraveTrial3 = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial3, source);
					instance = pbBraveTrial3;
				}
				List<melrano.PbStage> stages = instance.aStage;
				bool flag5 = stages == null;
				if (flag5)
				{
					stages = new List<melrano.PbStage>();
				}
				int fieldNumber2 = source.FieldNumber;
				do
				{
					SubItemToken subItemToken2 = ProtoBuf.ProtoReader.StartSubItem(source);
					stages.Add(Read((melrano.PbStage)null, source));
					ProtoBuf.ProtoReader.EndSubItem(subItemToken2, source);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
			else if (num == 4)
			{
				bool flag6 = instance == null;
				if (flag6)
				{
					melrano.PbBraveTrial pbBraveTrial4 = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial4, source);
					instance = pbBraveTrial4;
				}
				long time = source.ReadInt64();
				instance.time = time;
			}
			else
			{
				bool flag7 = instance == null;
				if (flag7)
				{
					melrano.PbBraveTrial pbBraveTrial5 = new melrano.PbBraveTrial();
					ProtoBuf.ProtoReader.NoteObject(pbBraveTrial5, source);
					instance = pbBraveTrial5;
				}
				source.AppendExtensionData(instance);
			}
		}
		bool flag8 = instance == null;
		if (flag8)
		{
			melrano.PbBraveTrial pbBraveTrial6 = new melrano.PbBraveTrial();
			ProtoBuf.ProtoReader.NoteObject(pbBraveTrial6, source);
			instance = pbBraveTrial6;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PbGameAward: a status plus a list of ints.
	/// </summary>
	private static void Write(melrano.PbGameAward instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(melrano.PbGameAward);
		if (flag)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbGameAward), instance.GetType());
		}
		int status = instance.status;
		bool flag2 = status != 0;
		if (flag2)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(status, dest);
		}
		bool flag3 = instance.award != null;
		if (flag3)
		{
			List<int> award = instance.award;
			// Award values are written unpacked, one Variant header each. The reader accepts this
			// form and the packed form.
			award.ForEach(delegate(int value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(value, dest);
			});
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a PbGameAward. Field 2 may arrive packed or unpacked.
	/// </summary>
	private static melrano.PbGameAward Read(melrano.PbGameAward instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				bool flag = instance == null;
				if (flag)
				{
					melrano.PbGameAward pbGameAward = new melrano.PbGameAward();
					ProtoBuf.ProtoReader.NoteObject(pbGameAward, source);
					instance = pbGameAward;
				}
				int status = source.ReadInt32();
				instance.status = status;
			}
			else if (num == 2)
			{
				bool flag2 = instance == null;
				if (flag2)
				{
					melrano.PbGameAward pbGameAward2 = new melrano.PbGameAward();
					ProtoBuf.ProtoReader.NoteObject(pbGameAward2, source);
					instance = pbGameAward2;
				}
				List<int> award = instance.award;
				bool flag3 = award == null;
				if (flag3)
				{
					award = new List<int>();
				}
				bool flag4 = source.WireType != ProtoBuf.WireType.String;
				if (flag4)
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
				bool flag6 = instance == null;
				if (flag6)
				{
					melrano.PbGameAward pbGameAward3 = new melrano.PbGameAward();
					ProtoBuf.ProtoReader.NoteObject(pbGameAward3, source);
					instance = pbGameAward3;
				}
				source.AppendExtensionData(instance);
			}
		}
		bool flag7 = instance == null;
		if (flag7)
		{
			melrano.PbGameAward pbGameAward4 = new melrano.PbGameAward();
			ProtoBuf.ProtoReader.NoteObject(pbGameAward4, source);
			instance = pbGameAward4;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PbGem. All five fields are int32 varints skipped at 0, so a gem with every field
	/// zero writes only its retained unknown data.
	/// </summary>
	private static void Write(melrano.PbGem instance, ProtoBuf.ProtoWriter dest)
	{
		bool flag = instance.GetType() != typeof(melrano.PbGem);
		if (flag)
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbGem), instance.GetType());
		}
		int id = instance.id;
		bool flag2 = id != 0;
		if (flag2)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		int gemId = instance.gemId;
		bool flag3 = gemId != 0;
		if (flag3)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(gemId, dest);
		}
		int heroId = instance.heroId;
		bool flag4 = heroId != 0;
		if (flag4)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(heroId, dest);
		}
		int level = instance.level;
		bool flag5 = level != 0;
		if (flag5)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		}
		int point = instance.point;
		bool flag6 = point != 0;
		if (flag6)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(point, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a PbGem field by field. Each number maps to one int32 member, and anything else goes
	/// to extension data.
	/// </summary>
	private static melrano.PbGem Read(melrano.PbGem instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				bool flag = instance == null;
				if (flag)
				{
					melrano.PbGem pbGem = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem, source);
					instance = pbGem;
				}
				int id = source.ReadInt32();
				instance.id = id;
			}
			else if (num == 2)
			{
				bool flag2 = instance == null;
				if (flag2)
				{
					melrano.PbGem pbGem2 = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem2, source);
					instance = pbGem2;
				}
				int gemId = source.ReadInt32();
				instance.gemId = gemId;
			}
			else if (num == 3)
			{
				bool flag3 = instance == null;
				if (flag3)
				{
					melrano.PbGem pbGem3 = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem3, source);
					instance = pbGem3;
				}
				int heroId = source.ReadInt32();
				instance.heroId = heroId;
			}
			else if (num == 4)
			{
				bool flag4 = instance == null;
				if (flag4)
				{
					melrano.PbGem pbGem4 = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem4, source);
					instance = pbGem4;
				}
				int level = source.ReadInt32();
				instance.level = level;
			}
			else if (num == 5)
			{
				bool flag5 = instance == null;
				if (flag5)
				{
					melrano.PbGem pbGem5 = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem5, source);
					instance = pbGem5;
				}
				int point = source.ReadInt32();
				instance.point = point;
			}
			else
			{
				bool flag6 = instance == null;
				if (flag6)
				{
					melrano.PbGem pbGem6 = new melrano.PbGem();
					ProtoBuf.ProtoReader.NoteObject(pbGem6, source);
					instance = pbGem6;
				}
				source.AppendExtensionData(instance);
			}
		}
		bool flag7 = instance == null;
		if (flag7)
		{
			melrano.PbGem pbGem7 = new melrano.PbGem();
			ProtoBuf.ProtoReader.NoteObject(pbGem7, source);
			instance = pbGem7;
		}
		return instance;
	}
}
