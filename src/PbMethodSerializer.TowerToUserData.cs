/*
 * Converts melrano.Tower, melrano.User and melrano.UserData objects to protobuf bytes through
 * protobuf-net's ProtoWriter, and reads Tower and User back through ProtoReader, as static
 * overloads on the partial PbMethodSerializer type model. Each Write emits its fields in ascending
 * field-number order. It skips zero numbers, null or empty strings and null lists, and hands each
 * nested message to the matching Write overload inside a length-prefixed sub-item. Each Read loops
 * over field headers and creates its target object when it first needs it. Unknown fields go into
 * extension data, which the next Write appends after the known fields, so they survive a
 * read-then-write cycle. A type's Write and Read must agree on every field number and wire type.
 */
using System.Runtime.CompilerServices;


#pragma warning disable 1591

public sealed partial class PbMethodSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes only the field records for one Tower. When a Tower is nested, any length prefix comes
	/// from the caller's sub-item token, the same way this method wraps each DefenseLog below.
	/// </summary>
	private static void Write(global::melrano.Tower __t, ProtoBuf.ProtoWriter dest) {
		// Only an exact Tower is accepted; an instance of a derived class throws, because nothing
		// written below records which derived class it was.
		if (__t.GetType() != typeof(global::melrano.Tower)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.Tower), __t.GetType());
		global::System.Int32 intValue = __t.id;
		// Zero is omitted, so on read no field 1 arrives and id keeps whatever the target already
		// holds. Example: id 42 writes header (1, Variant) then varint 42, two bytes in all; id 0
		// writes nothing.
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// Int32 as a varint sign-extends negatives to 64 bits on the wire, so -1 costs ten
			// bytes instead of one.
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.type;
		if (intValue != default(global::System.Int32)) {
			// type is field 2; Read's case 2 must stay on the same number or the value lands in
			// the wrong member.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		global::System.String text = __t.username;
		// Null and empty both write nothing, so after a round trip an empty username reads back as
		// the target's existing value rather than "".
		if (text != null && text != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		intValue = __t.level;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		global::System.Int64 longValue = __t.silver;
		// silver is Int64 and is written with WriteInt64; Read's case 5 uses ReadInt64, keeping
		// the full 64-bit range.
		if (longValue != default(global::System.Int64)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(longValue, dest);
		}
		intValue = __t.countdown;
		// countdown, field 6, follows the same zero-skip rule as the other numbers.
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		global::System.Collections.Generic.List<global::melrano.DefenseLog> attacker = __t.attacker;
		// Each DefenseLog becomes its own field-7 record, in list order, with no packing. A null
		// list and an empty list both write no bytes, so a reader cannot tell them apart.
		if (attacker != null) {
			global::System.Collections.Generic.List<global::melrano.DefenseLog>.Enumerator enumerator = attacker.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::melrano.DefenseLog log = enumerator.Current;
					// WireType.String marks a length-delimited record. StartSubItem reserves room
					// for the length, and EndSubItem fills it in after the nested Write finishes.
					// Each token must be ended exactly once, innermost first.
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(log, dest);
					// Calls the DefenseLog overload of Write in this partial class; overload
					// resolution picks it from the static type of log.
					global::PbMethodSerializer.Write(log, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally {
				// Disposing the struct enumerator in finally matches what foreach does. List<T>'s
				// enumerator throws from MoveNext if the list is changed during the loop.
				enumerator.Dispose();
			}
		}
		// Replays the unknown fields that an earlier Read stored on this Tower, after all known
		// fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(__t, dest);
	}
	/// <summary>
	/// Fills __t, or a new Tower when __t is null, from source and returns it. The loop ends when
	/// ReadFieldHeader returns 0, at the end of the stream or of the enclosing sub-item.
	/// </summary>
	private static global::melrano.Tower Read(global::melrano.Tower __t, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		// The header's field number picks the case; any number without a case goes to default.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
			case 1: {
				// The Tower is created only when the first field arrives and is registered with
				// NoteObject so the reader can track it. Every case repeats this check because any
				// field may come first.
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				// A repeated scalar record simply overwrites the earlier one, so the last id in
				// the stream wins.
				__t.id = value;
			} break;
			case 2: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.type = value;
			} break;
			case 3: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String value = source.ReadString();
				// A null from ReadString never overwrites username.
				if (value != null) __t.username = value;
			} break;
			case 4: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.level = value;
			} break;
			case 5: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int64 value = source.ReadInt64();
				// Field 5 is read as Int64 to match WriteInt64 in Write.
				__t.silver = value;
			} break;
			case 6: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.countdown = value;
			} break;
			case 7: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				// Field 7 entries are read as a run. The outer loop has already consumed the first
				// header. TryReadFieldHeader consumes each later header only while it carries the
				// same number, and leaves any other header for the outer loop's ReadFieldHeader.
				global::System.Collections.Generic.List<global::melrano.DefenseLog> attacker = __t.attacker;
				if (attacker == null) attacker = new global::System.Collections.Generic.List<global::melrano.DefenseLog>();
				// Sets fieldNumber to the number of the header just read (7), which the do/while
				// compares each later header against.
				fieldNumber = source.FieldNumber;
				do {
					global::System.Collections.Generic.List<global::melrano.DefenseLog> list = attacker;
					// StartSubItem reads the length prefix and limits the nested Read to those
					// bytes. EndSubItem requires that the nested read stopped exactly at that
					// boundary, then restores the outer limit.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passes null as the target, so no existing entry is reused; the DefenseLog
					// overload supplies the object it returns, and that object is added in stream
					// order.
					global::melrano.DefenseLog log = global::PbMethodSerializer.Read(default(global::melrano.DefenseLog), source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list.Add(log);
				} while (source.TryReadFieldHeader(fieldNumber));
			} break;
			// An unknown field is copied into the Tower's extension data rather than dropped;
			// Write's AppendExtensionData replays it.
			default: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				source.AppendExtensionData(__t);
			} break;
		}
		// A message with no fields, such as a zero-length sub-item, still yields a new registered
		// Tower, so this method never returns null.
		if (__t == null) {
			__t = new global::melrano.Tower();
			ProtoBuf.ProtoReader.NoteObject(__t, source);
		}
		return __t;
	}
	/// <summary>
	/// Writes a User as up to 26 numbered records, using the same zero, empty-string and null-list
	/// rules as the Tower writer. Members that hold defaults cost no bytes.
	/// </summary>
	private static void Write(global::melrano.User __t, ProtoBuf.ProtoWriter dest) {
		// Exact-type check as for Tower: a derived User throws instead of losing its class
		// identity.
		if (__t.GetType() != typeof(global::melrano.User)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.User), __t.GetType());
		global::System.Int32 intValue = __t.id;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		global::System.String text = __t.username;
		// Null and empty usernames both write nothing; Read's case 2 then keeps the target's
		// existing value.
		if (text != null && text != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		text = __t.screenname;
		if (text != null && text != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		intValue = __t.gold;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		global::System.Int64 longValue = __t.silver;
		// silver (field 5) and exp (field 9) are the only Int64 members; every other number here
		// is Int32.
		if (longValue != default(global::System.Int64)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(longValue, dest);
		}
		intValue = __t.strength;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.trophy;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.hornor;
		// hornor is field 8; Read's case 8 assigns the same member.
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		longValue = __t.exp;
		if (longValue != default(global::System.Int64)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(longValue, dest);
		}
		intValue = __t.level;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.currentMap;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.strCountdown;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.shieldCountdown;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.clanId;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		text = __t.clanName;
		// clanName follows the string rule: nothing is written when it is null or empty.
		if (text != null && text != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		intValue = __t.firstHeroId;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.bonusNumber;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.msgNumber;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.achieveNumber;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		global::System.Collections.Generic.List<global::System.Int32> intList = __t.rank;
		// rank is written unpacked, one header per element, and list elements skip no zeros.
		// Example: rank [3, 0, 7] gives three field-20 records. Tag (20<<3)|0 = 160 needs two
		// varint bytes and each value needs one, so the field costs 9 bytes.
		if (intList != null) {
			global::System.Collections.Generic.List<global::System.Int32>.Enumerator enumerator = intList.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::System.Int32 entry = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(entry, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		intList = __t.teamUpgrade;
		// teamUpgrade uses the same unpacked scheme under field 21.
		if (intList != null) {
			global::System.Collections.Generic.List<global::System.Int32>.Enumerator enumerator = intList.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::System.Int32 entry = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(entry, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::System.String> subTeam = __t.subTeam;
		// Each subTeam string becomes its own field-22 record. Unlike the single string fields, an
		// empty entry is still written, so list positions are kept.
		if (subTeam != null) {
			global::System.Collections.Generic.List<global::System.String>.Enumerator enumerator = subTeam.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::System.String entry = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(entry, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		intValue = __t.clanDonated;
		// clanDonated, field 23, comes after the repeated fields in number order.
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		text = __t.kungfuClan;
		if (text != null && text != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		intValue = __t.medal;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.avatar;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		// Replays unknown fields saved on this User by an earlier Read.
		ProtoBuf.ProtoWriter.AppendExtensionData(__t, dest);
	}
	/// <summary>
	/// Reads a User in the same way as the Tower reader: the object is created and registered when
	/// first needed, each case assigns one member, and unknown fields go to extension data.
	/// </summary>
	private static global::melrano.User Read(global::melrano.User __t, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber) {
			case 1: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.id = value;
			} break;
			case 2: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String text = source.ReadString();
				// A null from ReadString never overwrites username.
				if (text != null) __t.username = text;
			} break;
			case 3: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String text = source.ReadString();
				if (text != null) __t.screenname = text;
			} break;
			case 4: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.gold = value;
			} break;
			case 5: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				// silver and exp (case 9) are read with ReadInt64 to match the writer.
				global::System.Int64 value = source.ReadInt64();
				__t.silver = value;
			} break;
			case 6: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.strength = value;
			} break;
			case 7: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.trophy = value;
			} break;
			case 8: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.hornor = value;
			} break;
			case 9: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int64 value = source.ReadInt64();
				__t.exp = value;
			} break;
			case 10: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.level = value;
			} break;
			case 11: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.currentMap = value;
			} break;
			case 12: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.strCountdown = value;
			} break;
			case 13: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.shieldCountdown = value;
			} break;
			case 14: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.clanId = value;
			} break;
			case 15: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String text = source.ReadString();
				if (text != null) __t.clanName = text;
			} break;
			case 16: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.firstHeroId = value;
			} break;
			case 17: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.bonusNumber = value;
			} break;
			case 18: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.msgNumber = value;
			} break;
			case 19: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.achieveNumber = value;
			} break;
			case 20: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Collections.Generic.List<global::System.Int32> rank = __t.rank;
				if (rank == null) rank = new global::System.Collections.Generic.List<global::System.Int32>();
				// Accepts both encodings of field 20, chosen by the wire type of the header just
				// read. Unpacked varint records, as Write produces, take the first branch. A
				// packed, length-delimited block of varints takes the else branch.
				if (source.WireType != ProtoBuf.WireType.String) {
					// Unpacked run: reads consecutive field-20 records until a header with another
					// number appears, which TryReadFieldHeader leaves for the outer loop.
					fieldNumber = source.FieldNumber;
					do {
						rank.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(fieldNumber));
				} else {
					// Packed block: StartSubItem bounds it and HasSubValue stays true while bytes
					// remain. Example: length 3 followed by bytes 03 00 07 adds 3, 0 and 7 in that
					// order.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) rank.Add(source.ReadInt32());
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
			} break;
			case 21: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Collections.Generic.List<global::System.Int32> teamUpgrade = __t.teamUpgrade;
				if (teamUpgrade == null) teamUpgrade = new global::System.Collections.Generic.List<global::System.Int32>();
				// Field 21 accepts packed and unpacked forms exactly as field 20 does.
				if (source.WireType != ProtoBuf.WireType.String) {
					fieldNumber = source.FieldNumber;
					do {
						teamUpgrade.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(fieldNumber));
				} else {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) teamUpgrade.Add(source.ReadInt32());
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
			} break;
			case 22: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Collections.Generic.List<global::System.String> subTeam = __t.subTeam;
				if (subTeam == null) subTeam = new global::System.Collections.Generic.List<global::System.String>();
				// Strings are always length-delimited, so field 22 has no packed form and is read
				// as a run of same-number records, like the Tower reader's field 7.
				fieldNumber = source.FieldNumber;
				do {
					// Each ReadString result is added as is, including empty strings, so positions
					// match the written list.
					subTeam.Add(source.ReadString());
				} while (source.TryReadFieldHeader(fieldNumber));
			} break;
			case 23: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.clanDonated = value;
			} break;
			case 24: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String text = source.ReadString();
				if (text != null) __t.kungfuClan = text;
			} break;
			case 25: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.medal = value;
			} break;
			case 26: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 value = source.ReadInt32();
				__t.avatar = value;
			} break;
			// Unknown numbers, including any above 26, are kept as extension data for the next
			// Write.
			default: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				source.AppendExtensionData(__t);
			} break;
		}
		// An empty message still produces a registered User rather than null.
		if (__t == null) {
			__t = new global::melrano.User();
			ProtoBuf.ProtoReader.NoteObject(__t, source);
		}
		return __t;
	}
	/// <summary>
	/// Writes a UserData. Fields 1 to 3, 11, 12, 14 and 15 are repeated nested messages, each
	/// wrapped in its own sub-item; field 13 is a repeated Int32; the rest are single numbers and
	/// one string.
	/// </summary>
	private static void Write(global::melrano.UserData __t, ProtoBuf.ProtoWriter dest) {
		if (__t.GetType() != typeof(global::melrano.UserData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.UserData), __t.GetType());
		global::System.Collections.Generic.List<global::melrano.PbHero> heroes = __t.aHero;
		// Each hero is written as a field-1 record by the PbHero overload of Write, bracketed by a
		// sub-item token.
		if (heroes != null) {
			global::System.Collections.Generic.List<global::melrano.PbHero>.Enumerator enumerator = heroes.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::melrano.PbHero hero = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(hero, dest);
					global::PbMethodSerializer.Write(hero, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbItem> items = __t.aItem;
		// PbItem entries become field-2 records in list order.
		if (items != null) {
			global::System.Collections.Generic.List<global::melrano.PbItem>.Enumerator enumerator = items.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::melrano.PbItem item = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
					global::PbMethodSerializer.Write(item, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbGem> gems = __t.aGem;
		// PbGem entries become field-3 records.
		if (gems != null) {
			global::System.Collections.Generic.List<global::melrano.PbGem>.Enumerator enumerator = gems.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::melrano.PbGem gem = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(gem, dest);
					global::PbMethodSerializer.Write(gem, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		global::System.Int64 longValue = __t.silver;
		// UserData numbers its fields differently from User: silver is 4 here but 5 in User, and
		// gold is 5 here but 4 there. A reader of UserData must use this numbering.
		if (longValue != default(global::System.Int64)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(longValue, dest);
		}
		global::System.Int32 intValue = __t.gold;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.trophy;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.hornor;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.rankTrophy;
		// rankTrophy is field 8 and follows the zero-skip rule.
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		intValue = __t.level;
		if (intValue != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
		}
		global::System.String name = __t.name;
		// name is skipped when null or empty, like the other string fields.
		if (name != null && name != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
		global::System.Collections.Generic.List<global::melrano.PbKungfu> kungfus = __t.aKungfu;
		// PbKungfu entries become field-11 records and PbKungfuSoul entries become field-12
		// records, each in its own sub-item.
		if (kungfus != null) {
			global::System.Collections.Generic.List<global::melrano.PbKungfu>.Enumerator enumerator = kungfus.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::melrano.PbKungfu kungfu = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(kungfu, dest);
					global::PbMethodSerializer.Write(kungfu, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbKungfuSoul> kungfuSouls = __t.aKungfuSoul;
		if (kungfuSouls != null) {
			global::System.Collections.Generic.List<global::melrano.PbKungfuSoul>.Enumerator enumerator = kungfuSouls.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::melrano.PbKungfuSoul soul = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(soul, dest);
					global::PbMethodSerializer.Write(soul, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::System.Int32> teamUpgrade = __t.teamUpgrade;
		// teamUpgrade is written unpacked as field 13, one varint record per element with no
		// zero-skip. Example: [5] writes header byte 104 then 5.
		if (teamUpgrade != null) {
			global::System.Collections.Generic.List<global::System.Int32>.Enumerator enumerator = teamUpgrade.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::System.Int32 entry = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(entry, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbAmulet> amulets = __t.aAmulet;
		// PbAmulet entries become field 14 and PbStone entries field 15, using the same sub-item
		// bracketing.
		if (amulets != null) {
			global::System.Collections.Generic.List<global::melrano.PbAmulet>.Enumerator enumerator = amulets.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::melrano.PbAmulet amulet = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(amulet, dest);
					global::PbMethodSerializer.Write(amulet, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbStone> stones = __t.aStone;
		if (stones != null) {
			global::System.Collections.Generic.List<global::melrano.PbStone>.Enumerator enumerator = stones.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					global::melrano.PbStone stone = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(stone, dest);
					global::PbMethodSerializer.Write(stone, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally {
				enumerator.Dispose();
			}
		}
		// Unknown fields stored on this UserData are appended last, after field 15.
		ProtoBuf.ProtoWriter.AppendExtensionData(__t, dest);
	}
}

#pragma warning restore 1591
