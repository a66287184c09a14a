/*
 * Defines protobuf-net message contracts for a request/response exchange and the records carried
 * inside it. A RequestData holds a session string, one Action and a list of further Actions. A
 * ResponseData holds only a list of Actions. Each Action pairs an integer id with an opaque byte
 * payload. The other contracts form standalone trees: Login holds a User plus hero and message
 * lists, PbListTopUser nests PbTopUsers and then PbTopUserInfo, and ListTopUser nests ListUser and
 * then User. No state is shared between the types, and every type keeps unknown wire fields in its
 * own extension object.
 */
namespace melrano
{
  using global::System;
  using global::System.Collections.Generic;
  
  using global::ProtoBuf;

  /// <summary>
  /// Outgoing request message. The contract name "RequestData" and the member tags below are what a
  /// peer must agree on; renaming the C# class alone leaves the wire format unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestData")]
  public class RequestData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as "", which equals the DefaultValue below, so a freshly built request writes nothing
    /// for tag 1.
    /// </summary>
    private string _session = "";
    /// <summary>
    /// Starts null; a null sub-message is not written, so a request without tag 2 on the wire reads
    /// back with action still null.
    /// </summary>
    private Action _action = null;
    /// <summary>
    /// Readonly and created up front, so newAction is never null. protobuf-net fills it through the
    /// getter by adding items, which means deserializing into an existing instance appends to
    /// whatever the list already holds.
    /// </summary>
    private readonly List<Action> _newAction = new List<Action>();
    /// <summary>
    /// Storage for fields this contract does not declare, so they survive a read-then-write round
    /// trip. It stays null until GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public RequestData() {}

    /// <summary>
    /// Tag 1. Because DefaultValue is "", protobuf-net skips the value "" when writing, so an empty
    /// session and a missing session both deserialize as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string session
    {
      get { return _session; }
      set { _session = value; }
    }

    /// <summary>
    /// Tag 2, written as a length-delimited nested Action message when not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Action action
    {
      get { return _action; }
      set { _action = value; }
    }

    /// <summary>
    /// Tag 3, repeated: each element is written as its own length-delimited tag-3 entry, and list
    /// order is preserved on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"newAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Action> newAction
    {
      get { return _newAction; }
    }

    /// <summary>
    /// Passes the field by ref so protobuf-net's Extensible helper can create the extension and
    /// store it back here on first use when createIfMissing is true. With false it returns the
    /// current value, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply message. Its only declared member uses tag 2, and a peer must use that same number for
  /// the list to be read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResponseData")]
  public class ResponseData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly list filled by Add during deserialization, never null, and appended to if an
    /// existing instance is reused.
    /// </summary>
    private readonly List<Action> _aAction = new List<Action>();
    private global::ProtoBuf.IExtension extensionObject;

    public ResponseData() {}

    /// <summary>
    /// Tag 2, repeated Action entries; an empty list writes no bytes at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"aAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Action> aAction
    {
      get { return _aAction; }
    }

    /// <summary>
    /// Same lazy extension lookup as in RequestData, working on this instance's own field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Unit of work inside requests and responses: an integer selector plus a byte payload whose
  /// layout this contract does not define.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Action")]
  public class Action : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at 0, matching the DefaultValue below, so an untouched id is not written.
    /// </summary>
    private int _actionId = default(int);
    /// <summary>
    /// Null by default; a null payload is skipped when writing and reads back as null.
    /// </summary>
    private byte[] _data = null;
    private global::ProtoBuf.IExtension extensionObject;

    public Action() {}

    /// <summary>
    /// Tag 1, plain varint (TwosComplement). A value such as 5 takes one byte, but any negative id
    /// is sign-extended and takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int actionId
    {
      get { return _actionId; }
      set { _actionId = value; }
    }

