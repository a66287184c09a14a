/*
 * Declares ConfigCitadel in the proto namespace, a protobuf-net contract laid out field for field
 * against melrano.Citadel but with its own property names and nested types. Fields 7 and 8 refer
 * to proto.ListCommonVector and proto.ListStrVector. Both start null and, unlike the scalar
 * fields, carry no DefaultValue attribute.
 */
namespace proto
{
    using global::System;
    using global::System.Collections.Generic;
    using global::ProtoBuf;

    [global::System.Runtime.Serialization.DataContract(Name=@"ConfigCitadel", Namespace=@"proto")]
    [global::ProtoBuf.ProtoContract(Name=@"ConfigCitadel")]
  public partial class ConfigCitadel : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Fields 1–6 use the same numbers and wire types as melrano.Citadel, so those fields read
    /// across either way. The differing names (Id, num_of_gate, clan_id, clan_name) never reach the
    /// wire.
    /// </summary>
    public ConfigCitadel() {}
    /// <summary>
    /// Id keeps tag 1 as citadelId does on melrano.Citadel. DataContractSerializer matches by Name
    /// and namespace, so it would treat the two as different members.
    /// </summary>
    private int _id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=1, IsRequired=false, Name=@"Id")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Id
    {
      get { return _id; }
      set { _id = value; }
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
    private int _num_of_gate = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=3, IsRequired=false, Name=@"num_of_gate")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num_of_gate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num_of_gate
    {
      get { return _num_of_gate; }
      set { _num_of_gate = value; }
    }
    private int _clan_id = default(int);
    [global::System.Runtime.Serialization.DataMember(Order=4, IsRequired=false, Name=@"clan_id")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"clan_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int clan_id
    {
      get { return _clan_id; }
      set { _clan_id = value; }
    }
    private long _timedef = default(long);
    [global::System.Runtime.Serialization.DataMember(Order=5, IsRequired=false, Name=@"timedef")]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"timedef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long timedef
    {
      get { return _timedef; }
      set { _timedef = value; }
    }
    private string _clan_name = default(string);
    [global::System.Runtime.Serialization.DataMember(Order=6, IsRequired=false, Name=@"clan_name")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(string))]
    public string clan_name
    {
      get { return _clan_name; }
      set { _clan_name = value; }
    }
    /// <summary>
    /// _a_gate is explicitly null, so field 7 appears in the output only once a vector is assigned.
    /// </summary>
    private global::proto.ListCommonVector _a_gate = null;
    [global::System.Runtime.Serialization.DataMember(Order=7, IsRequired=false, Name=@"aGate")]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"aGate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::proto.ListCommonVector aGate
    {
      get { return _a_gate; }
      set { _a_gate = value; }
    }
    /// <summary>
    /// Field 8 is typed ListStrVector here, while melrano.Citadel declares field 8 as
    /// ListCommonVector. Bytes for this field carry across between the two classes only if those
    /// nested messages agree on their own fields.
    /// </summary>
    private global::proto.ListStrVector _a_log = null;
    [global::System.Runtime.Serialization.DataMember(Order=8, IsRequired=false, Name=@"aLog")]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"aLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::proto.ListStrVector aLog
    {
      get { return _a_log; }
      set { _a_log = value; }
    }
    /// <summary>
    /// Stores field numbers ConfigCitadel does not declare, including any it meets beyond 8, so
    /// they can be written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
