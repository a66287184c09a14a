/*
 * Declares the protobuf-net data contracts for citadel, clan and configuration messages:
 * WinConfig, Payment and Properties, then Citadel, CitadelConfig, ClanInfor, ClanList and
 * ClanMember. Each class is a property bag over private backing fields. The ProtoMember number
 * fixes the wire tag, and DataMember Order carries the same number for DataContractSerializer.
 * Scalars default to zero or null and carry a matching DefaultValue, while every list starts out
 * empty. Every class implements IExtensible and keeps fields it does not know in a lazily created
 * extension object. PbMethodSerializer reads and writes Citadel through ClanMember by hand, with
 * the same field numbers as declared here.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace melrano
{
    using global::System;
    using global::System.Collections.Generic;
    using global::ProtoBuf;

    [global::System.Runtime.Serialization.DataContract(Name=@"WinConfig", Namespace=@"proto")]
    [global::ProtoBuf.ProtoContract(Name=@"WinConfig")]
  public partial class WinConfig : global::ProtoBuf.IExtensible
  {
      /// <summary>
      /// Only field numbers reach the protobuf wire. The DataContract Namespace "proto" here versus
      /// "melrano" on Citadel matters only to DataContractSerializer.
      /// </summary>
      public WinConfig() {}
        
    /// <summary>
    /// Starts at default(int), which is 0, the same value the DefaultValue attribute declares. A
    /// new WinConfig and one decoded from an empty message therefore agree, and protobuf-net leaves
    /// a 0 out of the output.
    /// </summary>
    private int _winType = default(int);
    /// <summary>
    /// TwosComplement makes protobuf-net write a plain varint: values up to 127 take one byte and
    /// any negative value takes ten. Changing the DataFormat changes the bytes on the wire, so both
    /// sides of a message must change together.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"winType")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"winType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int winType
    {
      get { return _winType; }
      set { _winType = value; }
    }
    /// <summary>
    /// Field 2 follows the same rules as winType: an int written as a plain varint and left out
    /// when it is 0.
    /// </summary>
    private int _defendAdditionalPercent = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"defendAdditionalPercent")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"defendAdditionalPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int defendAdditionalPercent
    {
      get { return _defendAdditionalPercent; }
      set { _defendAdditionalPercent = value; }
    }
    /// <summary>
    /// Starts null, and GetExtensionObject creates it only when called with createIfMissing true.
    /// protobuf-net does this when a read meets a field number this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Because this is an explicit interface implementation, the extension store can be reached
    /// only through an IExtensible reference, not as a public member of the class.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
    [global::System.Runtime.Serialization.DataContract(Name=@"Payment", Namespace=@"proto")]
    [global::ProtoBuf.ProtoContract(Name=@"Payment")]
  public partial class Payment : global::ProtoBuf.IExtensible
  {
      /// <summary>
      /// Payment carries three string fields numbered 1 to 3. A null value is left out on write,
      /// and an absent field leaves the property null after a read.
      /// </summary>
      public Payment() {}
        
    /// <summary>
    /// Unlike the other classes, these property and Name values are capitalised.
    /// DataContractSerializer matches members by those names, so renaming them changes its output
    /// as well.
    /// </summary>
    private string _money = default(string);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"Money")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Money", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(string))]
    public string Money
    {
      get { return _money; }
      set { _money = value; }
    }
    private string _coins = default(string);
    [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"Coins")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Coins", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(string))]
    public string Coins
    {
      get { return _coins; }
      set { _coins = value; }
    }
    private string _freeCoins = default(string);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"FreeCoins")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FreeCoins", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(string))]
    public string FreeCoins
    {
      get { return _freeCoins; }
      set { _freeCoins = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
    [global::System.Runtime.Serialization.DataContract(Name=@"Properties", Namespace=@"proto")]
    [global::ProtoBuf.ProtoContract(Name=@"Properties")]
  public partial class Properties : global::ProtoBuf.IExtensible
  {
      /// <summary>
      /// Holds four repeated fields and no scalars: longs, strings, WinConfig entries and Payment
      /// entries. Each list is created empty with the object.
      /// </summary>
      public Properties() {}
        
    /// <summary>
    /// These lists have setters, unlike the lists on ClanInfor, so a caller may replace a list or
    /// set it to null.
    /// </summary>
    private global::System.Collections.Generic.List<long> _aLong = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// IsPacked is not set, so protobuf-net writes each long under its own field 1 header, and
    /// TwosComplement gives plain varints.
    /// </summary>
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aLong")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aLong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> aLong
    {
      get { return _aLong; }
      set { _aLong = value; }
    }
        
    private global::System.Collections.Generic.List<string> _aStr = new global::System.Collections.Generic.List<string>();
    [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"aStr")]
    [global::ProtoBuf.ProtoMember(2, Name=@"aStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> aStr
    {
      get { return _aStr; }
      set { _aStr = value; }
    }
        
    /// <summary>
    /// Each WinConfig element is written as a separate length-delimited entry under field 3, and
    /// list order is kept on the wire.
    /// </summary>
    private global::System.Collections.Generic.List<melrano.WinConfig> _aWin = new global::System.Collections.Generic.List<melrano.WinConfig>();
    [global::System.Runtime.Serialization.DataMember(Order=3, Name=@"aWin")]
    [global::ProtoBuf.ProtoMember(3, Name=@"aWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<melrano.WinConfig> aWin
    {
      get { return _aWin; }
      set { _aWin = value; }
    }
        
    /// <summary>
    /// Each Payment is nested the same way under field 4. An element's null strings are simply
    /// absent inside its sub-message.
    /// </summary>
    private global::System.Collections.Generic.List<melrano.Payment> _aPayment = new global::System.Collections.Generic.List<melrano.Payment>();
    [global::System.Runtime.Serialization.DataMember(Order=4, Name=@"aPayment")]
    [global::ProtoBuf.ProtoMember(4, Name=@"aPayment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<melrano.Payment> aPayment
    {
      get { return _aPayment; }
      set { _aPayment = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

     [global::System.Runtime.Serialization.DataContract(Name=@"Citadel", Namespace=@"melrano")]
     [global::ProtoBuf.ProtoContract(Name=@"Citadel")]
     public partial class Citadel : global::ProtoBuf.IExtensible
     {
         /// <summary>
         /// Citadel's field numbers 1 to 8 are the ones PbMethodSerializer writes and reads by
         /// hand, so any renumbering here must also be made in both of its Citadel overloads.
         /// </summary>
         public Citadel() {}
         
         /// <summary>
         /// citadelId is field 1, a plain varint left out when it is 0. The other int properties,
         /// type, numOfGate and clanId, follow the same rule as fields 2 to 4.
         /// </summary>
         private int _citadelId = default(int);
         [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"citadelId")]
         [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"citadelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(int))]
         public int citadelId
         {
             get { return _citadelId; }
             set { _citadelId = value; }
         }
         private int _type = default(int);
         [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"type")]
         [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(int))]
         public int type
         {
             get { return _type; }
             set { _type = value; }
         }
         private int _numOfGate = default(int);
         [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"numOfGate")]
         [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"numOfGate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(int))]
         public int numOfGate
         {
             get { return _numOfGate; }
             set { _numOfGate = value; }
         }
         private int _clanId = default(int);
         [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"clanId")]
         [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(int))]
         public int clanId
         {
             get { return _clanId; }
             set { _clanId = value; }
         }
         /// <summary>
         /// timedef is a long, read and written as a 64-bit varint under field 5. Its default, 0,
         /// is left out of the output.
         /// </summary>
         private long _timedef = default(long);
         [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"timedef")]
         [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timedef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
         [global::System.ComponentModel.DefaultValue(default(long))]
         public long timedef
         {
             get { return _timedef; }
             set { _timedef = value; }
         }
         /// <summary>
         /// PbMethodSerializer writes clanName only when it is neither null nor empty, so both come
         /// back as null in a newly read Citadel.
         /// </summary>
         private string _clanName = default(string);
         [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"clanName")]
         [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
         [global::System.ComponentModel.DefaultValue(default(string))]
         public string clanName
         {
             get { return _clanName; }
             set { _clanName = value; }
         }
         /// <summary>
         /// _aGate starts null rather than as an empty vector. PbMethodSerializer writes field 7
         /// only for a non-null value, so null and an absent field look the same on the wire.
         /// </summary>
         private melrano.ListCommonVector _aGate = default(melrano.ListCommonVector);
         [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"aGate")]
         [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"aGate", DataFormat = global::ProtoBuf.DataFormat.Default)]
         [global::System.ComponentModel.DefaultValue(default(melrano.ListCommonVector))]
         public melrano.ListCommonVector aGate
         {
             get { return _aGate; }
             set { _aGate = value; }
         }
         /// <summary>
         /// aLog mirrors aGate under field 8, with the same ListCommonVector type and the same null
         /// start.
         /// </summary>
         private melrano.ListCommonVector _aLog = default(melrano.ListCommonVector);
         [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"aLog")]
         [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"aLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
         [global::System.ComponentModel.DefaultValue(default(melrano.ListCommonVector))]
         public melrano.ListCommonVector aLog
         {
             get { return _aLog; }
             set { _aLog = value; }
         }
         /// <summary>
         /// Holds unknown fields captured while reading. PbMethodSerializer passes the Citadel to
         /// AppendExtensionData on both read and write.
         /// </summary>
         private global::ProtoBuf.IExtension extensionObject;
         global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
     }
    

     [global::System.Runtime.Serialization.DataContract(Name=@"CitadelConfig", Namespace=@"proto")]
     [global::ProtoBuf.ProtoContract(Name=@"CitadelConfig")]
    public partial class CitadelConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// CitadelConfig groups a list of longs, a list of strings and a list of Citadels as fields
        /// 1 to 3.
        /// </summary>
        public CitadelConfig() {}
        
        /// <summary>
        /// PbMethodSerializer writes aLong unpacked, with one header per value, and its reader also
        /// accepts the packed block form.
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
        /// aStr has a setter, so the list can be replaced or set to null. PbMethodSerializer writes
        /// nothing for a null aStr.
        /// </summary>
        private global::System.Collections.Generic.List<string> _aStr = new global::System.Collections.Generic.List<string>();
        [global::System.Runtime.Serialization.DataMember(Order=2, Name=@"aStr")]
        [global::ProtoBuf.ProtoMember(2, Name=@"aStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> aStr
        {
            get { return _aStr; }
            set { _aStr = value; }
        }
        /// <summary>
        /// Each entry is a full Citadel nested under field 3. Entries are written in list order,
        /// and on read each is appended as a new object.
        /// </summary>
        private global::System.Collections.Generic.List<melrano.Citadel> _aCitadel = new global::System.Collections.Generic.List<melrano.Citadel>();
        [global::System.Runtime.Serialization.DataMember(Order=3, Name=@"aCitadel")]
        [global::ProtoBuf.ProtoMember(3, Name=@"aCitadel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<melrano.Citadel> aCitadel
        {
            get { return _aCitadel; }
            set { _aCitadel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


     [global::System.Runtime.Serialization.DataContract(Name=@"ClanInfor", Namespace=@"melrano")]
     [global::ProtoBuf.ProtoContract(Name=@"ClanInfor")]
    public partial class ClanInfor : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// ClanInfor has scalar fields 1 to 9, the member list at 10 and mixed fields 11 to 16. Three
      /// of its lists are readonly and have no setter.
      /// </summary>
      public ClanInfor() {}
        
      private int _id = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"id")]
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int id
      {
        get { return _id; }
        set { _id = value; }
      }
      private string _name = default(string);
      [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"name")]
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(string))]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private string _owner = default(string);
      [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"owner")]
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"owner", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(string))]
      public string owner
      {
        get { return _owner; }
        set { _owner = value; }
      }
      private string _ownerName = default(string);
      [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"ownerName")]
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ownerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(string))]
      public string ownerName
      {
        get { return _ownerName; }
        set { _ownerName = value; }
      }
      private int _numberMember = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"numberMember")]
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"numberMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int numberMember
      {
        get { return _numberMember; }
        set { _numberMember = value; }
      }
      private int _maxMember = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"maxMember")]
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxMember", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int maxMember
      {
        get { return _maxMember; }
        set { _maxMember = value; }
      }
      private int _trophy = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"trophy")]
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int trophy
      {
        get { return _trophy; }
        set { _trophy = value; }
      }
      private int _joinRule = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"joinRule")]
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"joinRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int joinRule
      {
        get { return _joinRule; }
        set { _joinRule = value; }
      }
      private int _joinTrophy = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=9, IsRequired=false, Name=@"joinTrophy")]
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"joinTrophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int joinTrophy
      {
        get { return _joinTrophy; }
        set { _joinTrophy = value; }
      }
      /// <summary>
      /// _member is readonly and the property has no setter, so readers fill the existing list
      /// instead of replacing it. On a constructor-built instance it is never null.
      /// </summary>
      private readonly global::System.Collections.Generic.List<melrano.ClanMember> _member = new global::System.Collections.Generic.List<melrano.ClanMember>();
      [global::System.Runtime.Serialization.DataMember(Order=10, Name=@"member")]
      [global::ProtoBuf.ProtoMember(10, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<melrano.ClanMember> member
      {
        get { return _member; }
      }
    
      /// <summary>
      /// status is field 11, a string left out when null and, in PbMethodSerializer, also when
      /// empty.
      /// </summary>
      private string _status = default(string);
      [global::System.Runtime.Serialization.DataMember(Order=11, IsRequired=false, Name=@"status")]
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(string))]
      public string status
      {
        get { return _status; }
        set { _status = value; }
      }
      /// <summary>
      /// activityLog is readonly like member. Each string is written as its own field 12 entry,
      /// empty strings included.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _activityLog = new global::System.Collections.Generic.List<string>();
      [global::System.Runtime.Serialization.DataMember(Order=12, Name=@"activityLog")]
      [global::ProtoBuf.ProtoMember(12, Name=@"activityLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> activityLog
      {
        get { return _activityLog; }
      }
    
      /// <summary>
      /// kungfu is field 13, a string that follows the same null and empty rules as status.
      /// </summary>
      private string _kungfu = default(string);
      [global::System.Runtime.Serialization.DataMember(Order=13, IsRequired=false, Name=@"kungfu")]
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"kungfu", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(string))]
      public string kungfu
      {
        get { return _kungfu; }
        set { _kungfu = value; }
      }
      private int _level = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=14, IsRequired=false, Name=@"level")]
      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int level
      {
        get { return _level; }
        set { _level = value; }
      }
      /// <summary>
      /// exp is a long under field 15, still a one-byte tag. Nonzero values are written as 64-bit
      /// varints.
      /// </summary>
      private long _exp = default(long);
      [global::System.Runtime.Serialization.DataMember(Order=15, IsRequired=false, Name=@"exp")]
      [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long exp
      {
        get { return _exp; }
        set { _exp = value; }
      }
      /// <summary>
      /// info is field 16, the first number here that needs a two-byte tag, and like activityLog it
      /// is a readonly list of strings.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _info = new global::System.Collections.Generic.List<string>();
      [global::System.Runtime.Serialization.DataMember(Order=16, Name=@"info")]
      [global::ProtoBuf.ProtoMember(16, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> info
      {
        get { return _info; }
      }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

     [global::System.Runtime.Serialization.DataContract(Name=@"ClanList", Namespace=@"melrano")]
     [global::ProtoBuf.ProtoContract(Name=@"ClanList")]
    public partial class ClanList : global::ProtoBuf.IExtensible
    {
      public ClanList() {}
    
      /// <summary>
      /// _clan is readonly, like ClanInfor's lists, and each entry goes out as a separate field 1
      /// sub-message.
      /// </summary>
      private readonly global::System.Collections.Generic.List<melrano.ClanInfor> _clan = new global::System.Collections.Generic.List<melrano.ClanInfor>();
      [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"clan")]
      [global::ProtoBuf.ProtoMember(1, Name=@"clan", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<melrano.ClanInfor> clan
      {
        get { return _clan; }
      }
    
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

         [global::System.Runtime.Serialization.DataContract(Name=@"ClanMember", Namespace=@"melrano")]
         [global::ProtoBuf.ProtoContract(Name=@"ClanMember")]
        public partial class ClanMember : global::ProtoBuf.IExtensible
        {
      /// <summary>
      /// ClanMember declares no constructor, so the compiler's parameterless one is used. Its field
      /// numbers run 1 to 13 and then jump to 23 to 25.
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
      private string _name = default(string);
      [global::System.Runtime.Serialization.DataMember(Order=2, IsRequired=false, Name=@"name")]
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(string))]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private int _trophy = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"trophy")]
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int trophy
      {
        get { return _trophy; }
        set { _trophy = value; }
      }
      private int _warPoint = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"warPoint")]
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"warPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int warPoint
      {
        get { return _warPoint; }
        set { _warPoint = value; }
      }
      private int _level = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"level")]
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int level
      {
        get { return _level; }
        set { _level = value; }
      }
      private int _receiveTroop = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"receiveTroop")]
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"receiveTroop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int receiveTroop
      {
        get { return _receiveTroop; }
        set { _receiveTroop = value; }
      }
      private int _sendTroop = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"sendTroop")]
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sendTroop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int sendTroop
      {
        get { return _sendTroop; }
        set { _sendTroop = value; }
      }
      /// <summary>
      /// isNew uses DataFormat.Default, which encodes a bool as the varint 0 or 1. False equals the
      /// DefaultValue and is left out.
      /// </summary>
      private bool _isNew = default(bool);
      [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"isNew")]
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool isNew
      {
        get { return _isNew; }
        set { _isNew = value; }
      }
      private int _position = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=9, IsRequired=false, Name=@"position")]
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int position
      {
        get { return _position; }
        set { _position = value; }
      }
      private int _vip = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=10, IsRequired=false, Name=@"vip")]
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int vip
      {
        get { return _vip; }
        set { _vip = value; }
      }
      private int _rankTrophy = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=11, IsRequired=false, Name=@"rankTrophy")]
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rankTrophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int rankTrophy
      {
        get { return _rankTrophy; }
        set { _rankTrophy = value; }
      }
      private int _avatar = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=12, IsRequired=false, Name=@"avatar")]
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int avatar
      {
        get { return _avatar; }
        set { _avatar = value; }
      }
      private int _curDonated = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=13, IsRequired=false, Name=@"curDonated")]
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"curDonated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int curDonated
      {
        get { return _curDonated; }
        set { _curDonated = value; }
      }
      /// <summary>
      /// Order and ProtoMember both say 23, so the jump in numbering shows in both serializers.
      /// Tags from 16 upward cost two bytes each.
      /// </summary>
      private int _clanDonated = default(int);
      [global::System.Runtime.Serialization.DataMember(Order=23, IsRequired=false, Name=@"clanDonated")]
      [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"clanDonated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int clanDonated
      {
        get { return _clanDonated; }
        set { _clanDonated = value; }
      }
      private string _kungfuClan = default(string);
      [global::System.Runtime.Serialization.DataMember(Order=24, IsRequired=false, Name=@"kungfuClan")]
      [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"kungfuClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(string))]
      public string kungfuClan
      {
        get { return _kungfuClan; }
        set { _kungfuClan = value; }
      }
      /// <summary>
      /// lastAction is a long under field 25, written as a 64-bit varint and left out when it is 0.
      /// </summary>
      private long _lastAction = default(long);
      [global::System.Runtime.Serialization.DataMember(Order=25, IsRequired=false, Name=@"lastAction")]
      [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"lastAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long lastAction
      {
        get { return _lastAction; }
        set { _lastAction = value; }
      }
      /// <summary>
      /// Receives unknown field numbers read into a ClanMember so they can be written back out
      /// later.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021
