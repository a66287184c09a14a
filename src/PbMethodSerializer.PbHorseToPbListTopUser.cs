using System;
using System.Collections.Generic;

public sealed partial class PbMethodSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes PbHorse as fields 1 to 4, all 32-bit varints. These numbers must stay in step with
    /// the Read below.
    /// </summary>
    private static void Write(melrano.PbHorse root, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. A subclass could carry fields this writer never emits,
        // so it throws rather than write part of the object.
        if(((object)root).GetType() != typeof(melrano.PbHorse)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbHorse), ((object)root).GetType());
        }
        // A zero is never written. On read, an absent field keeps whatever value a new instance
        // starts with. Field 1 as a varint gets the tag byte (1 << 3) | 0 = 8.
        int num;
        if((num = root.id) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // A negative int is written as a sign-extended varint and takes 10 bytes. A value of
            // 300 takes 2 bytes.
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.level) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.exp) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.star) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // Unknown fields captured on read are written after the known ones. A message can pass
        // through this type without losing fields it does not model. The type must implement
        // IExtensible, or the cast throws.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)root, writer);
    }
    private static melrano.PbHorse Read(melrano.PbHorse value, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, and that
        // ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    // The instance is created on the first field and registered with the reader
                    // through NoteObject before any field is set. When the caller supplies a
                    // value, that value is filled in place.
                    if(((object)value) == null) {
                        melrano.PbHorse __newInstance = new melrano.PbHorse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    // Fields may arrive in any order. If a scalar field appears more than once,
                    // the last value wins.
                    value.id = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(((object)value) == null) {
                        melrano.PbHorse __newInstance = new melrano.PbHorse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.level = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(((object)value) == null) {
                        melrano.PbHorse __newInstance = new melrano.PbHorse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.exp = reader.ReadInt32();
                    break;
                }
                case 4: {
                    if(((object)value) == null) {
                        melrano.PbHorse __newInstance = new melrano.PbHorse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.star = reader.ReadInt32();
                    break;
                }
                default: {
                    if(((object)value) == null) {
                        melrano.PbHorse __newInstance = new melrano.PbHorse();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    // Field numbers this reader does not know are kept as raw extension data
                    // rather than dropped.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        // An empty message has no fields, so a new instance is created here. This method never
        // returns null.
        if(((object)value) == null) {
            melrano.PbHorse __newInstance = new melrano.PbHorse();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            value = __newInstance;
        }
        return value;
    }
    /// <summary>
    /// Writes PbIdentifySlot as four ints in fields 1 to 4, plus desc as a length-delimited UTF-8
    /// string in field 5.
    /// </summary>
    private static void Write(melrano.PbIdentifySlot root, ProtoBuf.ProtoWriter writer) {
        if(((object)root).GetType() != typeof(melrano.PbIdentifySlot)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbIdentifySlot), ((object)root).GetType());
        }
        int num;
        if((num = root.id) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.level) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.point) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.count) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        string str;
        // Null and the empty string are both skipped. After a round trip, either one comes back as
        // the starting value of a new instance.
        if((str = root.desc) != null && str != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)root, writer);
    }
    /// <summary>
    /// Field numbers match the writer above. A slot nested in a PbItem is read through this method,
    /// inside its parent's sub-item bounds.
    /// </summary>
    private static melrano.PbIdentifySlot Read(melrano.PbIdentifySlot value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(((object)value) == null) {
                        melrano.PbIdentifySlot __newInstance = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.id = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(((object)value) == null) {
                        melrano.PbIdentifySlot __newInstance = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.level = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(((object)value) == null) {
                        melrano.PbIdentifySlot __newInstance = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.point = reader.ReadInt32();
                    break;
                }
                case 4: {
                    if(((object)value) == null) {
                        melrano.PbIdentifySlot __newInstance = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.count = reader.ReadInt32();
                    break;
                }
                case 5: {
                    if(((object)value) == null) {
                        melrano.PbIdentifySlot __newInstance = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    var __x = reader.ReadString();
                    if (__x != null) value.desc = __x;
                    break;
                }
                default: {
                    if(((object)value) == null) {
                        melrano.PbIdentifySlot __newInstance = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        if(((object)value) == null) {
            melrano.PbIdentifySlot __newInstance = new melrano.PbIdentifySlot();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            value = __newInstance;
        }
        return value;
    }
    /// <summary>
    /// Writes PbInput as turn in field 1 and the aPos elements in field 2.
    /// </summary>
    private static void Write(melrano.PbInput root, ProtoBuf.ProtoWriter writer) {
        if(((object)root).GetType() != typeof(melrano.PbInput)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbInput), ((object)root).GetType());
        }
        int num;
        if((num = root.turn) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        // Each element gets its own header, so the list is written unpacked. A null list and an
        // empty list both write nothing, so a reader cannot tell them apart.
        var _aPos = root.aPos;
        if(_aPos != null) {
            var _aPos__iter = _aPos;
            foreach (var _aPos__value in _aPos__iter) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(_aPos__value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)root, writer);
    }
    /// <summary>
    /// The reader accepts field 2 unpacked or packed, even though the writer above only emits it
    /// unpacked.
    /// </summary>
    private static melrano.PbInput Read(melrano.PbInput value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(((object)value) == null) {
                        melrano.PbInput __newInstance = new melrano.PbInput();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.turn = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(((object)value) == null) {
                        melrano.PbInput __newInstance = new melrano.PbInput();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    var _tmp = value.aPos;
                    if(_tmp == null) {
                        _tmp = new List<int>();
                    }
                    // A repeated number can arrive unpacked, with one header per element, or
                    // packed as a single length-delimited block. The wire type tells the two
                    // apart, so both layouts decode into the same list.
                    if(reader.WireType != ProtoBuf.WireType.String) {
                        int num = reader.FieldNumber;
                        // Unpacked elements. TryReadFieldHeader consumes the next header only when
                        // it has this same field number, so a run of adjacent elements is read in
                        // one pass. A later run of the same field that is not adjacent enters this
                        // case again and appends again.
                        do {
                            _tmp.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(num));
                    } else {
                        // Packed block. HasSubValue keeps returning true until the length prefix
                        // is used up, so an empty block adds nothing. Elements here are varints,
                        // so their sizes vary.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) _tmp.Add(reader.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                default: {
                    if(((object)value) == null) {
                        melrano.PbInput __newInstance = new melrano.PbInput();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        if(((object)value) == null) {
            melrano.PbInput __newInstance = new melrano.PbInput();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            value = __newInstance;
        }
        return value;
    }
    /// <summary>
    /// PbItem mixes several encodings: varint ints, a fixed32 float list, one 64-bit varint and
    /// nested slot messages. Field numbers 1 to 12 must match the Read below.
    /// </summary>
    private static void Write(melrano.PbItem root, ProtoBuf.ProtoWriter writer) {
        if(((object)root).GetType() != typeof(melrano.PbItem)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbItem), ((object)root).GetType());
        }
        int num;
        if((num = root.id) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.itemId) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.heroId) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.level) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.point) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.type) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.value) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.specLevel) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        var _specPoint = root.specPoint;
        if(_specPoint != null) {
            var _specPoint__iter = _specPoint;
            foreach (var _specPoint__value in _specPoint__iter) {
                    // Floats use Fixed32: 4 bytes per element, plus the header byte (9 << 3) | 5 =
                    // 77 for each one.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
                    ProtoBuf.ProtoWriter.WriteSingle(_specPoint__value, writer);
            }
        }
        long num2;
        // expTime is the only 64-bit field in this type. A zero is omitted, like the 32-bit
        // fields.
        if((num2 = root.expTime) != (long)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(num2, writer);
        }
        var _identifyPoint = root.identifyPoint;
        if(_identifyPoint != null) {
            var _identifyPoint__iter = _identifyPoint;
            // Each element is an unpacked varint under field 11, with the header byte (11 << 3) |
            // 0 = 88.
            foreach (var _identifyPoint__value in _identifyPoint__iter) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(_identifyPoint__value, writer);
            }
        }
        var _identify = root.identify;
        if(_identify != null) {
            var _identify__iter = _identify;
            foreach (var _identify__value in _identify__iter) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem wrap each slot in a length-delimited block whose
                    // header byte is (12 << 3) | 2 = 98. The slot's own extension data goes inside
                    // that block. The slot writer's exact-type check applies to every element.
                    var token = ProtoBuf.ProtoWriter.StartSubItem(_identify__value, writer);
                    Write(_identify__value, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)root, writer);
    }
    /// <summary>
    /// Field numbers match the writer above. Fields 9 and 11 accept either packed or unpacked
    /// input, and field 12 holds nested slot messages.
    /// </summary>
    private static melrano.PbItem Read(melrano.PbItem value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.id = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.itemId = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.heroId = reader.ReadInt32();
                    break;
                }
                case 4: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.level = reader.ReadInt32();
                    break;
                }
                case 5: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.point = reader.ReadInt32();
                    break;
                }
                case 6: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.type = reader.ReadInt32();
                    break;
                }
                case 7: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.value = reader.ReadInt32();
                    break;
                }
                case 8: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.specLevel = reader.ReadInt32();
                    break;
                }
                case 9: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    var _tmp = value.specPoint;
                    if(_tmp == null) {
                        _tmp = new List<float>();
                    }
                    // This decodes both ways, like aPos, but each element is a fixed 4-byte float.
                    // A packed block of 3 floats has a 12-byte payload.
                    if(reader.WireType != ProtoBuf.WireType.String) {
                        int num = reader.FieldNumber;
                        do {
                            _tmp.Add(reader.ReadSingle());
                        } while(reader.TryReadFieldHeader(num));
                    } else {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader)) _tmp.Add(reader.ReadSingle());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 10: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    // expTime is read as a 64-bit varint to match the writer. A 32-bit read would
                    // mishandle values outside int range.
                    value.expTime = reader.ReadInt64();
                    break;
                }
                case 11: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    // This decodes both ways, like aPos, with varint elements.
                    var _tmp = value.identifyPoint;
                    if(_tmp == null) {
                        _tmp = new List<int>();
                    }
                    if(reader.WireType != ProtoBuf.WireType.String) {
                        int num = reader.FieldNumber;
                        do {
                            _tmp.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(num));
                    } else {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) _tmp.Add(reader.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 12: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    var _tmp = value.identify;
                    if(_tmp == null) {
                        _tmp = new List<melrano.PbIdentifySlot>();
                    }
                    // Message elements only come in the repeated-header form. Each element is its
                    // own length-delimited block.
                    int num = reader.FieldNumber;
                    do {
                        // The token bounds the nested read. The PbIdentifySlot reader stops at the
                        // end of its block and does not consume the parent's remaining fields.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested reader build a new slot. Even an empty
                        // block returns an instance.
                        _tmp.Add(Read((melrano.PbIdentifySlot)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while(reader.TryReadFieldHeader(num));
                    break;
                }
                default: {
                    if(((object)value) == null) {
                        melrano.PbItem __newInstance = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        if(((object)value) == null) {
            melrano.PbItem __newInstance = new melrano.PbItem();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            value = __newInstance;
        }
        return value;
    }
    /// <summary>
    /// Writes PbKungfu as four 32-bit varints in fields 1 to 4. Zeros are omitted.
    /// </summary>
    private static void Write(melrano.PbKungfu root, ProtoBuf.ProtoWriter writer) {
        if(((object)root).GetType() != typeof(melrano.PbKungfu)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbKungfu), ((object)root).GetType());
        }
        int num;
        if((num = root.id) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.kungfuId) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.heroId) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.level) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)root, writer);
    }
    private static melrano.PbKungfu Read(melrano.PbKungfu value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(((object)value) == null) {
                        melrano.PbKungfu __newInstance = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.id = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(((object)value) == null) {
                        melrano.PbKungfu __newInstance = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.kungfuId = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(((object)value) == null) {
                        melrano.PbKungfu __newInstance = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.heroId = reader.ReadInt32();
                    break;
                }
                case 4: {
                    if(((object)value) == null) {
                        melrano.PbKungfu __newInstance = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.level = reader.ReadInt32();
                    break;
                }
                default: {
                    if(((object)value) == null) {
                        melrano.PbKungfu __newInstance = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        if(((object)value) == null) {
            melrano.PbKungfu __newInstance = new melrano.PbKungfu();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            value = __newInstance;
        }
        return value;
    }
    /// <summary>
    /// Writes PbKungfuSoul as three 32-bit varints in fields 1 to 3. Zeros are omitted.
    /// </summary>
    private static void Write(melrano.PbKungfuSoul root, ProtoBuf.ProtoWriter writer) {
        if(((object)root).GetType() != typeof(melrano.PbKungfuSoul)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbKungfuSoul), ((object)root).GetType());
        }
        int num;
        if((num = root.userId) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.kungfuId) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        if((num = root.number) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)root, writer);
    }
    private static melrano.PbKungfuSoul Read(melrano.PbKungfuSoul value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(((object)value) == null) {
                        melrano.PbKungfuSoul __newInstance = new melrano.PbKungfuSoul();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.userId = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(((object)value) == null) {
                        melrano.PbKungfuSoul __newInstance = new melrano.PbKungfuSoul();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.kungfuId = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(((object)value) == null) {
                        melrano.PbKungfuSoul __newInstance = new melrano.PbKungfuSoul();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    value.number = reader.ReadInt32();
                    break;
                }
                default: {
                    if(((object)value) == null) {
                        melrano.PbKungfuSoul __newInstance = new melrano.PbKungfuSoul();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        if(((object)value) == null) {
            melrano.PbKungfuSoul __newInstance = new melrano.PbKungfuSoul();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            value = __newInstance;
        }
        return value;
    }
    /// <summary>
    /// PbListBattleInfo has only the repeated battle field plus extension data. An empty or null
    /// list writes just the extension data.
    /// </summary>
    private static void Write(melrano.PbListBattleInfo root, ProtoBuf.ProtoWriter writer) {
        if(((object)root).GetType() != typeof(melrano.PbListBattleInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbListBattleInfo), ((object)root).GetType());
        }
        var _aBattle = root.aBattle;
        if(_aBattle != null) {
            var _aBattle__iter = _aBattle;
            foreach (var _aBattle__value in _aBattle__iter) {
                    // Each battle becomes its own length-delimited block under field 1. Message
                    // lists are never packed.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(_aBattle__value, writer);
                    Write(_aBattle__value, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)root, writer);
    }
    /// <summary>
    /// This mirrors the writer. Each element arrives under a field 1 header and is a nested
    /// PbBattleInfo message bounded by its token.
    /// </summary>
    private static melrano.PbListBattleInfo Read(melrano.PbListBattleInfo value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(((object)value) == null) {
                        melrano.PbListBattleInfo __newInstance = new melrano.PbListBattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    var _tmp = value.aBattle;
                    if(_tmp == null) {
                        _tmp = new List<melrano.PbBattleInfo>();
                    }
                    // Adjacent field 1 headers are consumed in this loop. A non-adjacent repeat
                    // enters the case again.
                    int num = reader.FieldNumber;
                    do {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        _tmp.Add(Read((melrano.PbBattleInfo)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while(reader.TryReadFieldHeader(num));
                    break;
                }
                default: {
                    if(((object)value) == null) {
                        melrano.PbListBattleInfo __newInstance = new melrano.PbListBattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
                        value = __newInstance;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
                }
            }
        }
        if(((object)value) == null) {
            melrano.PbListBattleInfo __newInstance = new melrano.PbListBattleInfo();
            ProtoBuf.ProtoReader.NoteObject(__newInstance, reader);
            value = __newInstance;
        }
        return value;
    }
    /// <summary>
    /// PbListTopUser is written as tabId in field 1, omitted when 0, followed by each entry of aTop
    /// as a nested block under field 2.
    /// </summary>
    private static void Write(melrano.PbListTopUser root, ProtoBuf.ProtoWriter writer) {
        if(((object)root).GetType() != typeof(melrano.PbListTopUser)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbListTopUser), ((object)root).GetType());
        }
        int num;
        if((num = root.tabId) != (int)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        var _aTop = root.aTop;
        if(_aTop != null) {
            var _aTop__iter = _aTop;
            foreach (var _aTop__value in _aTop__iter) {
                    // The header byte is (2 << 3) | 2 = 18. The length prefix written by
                    // EndSubItem covers only this entry.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(_aTop__value, writer);
                    Write(_aTop__value, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)root, writer);
    }
}
