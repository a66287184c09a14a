// Message contracts that PbMethodSerializer writes and reads. Field numbers, wire formats and
// member names follow its Write/Read methods. Strings start as "" and lists start empty, because
// the serializer leaves null and "" off the wire alike and adds read items to the existing list.
#pragma warning disable CS1591, CS0612, CS3021
namespace melrano
{
  [global::System.Runtime.Serialization.DataContract(Name=@"ActivityLog", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ActivityLog")]
  public partial class ActivityLog : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One entry of ListActivity.aLog, made of fifteen optional scalars and one repeated int. A
    /// record whose values are all 0, false or empty therefore encodes to zero bytes and reads back
    /// as a new ActivityLog with the same defaults.
    /// </summary>
    public ActivityLog() {}

    /// <summary>
    /// Field 1, a varint under tag byte 0x08 (1 &lt;&lt; 3 with wire type 0). A value of 300 goes
    /// out as 08 AC 02, while 0 is not written at all, so a reader cannot tell an id of 0 from a
    /// missing one.
    /// </summary>
    private int _id = default(int);
    /// <summary>
    /// protobuf-net skips writing any value equal to the DefaultValue attribute, and a missing
    /// field reads back as the field initializer. The two must therefore agree: if they differed, a
    /// value equal to the attribute would be skipped on write and then read back as the
    /// initializer.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10. Under TwosComplement a negative int is sign-extended to 64 bits, so -1
    /// costs ten bytes after the tag (nine 0xFF and a 0x01), while small positive ids cost one or
    /// two.
    /// </summary>
    private int _oppId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"oppId")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oppId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int oppId
    {
      get { return _oppId; }
      set { _oppId = value; }
    }

    /// <summary>
    /// Field 3, length-delimited UTF-8 under tag 0x1A, so "abc" is 1A 03 61 62 63. The length
    /// counts bytes, not chars, so text with non-ASCII letters is longer on the wire than its
    /// Length.
    /// </summary>
    private string _oppName = "";
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"oppName")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"oppName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string oppName
    {
      get { return _oppName; }
      set { _oppName = value; }
    }

