// The two vector lists that proto.ConfigCitadel holds in its fields 7 and 8.
#pragma warning disable CS1591, CS0612, CS3021
namespace proto
{
    [global::System.Runtime.Serialization.DataContract(Name=@"ListCommonVector", Namespace=@"proto")]
    [global::ProtoBuf.ProtoContract(Name=@"ListCommonVector")]
  public partial class ListCommonVector : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same field as melrano.ListCommonVector, so the aGate of a melrano.Citadel reads across.
    /// </summary>
    public ListCommonVector() {}
    private global::System.Collections.Generic.List<global::melrano.CommonVector> _aVector = new global::System.Collections.Generic.List<global::melrano.CommonVector>();
    [global::System.Runtime.Serialization.DataMember(Order=1, Name=@"aVector")]
    [global::ProtoBuf.ProtoMember(1, Name=@"aVector", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::melrano.CommonVector> aVector
    {
      get { return _aVector; }
      set { _aVector = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::System.Runtime.Serialization.DataContract(Name=@"ListStrVector", Namespace=@"proto")]
    [global::ProtoBuf.ProtoContract(Name=@"ListStrVector")]
  public partial class ListStrVector : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No code reads a field of it, so none is declared: whatever fields arrive are kept in the
    /// extension store and written back unchanged.
    /// </summary>
    public ListStrVector() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
#pragma warning restore CS1591, CS0612, CS3021