    /// <summary>
    /// Tag 2, written as length-delimited raw bytes; protobuf-net does not interpret the contents.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] data
    {
      get { return _data; }
      set { _data = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Message holding a session, a User record and several lists. Its two scalar members are marked
  /// required, unlike the optional ones elsewhere in this file.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Login")]
  public class Login : global::ProtoBuf.IExtensible
  {
    private readonly List<int> _aHeroId = new List<int>();
    private readonly List<string> _aMsg = new List<string>();
    /// <summary>
    /// No initializer, so session starts null rather than "" as in RequestData.
    /// </summary>
    private string _session;
    /// <summary>
    /// Also starts null until assigned or read from tag 2.
    /// </summary>
    private User _user;
    /// <summary>
    /// PbHero elements are serialized through that type's own contract; this list only fixes tag 5
    /// and their order.
    /// </summary>
    private readonly List<PbHero> _aHero = new List<PbHero>();
    private global::ProtoBuf.IExtension extensionObject;

    public Login() {}

    /// <summary>
    /// Tag 1 with IsRequired = true and no DefaultValue, so protobuf-net writes it even when the
    /// value is "" instead of skipping it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session
    {
      get { return _session; }
      set { _session = value; }
    }

    /// <summary>
    /// Tag 2, required like session, carried as a nested User message.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public User user
    {
      get { return _user; }
      set { _user = value; }
    }

    /// <summary>
    /// Tag 3, repeated int without packing: each id gets its own tag-plus-varint entry. For
    /// example, ids 4, 7 and 9 produce three separate tag-3 fields.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"aHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> aHeroId
    {
      get { return _aHeroId; }
    }

    /// <summary>
    /// Tag 4, repeated strings, each written as its own length-delimited entry.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"aMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> aMsg
    {
      get { return _aMsg; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"aHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PbHero> aHero
    {
      get { return _aHero; }
    }

    /// <summary>
    /// Lazy extension lookup for unknown Login fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Top-user listing tagged with a tabId; each entry of aTop is a PbTopUsers group.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbListTopUser")]
  public class PbListTopUser : global::ProtoBuf.IExtensible
  {
    private readonly List<PbTopUsers> _aTop = new List<PbTopUsers>();
    /// <summary>
    /// Starts at 0, equal to its DefaultValue, so tab 0 is never written and reads back as 0 when
    /// absent.
    /// </summary>
    private int _tabId = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public PbListTopUser() {}

    /// <summary>
    /// Tag 1. Its tag number is lower than aTop's even though it is declared after it; only tag
    /// numbers matter on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tabId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tabId
    {
      get { return _tabId; }
      set { _tabId = value; }
    }

    /// <summary>
    /// Tag 2, repeated nested PbTopUsers groups, with order kept.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"aTop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PbTopUsers> aTop
    {
      get { return _aTop; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One group within a top listing: display settings, a name, a countdown and the users in the
  /// group.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbTopUsers")]
  public class PbTopUsers : global::ProtoBuf.IExtensible
  {
    private readonly List<PbTopUserInfo> _aUser = new List<PbTopUserInfo>();
    private int _showType = default(int);
    private string _iconInfo = "";
    /// <summary>
    /// A 64-bit counter, the only long in this type.
    /// </summary>
    private long _countDown = default(long);
    private string _name = "";
    private global::ProtoBuf.IExtension extensionObject;

    public PbTopUsers() {}

    /// <summary>
    /// Tag 1, varint; 0 is skipped as the default.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"showType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int showType
    {
      get { return _showType; }
      set { _showType = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"iconInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string iconInfo
    {
      get { return _iconInfo; }
      set { _iconInfo = value; }
    }

    /// <summary>
    /// Tag 3, varint of a long. A small positive value like 30 takes one byte, while negative
    /// values take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"countDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long countDown
    {
      get { return _countDown; }
      set { _countDown = value; }
    }

    /// <summary>
    /// Tag 4; an empty name is omitted when writing, matching the "" initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Tag 5, repeated PbTopUserInfo entries.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"aUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PbTopUserInfo> aUser
    {
      get { return _aUser; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Per-user row inside a PbTopUsers group. The fields are declared in a different order from
  /// their tags; tag 1 is id even though _id is declared near the end.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbTopUserInfo")]
  public class PbTopUserInfo : global::ProtoBuf.IExtensible
  {
    private string _username = "";
    private string _screenname = "";
    private int _heroId = default(int);
    private string _detail = "";
    private string _iconMedal = "";
    private string _iconMedalInfo = "";
    private int _id = default(int);
    private int _avatar = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public PbTopUserInfo() {}

    /// <summary>
    /// Tag 1, varint; id 0 is indistinguishable from an absent id after a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Tag 2; like every string here, "" is skipped and missing reads back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"screenname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string screenname
    {
      get { return _screenname; }
      set { _screenname = value; }
    }

    /// <summary>
    /// Tag 4, an integer reference kept as a varint; 0 means not written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string detail
    {
      get { return _detail; }
      set { _detail = value; }
    }

    /// <summary>
    /// Tags 6 and 7 are independent strings; setting one does not affect the other.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"iconMedal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string iconMedal
    {
      get { return _iconMedal; }
      set { _iconMedal = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"iconMedalInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string iconMedalInfo
    {
      get { return _iconMedalInfo; }
      set { _iconMedalInfo = value; }
    }

    /// <summary>
    /// Tag 8, the highest tag in this type; new fields must use an unused number to stay
    /// compatible.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }

    /// <summary>
    /// Lazy extension lookup for unknown PbTopUserInfo fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wrapper whose only content is a list of named ListUser groups.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ListTopUser")]
  public class ListTopUser : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declaration order of this field and the list below has no effect on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private readonly List<ListUser> _aTop = new List<ListUser>();
    
    public ListTopUser() {}

    /// <summary>
    /// Tag 1, repeated ListUser entries; empty when nothing was received.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"aTop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ListUser> aTop
    {
      get { return _aTop; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A named group of full User records, parallel in shape to PbTopUsers but carrying User rather
  /// than PbTopUserInfo.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ListUser")]
  public class ListUser : global::ProtoBuf.IExtensible
  {
    private readonly List<User> _aUser = new List<User>();
    private string _name = "";
    private global::ProtoBuf.IExtension extensionObject;

    public ListUser() {}

    /// <summary>
    /// Tag 1, repeated User messages, appended on read.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"aUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<User> aUser
    {
      get { return _aUser; }
    }

    /// <summary>
    /// Tag 2; "" is omitted when writing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Full user record with 26 members on tags 1 through 26, none required. Any member left at its
  /// default (0 or "") is skipped when writing and read back as that same default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"User")]
  public class User : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The three lists, rank, teamUpgrade and subTeam, are readonly, never null, and filled by
    /// appending during deserialization.
    /// </summary>
    private readonly List<int> _rank = new List<int>();
    private readonly List<int> _teamUpgrade = new List<int>();
    private string _username = "";
    private readonly List<string> _subTeam = new List<string>();
    private string _screenname = "";
    private int _gold = default(int);
    /// <summary>
    /// silver and exp are 64-bit; every other numeric member of User is 32-bit.
    /// </summary>
    private long _silver = default(long);
    private int _strength = default(int);
    private int _trophy = default(int);
    private int _hornor = default(int);
    private long _exp = default(long);
    private int _level = default(int);
    private int _currentMap = default(int);
    private int _strCountdown = default(int);
    private int _shieldCountdown = default(int);
    private int _clanId = default(int);
    private string _clanName = "";
    private int _firstHeroId = default(int);
    private int _bonusNumber = default(int);
    private int _msgNumber = default(int);
    private int _achieveNumber = default(int);
    private int _clanDonated = default(int);
    private string _kungfuClan = "";
    private int _id = default(int);
    private int _medal = default(int);
    private int _avatar = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    public User() {}

    /// <summary>
    /// Tag 1, varint; declared here first although _id is declared late among the fields.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"screenname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string screenname
    {
      get { return _screenname; }
      set { _screenname = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    /// <summary>
    /// Tag 5, a long varint; values beyond the int range are carried intact.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long silver
    {
      get { return _silver; }
      set { _silver = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strength
    {
      get { return _strength; }
      set { _strength = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int trophy
    {
      get { return _trophy; }
      set { _trophy = value; }
    }

    /// <summary>
    /// Tag 8; the name is used as-is on the wire, so a peer must also call it "hornor".
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"hornor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hornor
    {
      get { return _hornor; }
      set { _hornor = value; }
    }

    /// <summary>
    /// Tag 9, 64-bit like silver.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long exp
    {
      get { return _exp; }
      set { _exp = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"currentMap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentMap
    {
      get { return _currentMap; }
      set { _currentMap = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"strCountdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strCountdown
    {
      get { return _strCountdown; }
      set { _strCountdown = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"shieldCountdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shieldCountdown
    {
      get { return _shieldCountdown; }
      set { _shieldCountdown = value; }
    }

    /// <summary>
    /// clanId (tag 14) and clanName (tag 15) are stored independently; nothing here keeps them
    /// consistent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanName
    {
      get { return _clanName; }
      set { _clanName = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"firstHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int firstHeroId
    {
      get { return _firstHeroId; }
      set { _firstHeroId = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"bonusNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bonusNumber
    {
      get { return _bonusNumber; }
      set { _bonusNumber = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"msgNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int msgNumber
    {
      get { return _msgNumber; }
      set { _msgNumber = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"achieveNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int achieveNumber
    {
      get { return _achieveNumber; }
      set { _achieveNumber = value; }
    }

    /// <summary>
    /// Tag 20, repeated unpacked ints, so each entry carries its own tag; an empty list writes
    /// nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(20, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> rank
    {
      get { return _rank; }
    }

    /// <summary>
    /// Tag 21, repeated ints encoded the same way as rank.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(21, Name=@"teamUpgrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> teamUpgrade
    {
      get { return _teamUpgrade; }
    }

    /// <summary>
    /// Tag 22, repeated strings, each length-delimited.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(22, Name=@"subTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> subTeam
    {
      get { return _subTeam; }
    }

    /// <summary>
    /// Tag 23 resumes the scalar members after the three list tags 20 to 22.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name=@"clanDonated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int clanDonated
    {
      get { return _clanDonated; }
      set { _clanDonated = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name=@"kungfuClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kungfuClan
    {
      get { return _kungfuClan; }
      set { _kungfuClan = value; }
    }

    /// <summary>
    /// Tag 25, varint; 0 is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name=@"medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int medal
    {
      get { return _medal; }
      set { _medal = value; }
    }

    /// <summary>
    /// Tag 26, the highest used number in User.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }

    /// <summary>
    /// Lazy extension lookup that keeps unknown User fields across a round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
