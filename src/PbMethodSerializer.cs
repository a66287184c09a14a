/*
 * Converts the melrano message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, with one Write and one Read overload per type, chosen at compile
 * time by the argument's static type. A static constructor numbers each known type by its position
 * in one array and keeps those numbers in knownTypes. Each Write emits only fields that differ
 * from their default, wraps nested messages in StartSubItem and EndSubItem, and ends by
 * re-emitting stored extension data. Each Read loops over field headers, creates the object when
 * it first needs it, and stores unknown fields as extension data so a later Write sends them out
 * again. Nested messages and lists call the overload for their element type, so Write and Read
 * recurse through the message tree.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PbMethodSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps each type to its position in the static constructor's array; the dictionary is created
    /// with the array's length as its capacity.
    /// </summary>
    static readonly Dictionary<Type, int> knownTypes;

    /// <summary>
    /// Fills knownTypes with each type at the index of its case in Serialize and Deserialize.
    /// </summary>
    static PbMethodSerializer()
    {
        // The order of this array fixes each type's number: the first entry gets 0, the next gets
        // 1, and so on, so inserting a type in the middle shifts the number of every type after
        // it. If a type were listed twice, Dictionary.Add would throw inside the static
        // constructor, and the class would become unusable.
        Type[] types =
        {
            typeof(melrano.Action), typeof(melrano.ActivityLog), typeof(melrano.BigListCommonVector), typeof(melrano.BonusProto),
            typeof(melrano.ChatHistory), typeof(melrano.ChatMsg), typeof(melrano.Citadel), typeof(melrano.CitadelConfig),
            typeof(melrano.ClanInfor), typeof(melrano.ClanList), typeof(melrano.ClanMember), typeof(melrano.CommonVector),
            typeof(melrano.DefenseLog), typeof(melrano.Kingdom), typeof(melrano.KingdomMember), typeof(melrano.ListActivity),
            typeof(melrano.ListBonusProto), typeof(melrano.ListCommonVector), typeof(melrano.ListKingdomMember), typeof(melrano.ListMail),
            typeof(melrano.ListMsg), typeof(melrano.ListPbHero), typeof(melrano.ListPbScroll), typeof(melrano.ListTopBattle),
            typeof(melrano.ListTopUser), typeof(melrano.ListTower), typeof(melrano.ListUser), typeof(melrano.ListUserData),
            typeof(melrano.Login), typeof(melrano.Mail), typeof(melrano.MsgLog), typeof(melrano.PbAmulet),
            typeof(melrano.PbAtkInfor), typeof(melrano.PbAttack), typeof(melrano.PbBattleHero), typeof(melrano.PbBattleInfo),
            typeof(melrano.PbBattlePrepare), typeof(melrano.PbBattleReplay), typeof(melrano.PbBattleResult), typeof(melrano.PbBattleVerify),
            typeof(melrano.PbBraveTrial), typeof(melrano.PbGameAward), typeof(melrano.PbGem), typeof(melrano.PbHero),
            typeof(melrano.PbHeroAttack), typeof(melrano.PbHorse), typeof(melrano.PbIdentifySlot), typeof(melrano.PbInput),
            typeof(melrano.PbItem), typeof(melrano.PbKungfu), typeof(melrano.PbKungfuSoul), typeof(melrano.PbListBattleInfo),
            typeof(melrano.PbListTopUser), typeof(melrano.PbMyTrialTeam), typeof(melrano.PbNewHero), typeof(melrano.PbScroll),
            typeof(melrano.PbSlot), typeof(melrano.PbStage), typeof(melrano.PbStone), typeof(melrano.PbStoneSoul),
            typeof(melrano.PbTopUserInfo), typeof(melrano.PbTopUsers), typeof(melrano.RequestData), typeof(melrano.ResponseData),
            typeof(melrano.TopBattle), typeof(melrano.Tower), typeof(melrano.User), typeof(melrano.UserData)
        };
        knownTypes = new Dictionary<Type, int>(types.Length);
        // The key runs from 0 to Length - 1. For example, melrano.Action gets 0,
        // melrano.ActivityLog gets 1, and melrano.UserData gets the last index.
        for (int key = 0; key < types.Length; key++)
            knownTypes.Add(types[key], key);
    }

    /// <summary>
    /// Writes Action as field 1 (varint) and field 2 (length-delimited), then appends any unknown
    /// fields that were kept from an earlier Read. A field holding its default value is not
    /// written, so a reader sees it as absent.
    /// </summary>
    private static void Write(melrano.Action obj, ProtoWriter writer)
    {
        // Only the exact type is written: if obj is an instance of a derived type,
        // ThrowUnexpectedSubtype throws before any field is written. obj must be non-null, because
        // GetType is called on it.
        if (obj.GetType() != typeof(melrano.Action))  ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.Action), obj.GetType());
        /* optional */ { /* melrano.Action.actionId */
            int value = obj.actionId;
            // Zero is the protobuf default and is skipped. Worked example: an actionId of 150
            // becomes header byte (1 << 3) | 0 = 0x08, followed by the varint bytes 0x96 0x01.
            if (value != 0)
            {
                // A header packs the field number shifted left three bits, with the wire type in
                // the low three bits.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.Action.data */
            byte[] bytes = obj.data;
            // Only null skips the field. An empty array is not null, so it is still written as
            // header (2 << 3) | 2 = 0x12 followed by a length of zero.
            if (bytes != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes(bytes, writer);
            }
        }ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item. A non-null obj has the incoming fields merged into it; a null obj makes the method
    /// build a new instance.
    /// </summary>
    private static melrano.Action Read(melrano.Action obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch(field)
            {
                case 1:
                    // The instance is created on the first field and registered with the reader
                    // through NoteObject. Every case repeats this check because any field number
                    // may come first.
                    if(obj == null) { melrano.Action created = new melrano.Action(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // If field 1 appears more than once, each read overwrites the last, so the
                    // final occurrence wins.
                    int actionId = reader.ReadInt32();
                    obj.actionId = actionId;
                    continue;
                case 2:
                    if(obj == null) { melrano.Action created = new melrano.Action(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // AppendBytes receives the current obj.data, so when field 2 arrives twice in
                    // one message, the second payload is added after the first instead of
                    // replacing it.
                    byte[] data = ProtoBuf.ProtoReader.AppendBytes(obj.data, reader);
                    if(data != null) obj.data = data;
                    continue;
                default:
                    // An unknown field number is kept in obj's extension data rather than dropped.
                    // Write's AppendExtensionData later emits it again, so those fields survive a
                    // round trip.
                    if(obj == null) { melrano.Action created = new melrano.Action(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        // A message with zero fields never enters the switch, so this line still returns a new,
        // registered instance instead of null.
        if(obj == null) { melrano.Action created = new melrano.Action(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes fields 1 to 16 in ascending order. Strings are skipped when null or empty, bools are
    /// written only when true, and the hero list gets one header per element.
    /// </summary>
    private static void Write(melrano.ActivityLog obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(melrano.ActivityLog))  ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ActivityLog), obj.GetType());
        /* optional */ { /* melrano.ActivityLog.id */
            int value = obj.id;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.oppId */
            int value = obj.oppId;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.oppName */
            String text = obj.oppName;
            // An empty string is treated as absent, just like null, so a reader leaves this field
            // at whatever the constructor sets.
            if (text != null && text != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.clanName */
            String text = obj.clanName;
            if (text != null && text != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        /* repeated */ { /* melrano.ActivityLog.hero */
			// Each element gets its own field-5 header, which is the unpacked form. For example,
			// hero [3, 5] becomes 0x28 0x03 0x28 0x05, where 0x28 is (5 << 3) | 0. Zero elements
			// are still written, unlike the optional int fields. A null or empty list writes
			// nothing.
			List<int> heroes = obj.hero; if (heroes != null) { List<int>.Enumerator heroEnum = heroes.GetEnumerator();
                while (heroEnum.MoveNext()) {
                int hero = heroEnum.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(hero, writer);
                }
            }
        }
        /* optional */ { /* melrano.ActivityLog.trophy */
            int value = obj.trophy;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.silver */
            int value = obj.silver;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.hornor */
            int value = obj.hornor;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.revenge */
            int value = obj.revenge;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.type */
            int value = obj.type;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.time */
            // time is written as a 64-bit varint, so values outside the int range are kept intact.
            long value = obj.time;
            if (value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.replay */
            bool value = obj.replay;
            // false is the default and is skipped; true is written as the varint 1.
            if (value)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.aevent */
            int value = obj.aevent;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.isWin */
            bool value = obj.isWin;
            if (value)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.wanted */
            int value = obj.wanted;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ActivityLog.wantedgold */
            int value = obj.wantedgold;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors Write's numbering: case n reads the field that Write emits with number n, so
    /// renumbering a field on one side needs the same change on the other.
    /// </summary>
    private static melrano.ActivityLog Read(melrano.ActivityLog obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch(field)
            {
                case 1:
                    // Each case below repeats the lazy creation, because the loop cannot know
                    // which field number arrives first.
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int id = reader.ReadInt32();
                    obj.id = id;
                    continue;
                case 2:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int oppId = reader.ReadInt32();
                    obj.oppId = oppId;
                    continue;
                case 3:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    String oppName = reader.ReadString();
                    // The null check means a null result leaves any earlier oppName in place.
                    if(oppName != null) obj.oppName = oppName;
                    continue;
                case 4:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    String clanName = reader.ReadString();
                    if(clanName != null) obj.clanName = clanName;
                    continue;
                case 5:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // New values are added after any that obj.hero already holds; a fresh list is
                    // made when that field is null.
                    List<int> heroes = obj.hero; if(heroes == null) { heroes = new List<int>(); }
                    // Both encodings are accepted. A wire type other than String means unpacked:
                    // the first value is read, then TryReadFieldHeader takes further headers only
                    // while they carry the same field number. So the run 0x28 0x03 0x28 0x05
                    // yields 3 and then 5 in one pass.
                    if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							heroes.Add(reader.ReadInt32()); }
						while (reader.TryReadFieldHeader(fieldNumber));
                        // This break leaves only the switch; the enclosing while loop then reads
                        // the next header, which has the same effect as continue in the other
                        // cases.
                        break;
					}
					// A String wire type means packed: one length-delimited block of varints, such
					// as 0x2A 0x02 0x03 0x05 for [3, 5]. StartSubItem limits the reads to that
					// length.
					SubItemToken heroToken = ProtoReader.StartSubItem(reader);
                    // HasSubValue stays true while bytes remain inside the block, so a block of
                    // length 0 adds no values.
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
							heroes.Add(reader.ReadInt32());
						}
					// EndSubItem must be paired with StartSubItem to return the reader to the
					// outer message before the next header is read.
					ProtoReader.EndSubItem(heroToken, reader);
                    break;
                case 6:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int trophy = reader.ReadInt32();
                    obj.trophy = trophy;
                    continue;
                case 7:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int silver = reader.ReadInt32();
                    obj.silver = silver;
                    continue;
                case 8:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int hornor = reader.ReadInt32();
                    obj.hornor = hornor;
                    continue;
                case 9:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int revenge = reader.ReadInt32();
                    obj.revenge = revenge;
                    continue;
                case 10:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int type = reader.ReadInt32();
                    obj.type = type;
                    continue;
                case 11:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // ReadInt64 matches the WriteInt64 used for field 11, so a 64-bit time is not
                    // truncated.
                    long time = reader.ReadInt64();
                    obj.time = time;
                    continue;
                case 12:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // ReadBoolean reads the varint written by WriteBoolean for field 12.
                    bool replay = reader.ReadBoolean();
                    obj.replay = replay;
                    continue;
                case 13:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int aevent = reader.ReadInt32();
                    obj.aevent = aevent;
                    continue;
                case 14:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    bool isWin = reader.ReadBoolean();
                    obj.isWin = isWin;
                    continue;
                case 15:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int wanted = reader.ReadInt32();
                    obj.wanted = wanted;
                    continue;
                case 16:
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int wantedgold = reader.ReadInt32();
                    obj.wantedgold = wantedgold;
                    continue;
                default:
                    // Fields above 16, or any number this switch lacks, are kept as extension data
                    // on the ActivityLog.
                    if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        // An empty ActivityLog message still yields a registered instance.
        if(obj == null) { melrano.ActivityLog created = new melrano.ActivityLog(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes each element of bigVector as a length-delimited field 1 whose body comes from the
    /// ListCommonVector overload of Write.
    /// </summary>
    private static void Write(melrano.BigListCommonVector obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(melrano.BigListCommonVector))  ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.BigListCommonVector), obj.GetType());
        /* repeated */ { /* melrano.BigListCommonVector.bigVector */
			List<melrano.ListCommonVector> vectors = obj.bigVector; if (vectors != null) { List<melrano.ListCommonVector>.Enumerator vectorEnum = vectors.GetEnumerator();
                while (vectorEnum.MoveNext()) {
                var vector = vectorEnum.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // The token from StartSubItem must go to the matching EndSubItem, which
                    // completes the length prefix for the bytes written between them. Each element
                    // must be non-null, because the nested Write calls GetType on it.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(vector, writer); Write(vector, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Rebuilds bigVector from every field-1 entry. Other field numbers go to extension data.
    /// </summary>
    private static melrano.BigListCommonVector Read(melrano.BigListCommonVector obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch(field)
            {
                case 1:
                    if(obj == null) { melrano.BigListCommonVector created = new melrano.BigListCommonVector(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // Elements are added after any already in obj.bigVector; a fresh list is made
                    // when that field is null.
                    List<melrano.ListCommonVector> vectors = obj.bigVector; if(vectors == null) { vectors = new List<melrano.ListCommonVector>(); }
					{
						// The field number is saved so that TryReadFieldHeader keeps consuming
						// only consecutive field-1 entries. A different field ends the run, and
						// its header is left for the outer loop.
						int fieldNumber = reader.FieldNumber;
						do {
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// The typed null selects the ListCommonVector overload and asks it for
							// a new instance for each element, so two elements are never merged
							// into one.
							melrano.ListCommonVector vector = Read((melrano.ListCommonVector)null, reader);
							ProtoReader.EndSubItem(token, reader);
							vectors.Add(vector); }
						while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                default:
                    if(obj == null) { melrano.BigListCommonVector created = new melrano.BigListCommonVector(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        if(obj == null) { melrano.BigListCommonVector created = new melrano.BigListCommonVector(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes title as field 1 and each aDetail value as field 2. Both are skipped when null, and
    /// title is also skipped when empty.
    /// </summary>
    private static void Write(melrano.BonusProto obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(melrano.BonusProto))  ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.BonusProto), obj.GetType());
        /* optional */ { /* melrano.BonusProto.title */
            String text = obj.title;
            if (text != null && text != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        /* repeated */ { /* melrano.BonusProto.aDetail */
			// Each Int64 gets its own header 0x10, which is (2 << 3) | 0. This is the unpacked
			// form; Read also accepts the packed one.
			List<Int64> details = obj.aDetail; if (details != null) { List<Int64>.Enumerator detailEnum = details.GetEnumerator();
                while (detailEnum.MoveNext()) {
                long detail = detailEnum.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt64(detail, writer);
                }
            }
        }ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads title and aDetail. Repeated title fields overwrite each other, while aDetail values
    /// accumulate.
    /// </summary>
    private static melrano.BonusProto Read(melrano.BonusProto obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch(field)
            {
                case 1:
                    if(obj == null) { melrano.BonusProto created = new melrano.BonusProto(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    String title = reader.ReadString();
                    if(title != null) obj.title = title;
                    continue;
                case 2:
                    if(obj == null) { melrano.BonusProto created = new melrano.BonusProto(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    List<Int64> details = obj.aDetail; if(details == null) { details = new List<Int64>(); }
                    // Unpacked values are read one header at a time while the field number stays
                    // 2; a length-delimited field 2 is read as a packed block of 64-bit varints
                    // instead.
                    if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							details.Add(reader.ReadInt64()); }
						while (reader.TryReadFieldHeader(fieldNumber));
                        break;
					}
					SubItemToken detailToken = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
							// ReadInt64 matches the WriteInt64 in Write, so values beyond the int
							// range are kept.
							details.Add(reader.ReadInt64());
						}
					ProtoReader.EndSubItem(detailToken, reader);
                    break;
                default:
                    if(obj == null) { melrano.BonusProto created = new melrano.BonusProto(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        if(obj == null) { melrano.BonusProto created = new melrano.BonusProto(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes the chat list as repeated nested messages under field 1, then number as field 2 when
    /// it is non-zero.
    /// </summary>
    private static void Write(melrano.ChatHistory obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(melrano.ChatHistory))  ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ChatHistory), obj.GetType());
        /* repeated */ { /* melrano.ChatHistory.aChat */
			List<melrano.ChatMsg> chats = obj.aChat; if (chats != null) { List<melrano.ChatMsg>.Enumerator chatEnum = chats.GetEnumerator();
                while (chatEnum.MoveNext()) {
                var chat = chatEnum.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // Each ChatMsg body is written by the ChatMsg overload below inside its own
                    // length prefix, and each element must be non-null.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(chat, writer); Write(chat, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        /* optional */ { /* melrano.ChatHistory.number */
            int value = obj.number;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the chat list and number. Chat entries accumulate across consecutive field-1 headers.
    /// </summary>
    private static melrano.ChatHistory Read(melrano.ChatHistory obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch(field)
            {
                case 1:
                    if(obj == null) { melrano.ChatHistory created = new melrano.ChatHistory(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    List<melrano.ChatMsg> chats = obj.aChat; if(chats == null) { chats = new List<melrano.ChatMsg>(); }
					{
						int fieldNumber = reader.FieldNumber;
						do {
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// A typed null is passed, so each chat entry becomes a new ChatMsg
							// rather than being merged into an earlier one.
							melrano.ChatMsg chat = Read((melrano.ChatMsg)null, reader);
							ProtoReader.EndSubItem(token, reader);
							chats.Add(chat); }
						while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                case 2:
                    if(obj == null) { melrano.ChatHistory created = new melrano.ChatHistory(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int number = reader.ReadInt32();
                    // A later field 2 overwrites an earlier one.
                    obj.number = number;
                    continue;
                default:
                    if(obj == null) { melrano.ChatHistory created = new melrano.ChatHistory(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        if(obj == null) { melrano.ChatHistory created = new melrano.ChatHistory(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes ChatMsg fields 1 to 10: scalars when non-zero, strings when non-empty, removeIds one
    /// element at a time, and info as a nested message.
    /// </summary>
    private static void Write(melrano.ChatMsg obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(melrano.ChatMsg))  ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ChatMsg), obj.GetType());
        /* optional */ { /* melrano.ChatMsg.reqTime */
            // reqTime is written as a 64-bit varint under header 0x08.
            long value = obj.reqTime;
            if (value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        /* optional */ { /* melrano.ChatMsg.userId */
            int value = obj.userId;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ChatMsg.screenName */
            String text = obj.screenName;
            if (text != null && text != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        /* optional */ { /* melrano.ChatMsg.message */
            String text = obj.message;
            if (text != null && text != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        /* optional */ { /* melrano.ChatMsg.type */
            int value = obj.type;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ChatMsg.clanIcon */
            int value = obj.clanIcon;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ChatMsg.msgId */
            int value = obj.msgId;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* optional */ { /* melrano.ChatMsg.avatar */
            int value = obj.avatar;
            if (value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        /* repeated */ { /* melrano.ChatMsg.removeIds */
			// Each removeIds element gets header 0x48, which is (9 << 3) | 0, followed by its
			// varint.
			List<int> removeIds = obj.removeIds; if (removeIds != null) { List<int>.Enumerator removeEnum = removeIds.GetEnumerator();
                while (removeEnum.MoveNext()) {
                int removeId = removeEnum.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(removeId, writer);
                }
            }
        }
        /* optional */ { /* melrano.ChatMsg.info */
            // info is written only when non-null, as field 10 with header 0x52, which is (10 << 3)
            // | 2, followed by a length and the CommonVector body.
            melrano.CommonVector info = obj.info;
            if (info != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                Write(info, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ChatMsg fields in any order. Scalars take the last value seen, removeIds accumulates,
    /// and info merges.
    /// </summary>
    private static melrano.ChatMsg Read(melrano.ChatMsg obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
            switch(field)
            {
                case 1:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    long reqTime = reader.ReadInt64();
                    obj.reqTime = reqTime;
                    continue;
                case 2:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int userId = reader.ReadInt32();
                    obj.userId = userId;
                    continue;
                case 3:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    String screenName = reader.ReadString();
                    if(screenName != null) obj.screenName = screenName;
                    continue;
                case 4:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    String message = reader.ReadString();
                    if(message != null) obj.message = message;
                    continue;
                case 5:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int type = reader.ReadInt32();
                    obj.type = type;
                    continue;
                case 6:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int clanIcon = reader.ReadInt32();
                    obj.clanIcon = clanIcon;
                    continue;
                case 7:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int msgId = reader.ReadInt32();
                    obj.msgId = msgId;
                    continue;
                case 8:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    int avatar = reader.ReadInt32();
                    obj.avatar = avatar;
                    continue;
                case 9:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    List<int> removeIds = obj.removeIds; if(removeIds == null) { removeIds = new List<int>(); }
                    // Accepts both the unpacked form, one 0x48 header per value, and the packed
                    // form, a single 0x4A block.
                    if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							removeIds.Add(reader.ReadInt32()); }
						while (reader.TryReadFieldHeader(fieldNumber));
                        break;
					}
					SubItemToken removeToken = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
							removeIds.Add(reader.ReadInt32());
						}
					ProtoReader.EndSubItem(removeToken, reader);
                    // As with the other list cases, this break ends only the switch, and the loop
                    // reads the next header.
                    break;
                case 10:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    // The existing obj.info is passed to Read, so a second field 10 in the same
                    // message is merged into the same CommonVector instead of replacing it. When
                    // obj.info is null, the overload receives null, just as for a new element.
                    melrano.CommonVector info = obj.info;
                    // The sub-item token confines the nested Read to this field's length, so the
                    // CommonVector's fields cannot run into the ChatMsg's own fields.
                    SubItemToken infoToken = ProtoReader.StartSubItem(reader);
                    info = Read(info, reader);
                    ProtoReader.EndSubItem(infoToken, reader);
                    // The null check leaves obj.info unchanged if the nested Read returns null.
                    if(info != null) obj.info = info;
                    continue;
                default:
                    if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        // A ChatMsg with no fields still comes back as a new, registered instance.
        if(obj == null) { melrano.ChatMsg created = new melrano.ChatMsg(); ProtoBuf.ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }

}
