/*
 * Provides static Read and Write routines for several message types, built on the low-level
 * protobuf-net ProtoReader and ProtoWriter. Each Read loops over field headers until the reader
 * reports none left, dispatches on the tag number, and creates the target object only when it
 * needs one. Each Read stores unrecognised fields as extension data on the object. Each Write
 * first rejects subclasses, then emits only non-empty scalar fields and every element of non-null
 * lists, and finally re-emits any stored extension data. List and container types nest their
 * elements as length-delimited sub-items by calling the element type's own Read or Write overload,
 * so every StartSubItem must be matched by its EndSubItem around that call.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PbMethodSerializer : TypeModel
{
	/// <summary>
	/// Merges fields from the stream into value, or into a new ClanMember when value is null. A
	/// field that appears twice overwrites the earlier one, because each case simply assigns.
	/// </summary>
	private static global::melrano.ClanMember Read(global::melrano.ClanMember value, ProtoReader source)
	{
		int tag;
		// ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
		// the loop; the switch is the loop body.
		while((tag = source.ReadFieldHeader()) > 0)
		switch(tag)
		{
			case 1: {
				// The instance is created inside each case and not before the loop. A
				// caller-supplied object is kept as it is, and a null one is replaced only on
				// first use. NoteObject registers the new object with the reader before any field
				// is assigned.
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.id = val;
				break;
			}
			case 2: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				string val = source.ReadString();
				// If ReadString yields null, the existing name is left as it was rather than
				// cleared.
				if (val != null) value.name = val;
				break;
			}
			case 3: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.trophy = val;
				break;
			}
			case 4: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.warPoint = val;
				break;
			}
			case 5: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.level = val;
				break;
			}
			case 6: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.receiveTroop = val;
				break;
			}
			case 7: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.sendTroop = val;
				break;
			}
			case 8: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				bool val = source.ReadBoolean();
				value.isNew = val;
				break;
			}
			case 9: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.position = val;
				break;
			}
			case 10: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.vip = val;
				break;
			}
			case 11: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.rankTrophy = val;
				break;
			}
			case 12: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.avatar = val;
				break;
			}
			case 13: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.curDonated = val;
				break;
			}
			// The tags jump from 13 to 23, so fields 14 to 22 reach the default branch and are
			// kept as extension data instead of being dropped.
			case 23: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.clanDonated = val;
				break;
			}
			case 24: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				string val = source.ReadString();
				if (val != null) value.kungfuClan = val;
				break;
			}
			case 25: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				// Field 25 is the only 64-bit value in ClanMember. An Int32 read here would not
				// match a 64-bit varint.
				long val = source.ReadInt64();
				value.lastAction = val;
				break;
			}
			default: {
				if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				// Keeps the raw bytes of an unknown field on the object, so a later Write can pass
				// them through unchanged with AppendExtensionData.
				source.AppendExtensionData(value);
				break;
			}
		}
		// With an empty message, for example a zero-length sub-item, no case runs. This line makes
		// sure the caller still gets an object and never null.
		if (value == null) { var newItem = new global::melrano.ClanMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
		return value;
	}
	/// <summary>
	/// Writes a CommonVector as two repeated fields in unpacked form, with one header per element.
	/// A null list writes nothing, and so does an empty list, so the two cannot be told apart after
	/// a round trip.
	/// </summary>
	private static void Write(global::melrano.CommonVector value, ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance throws here instead of being written
		// with the base layout.
		if(value.GetType() != typeof(global::melrano.CommonVector)) TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.CommonVector), value.GetType());
		var aLong = value.aLong;
		if(aLong != null) {
			foreach(var item in aLong) {
				// Each long gets its own tag-1 varint header. For example, [3, 4] becomes two
				// header plus value pairs rather than one length-prefixed block.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt64(item, dest);
			}
		}
		var aString = value.aString;
		if(aString != null) {
			foreach(var item in aString) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(item, dest);
			}
		}
		// Extension data is written after all known fields, so unknown fields end up at the end of
		// the output whatever their original position was.
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads a CommonVector, adding repeated elements to the lists. When the value already holds a
	/// list, new elements are appended after the existing ones rather than replacing them.
	/// </summary>
	private static global::melrano.CommonVector Read(global::melrano.CommonVector value, ProtoReader source)
	{
		int tag;
		while((tag = source.ReadFieldHeader()) > 0)
		switch(tag)
		{
			case 1: {
				if (value == null) { var newItem = new global::melrano.CommonVector(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				// Reuses the object's existing list when there is one. Merging two streams into
				// the same object therefore joins their elements.
				var aLong = value.aLong ?? new List<long>();
				// Accepts both encodings of field 1. In packed form, a length-delimited block is
				// read varint by varint until the sub-item is used up. In unpacked form, the first
				// value is read and TryReadFieldHeader(1) takes any directly following tag-1
				// headers. For example, three back-to-back tag-1 varints 5, 7 and 9 are all added
				// in this one pass. A tag-1 field that comes later, after other tags, enters this
				// case again.
				if(source.WireType == WireType.String)
				{
					// The token records where the packed block ends. EndSubItem needs that same
					// token to restore the outer message's limit.
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source)) aLong.Add(source.ReadInt64());
					ProtoReader.EndSubItem(token, source);
				}
				else do aLong.Add(source.ReadInt64()); while(source.TryReadFieldHeader(1)); break;
			}
			case 2: {
				if (value == null) { var newItem = new global::melrano.CommonVector(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				var aString = value.aString ?? new List<string>();
				// Strings can't be packed, so only the unpacked form is handled. Consecutive tag-2
				// headers are taken in the same loop.
				do aString.Add(source.ReadString()); while(source.TryReadFieldHeader(2));
				break;
			}
			default: {
				if (value == null) { var newItem = new global::melrano.CommonVector(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { var newItem = new global::melrano.CommonVector(); ProtoReader.NoteObject(newItem, source); value = newItem; };
		return value;
	}
	/// <summary>
	/// Writes a DefenseLog, leaving out default values. A null or empty string and a zero long
	/// produce no bytes. For example, silver = 0 writes nothing, and reading the output leaves
	/// silver at whatever the target object already held.
	/// </summary>
	private static void Write(global::melrano.DefenseLog value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(global::melrano.DefenseLog)) TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.DefenseLog), value.GetType());
		var screenname = value.screenname;
		// Null and empty are treated the same, so an empty screenname is not written and so does
		// not come back as an empty string.
		if(screenname != null && screenname != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(screenname, dest);
		}
		var silver = value.silver;
		if(silver != default(long))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt64(silver, dest);
		}
		var message = value.message;
		if(message != null && message != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(message, dest);
		}
		var time = value.time;
		if(time != default(long))
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt64(time, dest);
		}
		// Any unknown fields captured by Read are written back after fields 1 to 4.
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads a DefenseLog field by field. Fields missing from the stream keep their current values,
	/// so reading into an existing object is a partial update.
	/// </summary>
	private static global::melrano.DefenseLog Read(global::melrano.DefenseLog value, ProtoReader source)
	{
		int tag;
		while((tag = source.ReadFieldHeader()) > 0)
		switch(tag)
		{
			case 1: {
				if (value == null) { var newItem = new global::melrano.DefenseLog(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				string val = source.ReadString();
				if (val != null) value.screenname = val;
				break;
			}
			case 2: {
				if (value == null) { var newItem = new global::melrano.DefenseLog(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				long val = source.ReadInt64();
				value.silver = val;
				break;
			}
			case 3: {
				if (value == null) { var newItem = new global::melrano.DefenseLog(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				string val = source.ReadString();
				if (val != null) value.message = val;
				break;
			}
			case 4: {
				if (value == null) { var newItem = new global::melrano.DefenseLog(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				long val = source.ReadInt64();
				// time is read as a signed 64-bit varint, which matches WriteInt64 in the Write
				// method.
				value.time = val;
				break;
			}
			default: {
				if (value == null) { var newItem = new global::melrano.DefenseLog(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { var newItem = new global::melrano.DefenseLog(); ProtoReader.NoteObject(newItem, source); value = newItem; };
		return value;
	}
	/// <summary>
	/// Writes a Kingdom. The two int lists are written unpacked, one varint per element. Each
	/// member element is written as a nested length-delimited message.
	/// </summary>
	private static void Write(global::melrano.Kingdom value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(global::melrano.Kingdom)) TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.Kingdom), value.GetType());
		var point = value.point;
		if(point != null) {
			foreach(var item in point) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}
		var rank = value.rank;
		if(rank != null) {
			foreach(var item in rank) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}
		var member = value.member;
		if(member != null) {
			foreach(var item in member) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				// StartSubItem reserves space for the length prefix, and EndSubItem fills it in
				// once the nested Write is done. The two calls must stay paired around the nested
				// Write.
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				// Overload resolution picks the Write for the element's static type, so the nested
				// bytes come from that type's own layout and exact-type check.
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads a Kingdom. The int lists accept packed or unpacked input, and each member sub-item is
	/// read as a separate nested message.
	/// </summary>
	private static global::melrano.Kingdom Read(global::melrano.Kingdom value, ProtoReader source)
	{
		int tag;
		while((tag = source.ReadFieldHeader()) > 0)
		switch(tag)
		{
			case 1: {
				if (value == null) { var newItem = new global::melrano.Kingdom(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				var point = value.point ?? new List<int>();
				// Handles a packed block of int32 values, as in the long case of CommonVector.
				// Write never produces this form, but another encoder might.
				if(source.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source)) point.Add(source.ReadInt32());
					ProtoReader.EndSubItem(token, source);
				}
				else do point.Add(source.ReadInt32()); while(source.TryReadFieldHeader(1)); break;
			}
			case 2: {
				if (value == null) { var newItem = new global::melrano.Kingdom(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				// rank is handled the same way as point, under tag 2.
				var rank = value.rank ?? new List<int>();
				if(source.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source)) rank.Add(source.ReadInt32());
					ProtoReader.EndSubItem(token, source);
				}
				else do rank.Add(source.ReadInt32()); while(source.TryReadFieldHeader(2)); break;
			}
			case 3: {
				if (value == null) { var newItem = new global::melrano.Kingdom(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				var member = value.member ?? new List<global::melrano.ListKingdomMember>();
				do {
					// Each tag-3 occurrence opens its own sub-item. The inner Read stops at that
					// sub-item's end, not at the end of the Kingdom.
					SubItemToken token = ProtoReader.StartSubItem(source);
					// The null cast picks the ListKingdomMember overload and makes the inner Read
					// build a fresh object for every element.
					member.Add(Read((global::melrano.ListKingdomMember) null, source));
					ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(3));
				break;
			}
			default: {
				if (value == null) { var newItem = new global::melrano.Kingdom(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { var newItem = new global::melrano.Kingdom(); ProtoReader.NoteObject(newItem, source); value = newItem; };
		return value;
	}
	/// <summary>
	/// Writes the eleven KingdomMember fields in tag order. Any int equal to 0 and any null or
	/// empty string is skipped. A member with only userId = 7 therefore produces a single tag-1
	/// varint and nothing else.
	/// </summary>
	private static void Write(global::melrano.KingdomMember value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(global::melrano.KingdomMember)) TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.KingdomMember), value.GetType());
		var userId = value.userId;
		if(userId != default(int))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(userId, dest);
		}
		var username = value.username;
		if(username != null && username != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(username, dest);
		}
		var screenname = value.screenname;
		if(screenname != null && screenname != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(screenname, dest);
		}
		var rankTrophy = value.rankTrophy;
		if(rankTrophy != default(int))
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rankTrophy, dest);
		}
		var heroId = value.heroId;
		if(heroId != default(int))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(heroId, dest);
		}
		var point = value.point;
		if(point != default(int))
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(point, dest);
		}
		var stealPoint = value.stealPoint;
		if(stealPoint != default(int))
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(stealPoint, dest);
		}
		var rankGame = value.rankGame;
		if(rankGame != default(int))
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rankGame, dest);
		}
		var level = value.level;
		if(level != default(int))
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(level, dest);
		}
		var kingdom = value.kingdom;
		// kingdom is a string field at tag 10, between the int fields level and avatar.
		if(kingdom != null && kingdom != "") {
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(kingdom, dest);
		}
		var avatar = value.avatar;
		if(avatar != default(int))
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(avatar, dest);
		}
		// Stored unknown fields are appended after all eleven known fields.
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads a KingdomMember. Each tag overwrites one field, and tags outside 1 to 11 are kept as
	/// extension data.
	/// </summary>
	private static global::melrano.KingdomMember Read(global::melrano.KingdomMember value, ProtoReader source)
	{
		int tag;
		while((tag = source.ReadFieldHeader()) > 0)
		switch(tag)
		{
			case 1: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.userId = val;
				break;
			}
			case 2: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				string val = source.ReadString();
				// A null result leaves the current username in place.
				if (val != null) value.username = val;
				break;
			}
			case 3: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				string val = source.ReadString();
				if (val != null) value.screenname = val;
				break;
			}
			case 4: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.rankTrophy = val;
				break;
			}
			case 5: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.heroId = val;
				break;
			}
			case 6: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.point = val;
				break;
			}
			case 7: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.stealPoint = val;
				break;
			}
			case 8: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.rankGame = val;
				break;
			}
			case 9: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.level = val;
				break;
			}
			case 10: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				string val = source.ReadString();
				if (val != null) value.kingdom = val;
				break;
			}
			case 11: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				int val = source.ReadInt32();
				value.avatar = val;
				break;
			}
			default: {
				if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { var newItem = new global::melrano.KingdomMember(); ProtoReader.NoteObject(newItem, source); value = newItem; };
		return value;
	}
	/// <summary>
	/// Writes a ListActivity as a repeated tag-1 field. Each element is nested in its own
	/// length-prefixed sub-item.
	/// </summary>
	private static void Write(global::melrano.ListActivity value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(global::melrano.ListActivity)) TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.ListActivity), value.GetType());
		var aLog = value.aLog;
		if(aLog != null) {
			foreach(var item in aLog) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				// The element type's Write runs between StartSubItem and EndSubItem, so its bytes
				// are counted in that element's length prefix.
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads a ListActivity, building one element for each tag-1 sub-item. Consecutive occurrences
	/// are taken in one pass of the do-while loop.
	/// </summary>
	private static global::melrano.ListActivity Read(global::melrano.ListActivity value, ProtoReader source)
	{
		int tag;
		while((tag = source.ReadFieldHeader()) > 0)
		switch(tag)
		{
			case 1: {
				if (value == null) { var newItem = new global::melrano.ListActivity(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				var aLog = value.aLog ?? new List<global::melrano.ActivityLog>();
				do {
					SubItemToken token = ProtoReader.StartSubItem(source);
					// The null argument makes the ActivityLog Read build a new instance, so no two
					// elements share an object.
					aLog.Add(Read((global::melrano.ActivityLog) null, source));
					ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(1));
				break;
			}
			default: {
				if (value == null) { var newItem = new global::melrano.ListActivity(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { var newItem = new global::melrano.ListActivity(); ProtoReader.NoteObject(newItem, source); value = newItem; };
		return value;
	}
	/// <summary>
	/// Writes ListBonusProto. The title at tag 1 is skipped when null or empty, and each bonus
	/// element is nested under tag 2.
	/// </summary>
	private static void Write(global::melrano.ListBonusProto value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(global::melrano.ListBonusProto)) TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.ListBonusProto), value.GetType());
		var title = value.title;
		if(title != null && title != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(title, dest);
		}
		var aBonus = value.aBonus;
		if(aBonus != null) {
			foreach(var item in aBonus) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				// Calls the BonusProto overload, picked by the list's element type.
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads a ListBonusProto. A title that appears twice overwrites the first one, while bonus
	/// elements are added one by one.
	/// </summary>
	private static global::melrano.ListBonusProto Read(global::melrano.ListBonusProto value, ProtoReader source)
	{
		int tag;
		while((tag = source.ReadFieldHeader()) > 0)
		switch(tag)
		{
			case 1: {
				if (value == null) { var newItem = new global::melrano.ListBonusProto(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				string val = source.ReadString();
				if (val != null) value.title = val;
				break;
			}
			case 2: {
				if (value == null) { var newItem = new global::melrano.ListBonusProto(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				var aBonus = value.aBonus ?? new List<global::melrano.BonusProto>();
				do {
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Every element gets its own sub-item token. A token must not be reused across
					// loop passes.
					aBonus.Add(Read((global::melrano.BonusProto) null, source));
					ProtoReader.EndSubItem(token, source);
				} while(source.TryReadFieldHeader(2));
				break;
			}
			default: {
				if (value == null) { var newItem = new global::melrano.ListBonusProto(); ProtoReader.NoteObject(newItem, source); value = newItem; };
				source.AppendExtensionData(value);
				break;
			}
		}
		if (value == null) { var newItem = new global::melrano.ListBonusProto(); ProtoReader.NoteObject(newItem, source); value = newItem; };
		return value;
	}
	/// <summary>
	/// Writes a ListCommonVector by nesting each CommonVector under tag 1. The nested bytes come
	/// from the CommonVector Write earlier in this class.
	/// </summary>
	private static void Write(global::melrano.ListCommonVector value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(global::melrano.ListCommonVector)) TypeModel.ThrowUnexpectedSubtype(typeof(global::melrano.ListCommonVector), value.GetType());
		var aVector = value.aVector;
		if(aVector != null) {
			foreach(var item in aVector) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				// The CommonVector Write repeats the exact-type check for each element, so a
				// derived element throws even when the outer object is valid.
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Extension data for the outer list comes after all nested vectors.
		ProtoWriter.AppendExtensionData(value, dest);
	}
}
