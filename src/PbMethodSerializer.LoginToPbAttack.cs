/*
 * Protocol-buffer encode and decode routines for several message types (Login, Mail, MsgLog,
 * PbAmulet, PbAtkInfor and PbAttack), written directly against protobuf-net's ProtoReader and
 * ProtoWriter. Each Read overload loops over field headers and switches on the field number. It
 * creates its target object lazily when the first field arrives, and it keeps unrecognised fields
 * as extension data. Each Write overload checks for the exact runtime type, writes the known
 * fields in ascending field-number order while skipping default values, and then appends the
 * preserved extension data so unknown fields survive a read/write round trip. Repeated integer
 * fields are written unpacked but read in either packed or unpacked form, and Login's nested User
 * and PbHero values are decoded through other Read overloads of this same partial class.
 */
#pragma warning disable CS1591, CS0612, CS3021
public sealed partial class PbMethodSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges one Login from the reader into obj, or into a new instance when obj is null, and
    /// returns that instance. Callers can pass an existing object so that fields arriving in later
    /// messages update it instead of replacing it.
    /// </summary>
    private static global::melrano.Login Read(global::melrano.Login obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns the next field number, or zero at the end of the input or the
        // current sub-item, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The target is created on the first field of any kind and registered with the
                    // reader through NoteObject. An input with no fields therefore reaches the
                    // fallback after the loop instead.
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    string session = reader.ReadString();
                    // A null result leaves the existing session untouched instead of overwriting
                    // it with null.
                    if (session != null)
                    {
                        obj.session = session;
                    }
                    break;
                case 2:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    // The current user is handed to the nested Read so that a user spread across
                    // several field-2 occurrences is merged into one object rather than rebuilt
                    // each time.
                    global::melrano.User subObject = obj.user;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. It must be paired with EndSubItem using the same token, or the outer
                    // loop would resume at the wrong position.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::melrano.User user = PbMethodSerializer.Read(subObject, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    subObject = user;
                    // A null result from the nested read leaves the existing user in place.
                    if (subObject != null) {obj.user = subObject;}
                    break;
                }
                case 3:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    // New values are appended to whatever list the object already holds, so
                    // repeated reads accumulate ids rather than replacing them.
                    System.Collections.Generic.List<int> heroIds = obj.aHeroId;
                    if (heroIds == null) {heroIds = new System.Collections.Generic.List<int>();}
                    // A length-delimited wire type means the packed form, a single block of
                    // back-to-back varints. For ids 1, 2 and 300 the block length is 4, because
                    // 300 needs two varint bytes. Any other wire type means one varint per field
                    // header.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true while bytes remain inside the packed block, so an
                        // empty block adds nothing.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            heroIds.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // In the unpacked form the current header was already consumed by the
                        // outer loop, hence the do-while. TryReadFieldHeader consumes the next
                        // header only when it carries this same field number. Any other header is
                        // left for the outer switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            heroIds.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 4:
                {
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader); }
                    // Strings cannot be packed in protocol buffers, so only the
                    // one-header-per-element form is handled here, and each occurrence appends one
                    // entry.
                    System.Collections.Generic.List<string> msgs = obj.aMsg;
                    if (msgs == null) { msgs = new System.Collections.Generic.List<string>(); }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // ReadString is added without a null check, unlike the single-string
                        // fields above.
                        msgs.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 5:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    // Heroes are appended to any list the object already holds.
                    System.Collections.Generic.List<global::melrano.PbHero> heroes = obj.aHero;
                    if (heroes == null) {heroes = new System.Collections.Generic.List<global::melrano.PbHero>();}
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing default (null) makes each element a fresh PbHero rather than a
                        // merge into an earlier one, so every field-5 occurrence yields its own
                        // list entry.
                        global::melrano.PbHero hero = PbMethodSerializer.Read(default(global::melrano.PbHero), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        heroes.Add(hero);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    // Fields with unknown numbers are copied into the object's extension storage
                    // instead of being dropped, so a later Write can emit them again.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // With an empty input the loop never runs, and this line still produces a registered,
        // empty Login. The method therefore never returns null.
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
        return obj;
    }
    /// <summary>
    /// Encodes a Mail as fields 1 to 7. Zero numbers, false, null or empty strings and null lists
    /// are left out entirely.
    /// </summary>
    private static void Write(global::melrano.Mail obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only an exact Mail is accepted. A derived type is rejected through
        // ThrowUnexpectedSubtype, because these fields would not describe the subtype's extra
        // data.
        if (obj.GetType() != typeof(global::melrano.Mail)) ThrowUnexpectedSubtype(typeof(global::melrano.Mail), obj.GetType());
        int id = obj.id;
        // A zero id writes nothing. On reading, an absent field leaves the target's current value,
        // so zero and "not sent" look the same to the reader.
        if ((id != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(id, writer); }
        string title = obj.title;
        // Null and empty titles are both skipped, so an empty title decodes as whatever the target
        // already held.
        if (title != null && !("" == title))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(title, writer);
        }
        string message = obj.message;
        if ((null != message) && ("" != message))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(message, writer);
        }
        System.Collections.Generic.List<int> bonus = obj.bonus;
        // Elements are written unpacked, each with its own field-4 header. For bonus values 5 and
        // 7 the output is tag byte 32 ((4 << 3) | 0), then 5, then 32, then 7. An empty list
        // writes nothing. The Mail reader accepts this form as well as the packed one.
        if (bonus != null) { foreach (int val in bonus) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        bool msgType = obj.msgType;
        // A false msgType is omitted, and true is written as varint 1.
        if (msgType)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(msgType, writer);
        }
        int receive = obj.receive;
        // A negative receive is still written, as protocol buffers encode a negative int32 as a
        // sign-extended ten-byte varint.
        if ((receive != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(receive, writer); }
        long time = obj.time;
        // time is a 64-bit varint. Only exactly zero is skipped.
        if ((time != 0L)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt64(time, writer); }
        // Preserved unknown fields are appended after the known ones, which keeps them through a
        // decode/encode round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a Mail, merging into obj when it is non-null. Its field numbers mirror the Write
    /// above, so the two must be changed together.
    /// </summary>
    private static global::melrano.Mail Read(global::melrano.Mail obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    // Scalar fields are overwritten unconditionally, so if a field number repeats,
                    // the last occurrence wins.
                    int id = reader.ReadInt32();
                    obj.id = id;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    string title = reader.ReadString();
                    // A null read result keeps the existing title.
                    if (null != title)
                    {
                        obj.title = title;
                    }
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    string message = reader.ReadString();
                    // Same null guard as the title: a null result keeps the current message.
                    if (null != message)
                    {
                        obj.message = message;
                    }
                    break;
                case 4:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    // Bonus values are appended to the existing list rather than replacing it, so
                    // reading into a Mail that already has bonuses extends them.
                    System.Collections.Generic.List<int> bonus = obj.bonus;
                    if (bonus == null) {bonus = new System.Collections.Generic.List<int>();}
                    // Packed and unpacked encodings are both accepted here, even though the Write
                    // above only produces the unpacked form.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            bonus.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // The field number is captured so that only consecutive field-4 headers
                        // continue this loop. A different header falls back to the outer switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            bonus.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 5:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    // Any non-zero varint reads as true under the protocol-buffer boolean rules.
                    bool msgType = reader.ReadBoolean();
                    obj.msgType = msgType;
                    break;
                case 6:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    int receive = reader.ReadInt32();
                    obj.receive = receive;
                    break;
                case 7:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    // time is read as a 64-bit value to match the WriteInt64 in the Mail writer.
                    long time = reader.ReadInt64();
                    obj.time = time;
                    break;
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    // Unknown field numbers are kept as extension data for the Mail writer to
                    // re-emit.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Guarantees a non-null Mail even when the input held no fields at all.
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
        return obj;
    }
    /// <summary>
    /// Encodes a MsgLog as three fields: id (1), message (2) and time (3). Default values are
    /// omitted, as in the other writers.
    /// </summary>
    private static void Write(global::melrano.MsgLog obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check. A subclass of MsgLog is refused rather than written as its base.
        if (obj.GetType() != typeof(global::melrano.MsgLog)) ThrowUnexpectedSubtype(typeof(global::melrano.MsgLog), obj.GetType());
        int id = obj.id;
        if ((id != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(id, writer); }
        string message = obj.message;
        // Null and empty messages are both left out of the output.
        if (null != message && "" != message)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(message, writer);
        }
        long time = obj.time;
        // Zero time is omitted. Any other value, including a negative one, is written as a 64-bit
        // varint.
        if ((time != 0L)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt64(time, writer); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a MsgLog. Field numbers 1 to 3 must stay in step with the MsgLog writer.
    /// </summary>
    private static global::melrano.MsgLog Read(global::melrano.MsgLog obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
                    int id = reader.ReadInt32();
                    // A repeated id field simply overwrites, so the last value read is kept.
                    obj.id = id;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
                    string message = reader.ReadString();
                    // A null string from the reader leaves the existing message unchanged.
                    if (null != message)
                    {
                        obj.message = message;
                    }
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
                    long time = reader.ReadInt64();
                    obj.time = time;
                    break;
                default:
                    // Unrecognised fields are preserved rather than skipped.
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Empty input still yields a new, registered MsgLog, so callers never receive null.
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
        return obj;
    }
    /// <summary>
    /// Encodes a PbAmulet as id, amuletId, heroId, the repeated point list and level, in field
    /// order 1 to 5. Zeros and a null list are skipped.
    /// </summary>
    private static void Write(global::melrano.PbAmulet obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Refuses any runtime type other than exactly PbAmulet.
        if (obj.GetType() != typeof(global::melrano.PbAmulet)) ThrowUnexpectedSubtype(typeof(global::melrano.PbAmulet), obj.GetType());
        int id = obj.id;
        if ((id != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(id, writer); }
        int amuletId = obj.amuletId;
        if ((amuletId != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(amuletId, writer); }
        int heroId = obj.heroId;
        if ((heroId != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(heroId, writer); }
        System.Collections.Generic.List<int> point = obj.point;
        // Each point value gets its own field-4 header. An empty or null list contributes no
        // bytes, and the reader then leaves the target's list as it was.
        if (point != null) { foreach (int val in point) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        int level = obj.level;
        // A zero level is not written and reads back as the target's existing level.
        if ((level != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(level, writer); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a PbAmulet, merging into obj if one is supplied. Scalars are overwritten and points
    /// are appended.
    /// </summary>
    private static global::melrano.PbAmulet Read(global::melrano.PbAmulet obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    int id = reader.ReadInt32();
                    obj.id = id;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    int amuletId = reader.ReadInt32();
                    obj.amuletId = amuletId;
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    int heroId = reader.ReadInt32();
                    obj.heroId = heroId;
                    break;
                case 4:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    // Points accumulate onto any list already present on the object instead of
                    // replacing it.
                    System.Collections.Generic.List<int> point = obj.point;
                    if (point == null) {point = new System.Collections.Generic.List<int>();}
                    // Both the packed block form and the one-value-per-header form are read, so
                    // input from either style of writer decodes to the same values.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            point.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // The do-while handles the value whose header was already read, then keeps
                        // taking values while the next header is also field 4.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            point.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 5:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    int level = reader.ReadInt32();
                    obj.level = level;
                    break;
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    // Unknown field numbers go into the amulet's extension data.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Guarantees a non-null result on empty input.
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
        return obj;
    }
    /// <summary>
    /// Encodes a PbAtkInfor with seven int fields (1 to 7) followed by the repeated newEffect list
    /// as field 8. Each zero int is omitted.
    /// </summary>
    private static void Write(global::melrano.PbAtkInfor obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check, as in the other writers.
        if (obj.GetType() != typeof(global::melrano.PbAtkInfor)) ThrowUnexpectedSubtype(typeof(global::melrano.PbAtkInfor), obj.GetType());
        int pos = obj.pos;
        if ((pos != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(pos, writer); }
        int atkType = obj.atkType;
        if ((atkType != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(atkType, writer); }
        int effectType = obj.effectType;
        if ((effectType != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(effectType, writer); }
        int hp = obj.hp;
        // hp and effectHp are plain int32 varints, so negative values are written in the ten-byte
        // sign-extended form rather than being skipped.
        if ((hp != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(hp, writer); }
        int effectHp = obj.effectHp;
        if ((effectHp != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(effectHp, writer); }
        int anger = obj.anger;
        if ((anger != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(anger, writer); }
        int changePos = obj.changePos;
        if ((changePos != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(changePos, writer); }
        System.Collections.Generic.List<int> newEffect = obj.newEffect;
        // newEffect is written unpacked, one field-8 header per value. For values 2 and 3 the
        // output is tag 64 ((8 << 3) | 0), 2, 64, 3.
        if (newEffect != null) { foreach (int val in newEffect) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a PbAtkInfor. Cases 1 to 8 mirror the writer's field numbers one for one.
    /// </summary>
    private static global::melrano.PbAtkInfor Read(global::melrano.PbAtkInfor obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int pos = reader.ReadInt32();
                    // Scalars are assigned directly, and a repeated field number leaves the last
                    // value.
                    obj.pos = pos;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int atkType = reader.ReadInt32();
                    obj.atkType = atkType;
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int effectType = reader.ReadInt32();
                    obj.effectType = effectType;
                    break;
                case 4:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int hp = reader.ReadInt32();
                    obj.hp = hp;
                    break;
                case 5:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int effectHp = reader.ReadInt32();
                    obj.effectHp = effectHp;
                    break;
                case 6:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int anger = reader.ReadInt32();
                    obj.anger = anger;
                    break;
                case 7:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int changePos = reader.ReadInt32();
                    obj.changePos = changePos;
                    break;
                case 8:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    // Effects are appended to the existing list, so merging two encoded PbAtkInfor
                    // values concatenates their effect lists.
                    System.Collections.Generic.List<int> newEffect = obj.newEffect;
                    if (newEffect == null) {newEffect = new System.Collections.Generic.List<int>();}
                    // A length-delimited header marks a packed block of varints, and anything else
                    // is treated as a single unpacked value.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            newEffect.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Consecutive field-8 headers are consumed in this inner loop, and the
                        // first different header is left for the outer switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            newEffect.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    // Unknown field numbers are preserved as extension data.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A non-null PbAtkInfor is always returned, even for empty input.
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
        return obj;
    }
    /// <summary>
    /// Encodes a PbAttack as team, pos, actionId and anger (fields 1 to 4), then two repeated int
    /// lists, removeEffect (5) and beEffect (6).
    /// </summary>
    private static void Write(global::melrano.PbAttack obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only an exact PbAttack is accepted.
        if (obj.GetType() != typeof(global::melrano.PbAttack)) ThrowUnexpectedSubtype(typeof(global::melrano.PbAttack), obj.GetType());
        int team = obj.team;
        if ((team != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(team, writer); }
        int pos = obj.pos;
        if ((pos != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(pos, writer); }
        int actionId = obj.actionId;
        if ((actionId != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(actionId, writer); }
        int anger = obj.anger;
        if ((anger != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(anger, writer); }
        System.Collections.Generic.List<int> removeEffect = obj.removeEffect;
        // Each removeEffect value is written with its own field-5 header. A null or empty list
        // writes nothing.
        if (removeEffect != null) { foreach (int val in removeEffect) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        System.Collections.Generic.List<int> beEffect = obj.beEffect;
        // beEffect follows the same unpacked layout under field 6.
        if (beEffect != null) { foreach (int val in beEffect) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        // Extension data is appended after the known fields so it is not lost on re-encoding.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a PbAttack, merging into obj when one is supplied. The two list fields are appended
    /// to and the scalars are overwritten.
    /// </summary>
    private static global::melrano.PbAttack Read(global::melrano.PbAttack obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    int team = reader.ReadInt32();
                    // A later occurrence of field 1 replaces an earlier team value.
                    obj.team = team;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    int pos = reader.ReadInt32();
                    obj.pos = pos;
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    int actionId = reader.ReadInt32();
                    obj.actionId = actionId;
                    break;
                case 4:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    int anger = reader.ReadInt32();
                    obj.anger = anger;
                    break;
                case 5:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    // removeEffect values are appended to any list already on the object.
                    System.Collections.Generic.List<int> removeEffect = obj.removeEffect;
                    if (removeEffect == null) {removeEffect = new System.Collections.Generic.List<int>();}
                    // Packed input arrives as one length-delimited block. For values 1 and 2 the
                    // block length is 2 bytes, and both values are read from that block.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            removeEffect.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // In unpacked input each value has its own field-5 header, and this loop
                        // takes values only while the next header is also field 5.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            removeEffect.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 6:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    // beEffect is read the same way as removeEffect, but under field 6.
                    System.Collections.Generic.List<int> beEffect = obj.beEffect;
                    if (beEffect == null) {beEffect = new System.Collections.Generic.List<int>();}
                    // Both encodings of field 6 are accepted.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            beEffect.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // A header for another field ends this loop and is handled by the outer
                        // switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            beEffect.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    // Unknown field numbers are stored as extension data, so the PbAttack writer
                    // can emit them again.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Guarantees a non-null PbAttack even when the reader yields no fields.
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
        return obj;
    }
}

#pragma warning restore CS1591, CS0612, CS3021
