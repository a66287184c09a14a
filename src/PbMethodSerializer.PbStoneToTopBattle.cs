/*
 * Encodes and decodes several message classes to and from the protobuf wire format, with one Write
 * and one Read overload per type, selected by parameter type. Each Write emits only fields that
 * are non-zero or non-empty, in ascending field-number order, then any unknown fields kept from an
 * earlier read. Each Read loops over field headers in whatever order they arrive and creates the
 * target object on demand, so it can either build a new object or merge into an existing one.
 * Container types such as PbTopUsers, RequestData and ResponseData call the element overloads
 * inside StartSubItem/EndSubItem pairs, so nested messages are length-prefixed. The field numbers
 * in each Write and its Read must stay identical, or data lands in extension data instead of its
 * member.
 */
using System;
using System.Collections;
using ProtoBuf.Meta;

public sealed partial class PbMethodSerializer : TypeModel
{
	/// <summary>
	/// Writes the six int members as varint fields 1 to 6 and skips each one that equals 0, since
	/// an absent field leaves the reader's value unchanged. Example: level 3 emits the tag byte
	/// 0x20, which is (4 &lt;&lt; 3) | 0, followed by 0x03.
	/// </summary>
	private static void Write(melrano.PbStone val, ProtoBuf.ProtoWriter dest)
	{
		// Calling GetType on a null val throws before anything is written, so callers must pass an
		// instance.
		Type type = val.GetType();
		// Only the exact type passes, and a derived object goes to ThrowUnexpectedSubtype. This
		// method writes only the listed members, so a subclass's extra data would not be emitted.
		if (!(type == typeof(melrano.PbStone)))
		{
			ThrowUnexpectedSubtype(typeof(melrano.PbStone), type);
		}
		int id = val.id;
		if (id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// WriteInt32 uses a plain varint, so a negative value such as -1 is sign-extended and
			// takes ten bytes, while values 0 to 127 take one.
			ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		int stoneId = val.stoneId;
		if (stoneId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(stoneId, dest);
		}
		int heroId = val.heroId;
		if (heroId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(heroId, dest);
		}
		int level = val.level;
		if (level != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		}
		int number = val.number;
		if (number != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(number, dest);
		}
		int point = val.point;
		if (point != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(point, dest);
		}
		// Runs after the known fields and re-emits any unknown fields that Read stored on this
		// object, so fields this code does not model survive a read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
	}

	/// <summary>
	/// Consumes headers while ReadFieldHeader returns a number above zero, which stops at the end
	/// of the message or of the enclosing sub-item. Fields may arrive in any order, and a repeated
	/// number overwrites the earlier value, so the last one wins. attachTo may be null or an
	/// existing object to merge into; members whose fields are absent keep their current values.
	/// </summary>
	private static melrano.PbStone Read(melrano.PbStone attachTo, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				// The instance is created on the first field and registered with the reader
				// through NoteObject. The check repeats in every case because any field, including
				// an unknown one, can arrive first.
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStone(), source);
				}
				attachTo.id = source.ReadInt32();
				break;
			}
			case 2:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStone(), source);
				}
				attachTo.stoneId = source.ReadInt32();
				break;
			}
			case 3:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStone(), source);
				}
				attachTo.heroId = source.ReadInt32();
				break;
			}
			case 4:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStone(), source);
				}
				attachTo.level = source.ReadInt32();
				break;
			}
			case 5:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStone(), source);
				}
				attachTo.number = source.ReadInt32();
				break;
			}
			case 6:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStone(), source);
				}
				attachTo.point = source.ReadInt32();
				break;
			}
			default:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStone(), source);
				}
				// An unrecognised field number keeps its raw data on the object rather than being
				// dropped, and Write later re-emits it.
				source.AppendExtensionData(attachTo);
				break;
			}
			}
		}
		// An empty message never enters the loop, so the instance is created here; as a result,
		// this Read never returns null.
		if (attachTo == null)
		{
			ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStone(), source);
		}
		return attachTo;
	}

	/// <summary>
	/// Uses the same numbering as PbStone's first five fields and skips zeros the same way, but has
	/// no field 6.
	/// </summary>
	private static void Write(melrano.PbStoneSoul val, ProtoBuf.ProtoWriter dest)
	{
		Type type = val.GetType();
		if (!(type == typeof(melrano.PbStoneSoul)))
		{
			ThrowUnexpectedSubtype(typeof(melrano.PbStoneSoul), type);
		}
		int id = val.id;
		if (id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		int stoneId = val.stoneId;
		if (stoneId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(stoneId, dest);
		}
		int heroId = val.heroId;
		if (heroId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(heroId, dest);
		}
		int level = val.level;
		if (level != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		}
		int number = val.number;
		if (number != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(number, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
	}

	/// <summary>
	/// Mirrors the PbStone reader for numbers 1 to 5. Field 6, or any other number, takes the
	/// default branch into extension data.
	/// </summary>
	private static melrano.PbStoneSoul Read(melrano.PbStoneSoul attachTo, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStoneSoul(), source);
				}
				attachTo.id = source.ReadInt32();
				break;
			}
			case 2:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStoneSoul(), source);
				}
				attachTo.stoneId = source.ReadInt32();
				break;
			}
			case 3:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStoneSoul(), source);
				}
				attachTo.heroId = source.ReadInt32();
				break;
			}
			case 4:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStoneSoul(), source);
				}
				attachTo.level = source.ReadInt32();
				break;
			}
			case 5:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStoneSoul(), source);
				}
				attachTo.number = source.ReadInt32();
				break;
			}
			default:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStoneSoul(), source);
				}
				source.AppendExtensionData(attachTo);
				break;
			}
			}
		}
		if (attachTo == null)
		{
			ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbStoneSoul(), source);
		}
		return attachTo;
	}

	/// <summary>
	/// Mixes varint ints with length-delimited strings, and a string is skipped when it is null or
	/// empty, so no bytes distinguish null from "". Example: screenname "ab" emits the tag 0x1A,
	/// which is (3 &lt;&lt; 3) | 2, then the length 2, then the two UTF-8 bytes.
	/// </summary>
	private static void Write(melrano.PbTopUserInfo val, ProtoBuf.ProtoWriter dest)
	{
		Type type = val.GetType();
		if (!(type == typeof(melrano.PbTopUserInfo)))
		{
			ThrowUnexpectedSubtype(typeof(melrano.PbTopUserInfo), type);
		}
		int id = val.id;
		if (id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(id, dest);
		}
		string username = val.username;
		// String == compares ordinally, so a string containing only spaces is not empty and is
		// still written.
		if (username != null && !(username == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(username, dest);
		}
		string screenname = val.screenname;
		if (screenname != null && !(screenname == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(screenname, dest);
		}
		int heroId = val.heroId;
		if (heroId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(heroId, dest);
		}
		string detail = val.detail;
		if (detail != null && !(detail == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(detail, dest);
		}
		string iconMedal = val.iconMedal;
		if (iconMedal != null && !(iconMedal == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(iconMedal, dest);
		}
		string iconMedalInfo = val.iconMedalInfo;
		if (iconMedalInfo != null && !(iconMedalInfo == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(iconMedalInfo, dest);
		}
		int avatar = val.avatar;
		if (avatar != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(avatar, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
	}

	/// <summary>
	/// Follows the same loop and lazy creation as the other readers, with numbers 1, 4 and 8 as
	/// ints and 2, 3, 5, 6 and 7 as strings.
	/// </summary>
	private static melrano.PbTopUserInfo Read(melrano.PbTopUserInfo attachTo, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
				}
				attachTo.id = source.ReadInt32();
				break;
			}
			case 2:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
				}
				string text;
				// The member is assigned only when ReadString returns a non-null value; otherwise
				// the value already on the object stays.
				if ((text = source.ReadString()) != null)
				{
					attachTo.username = text;
				}
				break;
			}
			case 3:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
				}
				string text;
				if ((text = source.ReadString()) != null)
				{
					attachTo.screenname = text;
				}
				break;
			}
			case 4:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
				}
				attachTo.heroId = source.ReadInt32();
				break;
			}
			case 5:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
				}
				string text;
				if ((text = source.ReadString()) != null)
				{
					attachTo.detail = text;
				}
				break;
			}
			case 6:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
				}
				string text;
				if ((text = source.ReadString()) != null)
				{
					attachTo.iconMedal = text;
				}
				break;
			}
			case 7:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
				}
				string text;
				if ((text = source.ReadString()) != null)
				{
					attachTo.iconMedalInfo = text;
				}
				break;
			}
			case 8:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
				}
				attachTo.avatar = source.ReadInt32();
				break;
			}
			default:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
				}
				// Unknown numbers are stored on the object so that Write can re-emit them.
				source.AppendExtensionData(attachTo);
				break;
			}
			}
		}
		if (attachTo == null)
		{
			ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUserInfo(), source);
		}
		return attachTo;
	}

	/// <summary>
	/// countDown is a long written with WriteInt64. Each aUser entry becomes its own nested
	/// PbTopUserInfo message under field 5, written by the PbTopUserInfo overload.
	/// </summary>
	private static void Write(melrano.PbTopUsers val, ProtoBuf.ProtoWriter dest)
	{
		Type type = val.GetType();
		if (!(type == typeof(melrano.PbTopUsers)))
		{
			ThrowUnexpectedSubtype(typeof(melrano.PbTopUsers), type);
		}
		int showType = val.showType;
		if (showType != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(showType, dest);
		}
		string iconInfo = val.iconInfo;
		if (iconInfo != null && !(iconInfo == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(iconInfo, dest);
		}
		long countDown = val.countDown;
		if (countDown != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(countDown, dest);
		}
		string name = val.name;
		if (name != null && !(name == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
		// A null list writes nothing, and an empty list also writes nothing, so the two look the
		// same on the wire.
		IList aUser = val.aUser;
		if (aUser != null)
		{
			IList list = aUser;
			for (int i = 0; i < list.Count; i++)
			{
				// Each element is cast to PbTopUserInfo, and an element of another type throws
				// InvalidCastException after earlier fields have already been written to dest.
				melrano.PbTopUserInfo pbTopUserInfo = (melrano.PbTopUserInfo)list[i];
				// Repeated messages are not packed. Each element gets its own field-5 header with
				// the length-delimited wire type, so three users produce three headers.
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem bracket the nested Write so the writer can place the
				// sub-message's byte length before its body. The token must go to the matching
				// EndSubItem, and the pairs must nest in order.
				ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(pbTopUserInfo, dest);
				Write(pbTopUserInfo, dest);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
	}

	/// <summary>
	/// Same pattern as the other readers. Field 3 is read as 64-bit to match WriteInt64, and field
	/// 5 collects nested users.
	/// </summary>
	private static melrano.PbTopUsers Read(melrano.PbTopUsers attachTo, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUsers(), source);
				}
				attachTo.showType = source.ReadInt32();
				break;
			}
			case 2:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUsers(), source);
				}
				string text;
				if ((text = source.ReadString()) != null)
				{
					attachTo.iconInfo = text;
				}
				break;
			}
			case 3:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUsers(), source);
				}
				// Reads the varint as 64-bit, matching the writer, so a countDown above
				// int.MaxValue keeps its value.
				attachTo.countDown = source.ReadInt64();
				break;
			}
			case 4:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUsers(), source);
				}
				string text;
				if ((text = source.ReadString()) != null)
				{
					attachTo.name = text;
				}
				break;
			}
			case 5:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUsers(), source);
				}
				IList list;
				if ((list = attachTo.aUser) == null)
				{
					list = new System.Collections.Generic.List<melrano.PbTopUserInfo>();
				}
				// Saves the current field number so the loop below can keep consuming consecutive
				// field-5 entries without going back through the outer switch.
				int fieldNumber = source.FieldNumber;
				// The header is already consumed, so at least one element is read. The loop
				// continues only while TryReadFieldHeader finds the same number next, and any
				// other number is left for the outer loop. Example: headers 5, 5, 1 read two
				// users, then case 1 handles showType.
				do
				{
					// Each element gets its own StartSubItem/EndSubItem pair, which limits the
					// nested Read to that element's byte length so its header loop ends at the
					// element's boundary.
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read create a new PbTopUserInfo for each
					// element instead of merging into a previous one.
					melrano.PbTopUserInfo value = Read((melrano.PbTopUserInfo)null, source);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					list.Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUsers(), source);
				}
				source.AppendExtensionData(attachTo);
				break;
			}
			}
		}
		if (attachTo == null)
		{
			ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.PbTopUsers(), source);
		}
		return attachTo;
	}

	/// <summary>
	/// Writes session as a string, the single action as a nested field-2 message, and then every
	/// newAction entry as its own field-3 sub-message; nested Actions go through the Action
	/// overload of Write.
	/// </summary>
	private static void Write(melrano.RequestData val, ProtoBuf.ProtoWriter dest)
	{
		Type type = val.GetType();
		if (!(type == typeof(melrano.RequestData)))
		{
			ThrowUnexpectedSubtype(typeof(melrano.RequestData), type);
		}
		string session = val.session;
		if (session != null && !(session == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(session, dest);
		}
		melrano.Action action = val.action;
		// A null action writes no field 2 at all, not an empty sub-message.
		if (action != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(action, dest);
			Write(action, dest);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
		}
		IList newAction = val.newAction;
		if (newAction != null)
		{
			IList list = newAction;
			for (int i = 0; i < list.Count; i++)
			{
				// A list element that is not an Action throws InvalidCastException here, after
				// earlier fields are already written.
				melrano.Action newActionEntry = (melrano.Action)list[i];
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(newActionEntry, dest);
				Write(newActionEntry, dest);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
	}

	/// <summary>
	/// Field 1 is a string, field 2 a single merged sub-message, field 3 a run of repeated
	/// sub-messages, and anything else goes to extension data.
	/// </summary>
	private static melrano.RequestData Read(melrano.RequestData attachTo, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.RequestData(), source);
				}
				string text;
				if ((text = source.ReadString()) != null)
				{
					attachTo.session = text;
				}
				break;
			}
			case 2:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.RequestData(), source);
				}
				// The current action is passed to the Action reader, so this occurrence merges
				// into the existing object instead of replacing it. If field 2 appears twice, the
				// second occurrence merges into the result of the first.
				melrano.Action existing = attachTo.action;
				ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
				melrano.Action action = Read(existing, source);
				ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
				// The member is replaced only when the nested Read returns non-null.
				if (action != null)
				{
					attachTo.action = action;
				}
				break;
			}
			case 3:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.RequestData(), source);
				}
				IList list;
				if ((list = attachTo.newAction) == null)
				{
					list = new System.Collections.Generic.List<melrano.Action>();
				}
				// Saves the field number so consecutive field-3 headers are read in the do-while
				// below, one fresh Action per element.
				int fieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					melrano.Action value = Read((melrano.Action)null, source);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					list.Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.RequestData(), source);
				}
				source.AppendExtensionData(attachTo);
				break;
			}
			}
		}
		if (attachTo == null)
		{
			ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.RequestData(), source);
		}
		return attachTo;
	}

	/// <summary>
	/// Has one known field, number 2, and writes nothing under number 1. Each aAction entry is
	/// length-delimited under its own header.
	/// </summary>
	private static void Write(melrano.ResponseData val, ProtoBuf.ProtoWriter dest)
	{
		Type type = val.GetType();
		if (!(type == typeof(melrano.ResponseData)))
		{
			ThrowUnexpectedSubtype(typeof(melrano.ResponseData), type);
		}
		IList aAction = val.aAction;
		if (aAction != null)
		{
			IList list = aAction;
			for (int i = 0; i < list.Count; i++)
			{
				melrano.Action action = (melrano.Action)list[i];
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(action, dest);
				Write(action, dest);
				ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
	}

	/// <summary>
	/// Only field 2 is recognised, so an incoming field 1 or any other number goes to extension
	/// data through the default branch.
	/// </summary>
	private static melrano.ResponseData Read(melrano.ResponseData attachTo, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 2:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.ResponseData(), source);
				}
				IList list;
				if ((list = attachTo.aAction) == null)
				{
					list = new System.Collections.Generic.List<melrano.Action>();
				}
				// Saves the number so consecutive field-2 entries are read one by one in the
				// do-while. Each entry is read with null, so each gets a fresh Action.
				int fieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
					melrano.Action value = Read((melrano.Action)null, source);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					list.Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.ResponseData(), source);
				}
				source.AppendExtensionData(attachTo);
				break;
			}
			}
		}
		if (attachTo == null)
		{
			ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.ResponseData(), source);
		}
		return attachTo;
	}

	/// <summary>
	/// Writes userId, screenname, rank, level, trophy and stealTrophy as fields 1 to 6. Ints equal
	/// to 0 and null-or-empty strings are skipped, as in the other writers.
	/// </summary>
	private static void Write(melrano.TopBattle val, ProtoBuf.ProtoWriter dest)
	{
		Type type = val.GetType();
		if (!(type == typeof(melrano.TopBattle)))
		{
			ThrowUnexpectedSubtype(typeof(melrano.TopBattle), type);
		}
		int userId = val.userId;
		if (userId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
		}
		string screenname = val.screenname;
		if (screenname != null && !(screenname == ""))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(screenname, dest);
		}
		int rank = val.rank;
		if (rank != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(rank, dest);
		}
		int level = val.level;
		if (level != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(level, dest);
		}
		int trophy = val.trophy;
		if (trophy != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(trophy, dest);
		}
		int stealTrophy = val.stealTrophy;
		if (stealTrophy != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(stealTrophy, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(val, dest);
	}

	/// <summary>
	/// Numbers 1 and 3 to 6 are ints and 2 is a string; members absent from the stream keep the
	/// values already on attachTo.
	/// </summary>
	private static melrano.TopBattle Read(melrano.TopBattle attachTo, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.TopBattle(), source);
				}
				attachTo.userId = source.ReadInt32();
				break;
			}
			case 2:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.TopBattle(), source);
				}
				string text;
				if ((text = source.ReadString()) != null)
				{
					attachTo.screenname = text;
				}
				break;
			}
			case 3:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.TopBattle(), source);
				}
				attachTo.rank = source.ReadInt32();
				break;
			}
			case 4:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.TopBattle(), source);
				}
				attachTo.level = source.ReadInt32();
				break;
			}
			case 5:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.TopBattle(), source);
				}
				attachTo.trophy = source.ReadInt32();
				break;
			}
			case 6:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.TopBattle(), source);
				}
				attachTo.stealTrophy = source.ReadInt32();
				break;
			}
			default:
			{
				if (attachTo == null)
				{
					ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.TopBattle(), source);
				}
				source.AppendExtensionData(attachTo);
				break;
			}
			}
		}
		// This covers a message with no fields at all and guarantees a non-null result.
		if (attachTo == null)
		{
			ProtoBuf.ProtoReader.NoteObject(attachTo = new melrano.TopBattle(), source);
		}
		return attachTo;
	}
}
