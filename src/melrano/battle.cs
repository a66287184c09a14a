/*
 * Declares protobuf-net message contracts that carry a battle between two hero teams, from setup
 * to outcome. PbBattlePrepare holds the setup, with both teams and a list of PbInput turns.
 * PbBattleReplay wraps one PbBattlePrepare with its own input list, and PbBattleVerify pairs a
 * battle id with inputs. PbBattleResult reports the outcome through PbHeroAttack records, which
 * hold PbAtkInfor entries per side and PbNewHero entries. PbBattleInfo pairs a mode with an opaque
 * byte payload, and PbListBattleInfo collects them. The classes share no state and call nothing of
 * each other; each keeps its own store for fields it does not declare.
 */
#pragma warning disable 1591, 0612, 3021
using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace melrano {
  
  #region Messages
  /// <summary>
  /// The number in each ProtoMember is that value's identity on the wire. Renaming a property keeps
  /// old data readable, but changing or reusing a number makes existing bytes land in the wrong
  /// field. For example, battleType is field 1 as a varint, so its key byte is (1 &lt;&lt; 3) | 0 =
  /// 8, and a value of 3 is written as 08 03.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbBattlePrepare")]
  public class PbBattlePrepare : pb::IExtensible {
    public PbBattlePrepare() {}
    
    private int _battleType;
    /// <summary>
    /// With IsRequired false and DefaultValue(0), protobuf-net skips the field when it is zero. A
    /// zero and an absent value therefore both read back as 0, and a reader cannot tell whether the
    /// sender set it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleType {
      get { return _battleType; }
      set { _battleType = value; }
    }
    /// <summary>
    /// Repeated lists here are read-only and created up front, so they are never null; a message
    /// with no entries just leaves them empty. Without IsPacked each element gets its own key:
    /// ranInt [5, 7] is written as 10 05 10 07, because field 2 as a varint has key 16 (0x10).
    /// </summary>
    private readonly scg::List<int> _ranInt = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"ranInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> ranInt {
      get { return _ranInt; }
    }
  
    /// <summary>
    /// team1 and team2 are separate fields 3 and 4 holding PbBattleHero messages. Each hero is
    /// written as its own length-delimited block, with key (3 &lt;&lt; 3) | 2 = 26 for team1, and
    /// list order is kept on the wire.
    /// </summary>
    private readonly scg::List<PbBattleHero> _team1 = new scg::List<PbBattleHero>();
    [global::ProtoBuf.ProtoMember(3, Name=@"team1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbBattleHero> team1 {
      get { return _team1; }
    }
  
    private readonly scg::List<PbBattleHero> _team2 = new scg::List<PbBattleHero>();
    [global::ProtoBuf.ProtoMember(4, Name=@"team2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbBattleHero> team2 {
      get { return _team2; }
    }
  
    private int _battleId;
    /// <summary>
    /// TwosComplement writes a plain varint, so small non-negative ids take one or two bytes. Any
    /// negative value is sign-extended to the full ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleId {
      get { return _battleId; }
      set { _battleId = value; }
    }
    private int _serviceVerify;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"serviceVerify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int serviceVerify {
      get { return _serviceVerify; }
      set { _serviceVerify = value; }
    }
    private int _attackId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"attackId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attackId {
      get { return _attackId; }
      set { _attackId = value; }
    }
    private int _oppId;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"oppId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int oppId {
      get { return _oppId; }
      set { _oppId = value; }
    }
    private int _numberRound;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"numberRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numberRound {
      get { return _numberRound; }
      set { _numberRound = value; }
    }
    /// <summary>
    /// inputs is field 10 with key (10 &lt;&lt; 3) | 2 = 82, one block per PbInput. When bytes are
    /// merged into an existing instance instead of a new one, protobuf-net appends to this list
    /// rather than replacing it, so reading the same bytes twice into one object yields each input
    /// twice.
    /// </summary>
    private readonly scg::List<PbInput> _inputs = new scg::List<PbInput>();
    [global::ProtoBuf.ProtoMember(10, Name=@"inputs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbInput> inputs {
      get { return _inputs; }
    }
  
    private int _heroSilver;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"heroSilver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroSilver {
      get { return _heroSilver; }
      set { _heroSilver = value; }
    }
    /// <summary>
    /// autoMode is an int, not a bool, so any value can travel; only 0 is left off the wire.
    /// </summary>
    private int _autoMode;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"autoMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int autoMode {
      get { return _autoMode; }
      set { _autoMode = value; }
    }
    /// <summary>
    /// extensionObject stays null until protobuf-net asks for it with createIfMissing true, which
    /// happens when incoming data has field numbers this class does not declare. Those unknown
    /// fields are kept here and written back on serialization, so data from a newer schema survives
    /// a read and re-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PbInput is one entry in a turn sequence: turn is field 1 and aPos is an unpacked repeated int
  /// in field 2. The same type fills PbBattlePrepare.inputs, PbBattleVerify.aInput and
  /// PbBattleReplay.aInput, so changing its fields changes all three wire formats at once.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbInput")]
  public class PbInput : pb::IExtensible {
    public PbInput() {}
    
    /// <summary>
    /// A turn of 0 is not written, so an input for turn 0 arrives as just its aPos values, or as an
    /// empty block if aPos is empty too.
    /// </summary>
    private int _turn;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int turn {
      get { return _turn; }
      set { _turn = value; }
    }
    private readonly scg::List<int> _aPos = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"aPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> aPos {
      get { return _aPos; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is the same unknown-field store as in the other messages; with createIfMissing false it
    /// returns the existing store, which is null when nothing unknown was read.
    /// </summary>
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PbBattleVerify carries only a battle id and an input list, with no team data. Relating it to a
  /// battle setup can only go through battleId.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbBattleVerify")]
  public class PbBattleVerify : pb::IExtensible {
    public PbBattleVerify() {}
    
    private int _battleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleId {
      get { return _battleId; }
      set { _battleId = value; }
    }
    private readonly scg::List<PbInput> _aInput = new scg::List<PbInput>();
    [global::ProtoBuf.ProtoMember(2, Name=@"aInput", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbInput> aInput {
      get { return _aInput; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// preparedBattle is a nested message in field 1 that defaults to null. A replay read from bytes
  /// without that field has a null preparedBattle, so check it before reading teams or inputs from
  /// it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbBattleReplay")]
  public class PbBattleReplay : pb::IExtensible {
    public PbBattleReplay() {}
    
    private PbBattlePrepare _preparedBattle;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"preparedBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PbBattlePrepare preparedBattle {
      get { return _preparedBattle; }
      set { _preparedBattle = value; }
    }
    /// <summary>
    /// This aInput list is separate from preparedBattle.inputs. Both may be filled, and nothing in
    /// this class keeps them in step.
    /// </summary>
    private readonly scg::List<PbInput> _aInput = new scg::List<PbInput>();
    [global::ProtoBuf.ProtoMember(2, Name=@"aInput", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbInput> aInput {
      get { return _aInput; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PbBattleInfo carries an int mode next to a byte payload that protobuf-net passes through
  /// without looking inside.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbBattleInfo")]
  public class PbBattleInfo : pb::IExtensible {
    public PbBattleInfo() {}
    
    private int _mode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mode {
      get { return _mode; }
      set { _mode = value; }
    }
    /// <summary>
    /// A null array is the default and is not written. A non-null array, even an empty one, is
    /// written as a length-delimited field, so an empty array reads back as empty rather than null.
    /// </summary>
    private byte[] _data;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] data {
      get { return _data; }
      set { _data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a list of PbBattleInfo in field 1 so several entries travel as one message. An empty
  /// list writes no bytes at all, so a zero-length message decodes to an instance with an empty
  /// aBattle.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbListBattleInfo")]
  public class PbListBattleInfo : pb::IExtensible {
    public PbListBattleInfo() {}
    
    private readonly scg::List<PbBattleInfo> _aBattle = new scg::List<PbBattleInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"aBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbBattleInfo> aBattle {
      get { return _aBattle; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PbBattleResult repeats several PbBattlePrepare values (battleId, attackId, battleType,
  /// heroSilver and both teams) under different field numbers, so the two types are not
  /// interchangeable on the wire. For example, battleType is field 1 in PbBattlePrepare but field
  /// 13 here, and team1 is field 3 there but field 9 here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbBattleResult")]
  public class PbBattleResult : pb::IExtensible {
    public PbBattleResult() {}
    
    private int _teamWin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int teamWin {
      get { return _teamWin; }
      set { _teamWin = value; }
    }
    /// <summary>
    /// aBonus, team1Statistic and team2Statistic hold longs as varints. A positive value above the
    /// int range still fits in at most ten bytes, and every negative value takes exactly ten.
    /// </summary>
    private readonly scg::List<long> _aBonus = new scg::List<long>();
    [global::ProtoBuf.ProtoMember(2, Name=@"aBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<long> aBonus {
      get { return _aBonus; }
    }
  
    private int _team1Point;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"team1Point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int team1Point {
      get { return _team1Point; }
      set { _team1Point = value; }
    }
    private int _team2Point;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"team2Point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int team2Point {
      get { return _team2Point; }
      set { _team2Point = value; }
    }
    private int _star;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int star {
      get { return _star; }
      set { _star = value; }
    }
    /// <summary>
    /// aAttack holds PbHeroAttack records in list order, and a reader sees them in the order they
    /// were added. Each record carries its own round number, so grouping by round is left to the
    /// reader.
    /// </summary>
    private readonly scg::List<PbHeroAttack> _aAttack = new scg::List<PbHeroAttack>();
    [global::ProtoBuf.ProtoMember(6, Name=@"aAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbHeroAttack> aAttack {
      get { return _aAttack; }
    }
  
    private int _attackId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"attackId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attackId {
      get { return _attackId; }
      set { _attackId = value; }
    }
    private int _battleId;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleId {
      get { return _battleId; }
      set { _battleId = value; }
    }
    private readonly scg::List<PbBattleHero> _team1 = new scg::List<PbBattleHero>();
    [global::ProtoBuf.ProtoMember(9, Name=@"team1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbBattleHero> team1 {
      get { return _team1; }
    }
  
    private readonly scg::List<PbBattleHero> _team2 = new scg::List<PbBattleHero>();
    [global::ProtoBuf.ProtoMember(10, Name=@"team2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbBattleHero> team2 {
      get { return _team2; }
    }
  
    private int _heroSilver;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"heroSilver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroSilver {
      get { return _heroSilver; }
      set { _heroSilver = value; }
    }
    private int _maxRound;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"maxRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxRound {
      get { return _maxRound; }
      set { _maxRound = value; }
    }
    private int _battleType;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"battleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battleType {
      get { return _battleType; }
      set { _battleType = value; }
    }
    private readonly scg::List<long> _team1Statistic = new scg::List<long>();
    [global::ProtoBuf.ProtoMember(14, Name=@"team1Statistic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<long> team1Statistic {
      get { return _team1Statistic; }
    }
  
    private readonly scg::List<long> _team2Statistic = new scg::List<long>();
    [global::ProtoBuf.ProtoMember(15, Name=@"team2Statistic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<long> team2Statistic {
      get { return _team2Statistic; }
    }
  
    /// <summary>
    /// aMedal is repeated int field 16, whose per-element key is (16 &lt;&lt; 3) | 0 = 128. That no
    /// longer fits in one varint byte and is written as 80 01 before each value.
    /// </summary>
    private readonly scg::List<int> _aMedal = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(16, Name=@"aMedal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> aMedal {
      get { return _aMedal; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PbAttack names one actor by team and pos, with an actionId and an anger value, plus lists of
  /// effect ids. None of the other messages here hold it as a field, so it is read and written as a
  /// message of its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbAttack")]
  public class PbAttack : pb::IExtensible {
    public PbAttack() {}
    
    private int _team;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int team {
      get { return _team; }
      set { _team = value; }
    }
    private int _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _actionId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int actionId {
      get { return _actionId; }
      set { _actionId = value; }
    }
    private int _anger;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"anger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anger {
      get { return _anger; }
      set { _anger = value; }
    }
    /// <summary>
    /// removeEffect and beEffect are unpacked repeated ints in fields 5 and 6. An empty list writes
    /// nothing, so it cannot be told apart from a list that was never filled.
    /// </summary>
    private readonly scg::List<int> _removeEffect = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"removeEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> removeEffect {
      get { return _removeEffect; }
    }
  
    private readonly scg::List<int> _beEffect = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"beEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> beEffect {
      get { return _beEffect; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PbHeroAttack records one action: the acting hero by team and pos, then per-hero outcomes split
  /// into the myTeam and oppTeam lists of PbAtkInfor. PbAtkInfor has no team field, so the list an
  /// entry sits in is the only thing that marks its side; moving an entry between the lists changes
  /// its side.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbHeroAttack")]
  public class PbHeroAttack : pb::IExtensible {
    public PbHeroAttack() {}
    
    private int _team;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int team {
      get { return _team; }
      set { _team = value; }
    }
    private int _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _atkType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"atkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int atkType {
      get { return _atkType; }
      set { _atkType = value; }
    }
    /// <summary>
    /// myTeam and oppTeam are fields 4 and 5, and each PbAtkInfor is written as its own
    /// length-delimited block, in list order.
    /// </summary>
    private readonly scg::List<PbAtkInfor> _myTeam = new scg::List<PbAtkInfor>();
    [global::ProtoBuf.ProtoMember(4, Name=@"myTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbAtkInfor> myTeam {
      get { return _myTeam; }
    }
  
    private readonly scg::List<PbAtkInfor> _oppTeam = new scg::List<PbAtkInfor>();
    [global::ProtoBuf.ProtoMember(5, Name=@"oppTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbAtkInfor> oppTeam {
      get { return _oppTeam; }
    }
  
    private readonly scg::List<int> _statusEffect = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"statusEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> statusEffect {
      get { return _statusEffect; }
    }
  
    /// <summary>
    /// callHero holds PbNewHero entries, which, unlike PbAtkInfor, carry their own team and pos and
    /// so do not depend on which list holds them.
    /// </summary>
    private readonly scg::List<PbNewHero> _callHero = new scg::List<PbNewHero>();
    [global::ProtoBuf.ProtoMember(7, Name=@"callHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<PbNewHero> callHero {
      get { return _callHero; }
    }
  
    /// <summary>
    /// round is field 8 even though it is declared last. Field numbers, not declaration order,
    /// decide how it is read, and a round of 0 is left off the wire.
    /// </summary>
    private int _round;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int round {
      get { return _round; }
      set { _round = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PbAtkInfor describes the outcome for one hero at pos: atkType, effectType, hp, effectHp,
  /// anger, changePos and newEffect ids. Every scalar defaults to 0 and is not written at 0, so a
  /// reader sees 0 whether the sender set 0 or left the field unset.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbAtkInfor")]
  public class PbAtkInfor : pb::IExtensible {
    public PbAtkInfor() {}
    
    private int _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _atkType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"atkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int atkType {
      get { return _atkType; }
      set { _atkType = value; }
    }
    private int _effectType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"effectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int effectType {
      get { return _effectType; }
      set { _effectType = value; }
    }
    private int _hp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hp {
      get { return _hp; }
      set { _hp = value; }
    }
    /// <summary>
    /// A negative effectHp, like any negative int here, takes ten bytes on the wire.
    /// </summary>
    private int _effectHp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"effectHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int effectHp {
      get { return _effectHp; }
      set { _effectHp = value; }
    }
    private int _anger;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"anger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anger {
      get { return _anger; }
      set { _anger = value; }
    }
    private int _changePos;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"changePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int changePos {
      get { return _changePos; }
      set { _changePos = value; }
    }
    private readonly scg::List<int> _newEffect = new scg::List<int>();
    [global::ProtoBuf.ProtoMember(8, Name=@"newEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<int> newEffect {
      get { return _newEffect; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PbNewHero carries a full hero entry: team, pos, id, hp, anger, isGhost and an optional
  /// CommonVector.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbNewHero")]
  public class PbNewHero : pb::IExtensible {
    public PbNewHero() {}
    
    private int _team;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int team {
      get { return _team; }
      set { _team = value; }
    }
    private int _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id {
      get { return _id; }
      set { _id = value; }
    }
    private int _hp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hp {
      get { return _hp; }
      set { _hp = value; }
    }
    private int _anger;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"anger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int anger {
      get { return _anger; }
      set { _anger = value; }
    }
    /// <summary>
    /// isGhost defaults to false and is written only when true, as key 48 (field 6, varint)
    /// followed by 01.
    /// </summary>
    private bool _isGhost;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isGhost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isGhost {
      get { return _isGhost; }
      set { _isGhost = value; }
    }
    /// <summary>
    /// aValue is a nested CommonVector in field 7 that defaults to null, so it is omitted when
    /// unset and reads back as null. Check it for null before use.
    /// </summary>
    private CommonVector _aValue;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"aValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CommonVector aValue {
      get { return _aValue; }
      set { _aValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
  
}

#pragma warning restore 1591, 0612, 3021
