using System.Runtime.CompilerServices;


#pragma warning disable 1591

public sealed partial class PbMethodSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Tower is written as field numbers 1 to 7. These numbers are the stored format, so
	/// renumbering or reusing one makes previously saved data load into the wrong members. Numbers
	/// do not carry over between types: silver is field 5 here and in User, but field 4 in
	/// UserData.
	/// </summary>
	private static void Write(global::melrano.Tower @__t, ProtoBuf.ProtoWriter dest) {
		// Only the exact type is accepted. A subclass instance throws here, because this method
		// writes only the members declared on Tower and any extra members would be lost.
		if (@__t.GetType() != typeof(global::melrano.Tower)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.Tower), @__t.GetType());
		global::System.Int32 @__val;
		@__val = @__t.id;
		// A zero is never written, so on read the member keeps whatever value the new Tower()
		// constructor gives it. A zero therefore comes back as zero only if that constructor also
		// leaves it at zero. The same rule holds for every scalar member in this file.
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.type;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		global::System.String __vals = @__t.username;
		// Null and empty strings are both skipped. After a round trip, either one comes back as
		// the constructor's value for username, so the two cannot be told apart.
		if (__vals != null && __vals != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(__vals, dest);
		}
		@__val = @__t.level;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		// silver is a 64-bit varint. Small positive values stay short, e.g. 300 takes two bytes. A
		// negative value, here or in any Int32 member, is sign-extended and always takes ten
		// bytes.
		global::System.Int64 __valu = @__t.silver;
		if (__valu != default(global::System.Int64)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(__valu, dest);
		}
		@__val = @__t.countdown;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		// A null list and an empty list both write nothing. Each element gets its own field-7
		// header followed by a length-prefixed DefenseLog, so list order is the order on the wire.
		global::System.Collections.Generic.List<global::melrano.DefenseLog> __vall = @__t.attacker;
		if (__vall != null) {
			// List<T>'s enumerator throws InvalidOperationException if the list changes while this
			// loop runs, so attacker must not be modified during serialization.
			global::System.Collections.Generic.List<global::melrano.DefenseLog>.Enumerator __arr1 = __vall.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::melrano.DefenseLog __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoWriter.StartSubItem(__val1, dest);
					global::PbMethodSerializer.Write(__val1, dest);
					ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		// Fields kept by AppendExtensionData on read are written back after all known fields. This
		// keeps data under field numbers this class does not know across a read-write cycle.
		ProtoBuf.ProtoWriter.AppendExtensionData(@__t, dest);
	}
	private static global::melrano.Tower Read(global::melrano.Tower __t, ProtoBuf.ProtoReader source) {
		int __fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
		// the loop. Fields may arrive in any order, and a scalar field seen twice keeps the later
		// value.
		while ((__fieldNumber = source.ReadFieldHeader()) > 0) switch (__fieldNumber) {
			case 1: {
				// The instance is created only when the first field arrives, and NoteObject
				// registers it with the reader at once. When a non-null __t is passed in, the
				// fields read are merged into that existing object instead.
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.id = __val;
			} break;
			case 2: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.type = __val;
			} break;
			case 3: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String __val;
				__val = source.ReadString();
				if (__val != null) __t.username = __val;
			} break;
			case 4: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.level = __val;
			} break;
			case 5: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int64 __val;
				__val = source.ReadInt64();
				__t.silver = __val;
			} break;
			case 6: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.countdown = __val;
			} break;
			case 7: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Collections.Generic.List<global::melrano.DefenseLog> __vals = __t.attacker;
				if (__vals == null) __vals = new global::System.Collections.Generic.List<global::melrano.DefenseLog>();
				// Remembers the field number so the loop below keeps consuming consecutive field-7
				// entries. TryReadFieldHeader advances only when the next header has that same
				// number; any other field is left for the outer switch.
				__fieldNumber = source.FieldNumber;
				do {
					global::System.Collections.Generic.List<global::melrano.DefenseLog> __val1 = __vals;
					// StartSubItem and EndSubItem bound the length-prefixed DefenseLog. Passing
					// default makes each element a freshly created object.
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::melrano.DefenseLog __val2 = global::PbMethodSerializer.Read(default(global::melrano.DefenseLog), source);
					ProtoBuf.ProtoReader.EndSubItem(__token, source);
					__val1.Add(__val2);
				} while (source.TryReadFieldHeader(__fieldNumber));
			} break;
			default: {
				if (__t == null) { __t = new global::melrano.Tower(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				// Unrecognised field numbers are stored on the object rather than discarded, which
				// is what lets Write append them again.
				source.AppendExtensionData(__t);
			} break;
		}
		// A message with no fields still yields a Tower, so this method never returns null.
		if (__t == null) {
			__t = new global::melrano.Tower();
			ProtoBuf.ProtoReader.NoteObject(__t, source);
		}
		return __t;
	}
	/// <summary>
	/// User uses fields 1 to 26. Fields 16 and above need a two-byte header, e.g. field 16 as
	/// varint gives (16 &lt;&lt; 3) | 0 = 128, which exceeds the 127 that fits in one byte.
	/// </summary>
	private static void Write(global::melrano.User @__t, ProtoBuf.ProtoWriter dest) {
		// Same exact-type rule as for Tower; a subclass of User throws.
		if (@__t.GetType() != typeof(global::melrano.User)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.User), @__t.GetType());
		global::System.Int32 @__val;
		@__val = @__t.id;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		global::System.String __vals = @__t.username;
		if (__vals != null && __vals != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(__vals, dest);
		}
		__vals = @__t.screenname;
		if (__vals != null && __vals != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(__vals, dest);
		}
		@__val = @__t.gold;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		global::System.Int64 __valu = @__t.silver;
		if (__valu != default(global::System.Int64)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(__valu, dest);
		}
		@__val = @__t.strength;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.trophy;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.hornor;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		__valu = @__t.exp;
		if (__valu != default(global::System.Int64)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(__valu, dest);
		}
		@__val = @__t.level;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.currentMap;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.strCountdown;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.shieldCountdown;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.clanId;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		__vals = @__t.clanName;
		if (__vals != null && __vals != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(__vals, dest);
		}
		@__val = @__t.firstHeroId;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.bonusNumber;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.msgNumber;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.achieveNumber;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		global::System.Collections.Generic.List<global::System.Int32> __valsi = @__t.rank;
		if (__valsi != null) {
			global::System.Collections.Generic.List<global::System.Int32>.Enumerator __arr1 = __valsi.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::System.Int32 __val1 = __arr1.Current;
					// List elements are written unpacked, and zeros are kept (unlike scalar
					// members), so the list length is preserved. At two header bytes per element,
					// three elements of value 5 take 3 × (2 + 1) = 9 bytes.
					ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(__val1, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		__valsi = @__t.teamUpgrade;
		if (__valsi != null) {
			global::System.Collections.Generic.List<global::System.Int32>.Enumerator __arr1 = __valsi.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::System.Int32 __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(__val1, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::System.String> __valss = @__t.subTeam;
		if (__valss != null) {
			global::System.Collections.Generic.List<global::System.String>.Enumerator __arr1 = __valss.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::System.String __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(__val1, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		@__val = @__t.clanDonated;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		__vals = @__t.kungfuClan;
		if (__vals != null && __vals != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(__vals, dest);
		}
		@__val = @__t.medal;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.avatar;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(@__t, dest);
	}
	/// <summary>
	/// Same lazy creation, merge into a passed-in instance and never-null result as the Tower
	/// reader.
	/// </summary>
	private static global::melrano.User Read(global::melrano.User __t, ProtoBuf.ProtoReader source) {
		int __fieldNumber;
		while ((__fieldNumber = source.ReadFieldHeader()) > 0) switch (__fieldNumber) {
			case 1: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.id = __val;
			} break;
			case 2: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String __vals = source.ReadString();
				if (__vals != null) __t.username = __vals;
			} break;
			case 3: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String __vals = source.ReadString();
				if (__vals != null) __t.screenname = __vals;
			} break;
			case 4: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.gold = __val;
			} break;
			case 5: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int64 __val;
				__val = source.ReadInt64();
				__t.silver = __val;
			} break;
			case 6: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.strength = __val;
			} break;
			case 7: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.trophy = __val;
			} break;
			case 8: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.hornor = __val;
			} break;
			case 9: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int64 __val;
				__val = source.ReadInt64();
				__t.exp = __val;
			} break;
			case 10: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.level = __val;
			} break;
			case 11: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.currentMap = __val;
			} break;
			case 12: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.strCountdown = __val;
			} break;
			case 13: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.shieldCountdown = __val;
			} break;
			case 14: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.clanId = __val;
			} break;
			case 15: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String __vals = source.ReadString();
				if (__vals != null) __t.clanName = __vals;
			} break;
			case 16: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.firstHeroId = __val;
			} break;
			case 17: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.bonusNumber = __val;
			} break;
			case 18: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.msgNumber = __val;
			} break;
			case 19: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.achieveNumber = __val;
			} break;
			case 20: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Collections.Generic.List<global::System.Int32> __vals = __t.rank;
				if (__vals == null) __vals = new global::System.Collections.Generic.List<global::System.Int32>();
				// The writer emits rank unpacked. A length-delimited wire type here means the
				// packed form instead, one header followed by a run of varints, and both forms are
				// accepted.
				if (source.WireType != ProtoBuf.WireType.String) {
					__fieldNumber = source.FieldNumber;
					do {
						__vals.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(__fieldNumber));
				} else {
					// Reads varints until the packed block's declared length is used up.
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) __vals.Add(source.ReadInt32());
					ProtoBuf.ProtoReader.EndSubItem(__token, source);
				}
			} break;
			case 21: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Collections.Generic.List<global::System.Int32> __vals = __t.teamUpgrade;
				if (__vals == null) __vals = new global::System.Collections.Generic.List<global::System.Int32>();
				// Same dual handling of packed and unpacked input as for rank.
				if (source.WireType != ProtoBuf.WireType.String) {
					__fieldNumber = source.FieldNumber;
					do {
						__vals.Add(source.ReadInt32());
					} while (source.TryReadFieldHeader(__fieldNumber));
				} else {
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) __vals.Add(source.ReadInt32());
					ProtoBuf.ProtoReader.EndSubItem(__token, source);
				}
			} break;
			case 22: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Collections.Generic.List<global::System.String> __vals = __t.subTeam;
				if (__vals == null) __vals = new global::System.Collections.Generic.List<global::System.String>();
				// Strings cannot be packed, so only the repeated-header form is handled.
				__fieldNumber = source.FieldNumber;
				do {
					// An empty element written by Write comes back as an empty string. Unlike the
					// scalar string members, elements are never skipped for being empty.
					__vals.Add(source.ReadString());
				} while (source.TryReadFieldHeader(__fieldNumber));
			} break;
			case 23: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.clanDonated = __val;
			} break;
			case 24: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.String __vals = source.ReadString();
				if (__vals != null) __t.kungfuClan = __vals;
			} break;
			case 25: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.medal = __val;
			} break;
			case 26: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				global::System.Int32 __val;
				__val = source.ReadInt32();
				__t.avatar = __val;
			} break;
			default: {
				if (__t == null) { __t = new global::melrano.User(); ProtoBuf.ProtoReader.NoteObject(__t, source); }
				source.AppendExtensionData(__t);
			} break;
		}
		if (__t == null) {
			__t = new global::melrano.User();
			ProtoBuf.ProtoReader.NoteObject(__t, source);
		}
		return __t;
	}
	/// <summary>
	/// UserData writes its lists of nested records and its scalar totals in field order 1 to 15.
	/// These numbers are the stored format and must not be reassigned.
	/// </summary>
	private static void Write(global::melrano.UserData @__t, ProtoBuf.ProtoWriter dest) {
		// Same exact-type rule; a subclass of UserData throws.
		if (@__t.GetType() != typeof(global::melrano.UserData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.UserData), @__t.GetType());
		// Each nested list follows the Tower attacker pattern. A null or empty list writes
		// nothing, and each element is a length-prefixed sub-message under its own header.
		global::System.Collections.Generic.List<global::melrano.PbHero> __vals = @__t.aHero;
		if (__vals != null) {
			global::System.Collections.Generic.List<global::melrano.PbHero>.Enumerator __arr1 = __vals.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::melrano.PbHero __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoWriter.StartSubItem(__val1, dest);
					global::PbMethodSerializer.Write(__val1, dest);
					ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbItem> __vals3 = @__t.aItem;
		if (__vals3 != null) {
			global::System.Collections.Generic.List<global::melrano.PbItem>.Enumerator __arr1 = __vals3.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::melrano.PbItem __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoWriter.StartSubItem(__val1, dest);
					global::PbMethodSerializer.Write(__val1, dest);
					ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbGem> __valss = @__t.aGem;
		if (__valss != null) {
			global::System.Collections.Generic.List<global::melrano.PbGem>.Enumerator __arr1 = __valss.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::melrano.PbGem __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoWriter.StartSubItem(__val1, dest);
					global::PbMethodSerializer.Write(__val1, dest);
					ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		// Scalars here follow the same skip-on-zero and skip-on-empty rules as in Tower and User.
		global::System.Int64 __valu = @__t.silver;
		if (__valu != default(global::System.Int64)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(__valu, dest);
		}
		global::System.Int32 @__val;
		@__val = @__t.gold;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.trophy;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.hornor;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.rankTrophy;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		@__val = @__t.level;
		if (@__val != default(global::System.Int32)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(@__val, dest);
		}
		global::System.String __valstr = @__t.name;
		if (__valstr != null && __valstr != "") {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(__valstr, dest);
		}
		global::System.Collections.Generic.List<global::melrano.PbKungfu> __vall = @__t.aKungfu;
		if (__vall != null) {
			global::System.Collections.Generic.List<global::melrano.PbKungfu>.Enumerator __arr1 = __vall.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::melrano.PbKungfu __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoWriter.StartSubItem(__val1, dest);
					global::PbMethodSerializer.Write(__val1, dest);
					ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbKungfuSoul> __valsi = @__t.aKungfuSoul;
		if (__valsi != null) {
			global::System.Collections.Generic.List<global::melrano.PbKungfuSoul>.Enumerator __arr1 = __valsi.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::melrano.PbKungfuSoul __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoWriter.StartSubItem(__val1, dest);
					global::PbMethodSerializer.Write(__val1, dest);
					ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		// Elements of teamUpgrade are written unpacked with zeros kept, as in User, but under
		// field 13 instead of 21.
		global::System.Collections.Generic.List<global::System.Int32> __valss1 = @__t.teamUpgrade;
		if (__valss1 != null) {
			global::System.Collections.Generic.List<global::System.Int32>.Enumerator __arr1 = __valss1.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::System.Int32 __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(__val1, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbAmulet> __vals1 = @__t.aAmulet;
		if (__vals1 != null) {
			global::System.Collections.Generic.List<global::melrano.PbAmulet>.Enumerator __arr1 = __vals1.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::melrano.PbAmulet __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoWriter.StartSubItem(__val1, dest);
					global::PbMethodSerializer.Write(__val1, dest);
					ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		global::System.Collections.Generic.List<global::melrano.PbStone> __vals2 = @__t.aStone;
		if (__vals2 != null) {
			global::System.Collections.Generic.List<global::melrano.PbStone>.Enumerator __arr1 = __vals2.GetEnumerator();
			try {
				while (__arr1.MoveNext()) {
					global::melrano.PbStone __val1 = __arr1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken __token = ProtoBuf.ProtoWriter.StartSubItem(__val1, dest);
					global::PbMethodSerializer.Write(__val1, dest);
					ProtoBuf.ProtoWriter.EndSubItem(__token, dest);
				}
			}
			finally {
				__arr1.Dispose();
			}
		}
		// Preserved unknown fields go last, after field 15.
		ProtoBuf.ProtoWriter.AppendExtensionData(@__t, dest);
	}
}

#pragma warning restore 1591
