/*
 * Turns list-wrapper messages and the Login message into and out of the protobuf wire format,
 * using protobuf-net's ProtoReader and ProtoWriter. Each Write first insists on the exact runtime
 * type. It then emits every list element as a length-delimited record under the list's field
 * number and ends by replaying stored extension data. Each Read loops over field headers until the
 * reader reports the end of the current message, creating its object lazily, gathering repeated
 * elements and keeping unknown fields as extension data. Element bodies go through other Read and
 * Write overloads of this partial class, chosen by parameter type, and StartSubItem/EndSubItem
 * bound each nested message. ListCommonVector has only a Read here and Login only a Write.
 */
using System;
using melrano;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PbMethodSerializer : TypeModel {
   /// <summary>
   /// Decodes into obj when one is passed, merging incoming fields into it, or into a new instance
   /// when obj is null. It consumes fields until ReadFieldHeader returns 0, which happens at the
   /// end of the input or of the enclosing sub-item's length limit.
   /// </summary>
   private static melrano.ListCommonVector Read(melrano.ListCommonVector obj, ProtoBuf.ProtoReader reader) {
      int field;
      // Every case ends in continue, so the switch never falls through and control goes straight
      // back to reading the next header.
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            // The instance is created on the first field instead of up front, so one code path
            // serves both a supplied object and a null one. NoteObject registers the new instance
            // with the reader before any child element is read.
            if (obj == null) {
               melrano.ListCommonVector created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListCommonVector(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.CommonVector> aVector;
            // An existing obj.aVector is reused, so decoded elements are appended after any it
            // already holds; when the field is null, a new list is built here instead.
            if ((aVector = obj.aVector) == null) aVector = new global::System.Collections.Generic.List<melrano.CommonVector>(); {
               // FieldNumber is the number of the header just consumed, 1 in this case. It is kept
               // so that the loop below only continues while the following header repeats that
               // same number.
               int fieldNumber = reader.FieldNumber;
               // The first element's header was already consumed by ReadFieldHeader, so the body
               // runs at least once. TryReadFieldHeader(fieldNumber) consumes the next header only
               // if it carries the same field number, so adjacent repeats are read in one pass. Any
               // other number is left for the outer loop, and repeats separated by other fields
               // come back through case 1.
               do {
                  // StartSubItem reads the element's length prefix and limits the reader to those
                  // bytes, so the nested Read sees header 0 exactly at the element's end.
                  // EndSubItem restores the outer limit and must receive this same token.
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  // Passing default(...) makes the element overload start each element fresh
                  // rather than merging into an earlier one.
                  melrano.CommonVector item = PbMethodSerializer.Read(default(melrano.CommonVector), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aVector.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         // Any field other than 1 is not decoded here. AppendExtensionData keeps its raw bytes on
         // obj, so the Write side can re-emit them and fields this reader does not know survive a
         // read followed by a write.
         default:
            if (obj == null) {
               melrano.ListCommonVector created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListCommonVector(), reader);
               obj = created;
            }
            reader.AppendExtensionData(obj);
            continue;
      }
      // An input with no fields at all, such as a zero-length sub-item, skips the loop entirely.
      // This block still returns a new registered instance, so a null obj never comes back as
      // null.
      if (obj == null) {
         melrano.ListCommonVector created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListCommonVector(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Rejects any subclass: this writer only knows the fields of ListKingdomMember itself, so
   /// GetType must match exactly or ThrowUnexpectedSubtype is raised before any byte is written.
   /// </summary>
   private static void Write(melrano.ListKingdomMember obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListKingdomMember)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListKingdomMember), obj.GetType()); {
         // A null list and an empty list both produce no bytes for field 1, so the two cannot be
         // told apart on the wire.
         global::System.Collections.Generic.List<melrano.KingdomMember> items = obj.aMember;
         if (items != null) {
            foreach (melrano.KingdomMember src in items) {
               // Each element gets its own header. Field 1 with the length-delimited wire type (2)
               // encodes as tag (1 << 3) | 2 = 10, byte 0x0A, so three members become three
               // 0x0A-prefixed records.
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               // StartSubItem reserves the length prefix and EndSubItem fills it in once the
               // nested Write is done, so the element's bytes must be written strictly between the
               // two calls.
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               // Overload resolution on KingdomMember selects the element writer, which begins
               // with its own exact-type check.
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      // Extension data goes last, after all known fields, replaying whatever the matching Read
      // stored through AppendExtensionData.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Decodes the counterpart of the Write above. Field 1 repeats into aMember, each element
   /// decoded by the KingdomMember overload inside its own sub-item, and every other field becomes
   /// extension data.
   /// </summary>
   private static melrano.ListKingdomMember Read(melrano.ListKingdomMember obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListKingdomMember created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListKingdomMember(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.KingdomMember> aMember;
            // Reuses an existing aMember so new members follow old ones; otherwise a new list is
            // made.
            if ((aMember = obj.aMember) == null) aMember = new global::System.Collections.Generic.List<melrano.KingdomMember>(); {
               int fieldNumber = reader.FieldNumber;
               // For a stream holding field 1, field 1, then field 7, both members are read in
               // this single pass. TryReadFieldHeader(1) then declines field 7, which the outer
               // loop hands to the default case.
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  melrano.KingdomMember item = PbMethodSerializer.Read(default(melrano.KingdomMember), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aMember.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         default:
            if (obj == null) {
               melrano.ListKingdomMember created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListKingdomMember(), reader);
               obj = created;
            }
            // Unknown fields are kept in arrival order on obj for later re-emission.
            reader.AppendExtensionData(obj);
            continue;
      }
      // Guarantees a non-null result even when the message carried no fields.
      if (obj == null) {
         melrano.ListKingdomMember created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListKingdomMember(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Writes aMail in list order, and the matching Read appends in arrival order, so element order
   /// survives a round trip.
   /// </summary>
   private static void Write(melrano.ListMail obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListMail)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListMail), obj.GetType()); {
         global::System.Collections.Generic.List<melrano.Mail> items = obj.aMail;
         if (items != null) {
            foreach (melrano.Mail src in items) {
               // Tag byte 0x0A again: field 1, length-delimited, once per Mail.
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      // Re-emits unknown fields kept from an earlier read.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Same loop shape as the other list readers, with field 1 collecting Mail elements and every
   /// other field kept as extension data.
   /// </summary>
   private static melrano.ListMail Read(melrano.ListMail obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListMail created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListMail(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.Mail> aMail;
            if ((aMail = obj.aMail) == null) aMail = new global::System.Collections.Generic.List<melrano.Mail>(); {
               // Adjacent field-1 records are consumed together by the do/while; a later field 1
               // that comes after some other field re-enters case 1 and is appended to the same
               // list.
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  melrano.Mail item = PbMethodSerializer.Read(default(melrano.Mail), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aMail.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         // Anything other than field 1 lands here.
         default:
            if (obj == null) {
               melrano.ListMail created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListMail(), reader);
               obj = created;
            }
            reader.AppendExtensionData(obj);
            continue;
      }
      // An empty message still yields a new ListMail.
      if (obj == null) {
         melrano.ListMail created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListMail(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Serializes ListMsg, whose elements are MsgLog messages under field 1; a null aMsg writes no
   /// element records.
   /// </summary>
   private static void Write(melrano.ListMsg obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListMsg)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListMsg), obj.GetType()); {
         global::System.Collections.Generic.List<melrano.MsgLog> items = obj.aMsg;
         if (items != null) {
            foreach (melrano.MsgLog src in items) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               // Each MsgLog is bounded by its own length prefix, so its inner fields cannot be
               // confused with this message's fields.
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Reads ListMsg, filling aMsg from repeated field 1.
   /// </summary>
   private static melrano.ListMsg Read(melrano.ListMsg obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListMsg created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListMsg(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.MsgLog> aMsg;
            if ((aMsg = obj.aMsg) == null) aMsg = new global::System.Collections.Generic.List<melrano.MsgLog>(); {
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  // The nested MsgLog reader stops at the sub-item boundary set by StartSubItem,
                  // not at the end of the whole input.
                  melrano.MsgLog item = PbMethodSerializer.Read(default(melrano.MsgLog), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aMsg.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         default:
            // Creation is deferred until a field is seen; NoteObject registers the instance first.
            if (obj == null) {
               melrano.ListMsg created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListMsg(), reader);
               obj = created;
            }
            reader.AppendExtensionData(obj);
            continue;
      }
      if (obj == null) {
         melrano.ListMsg created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListMsg(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Serializes ListPbHero: every PbHero in aHero becomes a field-1 sub-message, and the same
   /// element writer also serves Login's hero list.
   /// </summary>
   private static void Write(melrano.ListPbHero obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListPbHero)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListPbHero), obj.GetType()); {
         global::System.Collections.Generic.List<melrano.PbHero> items = obj.aHero;
         if (items != null) {
            foreach (melrano.PbHero src in items) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Reads ListPbHero, collecting PbHero elements from field 1.
   /// </summary>
   private static melrano.ListPbHero Read(melrano.ListPbHero obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListPbHero created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListPbHero(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.PbHero> aHero;
            if ((aHero = obj.aHero) == null) aHero = new global::System.Collections.Generic.List<melrano.PbHero>(); {
               // FieldNumber is 1 here; the do/while keeps reading while the next header is also
               // 1.
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  melrano.PbHero item = PbMethodSerializer.Read(default(melrano.PbHero), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aHero.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         default:
            if (obj == null) {
               melrano.ListPbHero created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListPbHero(), reader);
               obj = created;
            }
            // Unrecognized fields are stored rather than dropped.
            reader.AppendExtensionData(obj);
            continue;
      }
      if (obj == null) {
         melrano.ListPbHero created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListPbHero(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Serializes ListPbScroll, one field-1 record per PbScroll in aScroll.
   /// </summary>
   private static void Write(melrano.ListPbScroll obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListPbScroll)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListPbScroll), obj.GetType()); {
         global::System.Collections.Generic.List<melrano.PbScroll> items = obj.aScroll;
         if (items != null) {
            foreach (melrano.PbScroll src in items) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Reads ListPbScroll; repeated field 1 goes into aScroll and every other field into extension
   /// data.
   /// </summary>
   private static melrano.ListPbScroll Read(melrano.ListPbScroll obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListPbScroll created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListPbScroll(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.PbScroll> aScroll;
            // Elements are appended to the existing aScroll when there is one; otherwise a new
            // list is made.
            if ((aScroll = obj.aScroll) == null) aScroll = new global::System.Collections.Generic.List<melrano.PbScroll>(); {
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  melrano.PbScroll item = PbMethodSerializer.Read(default(melrano.PbScroll), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aScroll.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         default:
            if (obj == null) {
               melrano.ListPbScroll created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListPbScroll(), reader);
               obj = created;
            }
            reader.AppendExtensionData(obj);
            continue;
      }
      // Returns a new instance when no field was present.
      if (obj == null) {
         melrano.ListPbScroll created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListPbScroll(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Serializes two lists of the same element type, told apart only by field number. All of aTop10
   /// is written as field 1 before any of aTop as field 2. For example, two items in aTop10 and one
   /// in aTop give tags 0x0A, 0x0A, 0x12.
   /// </summary>
   private static void Write(melrano.ListTopBattle obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListTopBattle)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListTopBattle), obj.GetType()); {
         global::System.Collections.Generic.List<melrano.TopBattle> items = obj.aTop10;
         if (items != null) {
            foreach (melrano.TopBattle src in items) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      } {
         // Second list, same element writer but under field 2, tag (2 << 3) | 2 = 18, byte 0x12.
         global::System.Collections.Generic.List<melrano.TopBattle> items = obj.aTop;
         if (items != null) {
            foreach (melrano.TopBattle src in items) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Decodes both lists: case 1 fills aTop10 and case 2 fills aTop. Each case keys off its own
   /// number, so even interleaved input puts every element in the list its field number names.
   /// </summary>
   private static melrano.ListTopBattle Read(melrano.ListTopBattle obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListTopBattle created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTopBattle(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.TopBattle> aBattle;
            // The local aBattle stands for aTop10 from here on; it is reused when present,
            // otherwise a new list is made.
            if ((aBattle = obj.aTop10) == null) aBattle = new global::System.Collections.Generic.List<melrano.TopBattle>(); {
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  melrano.TopBattle item = PbMethodSerializer.Read(default(melrano.TopBattle), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aBattle.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         // Field 2 follows the same pattern as field 1 but targets aTop.
         case 2:
            if (obj == null) {
               melrano.ListTopBattle created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTopBattle(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.TopBattle> aTop;
            if ((aTop = obj.aTop) == null) aTop = new global::System.Collections.Generic.List<melrano.TopBattle>(); {
               // This FieldNumber is 2, so the loop stops at the first header that is not 2,
               // including a field 1 that comes back to case 1.
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  melrano.TopBattle item = PbMethodSerializer.Read(default(melrano.TopBattle), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aTop.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         default:
            if (obj == null) {
               melrano.ListTopBattle created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTopBattle(), reader);
               obj = created;
            }
            reader.AppendExtensionData(obj);
            continue;
      }
      // Both lists stay untouched if neither field appears; the object is still created.
      if (obj == null) {
         melrano.ListTopBattle created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTopBattle(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Serializes a list of lists: each element is itself a ListUser holding User elements, so the
   /// bytes nest two levels of sub-items. Outer field-1 records wrap ListUser bodies, which contain
   /// their own field-1 records of User and an optional field 2.
   /// </summary>
   private static void Write(melrano.ListTopUser obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListTopUser)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListTopUser), obj.GetType()); {
         global::System.Collections.Generic.List<melrano.ListUser> items = obj.aTop;
         if (items != null) {
            foreach (melrano.ListUser src in items) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Reads ListTopUser by delegating each field-1 element to the ListUser reader.
   /// </summary>
   private static melrano.ListTopUser Read(melrano.ListTopUser obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListTopUser created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTopUser(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.ListUser> aTop;
            if ((aTop = obj.aTop) == null) aTop = new global::System.Collections.Generic.List<melrano.ListUser>(); {
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  // The ListUser reader runs its own header loop, which ends at that element's
                  // length limit, not at the end of this outer message.
                  melrano.ListUser item = PbMethodSerializer.Read(default(melrano.ListUser), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aTop.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         default:
            if (obj == null) {
               melrano.ListTopUser created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTopUser(), reader);
               obj = created;
            }
            // Unknown fields of the outer list are kept on it, separately from those kept on each
            // inner ListUser.
            reader.AppendExtensionData(obj);
            continue;
      }
      if (obj == null) {
         melrano.ListTopUser created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTopUser(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Serializes ListTower, writing each Tower in aTowr under field 1.
   /// </summary>
   private static void Write(melrano.ListTower obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListTower)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListTower), obj.GetType()); {
         global::System.Collections.Generic.List<melrano.Tower> items = obj.aTowr;
         if (items != null) {
            foreach (melrano.Tower src in items) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Reads ListTower, filling aTowr from repeated field 1.
   /// </summary>
   private static melrano.ListTower Read(melrano.ListTower obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListTower created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTower(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.Tower> aTowr;
            // The existing aTowr is reused when set, so repeated reads into the same object
            // accumulate towers.
            if ((aTowr = obj.aTowr) == null) aTowr = new global::System.Collections.Generic.List<melrano.Tower>(); {
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  melrano.Tower item = PbMethodSerializer.Read(default(melrano.Tower), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aTowr.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         default:
            if (obj == null) {
               melrano.ListTower created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTower(), reader);
               obj = created;
            }
            reader.AppendExtensionData(obj);
            continue;
      }
      // Empty input still returns a registered instance.
      if (obj == null) {
         melrano.ListTower created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListTower(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Serializes the users first as field-1 sub-messages and then the optional name as field 2.
   /// </summary>
   private static void Write(melrano.ListUser obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListUser)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListUser), obj.GetType()); {
         global::System.Collections.Generic.List<melrano.User> items = obj.aUser;
         if (items != null) {
            foreach (melrano.User src in items) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      } {
         string name = obj.name;
         // Both null and "" are skipped, so an empty name writes no bytes. The name "ab" writes
         // 0x12, a length of 2, then its two UTF-8 bytes.
         if (name != null && name != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
         }
      }
      // Unknown fields kept from a read are appended after name.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Decodes ListUser: field 1 repeats into aUser through the User overload and field 2 is the
   /// name.
   /// </summary>
   private static melrano.ListUser Read(melrano.ListUser obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListUser created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListUser(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.User> aUser;
            if ((aUser = obj.aUser) == null) aUser = new global::System.Collections.Generic.List<melrano.User>(); {
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  melrano.User item = PbMethodSerializer.Read(default(melrano.User), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  aUser.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         case 2:
            if (obj == null) {
               melrano.ListUser created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListUser(), reader);
               obj = created;
            }
            // A plain length-delimited string, not a sub-item, so no StartSubItem is needed. If
            // field 2 appears more than once, each occurrence overwrites name and the last one
            // wins.
            string text = reader.ReadString();
            // Only a non-null result is stored; when field 2 is absent, name keeps whatever value
            // obj already had.
            if (text != null)
               obj.name = text; continue;
         default:
            if (obj == null) {
               melrano.ListUser created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListUser(), reader);
               obj = created;
            }
            reader.AppendExtensionData(obj);
            continue;
      }
      // With no fields read, a new instance is returned and name is left at its initial value.
      if (obj == null) {
         melrano.ListUser created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListUser(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Serializes ListUserData, writing each UserData in uData as a field-1 sub-message.
   /// </summary>
   private static void Write(melrano.ListUserData obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.ListUserData)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ListUserData), obj.GetType()); {
         global::System.Collections.Generic.List<melrano.UserData> items = obj.uData;
         if (items != null) {
            foreach (melrano.UserData src in items) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }

   /// <summary>
   /// Reads ListUserData, collecting UserData elements from repeated field 1.
   /// </summary>
   private static melrano.ListUserData Read(melrano.ListUserData obj, ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) switch (field) {
         case 1:
            if (obj == null) {
               melrano.ListUserData created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListUserData(), reader);
               obj = created;
            }
            global::System.Collections.Generic.List<melrano.UserData> uData;
            if ((uData = obj.uData) == null) uData = new global::System.Collections.Generic.List<melrano.UserData>(); {
               // Holds field number 1 so that the do/while consumes only adjacent uData records.
               int fieldNumber = reader.FieldNumber;
               do {
                  ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                  melrano.UserData item = PbMethodSerializer.Read(default(melrano.UserData), reader);
                  ProtoBuf.ProtoReader.EndSubItem(token, reader);
                  uData.Add(item);
               } while (reader.TryReadFieldHeader(fieldNumber));
            }
            continue;
         default:
            if (obj == null) {
               melrano.ListUserData created;
               ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListUserData(), reader);
               obj = created;
            }
            reader.AppendExtensionData(obj);
            continue;
      }
      // A message with no fields still yields a ListUserData.
      if (obj == null) {
         melrano.ListUserData created;
         ProtoBuf.ProtoReader.NoteObject(created = new melrano.ListUserData(), reader);
         obj = created;
      }
      return obj;
   }

   /// <summary>
   /// Serializes Login's five fields in number order: session string, user sub-message, hero ids,
   /// message strings, then heroes. The exact-type check comes first, as in the list writers.
   /// </summary>
   private static void Write(melrano.Login obj, ProtoBuf.ProtoWriter writer) {
      if (obj.GetType() != typeof(melrano.Login)) TypeModel.ThrowUnexpectedSubtype(typeof(melrano.Login), obj.GetType()); {
         // Written whenever it is non-null, including the empty string. ListUser.name is treated
         // differently and also skips "".
         string session = obj.session;
         if (session != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(session, writer);
         }
      } {
         // Field 2 holds a single User, not a list, so at most one sub-item is written and none
         // when user is null.
         melrano.User user = obj.user;
         if (user != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(user, writer);
            PbMethodSerializer.Write(user, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
         }
      } {
         // Each id is its own field-3 record with the Variant wire type rather than one packed
         // block. The tag is (3 << 3) | 0 = 24, byte 0x18, so ids [5, 300] encode as 18 05 18 AC
         // 02. A negative int32 takes ten varint bytes.
         global::System.Collections.Generic.List<int> heroIds = obj.aHeroId;
         if (heroIds != null) {
            foreach (int heroId in heroIds) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
               ProtoBuf.ProtoWriter.WriteInt32(heroId, writer);
            }
         }
      } {
         // Each string gets a field-4 header, tag (4 << 3) | 2 = 34, byte 0x22, followed by its
         // length and UTF-8 bytes.
         global::System.Collections.Generic.List<string> msgs = obj.aMsg;
         if (msgs != null) {
            foreach (string msg in msgs) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
               ProtoBuf.ProtoWriter.WriteString(msg, writer);
            }
         }
      } {
         // Heroes go under field 5, tag 0x2A, each written by the same PbHero writer that
         // ListPbHero uses.
         global::System.Collections.Generic.List<melrano.PbHero> heroes = obj.aHero;
         if (heroes != null) {
            foreach (melrano.PbHero src in heroes) {
               ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
               ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(src, writer);
               PbMethodSerializer.Write(src, writer);
               ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
      }
      // Extension data comes after all five known fields, re-emitting unknown fields held on the
      // Login object.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
   }
}
