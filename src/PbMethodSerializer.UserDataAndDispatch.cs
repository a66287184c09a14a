/*
 * Reads and writes a fixed set of protobuf message types through the protobuf-net TypeModel hooks,
 * and holds the field-by-field reader for UserData. GetKeyImpl turns a runtime Type into an
 * integer key through the knownTypes table. The TypeModel base then calls Serialize or Deserialize
 * with that key, and their switches send the value to the Write or Read overload for that type.
 * The UserData reader walks field headers until the reader reports the end of the message. It
 * stores scalar fields directly and collects repeated message fields by calling the nested Read
 * overloads inside StartSubItem/EndSubItem pairs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class PbMethodSerializer : TypeModel
{
    /// <summary>
    /// Reads one UserData message from source and merges it into instance when instance is
    /// non-null. Scalar fields are overwritten, and repeated fields are appended to whatever list
    /// the instance already holds. When instance is null it is created on the first field, or at
    /// the end for an empty message, so the result is never null. Field numbers 1 to 15 are decoded
    /// and any other number is kept as extension data.
    /// </summary>
    private static global::melrano.UserData Read(global::melrano.UserData instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-item limit is reached, which
        // ends the loop. The same loop therefore serves both a top-level read and a read nested
        // inside a StartSubItem call from a parent message.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Each case ends with continue back to the header loop, so no case ever runs into the
            // next one.
            switch (field)
            {
                case 1:
                    {
                        // Every case repeats this lazy creation so the object exists before a
                        // field is stored in it. NoteObject registers the new object with the
                        // reader for protobuf-net's reference tracking and has to run right after
                        // construction, before any nested reads.
                        if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Starting from the instance's current list means items from an earlier
                        // read, or from an earlier run of field 1 in this stream, are kept and the
                        // new ones go after them.
                        global::System.Collections.Generic.List<global::melrano.PbHero> list = instance.aHero;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::melrano.PbHero>();
                        }
                        // Captured before the loop because TryReadFieldHeader compares the next
                        // header against this number.
                        var fieldNumber = source.FieldNumber;
                        // Consumes a run of adjacent field-1 entries in one pass. With three
                        // consecutive hero entries, TryReadFieldHeader returns true twice and
                        // false on the fourth header, which it leaves unread so the outer loop
                        // handles it. A later, non-adjacent field-1 entry comes back into this
                        // case and appends again.
                        do
                        {
                            // Each hero is a length-delimited sub-message. The token from
                            // StartSubItem limits the nested Read to that length, and EndSubItem
                            // restores the outer limit, so the two calls must stay paired around
                            // the nested Read.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The null cast selects the PbHero overload and makes it build a fresh
                            // object for each entry instead of merging every entry into one shared
                            // object.
                            var item = Read((global::melrano.PbHero)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 2:
                    {
                        if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Field 2 repeats the field-1 pattern for item entries: items already in
                        // the list are kept, and each length-delimited entry is read by the PbItem
                        // overload inside its own sub-item bracket.
                        global::System.Collections.Generic.List<global::melrano.PbItem> list = instance.aItem;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::melrano.PbItem>();
                        }
                        // As for field 1, adjacent field-2 headers are taken by the do/while
                        // below, and a different header is left for the outer loop.
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read((global::melrano.PbItem)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 3:
                    {
                        if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Field 3 collects gem entries the same way; the list type and nested
                        // reader are the only differences from fields 1 and 2.
                        global::System.Collections.Generic.List<global::melrano.PbGem> list = instance.aGem;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::melrano.PbGem>();
                        }
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read((global::melrano.PbGem)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 4:
                    if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Field 4 is the only scalar here read as a 64-bit integer; fields 5 to 9 are
                    // read as 32-bit integers.
                    instance.silver = source.ReadInt64();
                    continue;
                case 5:
                    if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // If a scalar field appears more than once in the stream, each occurrence
                    // overwrites the previous one, so the last value wins.
                    instance.gold = source.ReadInt32();
                    continue;
                case 6:
                    if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.trophy = source.ReadInt32();
                    continue;
                case 7:
                    if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Fields 6, 7 and 8 follow the same read-and-overwrite pattern and do not
                    // depend on each other or on their order in the stream.
                    instance.hornor = source.ReadInt32();
                    continue;
                case 8:
                    if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    instance.rankTrophy = source.ReadInt32();
                    continue;
                case 9:
                    if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // The level is taken as sent, with no range check, so any 32-bit value read
                    // from the stream is stored.
                    instance.level = source.ReadInt32();
                    continue;
                case 10:
                    if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    // Field 10 is the only string field in this message.
                    var name = source.ReadString();
                    // A null result leaves the instance's previous name in place instead of
                    // clearing it.
                    if (name != null)
                    {
                        instance.name = name;
                    }
                    continue;
                case 11:
                    {
                        if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Field 11 collects kungfu entries with the same append-to-existing-list
                        // behaviour as the other message lists.
                        global::System.Collections.Generic.List<global::melrano.PbKungfu> list = instance.aKungfu;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::melrano.PbKungfu>();
                        }
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read((global::melrano.PbKungfu)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 12:
                    {
                        if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Field 12 collects kungfu-soul entries the same way, each read by its own
                        // overload inside a StartSubItem/EndSubItem pair.
                        global::System.Collections.Generic.List<global::melrano.PbKungfuSoul> list = instance.aKungfuSoul;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::melrano.PbKungfuSoul>();
                        }
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read((global::melrano.PbKungfuSoul)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 13:
                    {
                        if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Field 13 holds plain integers rather than sub-messages, so unlike the
                        // message lists it accepts both wire layouts a writer may use.
                        global::System.Collections.Generic.List<int> list = instance.teamUpgrade;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<int>();
                        }
                        // WireType.String here means the packed layout: one length-delimited block
                        // holding many varints. For example, a block whose varints decode to 2, 5
                        // and 9 adds three entries under a single header.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue keeps returning true until the block's length is used
                            // up, so an empty block adds nothing.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            // Closing the sub-item restores the outer message limit so the header
                            // loop can continue after the packed block.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            // Unpacked layout: each integer has its own header, and adjacent ones
                            // with the same number are read in one pass, like the message lists. A
                            // stream may mix both layouts for field 13, and every occurrence
                            // appends.
                            var fieldNumber = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
                case 14:
                    {
                        if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Field 14 collects amulet entries with the same repeated sub-message
                        // pattern.
                        global::System.Collections.Generic.List<global::melrano.PbAmulet> list = instance.aAmulet;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::melrano.PbAmulet>();
                        }
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read((global::melrano.PbAmulet)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                case 15:
                    {
                        if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                        // Field 15 collects stone entries the same way; it is the highest field
                        // number decoded explicitly.
                        global::System.Collections.Generic.List<global::melrano.PbStone> list = instance.aStone;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::melrano.PbStone>();
                        }
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read((global::melrano.PbStone)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                default:
                    // Any field number outside 1 to 15 still creates the object if needed and is
                    // handed to AppendExtensionData. That call stores the unrecognised field on
                    // the instance and consumes its payload, so it is kept rather than lost.
                    if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Reached with a null instance only when no field was read at all, so callers get an empty
        // UserData rather than null.
        if (instance == null) { instance = new global::melrano.UserData(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Maps a runtime Type to the integer key used by Serialize and Deserialize through the
    /// knownTypes table. Returning -1 tells the TypeModel base that this model does not handle the
    /// type. The key stored for each type must equal its case number in both switches; for example,
    /// a type stored under 43 is written by the PbHero overload and read by the PbHero reader.
    /// </summary>
    protected override global::System.Int32 GetKeyImpl(global::System.Type type)
    {
        global::System.Int32 key;
        // TryGetValue does both the lookup and the fetch, so an unregistered type costs a single
        // dictionary probe before falling through to -1.
        if (knownTypes.TryGetValue(type, out key))
        {
            return key;
        }
        return -1;
    }


    /// <summary>
    /// Sends value to the Write overload selected by key. The cast throws InvalidCastException if
    /// the value's type does not match the key. A key outside 0 to 67 writes nothing and returns
    /// without error.
    /// </summary>
    protected override void Serialize(System.Int32 key, System.Object value, ProtoBuf.ProtoWriter dest)
    {
        // The cases run from 0 to 67 in the same order as in Deserialize, and each key picks
        // exactly one message type.
        switch (key)
        {
            case 0:
                Write((global::melrano.Action)value, dest);
                break;
            case 1:
                Write((global::melrano.ActivityLog)value, dest);
                break;
            case 2:
                Write((global::melrano.BigListCommonVector)value, dest);
                break;
            case 3:
                Write((global::melrano.BonusProto)value, dest);
                break;
            case 4:
                Write((global::melrano.ChatHistory)value, dest);
                break;
            case 5:
                Write((global::melrano.ChatMsg)value, dest);
                break;
            case 6:
                Write((global::melrano.Citadel)value, dest);
                break;
            case 7:
                Write((global::melrano.CitadelConfig)value, dest);
                break;
            case 8:
                Write((global::melrano.ClanInfor)value, dest);
                break;
            case 9:
                Write((global::melrano.ClanList)value, dest);
                break;
            case 10:
                Write((global::melrano.ClanMember)value, dest);
                break;
            case 11:
                Write((global::melrano.CommonVector)value, dest);
                break;
            case 12:
                Write((global::melrano.DefenseLog)value, dest);
                break;
            case 13:
                Write((global::melrano.Kingdom)value, dest);
                break;
            case 14:
                Write((global::melrano.KingdomMember)value, dest);
                break;
            case 15:
                Write((global::melrano.ListActivity)value, dest);
                break;
            case 16:
                Write((global::melrano.ListBonusProto)value, dest);
                break;
            case 17:
                Write((global::melrano.ListCommonVector)value, dest);
                break;
            case 18:
                Write((global::melrano.ListKingdomMember)value, dest);
                break;
            case 19:
                Write((global::melrano.ListMail)value, dest);
                break;
            case 20:
                Write((global::melrano.ListMsg)value, dest);
                break;
            case 21:
                Write((global::melrano.ListPbHero)value, dest);
                break;
            case 22:
                Write((global::melrano.ListPbScroll)value, dest);
                break;
            case 23:
                Write((global::melrano.ListTopBattle)value, dest);
                break;
            case 24:
                Write((global::melrano.ListTopUser)value, dest);
                break;
            case 25:
                Write((global::melrano.ListTower)value, dest);
                break;
            case 26:
                Write((global::melrano.ListUser)value, dest);
                break;
            case 27:
                Write((global::melrano.ListUserData)value, dest);
                break;
            case 28:
                Write((global::melrano.Login)value, dest);
                break;
            case 29:
                Write((global::melrano.Mail)value, dest);
                break;
            case 30:
                Write((global::melrano.MsgLog)value, dest);
                break;
            case 31:
                Write((global::melrano.PbAmulet)value, dest);
                break;
            case 32:
                Write((global::melrano.PbAtkInfor)value, dest);
                break;
            case 33:
                Write((global::melrano.PbAttack)value, dest);
                break;
            case 34:
                Write((global::melrano.PbBattleHero)value, dest);
                break;
            case 35:
                Write((global::melrano.PbBattleInfo)value, dest);
                break;
            case 36:
                Write((global::melrano.PbBattlePrepare)value, dest);
                break;
            case 37:
                Write((global::melrano.PbBattleReplay)value, dest);
                break;
            case 38:
                Write((global::melrano.PbBattleResult)value, dest);
                break;
            case 39:
                Write((global::melrano.PbBattleVerify)value, dest);
                break;
            case 40:
                Write((global::melrano.PbBraveTrial)value, dest);
                break;
            case 41:
                Write((global::melrano.PbGameAward)value, dest);
                break;
            case 42:
                Write((global::melrano.PbGem)value, dest);
                break;
            case 43:
                Write((global::melrano.PbHero)value, dest);
                break;
            case 44:
                Write((global::melrano.PbHeroAttack)value, dest);
                break;
            case 45:
                Write((global::melrano.PbHorse)value, dest);
                break;
            case 46:
                Write((global::melrano.PbIdentifySlot)value, dest);
                break;
            case 47:
                Write((global::melrano.PbInput)value, dest);
                break;
            case 48:
                Write((global::melrano.PbItem)value, dest);
                break;
            case 49:
                Write((global::melrano.PbKungfu)value, dest);
                break;
            case 50:
                Write((global::melrano.PbKungfuSoul)value, dest);
                break;
            case 51:
                Write((global::melrano.PbListBattleInfo)value, dest);
                break;
            case 52:
                Write((global::melrano.PbListTopUser)value, dest);
                break;
            case 53:
                Write((global::melrano.PbMyTrialTeam)value, dest);
                break;
            case 54:
                Write((global::melrano.PbNewHero)value, dest);
                break;
            case 55:
                Write((global::melrano.PbScroll)value, dest);
                break;
            case 56:
                Write((global::melrano.PbSlot)value, dest);
                break;
            case 57:
                Write((global::melrano.PbStage)value, dest);
                break;
            case 58:
                Write((global::melrano.PbStone)value, dest);
                break;
            case 59:
                Write((global::melrano.PbStoneSoul)value, dest);
                break;
            case 60:
                Write((global::melrano.PbTopUserInfo)value, dest);
                break;
            case 61:
                Write((global::melrano.PbTopUsers)value, dest);
                break;
            case 62:
                Write((global::melrano.RequestData)value, dest);
                break;
            case 63:
                Write((global::melrano.ResponseData)value, dest);
                break;
            case 64:
                Write((global::melrano.TopBattle)value, dest);
                break;
            case 65:
                Write((global::melrano.Tower)value, dest);
                break;
            case 66:
                Write((global::melrano.User)value, dest);
                break;
            case 67:
                // UserData has the last key, 67; adding a type needs a new case here and in
                // Deserialize under the same key, matching its entry in knownTypes.
                Write((global::melrano.UserData)value, dest);
                break;
            default:
                // An unknown key is ignored silently, so nothing is written for that value.
                break;
        }
    }




    /// <summary>
    /// Mirrors Serialize: the key picks the Read overload, and the existing value is passed through
    /// so that reader can merge into it. For UserData, a null value makes the reader create a new
    /// object. The method returns null for a key outside 0 to 67.
    /// </summary>
    protected override System.Object Deserialize(System.Int32 key, System.Object value, ProtoBuf.ProtoReader source)
    {
        // Each case returns the reader's result directly, which may be a newly created object
        // rather than the value passed in.
        switch (key)
        {
            case 0:
                return Read((global::melrano.Action)value, source);
            case 1:
                return Read((global::melrano.ActivityLog)value, source);
            case 2:
                return Read((global::melrano.BigListCommonVector)value, source);
            case 3:
                return Read((global::melrano.BonusProto)value, source);
            case 4:
                return Read((global::melrano.ChatHistory)value, source);
            case 5:
                return Read((global::melrano.ChatMsg)value, source);
            case 6:
                return Read((global::melrano.Citadel)value, source);
            case 7:
                return Read((global::melrano.CitadelConfig)value, source);
            case 8:
                return Read((global::melrano.ClanInfor)value, source);
            case 9:
                return Read((global::melrano.ClanList)value, source);
            case 10:
                return Read((global::melrano.ClanMember)value, source);
            case 11:
                return Read((global::melrano.CommonVector)value, source);
            case 12:
                return Read((global::melrano.DefenseLog)value, source);
            case 13:
                return Read((global::melrano.Kingdom)value, source);
            case 14:
                return Read((global::melrano.KingdomMember)value, source);
            case 15:
                return Read((global::melrano.ListActivity)value, source);
            case 16:
                return Read((global::melrano.ListBonusProto)value, source);
            case 17:
                return Read((global::melrano.ListCommonVector)value, source);
            case 18:
                return Read((global::melrano.ListKingdomMember)value, source);
            case 19:
                return Read((global::melrano.ListMail)value, source);
            case 20:
                return Read((global::melrano.ListMsg)value, source);
            case 21:
                return Read((global::melrano.ListPbHero)value, source);
            case 22:
                return Read((global::melrano.ListPbScroll)value, source);
            case 23:
                return Read((global::melrano.ListTopBattle)value, source);
            case 24:
                return Read((global::melrano.ListTopUser)value, source);
            case 25:
                return Read((global::melrano.ListTower)value, source);
            case 26:
                return Read((global::melrano.ListUser)value, source);
            case 27:
                return Read((global::melrano.ListUserData)value, source);
            case 28:
                return Read((global::melrano.Login)value, source);
            case 29:
                return Read((global::melrano.Mail)value, source);
            case 30:
                return Read((global::melrano.MsgLog)value, source);
            case 31:
                return Read((global::melrano.PbAmulet)value, source);
            case 32:
                return Read((global::melrano.PbAtkInfor)value, source);
            case 33:
                return Read((global::melrano.PbAttack)value, source);
            case 34:
                return Read((global::melrano.PbBattleHero)value, source);
            case 35:
                return Read((global::melrano.PbBattleInfo)value, source);
            case 36:
                return Read((global::melrano.PbBattlePrepare)value, source);
            case 37:
                return Read((global::melrano.PbBattleReplay)value, source);
            case 38:
                return Read((global::melrano.PbBattleResult)value, source);
            case 39:
                return Read((global::melrano.PbBattleVerify)value, source);
            case 40:
                return Read((global::melrano.PbBraveTrial)value, source);
            case 41:
                return Read((global::melrano.PbGameAward)value, source);
            case 42:
                return Read((global::melrano.PbGem)value, source);
            case 43:
                return Read((global::melrano.PbHero)value, source);
            case 44:
                return Read((global::melrano.PbHeroAttack)value, source);
            case 45:
                return Read((global::melrano.PbHorse)value, source);
            case 46:
                return Read((global::melrano.PbIdentifySlot)value, source);
            case 47:
                return Read((global::melrano.PbInput)value, source);
            case 48:
                return Read((global::melrano.PbItem)value, source);
            case 49:
                return Read((global::melrano.PbKungfu)value, source);
            case 50:
                return Read((global::melrano.PbKungfuSoul)value, source);
            case 51:
                return Read((global::melrano.PbListBattleInfo)value, source);
            case 52:
                return Read((global::melrano.PbListTopUser)value, source);
            case 53:
                return Read((global::melrano.PbMyTrialTeam)value, source);
            case 54:
                return Read((global::melrano.PbNewHero)value, source);
            case 55:
                return Read((global::melrano.PbScroll)value, source);
            case 56:
                return Read((global::melrano.PbSlot)value, source);
            case 57:
                return Read((global::melrano.PbStage)value, source);
            case 58:
                return Read((global::melrano.PbStone)value, source);
            case 59:
                return Read((global::melrano.PbStoneSoul)value, source);
            case 60:
                return Read((global::melrano.PbTopUserInfo)value, source);
            case 61:
                return Read((global::melrano.PbTopUsers)value, source);
            case 62:
                return Read((global::melrano.RequestData)value, source);
            case 63:
                return Read((global::melrano.ResponseData)value, source);
            case 64:
                return Read((global::melrano.TopBattle)value, source);
            case 65:
                return Read((global::melrano.Tower)value, source);
            case 66:
                return Read((global::melrano.User)value, source);
            case 67:
                // Goes to the UserData reader at the top of this class, passing value as the
                // instance to merge into.
                return Read((global::melrano.UserData)value, source);
            default:
                // An unknown key gives null instead of throwing, so callers must check the result.
                return null;
        }
    }

}
