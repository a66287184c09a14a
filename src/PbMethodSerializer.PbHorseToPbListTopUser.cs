/*
 * Hand-written protobuf-net encoders and decoders for a set of message types, with one Write/Read
 * overload pair per type and a single Write for the top-user list. Each Write emits fields in
 * ascending field-number order and skips zero numbers, null or empty strings and null lists. It
 * writes each element of a repeated scalar under its own header and wraps nested messages as
 * length-delimited sub-items through the matching Write overload. Each Read walks field headers
 * until the reader reports none, creates and registers its instance only when it first needs it,
 * and keeps unrecognised fields as extension data so a later Write emits them again.
 */
using System;
using System.Collections.Generic;

public sealed partial class PbMethodSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Encodes a horse message as four optional varint fields followed by any preserved unknown
    /// fields, with no length prefix of its own; a caller nesting it must already have opened a
    /// sub-item.
    /// </summary>
    private static void Write(melrano.PbHorse root, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. A derived instance would carry members this layout
        // cannot encode, so the model's subtype error is raised instead of writing a partial
        // message.
        if(root.GetType() != typeof(melrano.PbHorse)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbHorse), root.GetType());
        }
        int intValue;
        // A zero value is left off the wire entirely, so a decoder that starts from a fresh
        // instance sees id as whatever the constructor set. The same zero-skip rule applies to
        // every scalar below.
        if((intValue = root.id) != 0) {
            // Field 1 with varint wire type encodes as the single header byte 0x08, that is (1 <<
            // 3) | 0, followed by the value's varint bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Positive values take one to five bytes; a negative int32 is sign-extended and always
            // costs ten bytes, because this is plain int32 encoding rather than zigzag.
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.level) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.exp) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.star) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        // Unknown fields captured on read are written after the known ones. A message can pass
        // through this type without losing fields it does not model.
        ProtoBuf.ProtoWriter.AppendExtensionData(root, writer);
    }
    /// <summary>
    /// Decodes a horse message into the instance passed in, or into a new one when null is given.
    /// Fields absent from the stream keep their current values, so passing an existing object
    /// merges the stream into it.
    /// </summary>
    private static melrano.PbHorse Read(melrano.PbHorse value, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns zero once the current message or sub-item is exhausted, which
        // ends the loop; every case must consume its field's payload or the next header read goes
        // wrong.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    // The instance is created only on the first field seen, so a caller-supplied
                    // object is never replaced.
                    if(value == null) {
                        melrano.PbHorse created = new melrano.PbHorse();
                        // The new object is registered with the reader before any of its fields
                        // are read.
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // If field 1 appears more than once, each read overwrites the last, so the
                    // final occurrence wins, as protobuf requires for scalars.
                    value.id = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(value == null) {
                        melrano.PbHorse created = new melrano.PbHorse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.level = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(value == null) {
                        melrano.PbHorse created = new melrano.PbHorse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.exp = reader.ReadInt32();
                    break;
                }
                case 4: {
                    if(value == null) {
                        melrano.PbHorse created = new melrano.PbHorse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.star = reader.ReadInt32();
                    break;
                }
                // Any field number other than 1 to 4 lands here, including numbers added to the
                // message later.
                default: {
                    if(value == null) {
                        melrano.PbHorse created = new melrano.PbHorse();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The raw field is copied into the object's extension storage, which the
                    // AppendExtensionData call in Write replays after the known fields.
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        // An empty message never enters the loop body, yet the caller still receives a non-null,
        // registered instance.
        if(value == null) {
            melrano.PbHorse created = new melrano.PbHorse();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes an identify slot: four optional varint fields, then an optional length-delimited
    /// string, then preserved unknown fields.
    /// </summary>
    private static void Write(melrano.PbIdentifySlot root, ProtoBuf.ProtoWriter writer) {
        if(root.GetType() != typeof(melrano.PbIdentifySlot)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbIdentifySlot), root.GetType());
        }
        int intValue;
        if((intValue = root.id) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.level) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.point) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.count) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        string str;
        // Both null and the empty string are left off the wire, so after a round trip an empty
        // desc comes back as whatever the constructor set.
        if((str = root.desc) != null && str != "") {
            // Field 5 with length-delimited wire type gives the header byte 0x2A, that is (5 << 3)
            // | 2; WriteString then writes the UTF-8 byte length and the bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(root, writer);
    }
    /// <summary>
    /// Decodes an identify slot with the same lazy-create and merge rules as the other Read
    /// overloads; PbItem's reader calls this for each nested element of its field 12.
    /// </summary>
    private static melrano.PbIdentifySlot Read(melrano.PbIdentifySlot value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(value == null) {
                        melrano.PbIdentifySlot created = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.id = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(value == null) {
                        melrano.PbIdentifySlot created = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.level = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(value == null) {
                        melrano.PbIdentifySlot created = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.point = reader.ReadInt32();
                    break;
                }
                case 4: {
                    if(value == null) {
                        melrano.PbIdentifySlot created = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.count = reader.ReadInt32();
                    break;
                }
                case 5: {
                    if(value == null) {
                        melrano.PbIdentifySlot created = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    var desc = reader.ReadString();
                    // A null result leaves any existing desc as it was instead of clearing it.
                    if (desc != null) value.desc = desc;
                    break;
                }
                default: {
                    if(value == null) {
                        melrano.PbIdentifySlot created = new melrano.PbIdentifySlot();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if(value == null) {
            melrano.PbIdentifySlot created = new melrano.PbIdentifySlot();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes an input message: an optional varint turn and a repeated int list written in
    /// unpacked form.
    /// </summary>
    private static void Write(melrano.PbInput root, ProtoBuf.ProtoWriter writer) {
        if(root.GetType() != typeof(melrano.PbInput)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbInput), root.GetType());
        }
        int intValue;
        if((intValue = root.turn) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        // A null list writes nothing, and so does an empty one, since the loop body never runs; a
        // decoder cannot tell the two apart.
        var aPos = root.aPos;
        if(aPos != null) {
            foreach (var pos in aPos) {
                    // Each element gets its own header. For aPos [3, 5] the bytes are 0x10 0x03
                    // 0x10 0x05, with 0x10 being (2 << 3) | 0.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(root, writer);
    }
    /// <summary>
    /// Decodes an input message. Field 2 accepts both the unpacked and the packed encodings of the
    /// int list.
    /// </summary>
    private static melrano.PbInput Read(melrano.PbInput value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(value == null) {
                        melrano.PbInput created = new melrano.PbInput();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.turn = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(value == null) {
                        melrano.PbInput created = new melrano.PbInput();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Elements are appended to the list already held by the object when there is
                    // one; otherwise a new list is started.
                    var aPos = value.aPos;
                    if(aPos == null) {
                        aPos = new List<int>();
                    }
                    // A length-delimited wire type marks the packed form, in which one header
                    // covers a whole run of values; any other wire type is a single unpacked
                    // element.
                    if(reader.WireType != ProtoBuf.WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        // The header of the first element was consumed by ReadFieldHeader, so the
                        // loop reads a value before testing. TryReadFieldHeader consumes the next
                        // header only when it carries the same field number, which gathers
                        // consecutive repeats in one pass.
                        do {
                            aPos.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(fieldNumber));
                    } else {
                        // Packed form: for the bytes 0x12 0x02 0x03 0x05, the sub-item spans two
                        // bytes and yields 3 and then 5. HasSubValue stops at the end of that
                        // span.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) aPos.Add(reader.ReadInt32());
                        // EndSubItem must receive the token from the matching StartSubItem so the
                        // reader returns to the enclosing message at the right position.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                default: {
                    if(value == null) {
                        melrano.PbInput created = new melrano.PbInput();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if(value == null) {
            melrano.PbInput created = new melrano.PbInput();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes an item: eight optional varint ints, a repeated float list, an optional varint long,
    /// a repeated int list and a repeated nested identify-slot list, then preserved unknown fields.
    /// </summary>
    private static void Write(melrano.PbItem root, ProtoBuf.ProtoWriter writer) {
        if(root.GetType() != typeof(melrano.PbItem)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbItem), root.GetType());
        }
        int intValue;
        if((intValue = root.id) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.itemId) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.heroId) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.level) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.point) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.type) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.value) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.specLevel) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        // Floats are written unpacked, one header per element, and a null or empty list writes
        // nothing.
        var specPoint = root.specPoint;
        if(specPoint != null) {
            foreach (var point in specPoint) {
                    // Fixed32 means each float costs a header byte 0x4D, that is (9 << 3) | 5,
                    // plus exactly four little-endian bytes, whatever its value; a 0.0f element is
                    // still written.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
                    ProtoBuf.ProtoWriter.WriteSingle(point, writer);
            }
        }
        long longValue;
        // The long is skipped only when it equals zero; any other value, including a negative one,
        // is written as an int64 varint under header 0x50.
        if((longValue = root.expTime) != 0L) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(longValue, writer);
        }
        var identifyPoint = root.identifyPoint;
        if(identifyPoint != null) {
            foreach (var point in identifyPoint) {
                    // Header 0x58, that is (11 << 3) | 0, comes before each element, and an
                    // element of zero is still written because the zero-skip rule applies only to
                    // scalar fields.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(point, writer);
            }
        }
        var identify = root.identify;
        if(identify != null) {
            // Each slot becomes its own length-delimited field 12 entry with header 0x62, that is
            // (12 << 3) | 2, so the slots stay separate on the wire.
            foreach (var slot in identify) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                    // StartSubItem returns a token that marks where this slot's content begins, so
                    // that its length prefix can be set once the slot has been written.
                    var token = ProtoBuf.ProtoWriter.StartSubItem(slot, writer);
                    // Overload resolution on the element's static type selects the identify-slot
                    // Write above, which writes only the slot's fields.
                    Write(slot, writer);
                    // EndSubItem closes the slot using the token; each StartSubItem needs exactly
                    // one matching EndSubItem, in nesting order.
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(root, writer);
    }
    /// <summary>
    /// Decodes an item, merging into the given instance when it is not null. It handles both
    /// encodings for the float and int lists and delegates each field 12 entry to the identify-slot
    /// reader.
    /// </summary>
    private static melrano.PbItem Read(melrano.PbItem value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.id = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.itemId = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.heroId = reader.ReadInt32();
                    break;
                }
                case 4: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.level = reader.ReadInt32();
                    break;
                }
                case 5: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.point = reader.ReadInt32();
                    break;
                }
                case 6: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.type = reader.ReadInt32();
                    break;
                }
                case 7: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.value = reader.ReadInt32();
                    break;
                }
                case 8: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.specLevel = reader.ReadInt32();
                    break;
                }
                case 9: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Elements are appended to the existing float list when one is present;
                    // otherwise a new list is started.
                    var specPoint = value.specPoint;
                    if(specPoint == null) {
                        specPoint = new List<float>();
                    }
                    // Mirrors the int-list logic but reads four-byte floats, so a run of unpacked
                    // field 9 headers is collected in one pass.
                    if(reader.WireType != ProtoBuf.WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            specPoint.Add(reader.ReadSingle());
                        } while(reader.TryReadFieldHeader(fieldNumber));
                    } else {
                        // In the packed form, HasSubValue is given Fixed32 so each value is read
                        // as four bytes until the length-delimited span ends.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader)) specPoint.Add(reader.ReadSingle());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 10: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The long is read as an int64 varint, matching WriteInt64 in Write; reading
                    // it as int32 would lose the high bits.
                    value.expTime = reader.ReadInt64();
                    break;
                }
                case 11: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    var identifyPoint = value.identifyPoint;
                    if(identifyPoint == null) {
                        identifyPoint = new List<int>();
                    }
                    // Same choice between unpacked and packed encodings as the other repeated
                    // scalars, applied here to field 11.
                    if(reader.WireType != ProtoBuf.WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            identifyPoint.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(fieldNumber));
                    } else {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) identifyPoint.Add(reader.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 12: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    var identify = value.identify;
                    if(identify == null) {
                        identify = new List<melrano.PbIdentifySlot>();
                    }
                    // Nested messages have no packed form, so every field 12 entry is its own
                    // sub-item and there is no wire-type branch here.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The null argument, cast so the identify-slot overload is chosen, makes
                        // that reader build a fresh slot for each entry instead of merging into an
                        // existing one.
                        identify.Add(Read((melrano.PbIdentifySlot)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default: {
                    if(value == null) {
                        melrano.PbItem created = new melrano.PbItem();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if(value == null) {
            melrano.PbItem created = new melrano.PbItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a kungfu message as four optional varint fields numbered 1 to 4, followed by
    /// preserved unknown fields.
    /// </summary>
    private static void Write(melrano.PbKungfu root, ProtoBuf.ProtoWriter writer) {
        if(root.GetType() != typeof(melrano.PbKungfu)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbKungfu), root.GetType());
        }
        int intValue;
        if((intValue = root.id) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.kungfuId) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.heroId) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.level) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(root, writer);
    }
    /// <summary>
    /// Decodes a kungfu message: fields 1 to 4 are read as int32 varints, other fields go to
    /// extension data, and a non-null result is always returned.
    /// </summary>
    private static melrano.PbKungfu Read(melrano.PbKungfu value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(value == null) {
                        melrano.PbKungfu created = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.id = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(value == null) {
                        melrano.PbKungfu created = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.kungfuId = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(value == null) {
                        melrano.PbKungfu created = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.heroId = reader.ReadInt32();
                    break;
                }
                case 4: {
                    if(value == null) {
                        melrano.PbKungfu created = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.level = reader.ReadInt32();
                    break;
                }
                default: {
                    if(value == null) {
                        melrano.PbKungfu created = new melrano.PbKungfu();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if(value == null) {
            melrano.PbKungfu created = new melrano.PbKungfu();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a kungfu soul as three optional varint fields; a message whose three values are all
    /// zero and with no unknown fields encodes to zero bytes.
    /// </summary>
    private static void Write(melrano.PbKungfuSoul root, ProtoBuf.ProtoWriter writer) {
        if(root.GetType() != typeof(melrano.PbKungfuSoul)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbKungfuSoul), root.GetType());
        }
        int intValue;
        if((intValue = root.userId) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.kungfuId) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        if((intValue = root.number) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(root, writer);
    }
    /// <summary>
    /// Decodes a kungfu soul; zero bytes of input yield a newly created, registered instance with
    /// the constructor's defaults.
    /// </summary>
    private static melrano.PbKungfuSoul Read(melrano.PbKungfuSoul value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(value == null) {
                        melrano.PbKungfuSoul created = new melrano.PbKungfuSoul();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.userId = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if(value == null) {
                        melrano.PbKungfuSoul created = new melrano.PbKungfuSoul();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.kungfuId = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if(value == null) {
                        melrano.PbKungfuSoul created = new melrano.PbKungfuSoul();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.number = reader.ReadInt32();
                    break;
                }
                default: {
                    if(value == null) {
                        melrano.PbKungfuSoul created = new melrano.PbKungfuSoul();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if(value == null) {
            melrano.PbKungfuSoul created = new melrano.PbKungfuSoul();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a battle-info list whose only known field is a repeated nested message at field 1,
    /// each entry wrapped as its own sub-item.
    /// </summary>
    private static void Write(melrano.PbListBattleInfo root, ProtoBuf.ProtoWriter writer) {
        if(root.GetType() != typeof(melrano.PbListBattleInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbListBattleInfo), root.GetType());
        }
        // A null or empty list writes no field 1 entries, so the encoded message can be empty.
        var aBattle = root.aBattle;
        if(aBattle != null) {
            foreach (var battle in aBattle) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(battle, writer);
                    // Dispatches on the element's static type to the matching Write overload,
                    // which writes only the entry's own fields inside the length prefix set up by
                    // StartSubItem.
                    Write(battle, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(root, writer);
    }
    /// <summary>
    /// Decodes a battle-info list, reading each field 1 entry as a separate nested message through
    /// the Read overload for the element type.
    /// </summary>
    private static melrano.PbListBattleInfo Read(melrano.PbListBattleInfo value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(value == null) {
                        melrano.PbListBattleInfo created = new melrano.PbListBattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Entries are appended to the list already held by the object when there is
                    // one; otherwise a new list is started.
                    var aBattle = value.aBattle;
                    if(aBattle == null) {
                        aBattle = new List<melrano.PbBattleInfo>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The null argument, cast to the element type, picks the matching Read
                        // overload and makes it build a fresh object for each entry.
                        aBattle.Add(Read((melrano.PbBattleInfo)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default: {
                    if(value == null) {
                        melrano.PbListBattleInfo created = new melrano.PbListBattleInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData(value);
                    break;
                }
            }
        }
        if(value == null) {
            melrano.PbListBattleInfo created = new melrano.PbListBattleInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a top-user list: an optional varint tabId at field 1, then each entry of the aTop
    /// list as a length-delimited field 2 sub-item, then preserved unknown fields.
    /// </summary>
    private static void Write(melrano.PbListTopUser root, ProtoBuf.ProtoWriter writer) {
        if(root.GetType() != typeof(melrano.PbListTopUser)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbListTopUser), root.GetType());
        }
        int intValue;
        if((intValue = root.tabId) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
        }
        // Entries are written in list order, each under header 0x12, that is (2 << 3) | 2; a null
        // or empty list writes no field 2 entries.
        var aTop = root.aTop;
        if(aTop != null) {
            foreach (var entry in aTop) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                    Write(entry, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields kept from an earlier decode follow the known ones, so field order on the
        // wire can differ from the original message.
        ProtoBuf.ProtoWriter.AppendExtensionData(root, writer);
    }
}
