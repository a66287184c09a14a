/*
 * Hand-written protobuf encoding and decoding for Citadel, CitadelConfig, ClanInfor, ClanList and
 * ClanMember, added to the PbMethodSerializer TypeModel as a partial. Each Write overload rejects
 * subclasses and emits fields in ascending number, mostly through small helpers that skip zero,
 * null and empty values. Nested messages are wrapped in StartSubItem/EndSubItem, and stored
 * unknown fields are appended last. Each Read overload loops over field headers until
 * ReadFieldHeader returns 0. It creates its target lazily so that an instance passed in is merged
 * into, takes runs of a repeated field with TryReadFieldHeader, and keeps unrecognised fields as
 * extension data. Container overloads call the overload for their element type, so ClanList
 * reaches ClanInfor, which reaches ClanMember.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PbMethodSerializer : TypeModel
{
    /// <summary>
    /// Leaves the field out entirely when value is 0, so a zero reads back as the int default.
    /// Otherwise the header is (field &lt;&lt; 3) | 0, which is byte 0x08 for field 1, and the
    /// value follows as a varint: 300 becomes 0xAC 0x02. A negative int is sign-extended to 64 bits
    /// and so takes ten bytes.
    /// </summary>
    private static void WriteInt32Field(int field, int value, ProtoWriter writer)
    {
        if (value != 0)
        {
            ProtoWriter.WriteFieldHeader(field, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
    }

    /// <summary>
    /// Uses the same zero-skipping rule as WriteInt32Field, for long values. A nonzero value is
    /// written as a 64-bit varint, so 1 takes one byte and any negative value takes ten.
    /// </summary>
    private static void WriteInt64Field(int field, long value, ProtoWriter writer)
    {
        if (value != 0L)
        {
            ProtoWriter.WriteFieldHeader(field, WireType.Variant, writer);
            ProtoWriter.WriteInt64(value, writer);
        }
    }

    /// <summary>
    /// Skips both null and the empty string, so an empty value read into a fresh object comes back
    /// as null. Non-empty text goes out length-delimited: header (field &lt;&lt; 3) | 2, then the
    /// UTF-8 byte count, then the bytes.
    /// </summary>
    private static void WriteStringField(int field, string value, ProtoWriter writer)
    {
        if (value != null && value != "")
        {
            ProtoWriter.WriteFieldHeader(field, WireType.String, writer);
            ProtoWriter.WriteString(value, writer);
        }
    }

    /// <summary>
    /// Writes one header and one string per element, in list order, using the unpacked repeated
    /// form. A null list and an empty list both produce no bytes. Unlike WriteStringField, empty
    /// elements are written, so the element count is kept.
    /// </summary>
    private static void WriteStringList(int field, List<string> values, ProtoWriter writer)
    {
        if (values == null)
            return;
        foreach (string value in values)
        {
            ProtoWriter.WriteFieldHeader(field, WireType.String, writer);
            ProtoWriter.WriteString(value, writer);
        }
    }

    /// <summary>
    /// Called once the first header of a repeated string field has been read. It reads that value,
    /// then keeps reading while the next header has the same number, so a run such as 2,2,2 is
    /// taken in one call. A header with another number ends the loop and is left for the caller's
    /// ReadFieldHeader loop. Entries that other fields split apart come back through the same case
    /// later.
    /// </summary>
    private static void ReadStringList(List<string> values, ProtoReader reader)
    {
        if (values == null)
            values = new List<string>();
        int fieldNumber = reader.FieldNumber;
        do
        {
            values.Add(reader.ReadString());
        } while (reader.TryReadFieldHeader(fieldNumber));
    }

    /// <summary>
    /// Writes Citadel fields 1 to 8 in number order. The two ListCommonVector children go out as
    /// length-delimited sub-messages only when they are non-null.
    /// </summary>
    private static void Write(melrano.Citadel citadel, ProtoWriter writer)
    {
        // If the object is a subclass instance, ThrowUnexpectedSubtype throws, so only exact
        // Citadel objects are encoded.
        if (citadel.GetType() != typeof(melrano.Citadel))
            TypeModel.ThrowUnexpectedSubtype(typeof(melrano.Citadel), citadel.GetType());

        WriteInt32Field(1, citadel.citadelId, writer);
        WriteInt32Field(2, citadel.type, writer);
        WriteInt32Field(3, citadel.numOfGate, writer);
        WriteInt32Field(4, citadel.clanId, writer);
        WriteInt64Field(5, citadel.timedef, writer);
        WriteStringField(6, citadel.clanName, writer);

        melrano.ListCommonVector gate = citadel.aGate;
        if (gate != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            // StartSubItem opens the length prefix and EndSubItem completes it after the nested
            // Write. Each token must go back to its own EndSubItem before more fields are written
            // at this level.
            SubItemToken token = ProtoWriter.StartSubItem(gate, writer);
            Write(gate, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        melrano.ListCommonVector log = citadel.aLog;
        if (log != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(log, writer);
            Write(log, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        // Re-emits any fields that Read's default branch captured, so unknown numbers survive a
        // read-write cycle.
        ProtoWriter.AppendExtensionData(citadel, writer);
    }

    /// <summary>
    /// Merges the stream into citadel when one is passed, and otherwise builds a new one. Fields
    /// absent from the stream keep their current values, so a zero that Write left out does not
    /// reset a nonzero field on an existing object.
    /// </summary>
    private static melrano.Citadel Read(melrano.Citadel citadel, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creation waits for the first header so that a passed-in instance is reused.
            // NoteObject registers a new object with the reader before its fields are filled.
            if (citadel == null)
            {
                citadel = new melrano.Citadel();
                ProtoReader.NoteObject(citadel, reader);
            }

            switch (field)
            {
                case 1:
                    citadel.citadelId = reader.ReadInt32();
                    break;
                case 2:
                    citadel.type = reader.ReadInt32();
                    break;
                case 3:
                    citadel.numOfGate = reader.ReadInt32();
                    break;
                case 4:
                    citadel.clanId = reader.ReadInt32();
                    break;
                case 5:
                    citadel.timedef = reader.ReadInt64();
                    break;
                case 6:
                {
                    string clanName = reader.ReadString();
                    // A null result from ReadString leaves the previous clanName in place rather
                    // than clearing it.
                    if (clanName != null)
                        citadel.clanName = clanName;
                    break;
                }
                case 7:
                {
                    // The current aGate is handed to the nested Read as its starting object, and
                    // the result is stored back only when it is non-null. Case 8 does the same for
                    // aLog.
                    melrano.ListCommonVector existing = citadel.aGate;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    melrano.ListCommonVector gate = Read(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (gate != null)
                        citadel.aGate = gate;
                    break;
                }
                case 8:
                {
                    melrano.ListCommonVector existing = citadel.aLog;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    melrano.ListCommonVector log = Read(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (log != null)
                        citadel.aLog = log;
                    break;
                }
                // Unknown field numbers are kept as extension data on the object, and Write later
                // re-emits them through AppendExtensionData.
                default:
                    reader.AppendExtensionData(citadel);
                    break;
            }
        }

        // An empty message yields no headers, so this fallback makes sure the caller still gets a
        // non-null Citadel.
        if (citadel == null)
        {
            citadel = new melrano.Citadel();
            ProtoReader.NoteObject(citadel, reader);
        }
        return citadel;
    }

    private static void Write(melrano.CitadelConfig config, ProtoWriter writer)
    {
        if (config.GetType() != typeof(melrano.CitadelConfig))
            TypeModel.ThrowUnexpectedSubtype(typeof(melrano.CitadelConfig), config.GetType());

        List<long> longs = config.aLong;
        if (longs != null)
        {
            // Each long gets its own header, the unpacked form. The values 1, 2, 3 become 08 01 08
            // 02 08 03.
            foreach (long value in longs)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value, writer);
            }
        }

        WriteStringList(2, config.aStr, writer);

        List<melrano.Citadel> citadels = config.aCitadel;
        if (citadels != null)
        {
            // Each Citadel becomes its own length-delimited entry under field 3, encoded by the
            // Citadel overload above.
            foreach (melrano.Citadel citadel in citadels)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(citadel, writer);
                Write(citadel, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        ProtoWriter.AppendExtensionData(config, writer);
    }

    private static melrano.CitadelConfig Read(melrano.CitadelConfig config, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (config == null)
            {
                config = new melrano.CitadelConfig();
                ProtoReader.NoteObject(config, reader);
            }

            switch (field)
            {
                case 1:
                {
                    List<long> longs = config.aLong ?? new List<long>();
                    // Accepts both encodings of a repeated long. In the packed form the wire type
                    // is String, and one length-prefixed block holds varints until HasSubValue
                    // reports that none are left. In the unpacked form, which Write produces, each
                    // value has its own header.
                    if (reader.WireType == WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            longs.Add(reader.ReadInt64());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            longs.Add(reader.ReadInt64());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 2:
                    ReadStringList(config.aStr, reader);
                    break;
                case 3:
                {
                    // Every entry is decoded from a null start object, so entries are appended as
                    // new Citadels rather than merged into existing elements. The cast selects the
                    // Citadel overload of Read.
                    List<melrano.Citadel> citadels = config.aCitadel ?? new List<melrano.Citadel>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        melrano.Citadel citadel = Read((melrano.Citadel)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        citadels.Add(citadel);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(config);
                    break;
            }
        }

        if (config == null)
        {
            config = new melrano.CitadelConfig();
            ProtoReader.NoteObject(config, reader);
        }
        return config;
    }

    /// <summary>
    /// Fields 1 to 9 are scalars, 10 is the repeated member list, and 11 to 16 mix text, string
    /// lists and numbers. All go out in number order.
    /// </summary>
    private static void Write(melrano.ClanInfor clan, ProtoWriter writer)
    {
        if (clan.GetType() != typeof(melrano.ClanInfor))
            TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ClanInfor), clan.GetType());

        WriteInt32Field(1, clan.id, writer);
        WriteStringField(2, clan.name, writer);
        WriteStringField(3, clan.owner, writer);
        WriteStringField(4, clan.ownerName, writer);
        WriteInt32Field(5, clan.numberMember, writer);
        WriteInt32Field(6, clan.maxMember, writer);
        WriteInt32Field(7, clan.trophy, writer);
        WriteInt32Field(8, clan.joinRule, writer);
        WriteInt32Field(9, clan.joinTrophy, writer);

        List<melrano.ClanMember> members = clan.member;
        if (members != null)
        {
            // Each member is a separate length-delimited field 10 entry, encoded by the ClanMember
            // overload at the end of this partial.
            foreach (melrano.ClanMember member in members)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(member, writer);
                Write(member, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        WriteStringField(11, clan.status, writer);
        WriteStringList(12, clan.activityLog, writer);
        WriteStringField(13, clan.kungfu, writer);
        WriteInt32Field(14, clan.level, writer);
        WriteInt64Field(15, clan.exp, writer);
        WriteStringList(16, clan.info, writer);

        ProtoWriter.AppendExtensionData(clan, writer);
    }

    /// <summary>
    /// Follows the same merge pattern as the Citadel reader. The string cases share the local text,
    /// and each keeps the old value when ReadString returns null.
    /// </summary>
    private static melrano.ClanInfor Read(melrano.ClanInfor clan, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (clan == null)
            {
                clan = new melrano.ClanInfor();
                ProtoReader.NoteObject(clan, reader);
            }

            string text;
            switch (field)
            {
                case 1:
                    clan.id = reader.ReadInt32();
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null)
                        clan.name = text;
                    break;
                case 3:
                    text = reader.ReadString();
                    if (text != null)
                        clan.owner = text;
                    break;
                case 4:
                    text = reader.ReadString();
                    if (text != null)
                        clan.ownerName = text;
                    break;
                case 5:
                    clan.numberMember = reader.ReadInt32();
                    break;
                case 6:
                    clan.maxMember = reader.ReadInt32();
                    break;
                case 7:
                    clan.trophy = reader.ReadInt32();
                    break;
                case 8:
                    clan.joinRule = reader.ReadInt32();
                    break;
                case 9:
                    clan.joinTrophy = reader.ReadInt32();
                    break;
                case 10:
                {
                    // On a ClanInfor built by its constructor, member is a readonly,
                    // already-created list, so decoded members land in clan.member. Each one is
                    // read from a null start object.
                    List<melrano.ClanMember> members = clan.member ?? new List<melrano.ClanMember>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        melrano.ClanMember member = Read((melrano.ClanMember)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        members.Add(member);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 11:
                    text = reader.ReadString();
                    if (text != null)
                        clan.status = text;
                    break;
                case 12:
                    // activityLog and info (case 16) are readonly lists created with the object,
                    // so for a constructor-built ClanInfor, ReadStringList adds into the object's
                    // own list.
                    ReadStringList(clan.activityLog, reader);
                    break;
                case 13:
                    text = reader.ReadString();
                    if (text != null)
                        clan.kungfu = text;
                    break;
                case 14:
                    clan.level = reader.ReadInt32();
                    break;
                case 15:
                    clan.exp = reader.ReadInt64();
                    break;
                case 16:
                    ReadStringList(clan.info, reader);
                    break;
                default:
                    reader.AppendExtensionData(clan);
                    break;
            }
        }

        if (clan == null)
        {
            clan = new melrano.ClanInfor();
            ProtoReader.NoteObject(clan, reader);
        }
        return clan;
    }

    /// <summary>
    /// Only field 1 is defined for ClanList. An empty clan list therefore produces nothing but any
    /// stored extension data.
    /// </summary>
    private static void Write(melrano.ClanList list, ProtoWriter writer)
    {
        if (list.GetType() != typeof(melrano.ClanList))
            TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ClanList), list.GetType());

        List<melrano.ClanInfor> clans = list.clan;
        if (clans != null)
        {
            foreach (melrano.ClanInfor clan in clans)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(clan, writer);
                Write(clan, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        ProtoWriter.AppendExtensionData(list, writer);
    }

    /// <summary>
    /// With a single known field, an if takes the place of a switch, and any other number goes to
    /// extension data.
    /// </summary>
    private static melrano.ClanList Read(melrano.ClanList list, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (list == null)
            {
                list = new melrano.ClanList();
                ProtoReader.NoteObject(list, reader);
            }

            if (field == 1)
            {
                List<melrano.ClanInfor> clans = list.clan ?? new List<melrano.ClanInfor>();
                int fieldNumber = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    melrano.ClanInfor clan = Read((melrano.ClanInfor)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    clans.Add(clan);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                reader.AppendExtensionData(list);
            }
        }

        if (list == null)
        {
            list = new melrano.ClanList();
            ProtoReader.NoteObject(list, reader);
        }
        return list;
    }

    /// <summary>
    /// Field numbers jump from 13 to 23, 24 and 25 to match the ProtoMember attributes on
    /// ClanMember. Numbers above 15 need a two-byte tag: a varint field 23 starts with B8 01.
    /// </summary>
    private static void Write(melrano.ClanMember member, ProtoWriter writer)
    {
        if (member.GetType() != typeof(melrano.ClanMember))
            TypeModel.ThrowUnexpectedSubtype(typeof(melrano.ClanMember), member.GetType());

        WriteInt32Field(1, member.id, writer);
        WriteStringField(2, member.name, writer);
        WriteInt32Field(3, member.trophy, writer);
        WriteInt32Field(4, member.warPoint, writer);
        WriteInt32Field(5, member.level, writer);
        WriteInt32Field(6, member.receiveTroop, writer);
        WriteInt32Field(7, member.sendTroop, writer);

        // isNew is written only when true, as the varint 1. False is left out and reads back as
        // the bool default.
        bool isNew = member.isNew;
        if (isNew)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isNew, writer);
        }

        WriteInt32Field(9, member.position, writer);
        WriteInt32Field(10, member.vip, writer);
        WriteInt32Field(11, member.rankTrophy, writer);
        WriteInt32Field(12, member.avatar, writer);
        WriteInt32Field(13, member.curDonated, writer);
        WriteInt32Field(23, member.clanDonated, writer);
        WriteStringField(24, member.kungfuClan, writer);
        WriteInt64Field(25, member.lastAction, writer);

        ProtoWriter.AppendExtensionData(member, writer);
    }
}
