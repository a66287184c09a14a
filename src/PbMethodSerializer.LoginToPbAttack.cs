#pragma warning disable CS1591, CS0612, CS3021
public sealed partial class PbMethodSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a Login message, merging into obj when it is given and creating a new one otherwise.
    /// Fields may come in any order, and a scalar field sent twice keeps its last value.
    /// </summary>
    private static global::melrano.Login Read(global::melrano.Login obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or of the current sub-item, which
        // ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader before any nested read runs.
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    string session = reader.ReadString();
                    if (session != null)
                    {
                        obj.session = session;
                    }
                    break;
                case 2:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    // The existing user is passed in, so a second occurrence of field 2 merges its
                    // fields into that User instead of starting over. The result is stored back
                    // only when it is non-null.
                    global::melrano.User subObject = obj.user;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::melrano.User val = PbMethodSerializer.Read(subObject, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    subObject = val;
                    if (subObject != null) {obj.user = subObject;}
                    break;
                }
                case 3:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    System.Collections.Generic.List<int> list = obj.aHeroId;
                    if (list == null) {list = new System.Collections.Generic.List<int>();}
                    // Field 3 may arrive packed, as one length-delimited block with wire type
                    // String, or with one header per value. Both forms are accepted. For example,
                    // [7, 9] packed is 0x1A 0x02 0x07 0x09, and unpacked it is 0x18 0x07 0x18
                    // 0x09.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true until the packed block's length is used up, so an
                        // empty block adds nothing.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        // TryReadFieldHeader consumes the next header only when it carries the
                        // same field number. A run of adjacent values is read in one pass, and any
                        // other header is left for the outer loop. A later, separate run of the
                        // same field enters this case again.
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 4:
                {
                    if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader); }
                    System.Collections.Generic.List<string> list2 = obj.aMsg;
                    if (list2 == null) { list2 = new System.Collections.Generic.List<string>(); }
                    // Strings cannot be packed, so field 4 is read only in the
                    // one-header-per-value form.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        list2.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 5:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    System.Collections.Generic.List<global::melrano.PbHero> list3 = obj.aHero;
                    if (list3 == null) {list3 = new System.Collections.Generic.List<global::melrano.PbHero>();}
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each hero is read starting from default, so every element is a fresh
                        // PbHero and is never merged into an earlier entry.
                        global::melrano.PbHero value = PbMethodSerializer.Read(default(global::melrano.PbHero), reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list3.Add(value);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
                    // A field with an unknown number is stored on the object. AppendExtensionData
                    // in the matching Write sends it out again, so it survives a read-write round
                    // trip.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields, or a zero-length sub-item, still yields a new instance, so the
        // caller never gets null back.
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Login(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes a Mail. Zero numbers, false flags, and null or empty strings are left out entirely,
    /// which keeps the message compact.
    /// </summary>
    private static void Write(global::melrano.Mail obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The wire format carries no type information, so a subclass is rejected rather than
        // written as a plain Mail.
        if (obj.GetType() != typeof(global::melrano.Mail)) ThrowUnexpectedSubtype(typeof(global::melrano.Mail), obj.GetType());
        int num = obj.id;
        // A Mail with id 0 adds no bytes for field 1. On read, an absent field leaves the member
        // as the constructor set it.
        if ((num != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num, writer); }
        string str = obj.title;
        // Null and empty titles are both skipped, so a reader cannot tell them apart.
        if (str != null && !("" == str))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        string str0 = obj.message;
        if ((null != str0) && ("" != str0))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(str0, writer);
        }
        System.Collections.Generic.List<int> list = obj.bonus;
        // Each bonus value gets its own header, which is the unpacked form. For example, bonus [3,
        // 5] becomes 0x20 0x03 0x20 0x05. A null or empty list writes nothing.
        if (list != null) { foreach (int val in list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        bool flag = obj.msgType;
        // False is the default and is omitted. True is written as field 5 with the value 1.
        if (flag)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        int num2 = obj.receive;
        if ((num2 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer); }
        long num3 = obj.time;
        // time is written as a signed 64-bit varint. For example, 300 becomes 0x38 0xAC 0x02.
        if ((num3 != 0L)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt64(num3, writer); }
        // Preserved unknown fields are written after the known ones, so the field order on the
        // wire is not always ascending.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a Mail, merging into obj when it is given. The field numbers and wire types must match
    /// Write exactly.
    /// </summary>
    private static global::melrano.Mail Read(global::melrano.Mail obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    int val = reader.ReadInt32();
                    obj.id = val;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    string str = reader.ReadString();
                    if (null != str)
                    {
                        obj.title = str;
                    }
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    string val0 = reader.ReadString();
                    if (null != val0)
                    {
                        obj.message = val0;
                    }
                    break;
                case 4:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    System.Collections.Generic.List<int> list = obj.bonus;
                    if (list == null) {list = new System.Collections.Generic.List<int>();}
                    // As in Login, field 4 accepts both the packed and the unpacked form,
                    // whichever the peer sends.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 5:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    bool val1 = reader.ReadBoolean();
                    obj.msgType = val1;
                    break;
                case 6:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    int val2 = reader.ReadInt32();
                    obj.receive = val2;
                    break;
                case 7:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    // This must stay a plain signed varint to match WriteInt64. A zigzag or
                    // fixed-width encoding on one side alone would misread every time value.
                    long val3 = reader.ReadInt64();
                    obj.time = val3;
                    break;
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.Mail(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes a MsgLog as fields 1 to 3. Zero and empty values are omitted as in Mail.
    /// </summary>
    private static void Write(global::melrano.MsgLog obj, global::ProtoBuf.ProtoWriter writer)
    {
        // A subclass is rejected here for the same reason as in Mail.
        if (obj.GetType() != typeof(global::melrano.MsgLog)) ThrowUnexpectedSubtype(typeof(global::melrano.MsgLog), obj.GetType());
        int num = obj.id;
        if ((num != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num, writer); }
        string str = obj.message;
        if (null != str && "" != str)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        long num2 = obj.time;
        if ((num2 != 0L)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt64(num2, writer); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a MsgLog. An empty message still yields an instance with its constructor values.
    /// </summary>
    private static global::melrano.MsgLog Read(global::melrano.MsgLog obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
                    int val = reader.ReadInt32();
                    obj.id = val;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
                    string str = reader.ReadString();
                    if (null != str)
                    {
                        obj.message = str;
                    }
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
                    long val0 = reader.ReadInt64();
                    obj.time = val0;
                    break;
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.MsgLog(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes a PbAmulet. The numbers 1 to 5 must match the peer's schema, because renumbering
    /// makes the other side misread or drop fields.
    /// </summary>
    private static void Write(global::melrano.PbAmulet obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::melrano.PbAmulet)) ThrowUnexpectedSubtype(typeof(global::melrano.PbAmulet), obj.GetType());
        int num = obj.id;
        if ((num != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num, writer); }
        int num2 = obj.amuletId;
        if ((num2 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer); }
        int num3 = obj.heroId;
        if ((num3 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer); }
        System.Collections.Generic.List<int> list = obj.point;
        // point is written unpacked under field 4, one header per value. The reader takes both
        // forms.
        if (list != null) { foreach (int val in list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        int num4 = obj.level;
        if ((num4 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a PbAmulet, merging into obj when it is given.
    /// </summary>
    private static global::melrano.PbAmulet Read(global::melrano.PbAmulet obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    int val = reader.ReadInt32();
                    obj.id = val;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    int val0 = reader.ReadInt32();
                    obj.amuletId = val0;
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    int val1 = reader.ReadInt32();
                    obj.heroId = val1;
                    break;
                case 4:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    System.Collections.Generic.List<int> list = obj.point;
                    if (list == null) {list = new System.Collections.Generic.List<int>();}
                    // A packed point block is read until its length is used up. The unpacked form
                    // reads each adjacent header with the same number.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 5:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    int val2 = reader.ReadInt32();
                    obj.level = val2;
                    break;
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAmulet(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes a PbAtkInfor. Every scalar field is a signed int32 varint, and a value of zero is not
    /// sent.
    /// </summary>
    private static void Write(global::melrano.PbAtkInfor obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::melrano.PbAtkInfor)) ThrowUnexpectedSubtype(typeof(global::melrano.PbAtkInfor), obj.GetType());
        int num = obj.pos;
        if ((num != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num, writer); }
        int num2 = obj.atkType;
        if ((num2 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer); }
        int num3 = obj.effectType;
        if ((num3 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer); }
        int num4 = obj.hp;
        // hp is a signed int32. A negative value such as -1 is sign-extended to 64 bits and takes
        // 10 bytes on the wire, while 100 takes one byte.
        if ((num4 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer); }
        int num5 = obj.effectHp;
        // effectHp can also be negative and then costs 10 bytes, just like hp.
        if ((num5 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer); }
        int num6 = obj.anger;
        if ((num6 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num6, writer); }
        int num7 = obj.changePos;
        if ((num7 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num7, writer); }
        System.Collections.Generic.List<int> list = obj.newEffect;
        // newEffect is written unpacked under field 8, using the tag byte 0x40 before each value.
        if (list != null) { foreach (int val in list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a PbAtkInfor. Fields 1 to 7 are single values, and field 8 collects repeated values.
    /// </summary>
    private static global::melrano.PbAtkInfor Read(global::melrano.PbAtkInfor obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int val = reader.ReadInt32();
                    obj.pos = val;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int val0 = reader.ReadInt32();
                    obj.atkType = val0;
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int val1 = reader.ReadInt32();
                    obj.effectType = val1;
                    break;
                case 4:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int val2 = reader.ReadInt32();
                    obj.hp = val2;
                    break;
                case 5:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int val3 = reader.ReadInt32();
                    obj.effectHp = val3;
                    break;
                case 6:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int val4 = reader.ReadInt32();
                    obj.anger = val4;
                    break;
                case 7:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    int val5 = reader.ReadInt32();
                    obj.changePos = val5;
                    break;
                case 8:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    System.Collections.Generic.List<int> list = obj.newEffect;
                    if (list == null) {list = new System.Collections.Generic.List<int>();}
                    // Field 8 accepts the packed form (tag 0x42) and the unpacked form (tag 0x40).
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                default:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAtkInfor(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes a PbAttack. removeEffect and beEffect are separate fields 5 and 6, so their values
    /// never mix on the wire.
    /// </summary>
    private static void Write(global::melrano.PbAttack obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::melrano.PbAttack)) ThrowUnexpectedSubtype(typeof(global::melrano.PbAttack), obj.GetType());
        int num = obj.team;
        if ((num != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num, writer); }
        int num0 = obj.pos;
        if ((num0 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num0, writer); }
        int num1 = obj.actionId;
        if ((num1 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer); }
        int num2 = obj.anger;
        if ((num2 != 0)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer); }
        System.Collections.Generic.List<int> list = obj.removeEffect;
        // Each removeEffect value is preceded by tag 0x28. An empty list writes nothing.
        if (list != null) { foreach (int val in list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        System.Collections.Generic.List<int> list0 = obj.beEffect;
        // Each beEffect value is preceded by tag 0x30.
        if (list0 != null) { foreach (int val in list0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer); } }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a PbAttack, merging into obj when it is given. A split run of field 5 or 6 is read by
    /// entering the case again.
    /// </summary>
    private static global::melrano.PbAttack Read(global::melrano.PbAttack obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    int val = reader.ReadInt32();
                    obj.team = val;
                    break;
                case 2:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    int val0 = reader.ReadInt32();
                    obj.pos = val0;
                    break;
                case 3:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    int val1 = reader.ReadInt32();
                    obj.actionId = val1;
                    break;
                case 4:
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    int val2 = reader.ReadInt32();
                    obj.anger = val2;
                    break;
                case 5:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    System.Collections.Generic.List<int> list = obj.removeEffect;
                    if (list == null) {list = new System.Collections.Generic.List<int>();}
                    // Field 5 may arrive packed (tag 0x2A) or unpacked (tag 0x28). Both forms are
                    // accepted.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 6:
                {
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    System.Collections.Generic.List<int> list0 = obj.beEffect;
                    if (list0 == null) {list0 = new System.Collections.Generic.List<int>();}
                    // Field 6 may arrive packed (tag 0x32) or unpacked (tag 0x30). Both forms are
                    // accepted.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            list0.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list0.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                default:
                    // An unknown field is stored on the object so that Write can send it back out
                    // unchanged.
                    if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {global::ProtoBuf.ProtoReader.NoteObject(obj = new global::melrano.PbAttack(), reader);}
        return obj;
    }
}

#pragma warning restore CS1591, CS0612, CS3021