    /// <summary>
    /// Field 4, tag 0x22, encoded like oppName. The two strings are independent, and nothing in the
    /// contract requires one to be set when the other is.
    /// </summary>
    private string _clanName = "";
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"clanName")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanName
    {
      get { return _clanName; }
      set { _clanName = value; }
    }

    /// <summary>
    /// Field 5, repeated and not packed, so every element carries its own tag: {3, 7} is written 28
    /// 03 28 07. Zeros inside the list are still written, because default skipping applies only to
    /// single optional values.
    /// </summary>
    private global::System.Collections.Generic.List<int> _hero = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=5, Name=@"hero")]
    [global::ProtoBuf.ProtoMember(5, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> hero
    {
      // The getter hands out the live list, so Add or Clear on the returned list changes this
      // message directly.
      get { return _hero; }
      set { _hero = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30. Values 0 to 127 take one byte after the tag and 128 to 16383 take two, so
    /// 1000 becomes 30 E8 07.
    /// </summary>
    private int _trophy = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"trophy")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int trophy
    {
      get { return _trophy; }
      set { _trophy = value; }
    }

    /// <summary>
    /// Field 7, tag 0x38. This message declares silver as int, while DefenseLog, Tower and UserData
    /// declare it as long. All of them are varints on the wire, but only the long ones can hold a
    /// value above int.MaxValue.
    /// </summary>
    private int _silver = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"silver")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int silver
    {
      get { return _silver; }
      set { _silver = value; }
    }

    /// <summary>
    /// Field 8, tag 0x40. The protobuf wire goes by the number 8 and the DataContract form by the
    /// explicit Name "hornor", so renaming the C# property changes neither format, but changing the
    /// number or the Name would break data already written.
    /// </summary>
    private int _hornor = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"hornor")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hornor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hornor
    {
      get { return _hornor; }
      set { _hornor = value; }
    }

    /// <summary>
    /// Field 9, tag 0x48, an optional int that is left off the wire when it is 0 and reads back as
    /// 0 when missing.
    /// </summary>
    private int _revenge = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=9, IsRequired=false, Name=@"revenge")]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"revenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int revenge
    {
      get { return _revenge; }
      set { _revenge = value; }
    }

    /// <summary>
    /// Field 10, tag 0x50. The contract puts no range on it; any int, including a negative one, is
    /// carried as given.
    /// </summary>
    private int _type = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=10, IsRequired=false, Name=@"type")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Field 11, tag 0x58, a 64-bit varint. Each byte carries 7 bits, so a value up to 2^35 - 1
    /// fits in five bytes after the tag and one up to 2^42 - 1 in six.
    /// </summary>
    private long _time = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=11, IsRequired=false, Name=@"time")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    /// <summary>
    /// Field 12, a bool sent as a varint: true is written 60 01, and false, the default, is not
    /// written.
    /// </summary>
    private bool _replay = default(bool);
    [global::System.Runtime.Serialization.DataMember(Order=12, IsRequired=false, Name=@"replay")]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"replay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool replay
    {
      get { return _replay; }
      set { _replay = value; }
    }

    /// <summary>
    /// Field 13, tag 0x68. Like every optional int here, a message without it does not fail to
    /// read; the field simply stays 0.
    /// </summary>
    private int _aevent = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=13, IsRequired=false, Name=@"aevent")]
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"aevent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int aevent
    {
      get { return _aevent; }
      set { _aevent = value; }
    }

    /// <summary>
    /// Field 14, so true goes out as 70 01. The tag still fits in one byte because field numbers up
    /// to 15 do.
    /// </summary>
    private bool _isWin = default(bool);
    [global::System.Runtime.Serialization.DataMember(Order=14, IsRequired=false, Name=@"isWin")]
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"isWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isWin
    {
      get { return _isWin; }
      set { _isWin = value; }
    }

    /// <summary>
    /// Field 15, tag 0x78, the highest field number whose tag fits in a single byte for any wire
    /// type, since 15 &lt;&lt; 3 | 7 is 127.
    /// </summary>
    private int _wanted = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=15, IsRequired=false, Name=@"wanted")]
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"wanted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wanted
    {
      get { return _wanted; }
      set { _wanted = value; }
    }

    /// <summary>
    /// Field 16 is the first number that needs a two-byte tag: 16 &lt;&lt; 3 is 128, written 80 01.
    /// A wantedgold of 5 therefore costs three bytes, 80 01 05.
    /// </summary>
    private int _wantedgold = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=16, IsRequired=false, Name=@"wantedgold")]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"wantedgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wantedgold
    {
      get { return _wantedgold; }
      set { _wantedgold = value; }
    }

    /// <summary>
    /// Stores wire fields that match no member here. protobuf-net keeps them in this object and
    /// writes them again when the same instance is serialized, so fields a sender adds beyond these
    /// members survive a read and a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible member. The helper returns the stored extension object, and only when
    /// createIfMissing is true and none exists yet does it create one and store it back through the
    /// ref into extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"BigListCommonVector", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"BigListCommonVector")]
  public partial class BigListCommonVector : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The top of a three-level nesting: bigVector holds ListCommonVector items and each of those
    /// holds CommonVector items. One number is reached as bigVector[i].aVector[j].aLong[k], and
    /// each level is a length-prefixed sub-message.
    /// </summary>
    public BigListCommonVector() {}

    /// <summary>
    /// Field 1, with tag 0x0A and a length before each element. An empty ListCommonVector still
    /// appears as 0A 00, so empty inner lists keep their positions and the indexes line up after
    /// reading.
    /// </summary>
    private global::System.Collections.Generic.List<ListCommonVector> _bigVector = new global::System.Collections.Generic.List<ListCommonVector>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"bigVector")]
    [global::ProtoBuf.ProtoMember(1, Name=@"bigVector", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ListCommonVector> bigVector
    {
      get { return _bigVector; }
      set { _bigVector = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"BonusProto", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"BonusProto")]
  public partial class BonusProto : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One titled group of long values. ListBonusProto.aBonus holds a list of these beside its own
    /// separate title.
    /// </summary>
    public BonusProto() {}

    /// <summary>
    /// Field 1, tag 0x0A. ListBonusProto also has a title at field 1, but the two never clash
    /// because each message numbers its fields on its own.
    /// </summary>
    private string _title = "";
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"title")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }

    /// <summary>
    /// Field 2, a repeated long written unpacked: every value takes tag 0x10 plus its varint, so
    /// {1, 2, 3} is 10 01 10 02 10 03. A negative value costs ten bytes under TwosComplement.
    /// </summary>
    private global::System.Collections.Generic.List<long> _aDetail = new global::System.Collections.Generic.List<long>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"aDetail")]
    [global::ProtoBuf.ProtoMember(2, Name=@"aDetail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> aDetail
    {
      get { return _aDetail; }
      set { _aDetail = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ChatHistory", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ChatHistory")]
  public partial class ChatHistory : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A batch of chat messages plus a separate int. Nothing in the contract ties number to
    /// aChat.Count, so the two are set and read independently.
    /// </summary>
    public ChatHistory() {}

    /// <summary>
    /// Field 1. Each ChatMsg is length-prefixed under tag 0x0A, and the messages keep their list
    /// order on the wire.
    /// </summary>
    private global::System.Collections.Generic.List<ChatMsg> _aChat = new global::System.Collections.Generic.List<ChatMsg>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aChat")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatMsg> aChat
    {
      get { return _aChat; }
      set { _aChat = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10, written only when it is not 0. A value of 50 is 10 32.
    /// </summary>
    private int _number = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"number")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ChatMsg", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ChatMsg")]
  public partial class ChatMsg : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One chat line made of optional scalars, the repeated int removeIds and the optional nested
    /// CommonVector info. info is the only member here that can be null after reading.
    /// </summary>
    public ChatMsg() {}

    /// <summary>
    /// Field 1, tag 0x08, a long varint. A value such as 1,500,000,000 needs 31 bits and so takes
    /// five bytes after the tag.
    /// </summary>
    private long _reqTime = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"reqTime")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reqTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long reqTime
    {
      get { return _reqTime; }
      set { _reqTime = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10. A userId of 0 is not sent, so a message carrying 0 reads the same as one
    /// without the field.
    /// </summary>
    private int _userId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"userId")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// Field 3, tag 0x1A, UTF-8 with a byte-length prefix. The spelling screenName differs from the
    /// lower-case screenname in other messages, and the DataContract Name follows each spelling.
    /// </summary>
    private string _screenName = "";
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"screenName")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"screenName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string screenName
    {
      get { return _screenName; }
      set { _screenName = value; }
    }

    /// <summary>
    /// Field 4, tag 0x22. The text is carried exactly as given; the contract does no trimming and
    /// no length check.
    /// </summary>
    private string _message = "";
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"message")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28. The contract accepts any int, and 0 is dropped when written.
    /// </summary>
    private int _type = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"type")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30, sent only when it is not 0.
    /// </summary>
    private int _clanIcon = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"clanIcon")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clanIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int clanIcon
    {
      get { return _clanIcon; }
      set { _clanIcon = value; }
    }

    /// <summary>
    /// Field 7, tag 0x38, an int separate from reqTime. Nothing in the contract makes it unique
    /// across messages.
    /// </summary>
    private int _msgId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"msgId")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"msgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int msgId
    {
      get { return _msgId; }
      set { _msgId = value; }
    }

    /// <summary>
    /// Field 8, tag 0x40. KingdomMember and PbStage also carry an int avatar, but at field 11 in
    /// both.
    /// </summary>
    private int _avatar = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"avatar")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }

    /// <summary>
    /// Field 9, a repeated int with one 0x48 tag per entry. Duplicates stay as sent, since a List
    /// does no de-duplication, so {4, 4} is written and read back as two entries.
    /// </summary>
    private global::System.Collections.Generic.List<int> _removeIds = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=9, Name=@"removeIds")]
    [global::ProtoBuf.ProtoMember(9, Name=@"removeIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> removeIds
    {
      get { return _removeIds; }
      set { _removeIds = value; }
    }

    /// <summary>
    /// Field 10, tag 0x52. It stays null when the field is absent; when it is present, protobuf-net
    /// creates a CommonVector and fills it. Code reading info must therefore check for null first.
    /// </summary>
    private CommonVector _info = null;
    [global::System.Runtime.Serialization.DataMember(Order=10, IsRequired=false, Name=@"info")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonVector info
    {
      get { return _info; }
      set { _info = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"CommonVector", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"CommonVector")]
  public partial class CommonVector : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two independent lists, one of longs and one of strings, whose lengths need not match.
    /// QuocChienScene parses the QUOCCHIEN_REWARD reply into this type and passes it to PopupGif,
    /// and ChatMsg.info uses it as well.
    /// </summary>
    public CommonVector() {}

    /// <summary>
    /// Field 1, a repeated long with one 0x08 tag per element. Zeros inside the list are still
    /// written, so {0, 0} is 08 00 08 00 and reads back as two entries.
    /// </summary>
    private global::System.Collections.Generic.List<long> _aLong = new global::System.Collections.Generic.List<long>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aLong")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aLong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> aLong
    {
      get { return _aLong; }
      set { _aLong = value; }
    }

    /// <summary>
    /// Field 2, one 0x12 tag per string. An empty string element is written as 12 00 and keeps its
    /// slot in the list.
    /// </summary>
    private global::System.Collections.Generic.List<string> _aString = new global::System.Collections.Generic.List<string>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"aString")]
    [global::ProtoBuf.ProtoMember(2, Name=@"aString", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> aString
    {
      get { return _aString; }
      set { _aString = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"DefenseLog", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"DefenseLog")]
  public partial class DefenseLog : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One entry of Tower.attacker, holding a name, a long silver amount, a text message and a long
    /// time.
    /// </summary>
    public DefenseLog() {}

    /// <summary>
    /// Field 1, tag 0x0A. It is spelled screenname here, as in KingdomMember, PbStage and
    /// TopBattle, while ChatMsg spells it screenName.
    /// </summary>
    private string _screenname = "";
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"screenname")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"screenname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string screenname
    {
      get { return _screenname; }
      set { _screenname = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10, a long varint. A value past int.MaxValue, such as 3,000,000,000, fits
    /// here and takes five bytes after the tag.
    /// </summary>
    private long _silver = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"silver")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long silver
    {
      get { return _silver; }
      set { _silver = value; }
    }

    /// <summary>
    /// Field 3, tag 0x1A, length-delimited UTF-8. An empty message is not written.
    /// </summary>
    private string _message = "";
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"message")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20. Its default is 0 and is not written, and five bytes cover any value below
    /// 2^35.
    /// </summary>
    private long _time = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"time")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"Kingdom", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"Kingdom")]
  public partial class Kingdom : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three lists that the contract does not tie together: point and rank are repeated ints, and
    /// member is a list of ListKingdomMember, so it is a list of member lists.
    /// </summary>
    public Kingdom() {}

    /// <summary>
    /// Field 1, a repeated int with tag 0x08 per value. Each list keeps its own order, and their
    /// lengths are never compared on read, so point.Count, rank.Count and member.Count can differ.
    /// </summary>
    private global::System.Collections.Generic.List<int> _point = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"point")]
    [global::ProtoBuf.ProtoMember(1, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// Field 2, a repeated int with tag 0x10 per value, so {1, 2} is written 10 01 10 02.
    /// </summary>
    private global::System.Collections.Generic.List<int> _rank = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"rank")]
    [global::ProtoBuf.ProtoMember(2, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    /// <summary>
    /// Field 3, a list of nested lists. Each ListKingdomMember is written under tag 0x1A with its
    /// own length, and its members sit inside under that message's field 1, so member[i].aMember[j]
    /// is one KingdomMember.
    /// </summary>
    private global::System.Collections.Generic.List<ListKingdomMember> _member = new global::System.Collections.Generic.List<ListKingdomMember>();
    [global::System.Runtime.Serialization.DataMember(Order=3, Name=@"member")]
    [global::ProtoBuf.ProtoMember(3, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ListKingdomMember> member
    {
      get { return _member; }
      set { _member = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"KingdomMember", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"KingdomMember")]
  public partial class KingdomMember : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One player row: ids and names, several ints, a kingdom string and an avatar. QuocChienScene
    /// stores the ListKingdomMember holding these rows in miniQuocChien.listFind before
    /// PanelBattle's initData runs.
    /// </summary>
    public KingdomMember() {}

    /// <summary>
    /// Field 1, tag 0x08, an int id. 0 is dropped when written.
    /// </summary>
    private int _userId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"userId")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// Field 2, tag 0x12, a string separate from screenname at field 3. Both are optional, and
    /// either one may read back as the empty default.
    /// </summary>
    private string _username = "";
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"username")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }

    /// <summary>
    /// Field 3, tag 0x1A, UTF-8 with a byte-length prefix.
    /// </summary>
    private string _screenname = "";
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"screenname")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"screenname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string screenname
    {
      get { return _screenname; }
      set { _screenname = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20, a plain int with no range in the contract. UserData carries the same name
    /// and type at field 8.
    /// </summary>
    private int _rankTrophy = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"rankTrophy")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rankTrophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankTrophy
    {
      get { return _rankTrophy; }
      set { _rankTrophy = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28, a single int, unlike PbStage.heroId, which is a repeated list. If this
    /// field appears twice on the wire, the later value replaces the earlier one.
    /// </summary>
    private int _heroId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30, one int per member, while Kingdom.point is a list.
    /// </summary>
    private int _point = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"point")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// Field 7, tag 0x38, optional like the rest. A value of 200 is written 38 C8 01.
    /// </summary>
    private int _stealPoint = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"stealPoint")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stealPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stealPoint
    {
      get { return _stealPoint; }
      set { _stealPoint = value; }
    }

    /// <summary>
    /// Field 8, tag 0x40. It is a separate number from rankTrophy at field 4, and neither is
    /// checked against the other.
    /// </summary>
    private int _rankGame = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"rankGame")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rankGame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankGame
    {
      get { return _rankGame; }
      set { _rankGame = value; }
    }

    /// <summary>
    /// Field 9, tag 0x48. A level of 1 is written as 48 01, and a level of 0 is not written at all.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=9, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 10, tag 0x52, carried as text rather than as an int, so any conversion to a number
    /// happens outside this contract.
    /// </summary>
    private string _kingdom = "";
    [global::System.Runtime.Serialization.DataMember(Order=10, IsRequired=false, Name=@"kingdom")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"kingdom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kingdom
    {
      get { return _kingdom; }
      set { _kingdom = value; }
    }

    /// <summary>
    /// Field 11, tag 0x58, which still fits in one tag byte.
    /// </summary>
    private int _avatar = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=11, IsRequired=false, Name=@"avatar")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListActivity", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListActivity")]
  public partial class ListActivity : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps a list of ActivityLog as field 1 so it can be sent as one message. An empty list
    /// encodes as zero bytes and reads back as an empty aLog.
    /// </summary>
    public ListActivity() {}

    /// <summary>
    /// Field 1, one 0x0A tag and length prefix per entry. Entries keep the order in which they were
    /// written.
    /// </summary>
    private global::System.Collections.Generic.List<ActivityLog> _aLog = new global::System.Collections.Generic.List<ActivityLog>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aLog")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActivityLog> aLog
    {
      get { return _aLog; }
      set { _aLog = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListBonusProto", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListBonusProto")]
  public partial class ListBonusProto : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A titled list of titled groups: its own title at field 1 and BonusProto entries at field 2,
    /// each with its own title and long values. The structure is therefore two levels deep.
    /// </summary>
    public ListBonusProto() {}

    /// <summary>
    /// Field 1, tag 0x0A. It is independent of the titles inside aBonus.
    /// </summary>
    private string _title = "";
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"title")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }

    /// <summary>
    /// Field 2, each BonusProto under tag 0x12 with a length prefix. An entry with no title and no
    /// values still costs two bytes, 12 00, and keeps its position.
    /// </summary>
    private global::System.Collections.Generic.List<BonusProto> _aBonus = new global::System.Collections.Generic.List<BonusProto>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"aBonus")]
    [global::ProtoBuf.ProtoMember(2, Name=@"aBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BonusProto> aBonus
    {
      get { return _aBonus; }
      set { _aBonus = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListCommonVector", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListCommonVector")]
  public partial class ListCommonVector : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The middle level between BigListCommonVector and CommonVector, with a single repeated field
    /// of CommonVector.
    /// </summary>
    public ListCommonVector() {}

    /// <summary>
    /// Field 1, each CommonVector written as tag 0x0A, a length and its body. A CommonVector whose
    /// aLong holds just 5 is 0A 02 08 05.
    /// </summary>
    private global::System.Collections.Generic.List<CommonVector> _aVector = new global::System.Collections.Generic.List<CommonVector>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aVector")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aVector", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CommonVector> aVector
    {
      get { return _aVector; }
      set { _aVector = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListKingdomMember", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListKingdomMember")]
  public partial class ListKingdomMember : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A list of KingdomMember. QuocChienScene parses the QUOCCHIEN_FIND reply into this type, and
    /// Kingdom.member nests several of these lists.
    /// </summary>
    public ListKingdomMember() {}

    /// <summary>
    /// Field 1, one length-prefixed KingdomMember per 0x0A tag, kept in wire order. A member whose
    /// fields are all defaults still appears as 0A 00.
    /// </summary>
    private global::System.Collections.Generic.List<KingdomMember> _aMember = new global::System.Collections.Generic.List<KingdomMember>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aMember")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<KingdomMember> aMember
    {
      get { return _aMember; }
      set { _aMember = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListMail", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListMail")]
  public partial class ListMail : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries a batch of Mail entries in its one field.
    /// </summary>
    public ListMail() {}

    /// <summary>
    /// Field 1, tag 0x0A per Mail. A Mail with all defaults still takes two bytes, 0A 00, and keeps
    /// its position.
    /// </summary>
    private global::System.Collections.Generic.List<Mail> _aMail = new global::System.Collections.Generic.List<Mail>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aMail")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Mail> aMail
    {
      get { return _aMail; }
      set { _aMail = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListMsg", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListMsg")]
  public partial class ListMsg : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries MsgLog entries in a single repeated field.
    /// </summary>
    public ListMsg() {}

    /// <summary>
    /// Field 1, tag 0x0A for each MsgLog, with the list order kept on the wire.
    /// </summary>
    private global::System.Collections.Generic.List<MsgLog> _aMsg = new global::System.Collections.Generic.List<MsgLog>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aMsg")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgLog> aMsg
    {
      get { return _aMsg; }
      set { _aMsg = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListPbHero", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListPbHero")]
  public partial class ListPbHero : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A bare list of PbHero. Because PbHero.heroId is required, every hero writes at least 08 00,
    /// so no element is ever an empty body.
    /// </summary>
    public ListPbHero() {}

    /// <summary>
    /// Field 1, each PbHero under tag 0x0A with a length. A hero whose only non-default value is
    /// heroId 3 is written 0A 02 08 03.
    /// </summary>
    private global::System.Collections.Generic.List<PbHero> _aHero = new global::System.Collections.Generic.List<PbHero>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aHero")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbHero> aHero
    {
      get { return _aHero; }
      set { _aHero = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListPbScroll", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListPbScroll")]
  public partial class ListPbScroll : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds PbScroll entries in one repeated field.
    /// </summary>
    public ListPbScroll() {}

    /// <summary>
    /// Field 1, tag 0x0A per entry. Entries are not merged by id, so two scrolls with the same id
    /// both stay in the list.
    /// </summary>
    private global::System.Collections.Generic.List<PbScroll> _aScroll = new global::System.Collections.Generic.List<PbScroll>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aScroll")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aScroll", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbScroll> aScroll
    {
      get { return _aScroll; }
      set { _aScroll = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListTopBattle", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListTopBattle")]
  public partial class ListTopBattle : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two separate TopBattle lists in one message. The contract puts no size cap on either list,
    /// and the same row may appear in both.
    /// </summary>
    public ListTopBattle() {}

    /// <summary>
    /// Field 1, each entry under tag 0x0A. Its Count is whatever the sender wrote.
    /// </summary>
    private global::System.Collections.Generic.List<TopBattle> _aTop10 = new global::System.Collections.Generic.List<TopBattle>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aTop10")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aTop10", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TopBattle> aTop10
    {
      get { return _aTop10; }
      set { _aTop10 = value; }
    }

    /// <summary>
    /// Field 2, each entry under tag 0x12. Each field number fills its own list, so reading never
    /// moves entries between aTop10 and aTop.
    /// </summary>
    private global::System.Collections.Generic.List<TopBattle> _aTop = new global::System.Collections.Generic.List<TopBattle>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"aTop")]
    [global::ProtoBuf.ProtoMember(2, Name=@"aTop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TopBattle> aTop
    {
      get { return _aTop; }
      set { _aTop = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListTower", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListTower")]
  public partial class ListTower : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds Tower entries, whose attacker lists nest DefenseLog items one level further down.
    /// </summary>
    public ListTower() {}

    /// <summary>
    /// Field 1, tag 0x0A per Tower. The member and its DataContract Name are both aTowr, so the XML
    /// element name uses that spelling too.
    /// </summary>
    private global::System.Collections.Generic.List<Tower> _aTowr = new global::System.Collections.Generic.List<Tower>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aTowr")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aTowr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Tower> aTowr
    {
      get { return _aTowr; }
      // The setter stores the given list reference as is, without copying, so the caller and this
      // message share one list afterwards, and a null passed here stays null.
      set { _aTowr = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"ListUserData", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"ListUserData")]
  public partial class ListUserData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A list of UserData, each itself a large bundle of lists, so one message of this type can
    /// hold many levels of nested messages.
    /// </summary>
    public ListUserData() {}

    /// <summary>
    /// Field 1, tag 0x0A per UserData. Each element's length prefix covers its whole nested
    /// content, so a reader can skip an element without parsing it.
    /// </summary>
    private global::System.Collections.Generic.List<UserData> _uData = new global::System.Collections.Generic.List<UserData>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"uData")]
    [global::ProtoBuf.ProtoMember(1, Name=@"uData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserData> uData
    {
      get { return _uData; }
      set { _uData = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"Mail", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"Mail")]
  public partial class Mail : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One mail: id, title, message, a repeated int bonus, a bool, an int and a long time.
    /// </summary>
    public Mail() {}

    /// <summary>
    /// Field 1, tag 0x08. An id of 0 is left off the wire.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x12, UTF-8 text. An empty title is not written.
    /// </summary>
    private string _title = "";
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"title")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }

    /// <summary>
    /// Field 3, tag 0x1A, independent of title.
    /// </summary>
    private string _message = "";
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"message")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    /// <summary>
    /// Field 4, a repeated int written unpacked with tag 0x20 per value, so {10, 20} is 20 0A 20
    /// 14. The list's length and contents are up to the sender.
    /// </summary>
    private global::System.Collections.Generic.List<int> _bonus = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=4, Name=@"bonus")]
    [global::ProtoBuf.ProtoMember(4, Name=@"bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> bonus
    {
      get { return _bonus; }
      set { _bonus = value; }
    }

    /// <summary>
    /// Field 5, a bool despite the name. True is 28 01 and false is omitted, so it has only two
    /// states on the wire.
    /// </summary>
    private bool _msgType = default(bool);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"msgType")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"msgType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool msgType
    {
      get { return _msgType; }
      set { _msgType = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30, an int rather than a bool, so it can carry more than two values.
    /// </summary>
    private int _receive = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"receive")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"receive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int receive
    {
      get { return _receive; }
      set { _receive = value; }
    }

    /// <summary>
    /// Field 7, tag 0x38, a long varint dropped when it is 0.
    /// </summary>
    private long _time = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"time")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"MsgLog", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"MsgLog")]
  public partial class MsgLog : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One logged message: an id, text and a long time, all three optional.
    /// </summary>
    public MsgLog() {}

    /// <summary>
    /// Field 1, tag 0x08. A value of 99 is 08 63.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x12. An empty message is not written.
    /// </summary>
    private string _message = "";
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"message")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18. A zero time reads back as 0, the same as a missing one.
    /// </summary>
    private long _time = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"time")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbAmulet", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbAmulet")]
  public partial class PbAmulet : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An amulet entry, carried in PbHero.aAmulet and UserData.aAmulet: two ids, the heroId it is
    /// tied to, a list of point ints and a level.
    /// </summary>
    public PbAmulet() {}

    /// <summary>
    /// Field 1, tag 0x08, the record's own id, separate from amuletId at field 2.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10. A value of 255 is 10 FF 01.
    /// </summary>
    private int _amuletId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"amuletId")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"amuletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int amuletId
    {
      get { return _amuletId; }
      set { _amuletId = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18. Nothing in the contract checks it against the PbHero that contains the
    /// amulet, and 0 is dropped when written.
    /// </summary>
    private int _heroId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 4, a repeated int with tag 0x20 per value. PbItem, PbGem and PbStone each keep a
    /// single int point instead.
    /// </summary>
    private global::System.Collections.Generic.List<int> _point = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=4, Name=@"point")]
    [global::ProtoBuf.ProtoMember(4, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28, sent only when it is not 0.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbBattleHero", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbBattleHero")]
  public partial class PbBattleHero : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A hero as laid out for a battle: id, slot position, two int lists, float values and a few
    /// ints. It has no nested messages, only numbers.
    /// </summary>
    public PbBattleHero() {}

    /// <summary>
    /// Field 1, tag 0x08. It is optional here, unlike PbHero.heroId, so a heroId of 0 is simply
    /// omitted.
    /// </summary>
    private int _heroId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10. PbHero also has an int position at field 2.
    /// </summary>
    private int _pos = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"pos")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    /// <summary>
    /// Field 3, a repeated int with tag 0x18 per value. The values carry no names on the wire, so
    /// only their order tells them apart.
    /// </summary>
    private global::System.Collections.Generic.List<int> _point = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=3, Name=@"point")]
    [global::ProtoBuf.ProtoMember(3, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// Field 4, a repeated int with tag 0x20 per value, kept separate from point.
    /// </summary>
    private global::System.Collections.Generic.List<int> _sSkill = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=4, Name=@"sSkill")]
    [global::ProtoBuf.ProtoMember(4, Name=@"sSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> sSkill
    {
      get { return _sSkill; }
      set { _sSkill = value; }
    }

    /// <summary>
    /// Field 5, a repeated float written as fixed 32-bit values: tag 0x2D, then four little-endian
    /// IEEE bytes. So 1.0 is 2D 00 00 80 3F, and every value costs five bytes whatever its size.
    /// </summary>
    private global::System.Collections.Generic.List<float> _specPoint = new global::System.Collections.Generic.List<float>();
    [global::System.Runtime.Serialization.DataMember(Order=5, Name=@"specPoint")]
    [global::ProtoBuf.ProtoMember(5, Name=@"specPoint", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> specPoint
    {
      get { return _specPoint; }
      set { _specPoint = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30, a plain int, while PbHero carries a whole PbHorse message at field 25.
    /// </summary>
    private int _horseId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"horseId")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"horseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int horseId
    {
      get { return _horseId; }
      set { _horseId = value; }
    }

    /// <summary>
    /// Field 7, tag 0x38. PbHero carries an int overStar at field 11.
    /// </summary>
    private int _overStar = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"overStar")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"overStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int overStar
    {
      get { return _overStar; }
      set { _overStar = value; }
    }

    /// <summary>
    /// Field 8, tag 0x40, dropped when it is 0.
    /// </summary>
    private int _skin = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"skin")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skin
    {
      get { return _skin; }
      set { _skin = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbBraveTrial", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbBraveTrial")]
  public partial class PbBraveTrial : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A trial state: a stage number, a list of PbGameAward chests, a list of PbStage rows and a
    /// long time.
    /// </summary>
    public PbBraveTrial() {}

    /// <summary>
    /// Field 1, tag 0x08. It is a separate number from the aStage list and is not checked against
    /// aStage.Count.
    /// </summary>
    private int _stage = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"stage")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stage
    {
      get { return _stage; }
      set { _stage = value; }
    }

    /// <summary>
    /// Field 2, each PbGameAward under tag 0x12. The entries carry no id of their own, so only
    /// their position in the list tells them apart.
    /// </summary>
    private global::System.Collections.Generic.List<PbGameAward> _chestAward = new global::System.Collections.Generic.List<PbGameAward>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"chestAward")]
    [global::ProtoBuf.ProtoMember(2, Name=@"chestAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbGameAward> chestAward
    {
      get { return _chestAward; }
      set { _chestAward = value; }
    }

    /// <summary>
    /// Field 3, each PbStage under tag 0x1A. A PbStage can hold a full list of PbHero, so this
    /// field can make up most of the message's size.
    /// </summary>
    private global::System.Collections.Generic.List<PbStage> _aStage = new global::System.Collections.Generic.List<PbStage>();
    [global::System.Runtime.Serialization.DataMember(Order=3, Name=@"aStage")]
    [global::ProtoBuf.ProtoMember(3, Name=@"aStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbStage> aStage
    {
      get { return _aStage; }
      set { _aStage = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20, a long varint dropped when it is 0.
    /// </summary>
    private long _time = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"time")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbGameAward", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbGameAward")]
  public partial class PbGameAward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One award entry: an int status and a flat list of int values.
    /// </summary>
    public PbGameAward() {}

    /// <summary>
    /// Field 1, tag 0x08. A status of 0 is not written and reads back as 0.
    /// </summary>
    private int _status = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"status")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Field 2, a repeated int with tag 0x10 per value. The list is flat, so any grouping of its
    /// values into pairs or triples is done by whoever reads it.
    /// </summary>
    private global::System.Collections.Generic.List<int> _award = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"award")]
    [global::ProtoBuf.ProtoMember(2, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> award
    {
      get { return _award; }
      set { _award = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbGem", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbGem")]
  public partial class PbGem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A gem record found in PbHero.aGem, PbSlot.gem and UserData.aGem. All five of its fields are
    /// optional ints.
    /// </summary>
    public PbGem() {}

    /// <summary>
    /// Field 1, tag 0x08, the record's own id. gemId at field 2 is a second, separate id.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10. A value of 1000 is 10 E8 07.
    /// </summary>
    private int _gemId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"gemId")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemId
    {
      get { return _gemId; }
      set { _gemId = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18. It may be 0, and is then omitted.
    /// </summary>
    private int _heroId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20, dropped when it is 0.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28, a single int here, unlike the list in PbAmulet.
    /// </summary>
    private int _point = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"point")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbHero", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbHero")]
  public partial class PbHero : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The full hero record, nested in ListPbHero, PbMyTrialTeam, PbSlot, PbStage and UserData. It
    /// mixes required, optional, repeated and nested fields and runs to field 26, so every field
    /// from 16 to 26 costs a two-byte tag.
    /// </summary>
    public PbHero() {}

    /// <summary>
    /// Field 1 and the only IsRequired=true member in these contracts. protobuf-net writes it even
    /// when it is 0, as 08 00, which is why it has no DefaultValue attribute.
    /// </summary>
    private int _heroId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=true, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10, optional and dropped at 0.
    /// </summary>
    private int _position = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"position")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18. A value of 5000 is written 18 88 27.
    /// </summary>
    private int _hp = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"hp")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hp
    {
      get { return _hp; }
      set { _hp = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20. A negative value would cost ten bytes under TwosComplement.
    /// </summary>
    private int _attack = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"attack")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attack
    {
      get { return _attack; }
      set { _attack = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28. A value of 10000 is 28 90 4E.
    /// </summary>
    private int _defense = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"defense")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int defense
    {
      get { return _defense; }
      set { _defense = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30, dropped when it is 0.
    /// </summary>
    private int _anger = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"anger")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"anger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anger
    {
      get { return _anger; }
      set { _anger = value; }
    }

    /// <summary>
    /// Field 7, tag 0x38, separate from overStar at field 11; both are plain ints.
    /// </summary>
    private int _star = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"star")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }

    /// <summary>
    /// Field 8, each PbItem under tag 0x42 with a length prefix, kept in list order.
    /// </summary>
    private global::System.Collections.Generic.List<PbItem> _aItem = new global::System.Collections.Generic.List<PbItem>();
    [global::System.Runtime.Serialization.DataMember(Order=8, Name=@"aItem")]
    [global::ProtoBuf.ProtoMember(8, Name=@"aItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbItem> aItem
    {
      get { return _aItem; }
      set { _aItem = value; }
    }

    /// <summary>
    /// Field 9, each PbGem under tag 0x4A with a length prefix.
    /// </summary>
    private global::System.Collections.Generic.List<PbGem> _aGem = new global::System.Collections.Generic.List<PbGem>();
    [global::System.Runtime.Serialization.DataMember(Order=9, Name=@"aGem")]
    [global::ProtoBuf.ProtoMember(9, Name=@"aGem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbGem> aGem
    {
      get { return _aGem; }
      set { _aGem = value; }
    }

    /// <summary>
    /// Field 10, each PbKungfu under tag 0x52 with a length prefix.
    /// </summary>
    private global::System.Collections.Generic.List<PbKungfu> _aKungfu = new global::System.Collections.Generic.List<PbKungfu>();
    [global::System.Runtime.Serialization.DataMember(Order=10, Name=@"aKungfu")]
    [global::ProtoBuf.ProtoMember(10, Name=@"aKungfu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbKungfu> aKungfu
    {
      get { return _aKungfu; }
      set { _aKungfu = value; }
    }

    /// <summary>
    /// Field 11, tag 0x58, an int dropped at 0.
    /// </summary>
    private int _overStar = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=11, IsRequired=false, Name=@"overStar")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"overStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int overStar
    {
      get { return _overStar; }
      set { _overStar = value; }
    }

    /// <summary>
    /// Field 12, tag 0x60, an optional int.
    /// </summary>
    private int _skillPoint = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=12, IsRequired=false, Name=@"skillPoint")]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"skillPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillPoint
    {
      get { return _skillPoint; }
      set { _skillPoint = value; }
    }

    /// <summary>
    /// Field 13, a repeated int with tag 0x68 per value. It is kept apart from aDefSkill at field
    /// 14, so values never cross between the two lists.
    /// </summary>
    private global::System.Collections.Generic.List<int> _aAtkSkill = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=13, Name=@"aAtkSkill")]
    [global::ProtoBuf.ProtoMember(13, Name=@"aAtkSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> aAtkSkill
    {
      get { return _aAtkSkill; }
      set { _aAtkSkill = value; }
    }

    /// <summary>
    /// Field 14, a repeated int with tag 0x70 per value.
    /// </summary>
    private global::System.Collections.Generic.List<int> _aDefSkill = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=14, Name=@"aDefSkill")]
    [global::ProtoBuf.ProtoMember(14, Name=@"aDefSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> aDefSkill
    {
      get { return _aDefSkill; }
      set { _aDefSkill = value; }
    }

    /// <summary>
    /// Field 15, a repeated float as fixed32 with tag 0x7D per value, five bytes each; 0.5 is 7D 00
    /// 00 00 3F.
    /// </summary>
    private global::System.Collections.Generic.List<float> _specPoint = new global::System.Collections.Generic.List<float>();
    [global::System.Runtime.Serialization.DataMember(Order=15, Name=@"specPoint")]
    [global::ProtoBuf.ProtoMember(15, Name=@"specPoint", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> specPoint
    {
      get { return _specPoint; }
      set { _specPoint = value; }
    }

    /// <summary>
    /// Field 16, the first two-byte tag in this message: 16 &lt;&lt; 3 | 2 is 130, written 82 01
    /// before each PbAmulet's length.
    /// </summary>
    private global::System.Collections.Generic.List<PbAmulet> _aAmulet = new global::System.Collections.Generic.List<PbAmulet>();
    [global::System.Runtime.Serialization.DataMember(Order=16, Name=@"aAmulet")]
    [global::ProtoBuf.ProtoMember(16, Name=@"aAmulet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbAmulet> aAmulet
    {
      get { return _aAmulet; }
      set { _aAmulet = value; }
    }

    /// <summary>
    /// Field 17, tag 88 01. A level of 1 costs three bytes, 88 01 01.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=17, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 18, tag 90 01, a long, while PbHorse.exp is an int.
    /// </summary>
    private long _exp = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=18, IsRequired=false, Name=@"exp")]
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long exp
    {
      get { return _exp; }
      set { _exp = value; }
    }

    /// <summary>
    /// Field 19, tag 98 01. The underscore name is used as is for the property and for both wire
    /// Names.
    /// </summary>
    private int _stone_level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=19, IsRequired=false, Name=@"stone_level")]
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"stone_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stone_level
    {
      get { return _stone_level; }
      set { _stone_level = value; }
    }

    /// <summary>
    /// Field 20, each PbStone under tag A2 01 followed by a length.
    /// </summary>
    private global::System.Collections.Generic.List<PbStone> _aStone = new global::System.Collections.Generic.List<PbStone>();
    [global::System.Runtime.Serialization.DataMember(Order=20, Name=@"aStone")]
    [global::ProtoBuf.ProtoMember(20, Name=@"aStone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbStone> aStone
    {
      get { return _aStone; }
      set { _aStone = value; }
    }

    /// <summary>
    /// Field 21, tag A8 01, an optional int.
    /// </summary>
    private int _crit = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=21, IsRequired=false, Name=@"crit")]
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int crit
    {
      get { return _crit; }
      set { _crit = value; }
    }

    /// <summary>
    /// Field 22, tag B0 01, an optional int.
    /// </summary>
    private int _block = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=22, IsRequired=false, Name=@"block")]
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"block", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int block
    {
      get { return _block; }
      set { _block = value; }
    }

    /// <summary>
    /// Field 23, tag B8 01, an optional int.
    /// </summary>
    private int _accurate = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=23, IsRequired=false, Name=@"accurate")]
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"accurate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int accurate
    {
      get { return _accurate; }
      set { _accurate = value; }
    }

    /// <summary>
    /// Field 24, tag C0 01, an optional int.
    /// </summary>
    private int _flee = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=24, IsRequired=false, Name=@"flee")]
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"flee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int flee
    {
      get { return _flee; }
      set { _flee = value; }
    }

    /// <summary>
    /// Field 25, tag CA 01, a nested PbHorse. It stays null when absent; when present a PbHorse is
    /// created and filled, so readers must check horse for null.
    /// </summary>
    private PbHorse _horse = null;
    [global::System.Runtime.Serialization.DataMember(Order=25, IsRequired=false, Name=@"horse")]
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"horse", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PbHorse horse
    {
      get { return _horse; }
      set { _horse = value; }
    }

    /// <summary>
    /// Field 26, tag D0 01, the highest field number in these contracts. A value of 100 costs three
    /// bytes, D0 01 64.
    /// </summary>
    private int _percentHp = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=26, IsRequired=false, Name=@"percentHp")]
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"percentHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int percentHp
    {
      get { return _percentHp; }
      set { _percentHp = value; }
    }

    /// <summary>
    /// Unknown fields found inside a hero go into this hero's own store, not into the enclosing
    /// message's store, so each nested level keeps its own extras.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbHorse", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbHorse")]
  public partial class PbHorse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A horse attached to a hero through PbHero.horse, made of four optional ints.
    /// </summary>
    public PbHorse() {}

    /// <summary>
    /// Field 1, tag 0x08. A horse with every field at 0 encodes to an empty body but still appears
    /// in PbHero as CA 01 00.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10, dropped at 0.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18, an int, so it tops out at int.MaxValue, unlike the long PbHero.exp.
    /// </summary>
    private int _exp = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"exp")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20, dropped at 0.
    /// </summary>
    private int _star = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"star")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbIdentifySlot", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbIdentifySlot")]
  public partial class PbIdentifySlot : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One slot inside PbItem.identify, made of four ints and a text description.
    /// </summary>
    public PbIdentifySlot() {}

    /// <summary>
    /// Field 1, tag 0x08.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10, dropped at 0.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18, a single int.
    /// </summary>
    private int _point = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"point")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20, an int stored as given. The contract does not relate it to the length of
    /// any list.
    /// </summary>
    private int _count = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"count")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// Field 5, tag 0x2A, UTF-8 text. An empty description is not sent.
    /// </summary>
    private string _desc = "";
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"desc")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbItem", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbItem")]
  public partial class PbItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An item record in PbHero.aItem, PbSlot.item and UserData.aItem. It holds ids, level and
    /// stats, a float list, a long expTime, and two identify collections: one of plain ints and one
    /// of PbIdentifySlot messages.
    /// </summary>
    public PbItem() {}

    /// <summary>
    /// Field 1, tag 0x08, the record's own id, separate from itemId.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10.
    /// </summary>
    private int _itemId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"itemId")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18. 0 is omitted, so an item with heroId 0 and one with no heroId read back
    /// the same.
    /// </summary>
    private int _heroId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28, a single int.
    /// </summary>
    private int _point = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"point")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30; any int is accepted.
    /// </summary>
    private int _type = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"type")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Field 7, tag 0x38, an optional int.
    /// </summary>
    private int _value = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"value")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      // Inside a setter the keyword value means the incoming argument, so this assigns the new
      // value to _value even though the property is also named value.
      set { _value = value; }
    }

    /// <summary>
    /// Field 8, tag 0x40, dropped at 0.
    /// </summary>
    private int _specLevel = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"specLevel")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"specLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int specLevel
    {
      get { return _specLevel; }
      set { _specLevel = value; }
    }

    /// <summary>
    /// Field 9, a repeated float as fixed32 with tag 0x4D per element, five bytes each.
    /// </summary>
    private global::System.Collections.Generic.List<float> _specPoint = new global::System.Collections.Generic.List<float>();
    [global::System.Runtime.Serialization.DataMember(Order=9, Name=@"specPoint")]
    [global::ProtoBuf.ProtoMember(9, Name=@"specPoint", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> specPoint
    {
      get { return _specPoint; }
      set { _specPoint = value; }
    }

    /// <summary>
    /// Field 10, tag 0x50, a long varint dropped when it is 0.
    /// </summary>
    private long _expTime = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=10, IsRequired=false, Name=@"expTime")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"expTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long expTime
    {
      get { return _expTime; }
      set { _expTime = value; }
    }

    /// <summary>
    /// Field 11, a repeated int with tag 0x58 per value. It is a flat list kept separate from the
    /// structured identify list at field 12.
    /// </summary>
    private global::System.Collections.Generic.List<int> _identifyPoint = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=11, Name=@"identifyPoint")]
    [global::ProtoBuf.ProtoMember(11, Name=@"identifyPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> identifyPoint
    {
      get { return _identifyPoint; }
      set { _identifyPoint = value; }
    }

    /// <summary>
    /// Field 12, each PbIdentifySlot under tag 0x62 with its own length.
    /// </summary>
    private global::System.Collections.Generic.List<PbIdentifySlot> _identify = new global::System.Collections.Generic.List<PbIdentifySlot>();
    [global::System.Runtime.Serialization.DataMember(Order=12, Name=@"identify")]
    [global::ProtoBuf.ProtoMember(12, Name=@"identify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbIdentifySlot> identify
    {
      get { return _identify; }
      set { _identify = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbKungfu", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbKungfu")]
  public partial class PbKungfu : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A kungfu record: its own id, kungfuId, heroId and level. PbHero.aKungfu, PbSlot.skill and
    /// UserData.aKungfu all hold this type.
    /// </summary>
    public PbKungfu() {}

    /// <summary>
    /// Field 1, tag 0x08.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10. PbKungfuSoul also has kungfuId at field 2, but puts userId, not id, at
    /// field 1.
    /// </summary>
    private int _kungfuId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"kungfuId")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kungfuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int kungfuId
    {
      get { return _kungfuId; }
      set { _kungfuId = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18, not checked against any containing hero.
    /// </summary>
    private int _heroId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20, dropped at 0.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbKungfuSoul", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbKungfuSoul")]
  public partial class PbKungfuSoul : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A userId, a kungfuId and a number, listed in UserData.aKungfuSoul.
    /// </summary>
    public PbKungfuSoul() {}

    /// <summary>
    /// Field 1, tag 0x08.
    /// </summary>
    private int _userId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"userId")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10.
    /// </summary>
    private int _kungfuId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"kungfuId")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"kungfuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int kungfuId
    {
      get { return _kungfuId; }
      set { _kungfuId = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18. A number of 0 is not written, so a zero count and a missing count look
    /// the same.
    /// </summary>
    private int _number = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"number")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbMyTrialTeam", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbMyTrialTeam")]
  public partial class PbMyTrialTeam : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A list of ints at field 1 and a list of PbHero at field 2. The contract does not compare
    /// their lengths.
    /// </summary>
    public PbMyTrialTeam() {}

    /// <summary>
    /// Field 1, a repeated int with tag 0x08 per value. Duplicates and zeros are written and kept
    /// exactly as given.
    /// </summary>
    private global::System.Collections.Generic.List<int> _curTeam = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"curTeam")]
    [global::ProtoBuf.ProtoMember(1, Name=@"curTeam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> curTeam
    {
      get { return _curTeam; }
      set { _curTeam = value; }
    }

    /// <summary>
    /// Field 2, each PbHero under tag 0x12. Every element carries at least its required heroId.
    /// </summary>
    private global::System.Collections.Generic.List<PbHero> _aHero = new global::System.Collections.Generic.List<PbHero>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"aHero")]
    [global::ProtoBuf.ProtoMember(2, Name=@"aHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbHero> aHero
    {
      get { return _aHero; }
      set { _aHero = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbScroll", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbScroll")]
  public partial class PbScroll : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A scroll entry with id, name, description, an int number and a type.
    /// </summary>
    public PbScroll() {}

    /// <summary>
    /// Field 1, tag 0x08.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x12, UTF-8 text.
    /// </summary>
    private string _name = "";
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"name")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Field 3, tag 0x1A, UTF-8 text, independent of name.
    /// </summary>
    private string _desc = "";
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"desc")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20, an int with no lower bound in the contract. A negative value costs ten
    /// bytes.
    /// </summary>
    private int _number = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"number")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28, dropped at 0.
    /// </summary>
    private int _type = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"type")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbSlot", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbSlot")]
  public partial class PbSlot : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Bundles an optional hero with skill, item and gem lists. The lists sit beside hero, not
    /// inside it, while PbHero also has its own aKungfu, aItem and aGem.
    /// </summary>
    public PbSlot() {}

    /// <summary>
    /// Field 1, tag 0x0A. It is null when the slot arrives without a hero, so readers check it
    /// before use; a hero that is present always writes its heroId.
    /// </summary>
    private PbHero _hero = null;
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"hero")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PbHero hero
    {
      get { return _hero; }
      set { _hero = value; }
    }

    /// <summary>
    /// Field 2, each PbKungfu under tag 0x12.
    /// </summary>
    private global::System.Collections.Generic.List<PbKungfu> _skill = new global::System.Collections.Generic.List<PbKungfu>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"skill")]
    [global::ProtoBuf.ProtoMember(2, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbKungfu> skill
    {
      get { return _skill; }
      set { _skill = value; }
    }

    /// <summary>
    /// Field 3, each PbItem under tag 0x1A.
    /// </summary>
    private global::System.Collections.Generic.List<PbItem> _item = new global::System.Collections.Generic.List<PbItem>();
    [global::System.Runtime.Serialization.DataMember(Order=3, Name=@"item")]
    [global::ProtoBuf.ProtoMember(3, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbItem> item
    {
      get { return _item; }
      set { _item = value; }
    }

    /// <summary>
    /// Field 4, each PbGem under tag 0x22.
    /// </summary>
    private global::System.Collections.Generic.List<PbGem> _gem = new global::System.Collections.Generic.List<PbGem>();
    [global::System.Runtime.Serialization.DataMember(Order=4, Name=@"gem")]
    [global::ProtoBuf.ProtoMember(4, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbGem> gem
    {
      get { return _gem; }
      set { _gem = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbStage", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbStage")]
  public partial class PbStage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One row of PbBraveTrial.aStage: player names, several ints, lists of award and hero ids, a
    /// long atkPower, full heroes, a server id and an avatar.
    /// </summary>
    public PbStage() {}

    /// <summary>
    /// Field 1, tag 0x0A.
    /// </summary>
    private string _username = "";
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"username")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }

    /// <summary>
    /// Field 2, tag 0x12, independent of username.
    /// </summary>
    private string _screenname = "";
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"screenname")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"screenname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string screenname
    {
      get { return _screenname; }
      set { _screenname = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18, dropped at 0.
    /// </summary>
    private int _vip = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"vip")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28.
    /// </summary>
    private int _rankPvp = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"rankPvp")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rankPvp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankPvp
    {
      get { return _rankPvp; }
      set { _rankPvp = value; }
    }

    /// <summary>
    /// Field 6, a repeated int with tag 0x30 per value.
    /// </summary>
    private global::System.Collections.Generic.List<int> _awards = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=6, Name=@"awards")]
    [global::ProtoBuf.ProtoMember(6, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> awards
    {
      get { return _awards; }
      set { _awards = value; }
    }

    /// <summary>
    /// Field 7, a repeated int despite the singular name. Each id is written as 38 plus its varint,
    /// so {12, 40} is 38 0C 38 28.
    /// </summary>
    private global::System.Collections.Generic.List<int> _heroId = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=7, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(7, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 8, tag 0x40, a long varint. A value of 2,000,000 is 40 80 89 7A.
    /// </summary>
    private long _atkPower = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"atkPower")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"atkPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long atkPower
    {
      get { return _atkPower; }
      set { _atkPower = value; }
    }

    /// <summary>
    /// Field 9, each PbHero under tag 0x4A. It is separate from the heroId ints at field 7, and the
    /// contract does not compare the two lists.
    /// </summary>
    private global::System.Collections.Generic.List<PbHero> _aHero = new global::System.Collections.Generic.List<PbHero>();
    [global::System.Runtime.Serialization.DataMember(Order=9, Name=@"aHero")]
    [global::ProtoBuf.ProtoMember(9, Name=@"aHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbHero> aHero
    {
      get { return _aHero; }
      set { _aHero = value; }
    }

    /// <summary>
    /// Field 10, tag 0x50.
    /// </summary>
    private int _serverId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=10, IsRequired=false, Name=@"serverId")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int serverId
    {
      get { return _serverId; }
      set { _serverId = value; }
    }

    /// <summary>
    /// Field 11, tag 0x58, the same number KingdomMember uses for its avatar.
    /// </summary>
    private int _avatar = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=11, IsRequired=false, Name=@"avatar")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbStone", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbStone")]
  public partial class PbStone : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A stone record in PbHero.aStone and UserData.aStone: its own id, stoneId, heroId, level,
    /// number and point.
    /// </summary>
    public PbStone() {}

    /// <summary>
    /// Field 1, tag 0x08.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10.
    /// </summary>
    private int _stoneId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"stoneId")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stoneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stoneId
    {
      get { return _stoneId; }
      set { _stoneId = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18, not checked against a containing hero.
    /// </summary>
    private int _heroId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28.
    /// </summary>
    private int _number = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"number")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30, the one field PbStoneSoul lacks; the two types share fields 1 to 5 with
    /// the same numbers and types. PbStone bytes read as a PbStoneSoul therefore fill those five
    /// and put point into the unknown-field store.
    /// </summary>
    private int _point = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"point")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"PbStoneSoul", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"PbStoneSoul")]
  public partial class PbStoneSoul : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has the same first five fields as PbStone, numbered and typed alike, but no point.
    /// </summary>
    public PbStoneSoul() {}

    /// <summary>
    /// Field 1, tag 0x08.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10.
    /// </summary>
    private int _stoneId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"stoneId")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stoneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stoneId
    {
      get { return _stoneId; }
      set { _stoneId = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18.
    /// </summary>
    private int _heroId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"heroId")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28, dropped when it is 0.
    /// </summary>
    private int _number = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"number")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"TopBattle", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"TopBattle")]
  public partial class TopBattle : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// One ranking row in ListTopBattle: userId, screenname, rank, level, trophy and stealTrophy.
    /// </summary>
    public TopBattle() {}

    /// <summary>
    /// Field 1, tag 0x08.
    /// </summary>
    private int _userId = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"userId")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// Field 2, tag 0x12.
    /// </summary>
    private string _screenname = "";
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"screenname")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"screenname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string screenname
    {
      get { return _screenname; }
      set { _screenname = value; }
    }

    /// <summary>
    /// Field 3, tag 0x18. Rows keep the order they were sent in; the contract does not sort them by
    /// rank.
    /// </summary>
    private int _rank = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"rank")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28.
    /// </summary>
    private int _trophy = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"trophy")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int trophy
    {
      get { return _trophy; }
      set { _trophy = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30, an int with no sign restriction.
    /// </summary>
    private int _stealTrophy = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"stealTrophy")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stealTrophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stealTrophy
    {
      get { return _stealTrophy; }
      set { _stealTrophy = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"Tower", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"Tower")]
  public partial class Tower : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A tower entry in ListTower: owner name, level, long silver, an int countdown and its
    /// DefenseLog list.
    /// </summary>
    public Tower() {}

    /// <summary>
    /// Field 1, tag 0x08.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Field 2, tag 0x10.
    /// </summary>
    private int _type = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"type")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Field 3, tag 0x1A.
    /// </summary>
    private string _username = "";
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"username")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28, a long varint.
    /// </summary>
    private long _silver = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"silver")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long silver
    {
      get { return _silver; }
      set { _silver = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30, a number stored as sent. The contract only holds it and does nothing to
    /// change it over time.
    /// </summary>
    private int _countdown = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"countdown")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"countdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int countdown
    {
      get { return _countdown; }
      set { _countdown = value; }
    }

    /// <summary>
    /// Field 7, each DefenseLog under tag 0x3A with a length.
    /// </summary>
    private global::System.Collections.Generic.List<DefenseLog> _attacker = new global::System.Collections.Generic.List<DefenseLog>();
    [global::System.Runtime.Serialization.DataMember(Order=7, Name=@"attacker")]
    [global::ProtoBuf.ProtoMember(7, Name=@"attacker", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DefenseLog> attacker
    {
      get { return _attacker; }
      set { _attacker = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Runtime.Serialization.DataContract(Name=@"UserData", Namespace=@"melrano")]
  [global::ProtoBuf.ProtoContract(Name=@"UserData")]
  public partial class UserData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A player bundle: heroes, items, gems, currency amounts, trophy and rank, level and name, and
    /// further lists of kungfu, kungfu souls, teamUpgrade ints, amulets and stones. Items and gems
    /// here sit beside the heroes, while each PbHero can also hold its own aItem and aGem.
    /// </summary>
    public UserData() {}

    /// <summary>
    /// Field 1, each PbHero under tag 0x0A. List order is kept, so aHero[0] is the first hero
    /// written.
    /// </summary>
    private global::System.Collections.Generic.List<PbHero> _aHero = new global::System.Collections.Generic.List<PbHero>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aHero")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbHero> aHero
    {
      get { return _aHero; }
      set { _aHero = value; }
    }

    /// <summary>
    /// Field 2, each PbItem under tag 0x12.
    /// </summary>
    private global::System.Collections.Generic.List<PbItem> _aItem = new global::System.Collections.Generic.List<PbItem>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"aItem")]
    [global::ProtoBuf.ProtoMember(2, Name=@"aItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbItem> aItem
    {
      get { return _aItem; }
      set { _aItem = value; }
    }

    /// <summary>
    /// Field 3, each PbGem under tag 0x1A.
    /// </summary>
    private global::System.Collections.Generic.List<PbGem> _aGem = new global::System.Collections.Generic.List<PbGem>();
    [global::System.Runtime.Serialization.DataMember(Order=3, Name=@"aGem")]
    [global::ProtoBuf.ProtoMember(3, Name=@"aGem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbGem> aGem
    {
      get { return _aGem; }
      set { _aGem = value; }
    }

    /// <summary>
    /// Field 4, tag 0x20, a long, while gold at field 5 is an int.
    /// </summary>
    private long _silver = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"silver")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"silver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long silver
    {
      get { return _silver; }
      set { _silver = value; }
    }

    /// <summary>
    /// Field 5, tag 0x28, an int, so it cannot exceed int.MaxValue, which takes five bytes after
    /// the tag: FF FF FF FF 07.
    /// </summary>
    private int _gold = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"gold")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    /// <summary>
    /// Field 6, tag 0x30.
    /// </summary>
    private int _trophy = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"trophy")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int trophy
    {
      get { return _trophy; }
      set { _trophy = value; }
    }

    /// <summary>
    /// Field 7, tag 0x38, spelled as in ActivityLog, which puts it at field 8.
    /// </summary>
    private int _hornor = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"hornor")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hornor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hornor
    {
      get { return _hornor; }
      set { _hornor = value; }
    }

    /// <summary>
    /// Field 8, tag 0x40, the same name and type as KingdomMember.rankTrophy, which uses field 4.
    /// </summary>
    private int _rankTrophy = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"rankTrophy")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rankTrophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankTrophy
    {
      get { return _rankTrophy; }
      set { _rankTrophy = value; }
    }

    /// <summary>
    /// Field 9, tag 0x48.
    /// </summary>
    private int _level = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=9, IsRequired=false, Name=@"level")]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Field 10, tag 0x52, UTF-8 text.
    /// </summary>
    private string _name = "";
    [global::System.Runtime.Serialization.DataMember(Order=10, IsRequired=false, Name=@"name")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Field 11, each PbKungfu under tag 0x5A.
    /// </summary>
    private global::System.Collections.Generic.List<PbKungfu> _aKungfu = new global::System.Collections.Generic.List<PbKungfu>();
    [global::System.Runtime.Serialization.DataMember(Order=11, Name=@"aKungfu")]
    [global::ProtoBuf.ProtoMember(11, Name=@"aKungfu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbKungfu> aKungfu
    {
      get { return _aKungfu; }
      set { _aKungfu = value; }
    }

    /// <summary>
    /// Field 12, each PbKungfuSoul under tag 0x62.
    /// </summary>
    private global::System.Collections.Generic.List<PbKungfuSoul> _aKungfuSoul = new global::System.Collections.Generic.List<PbKungfuSoul>();
    [global::System.Runtime.Serialization.DataMember(Order=12, Name=@"aKungfuSoul")]
    [global::ProtoBuf.ProtoMember(12, Name=@"aKungfuSoul", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbKungfuSoul> aKungfuSoul
    {
      get { return _aKungfuSoul; }
      set { _aKungfuSoul = value; }
    }

    /// <summary>
    /// Field 13, a repeated int with tag 0x68 per value, zeros included.
    /// </summary>
    private global::System.Collections.Generic.List<int> _teamUpgrade = new global::System.Collections.Generic.List<int>();
    [global::System.Runtime.Serialization.DataMember(Order=13, Name=@"teamUpgrade")]
    [global::ProtoBuf.ProtoMember(13, Name=@"teamUpgrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> teamUpgrade
    {
      get { return _teamUpgrade; }
      set { _teamUpgrade = value; }
    }

    /// <summary>
    /// Field 14, each PbAmulet under tag 0x72.
    /// </summary>
    private global::System.Collections.Generic.List<PbAmulet> _aAmulet = new global::System.Collections.Generic.List<PbAmulet>();
    [global::System.Runtime.Serialization.DataMember(Order=14, Name=@"aAmulet")]
    [global::ProtoBuf.ProtoMember(14, Name=@"aAmulet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbAmulet> aAmulet
    {
      get { return _aAmulet; }
      set { _aAmulet = value; }
    }

    /// <summary>
    /// Field 15, each PbStone under tag 0x7A, the last length-delimited tag that fits in one byte.
    /// </summary>
    private global::System.Collections.Generic.List<PbStone> _aStone = new global::System.Collections.Generic.List<PbStone>();
    [global::System.Runtime.Serialization.DataMember(Order=15, Name=@"aStone")]
    [global::ProtoBuf.ProtoMember(15, Name=@"aStone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PbStone> aStone
    {
      get { return _aStone; }
      set { _aStone = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
#pragma warning restore CS1591, CS0612, CS3021
