/*
 * Converts PbHero and PbHeroAttack objects to and from the protobuf wire format by hand, calling
 * same-named Write/Read overloads for the nested message types. Each Write emits its fields in
 * ascending field-number order. It skips zero scalars and null lists, wraps every nested message
 * in a length-prefixed sub-item, and ends with any stored extension data. Each Read walks field
 * headers to the end of the current message and creates its object on the first field it sees. It
 * accepts repeated numbers in packed or unpacked form and keeps unknown fields as extension data,
 * which the matching Write appends again.
 */
using melrano;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public sealed partial class PbMethodSerializer : TypeModel
{
	/// <summary>
	/// Serializes a PbHero field by field. A null list or a zero scalar writes nothing, so the
	/// output carries only the fields that have values.
	/// </summary>
	private static void Write(PbHero hero, ProtoWriter writer)
	{
		// Only the exact type is accepted, because a derived instance would have its extra members
		// silently dropped by this fixed field list.
		if (hero.GetType() != typeof(PbHero))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PbHero), hero.GetType());
		}
		// heroId is written even when it is zero, so field 1 is present in every encoded hero. The
		// other int fields below are omitted when zero.
		int intValue = hero.heroId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(intValue, writer);
		intValue = hero.position;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = hero.hp;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = hero.attack;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = hero.defense;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = hero.anger;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = hero.star;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		// Each element gets its own field-8 header, so a list of three items becomes three
		// separate field-8 entries. An empty list writes nothing, exactly as a null one does.
		if (hero.aItem != null)
		{
			foreach (PbItem item in hero.aItem)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				// StartSubItem and EndSubItem must stay paired around the nested Write, because
				// the token is what lets the writer produce the element's length prefix.
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (hero.aGem != null)
		{
			foreach (PbGem gem in hero.aGem)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(gem, writer);
				Write(gem, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (hero.aKungfu != null)
		{
			foreach (PbKungfu kungfu in hero.aKungfu)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(kungfu, writer);
				Write(kungfu, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		intValue = hero.overStar;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = hero.skillPoint;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		// Skills are written unpacked, with one header per value. Read below accepts this form and
		// the packed form alike.
		if (hero.aAtkSkill != null)
		{
			foreach (int skill in hero.aAtkSkill)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteInt32(skill, writer);
			}
		}
		if (hero.aDefSkill != null)
		{
			foreach (int skill in hero.aDefSkill)
			{
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
				ProtoWriter.WriteInt32(skill, writer);
			}
		}
		// Floats use Fixed32, so every point costs a header plus exactly four bytes, whatever its
		// value.
		if (hero.specPoint != null)
		{
			foreach (float point in hero.specPoint)
			{
				ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(point, writer);
			}
		}
		if (hero.aAmulet != null)
		{
			foreach (PbAmulet amulet in hero.aAmulet)
			{
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(amulet, writer);
				Write(amulet, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		intValue = hero.level;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		// exp is the only 64-bit field here, so it needs its own long variable and WriteInt64
		// instead of the shared intValue.
		long longValue = hero.exp;
		if (longValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteInt64(longValue, writer);
		}
		intValue = hero.stone_level;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		if (hero.aStone != null)
		{
			foreach (PbStone stone in hero.aStone)
			{
				ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(stone, writer);
				Write(stone, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		intValue = hero.crit;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = hero.block;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = hero.accurate;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = hero.flee;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		// horse is a single optional nested message, not a list, so it is written at most once.
		PbHorse horse = hero.horse;
		if (horse != null)
		{
			ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(horse, writer);
			Write(horse, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		intValue = hero.percentHp;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		// Unknown fields captured by an earlier Read go out last, after every known field.
		ProtoWriter.AppendExtensionData(hero, writer);
	}

	/// <summary>
	/// Reads fields into hero, or into a new PbHero when hero is null, and returns that instance.
	/// Passing an existing object merges the decoded fields into it.
	/// </summary>
	private static PbHero Read(PbHero hero, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns zero at the end of the message or sub-item, which ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				// The object is created lazily on the first field. NoteObject registers it with
				// the reader before any of its fields are filled in.
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.heroId = value;
				continue;
			case 2:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.position = value;
				continue;
			case 3:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.hp = value;
				continue;
			case 4:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.attack = value;
				continue;
			case 5:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.defense = value;
				continue;
			case 6:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.anger = value;
				continue;
			case 7:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.star = value;
				continue;
			case 8:
			{
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				// The do/while reads a whole run of consecutive field-8 entries in one pass.
				// TryReadFieldHeader consumes the next header only if it is field 8 again;
				// otherwise it leaves the header for the outer loop. For example, entries 8, 8, 9
				// add two items here, and field 9 is then handled by its own case.
				List<PbItem> items = hero.aItem ?? new List<PbItem>();
				value = reader.FieldNumber;
				do
				{
					List<PbItem> target = items;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Every element is decoded into a fresh object by passing null, so elements
					// never share state.
					PbItem item = Read((PbItem)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			case 9:
			{
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				List<PbGem> gems = hero.aGem ?? new List<PbGem>();
				value = reader.FieldNumber;
				do
				{
					List<PbGem> target = gems;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PbGem gem = Read((PbGem)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(gem);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			case 10:
			{
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				List<PbKungfu> kungfus = hero.aKungfu ?? new List<PbKungfu>();
				value = reader.FieldNumber;
				do
				{
					List<PbKungfu> target = kungfus;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PbKungfu kungfu = Read((PbKungfu)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(kungfu);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			case 11:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.overStar = value;
				continue;
			case 12:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.skillPoint = value;
				continue;
			case 13:
			{
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				List<int> skills = hero.aAtkSkill ?? new List<int>();
				// A non-String wire type means unpacked input, with one varint per header. String
				// means a packed block: one length-prefixed run of varints, read until HasSubValue
				// reports that the block is used up. For example, a packed block holding 3 and 7
				// adds two skills.
				if (reader.WireType != WireType.String)
				{
					value = reader.FieldNumber;
					do
					{
						skills.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(value));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						skills.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				continue;
			}
			case 14:
			{
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				// Same packed and unpacked handling as field 13, applied to the defence skill
				// list.
				List<int> skills = hero.aDefSkill ?? new List<int>();
				if (reader.WireType != WireType.String)
				{
					value = reader.FieldNumber;
					do
					{
						skills.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(value));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						skills.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				continue;
			}
			case 15:
			{
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				// Same scheme as the int lists, except the packed block is checked for Fixed32
				// entries and each value is read as a four-byte float.
				List<float> points = hero.specPoint ?? new List<float>();
				if (reader.WireType != WireType.String)
				{
					value = reader.FieldNumber;
					do
					{
						points.Add(reader.ReadSingle());
					}
					while (reader.TryReadFieldHeader(value));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
					{
						points.Add(reader.ReadSingle());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				continue;
			}
			case 16:
			{
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				// Amulets follow the same run-reading pattern as the other nested lists.
				List<PbAmulet> amulets = hero.aAmulet ?? new List<PbAmulet>();
				value = reader.FieldNumber;
				do
				{
					List<PbAmulet> target = amulets;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PbAmulet amulet = Read((PbAmulet)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(amulet);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			case 17:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.level = value;
				continue;
			case 18:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				// exp is read with ReadInt64 to match the 64-bit WriteInt64 on the write side.
				hero.exp = reader.ReadInt64();
				continue;
			case 19:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.stone_level = value;
				continue;
			case 20:
			{
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				// Stones follow the same run-reading pattern as the other nested lists.
				List<PbStone> stones = hero.aStone ?? new List<PbStone>();
				value = reader.FieldNumber;
				do
				{
					List<PbStone> target = stones;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PbStone stone = Read((PbStone)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(stone);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			case 21:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.crit = value;
				continue;
			case 22:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.block = value;
				continue;
			case 23:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.accurate = value;
				continue;
			case 24:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.flee = value;
				continue;
			case 25:
			{
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				// The current horse is passed in so the nested Read can merge into it instead of
				// starting afresh. Its result replaces the field only when it is non-null.
				PbHorse existing = hero.horse;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				PbHorse horse = Read(existing, reader);
				ProtoReader.EndSubItem(token, reader);
				if (horse != null)
				{
					hero.horse = horse;
				}
				continue;
			}
			case 26:
				if (hero == null)
				{
					ProtoReader.NoteObject(hero = new PbHero(), reader);
				}
				value = reader.ReadInt32();
				hero.percentHp = value;
				continue;
			}
			// Field numbers without a case reach this point. The raw field is stored as extension
			// data instead of being dropped, so Write can emit it again.
			if (hero == null)
			{
				ProtoReader.NoteObject(hero = new PbHero(), reader);
			}
			reader.AppendExtensionData(hero);
		}
		// A message with no fields at all still yields a new registered PbHero, so this method
		// never returns null.
		if (hero == null)
		{
			ProtoReader.NoteObject(hero = new PbHero(), reader);
		}
		return hero;
	}

	/// <summary>
	/// Serializes a PbHeroAttack. Unlike heroId in PbHero, every scalar here, team included, is
	/// omitted when zero.
	/// </summary>
	private static void Write(PbHeroAttack attack, ProtoWriter writer)
	{
		// Exact-type check, for the same reason as in the PbHero writer.
		if (attack.GetType() != typeof(PbHeroAttack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PbHeroAttack), attack.GetType());
		}
		int intValue = attack.team;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = attack.pos;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		intValue = attack.atkType;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		// myTeam and oppTeam hold the same element type and differ only by field number, 4 versus
		// 5. Swapping these numbers would swap the two sides when the data is decoded.
		if (attack.myTeam != null)
		{
			foreach (PbAtkInfor info in attack.myTeam)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(info, writer);
				Write(info, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (attack.oppTeam != null)
		{
			foreach (PbAtkInfor info in attack.oppTeam)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(info, writer);
				Write(info, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Status effects are written unpacked, one varint header per value.
		if (attack.statusEffect != null)
		{
			foreach (int effect in attack.statusEffect)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(effect, writer);
			}
		}
		// Each called hero is a length-prefixed nested message under field 7.
		if (attack.callHero != null)
		{
			foreach (PbNewHero newHero in attack.callHero)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(newHero, writer);
				Write(newHero, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// round is written after the lists, keeping the output in ascending field-number order.
		intValue = attack.round;
		if (intValue != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(intValue, writer);
		}
		// Preserved unknown fields are appended last.
		ProtoWriter.AppendExtensionData(attack, writer);
	}

	/// <summary>
	/// Mirrors the PbHero reader: lazy creation and registration, run-based list reading, and
	/// extension data for unknown fields.
	/// </summary>
	private static PbHeroAttack Read(PbHeroAttack attack, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value;
			switch (field)
			{
			case 1:
				if (attack == null)
				{
					ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
				}
				value = reader.ReadInt32();
				attack.team = value;
				continue;
			case 2:
				if (attack == null)
				{
					ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
				}
				value = reader.ReadInt32();
				attack.pos = value;
				continue;
			case 3:
				if (attack == null)
				{
					ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
				}
				value = reader.ReadInt32();
				attack.atkType = value;
				continue;
			case 4:
			{
				if (attack == null)
				{
					ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
				}
				// Consecutive field-4 entries are consumed together. A field-5 entry ends the run
				// and is handled by the oppTeam case.
				List<PbAtkInfor> infos = attack.myTeam ?? new List<PbAtkInfor>();
				value = reader.FieldNumber;
				do
				{
					List<PbAtkInfor> target = infos;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PbAtkInfor info = Read((PbAtkInfor)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(info);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			case 5:
			{
				if (attack == null)
				{
					ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
				}
				// Same run reading as myTeam, for field 5.
				List<PbAtkInfor> infos = attack.oppTeam ?? new List<PbAtkInfor>();
				value = reader.FieldNumber;
				do
				{
					List<PbAtkInfor> target = infos;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PbAtkInfor info = Read((PbAtkInfor)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(info);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			case 6:
			{
				if (attack == null)
				{
					ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
				}
				List<int> effects = attack.statusEffect ?? new List<int>();
				// Accepts both unpacked varints and a packed length-prefixed block, as in the
				// PbHero skill lists.
				if (reader.WireType != WireType.String)
				{
					value = reader.FieldNumber;
					do
					{
						effects.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(value));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						effects.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				continue;
			}
			case 7:
			{
				if (attack == null)
				{
					ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
				}
				// Each called hero is decoded into a fresh PbNewHero before being added.
				List<PbNewHero> newHeroes = attack.callHero ?? new List<PbNewHero>();
				value = reader.FieldNumber;
				do
				{
					List<PbNewHero> target = newHeroes;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PbNewHero newHero = Read((PbNewHero)null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(newHero);
				}
				while (reader.TryReadFieldHeader(value));
				continue;
			}
			case 8:
				if (attack == null)
				{
					ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
				}
				value = reader.ReadInt32();
				attack.round = value;
				continue;
			}
			// Unknown field numbers are kept as extension data on the attack.
			if (attack == null)
			{
				ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
			}
			reader.AppendExtensionData(attack);
		}
		// An empty message still produces a registered PbHeroAttack rather than null.
		if (attack == null)
		{
			ProtoReader.NoteObject(attack = new PbHeroAttack(), reader);
		}
		return attack;
	}
}
