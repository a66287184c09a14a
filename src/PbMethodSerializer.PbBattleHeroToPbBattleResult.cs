#pragma warning disable CS0612
    using global::System;
    using ProtoBuf;
    using ProtoBuf.Meta;
    using global::System.Collections.Generic;
    
    public sealed partial class PbMethodSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes fields 1 to 8 in ascending order. A scalar is written only when it is non-zero,
        /// so a zero reads back as the default. For example, heroId 300 becomes header byte 0x08
        /// (field 1, varint) followed by 0xAC 0x02.
        /// </summary>
        private static void Write(melrano.PbBattleHero obj, ProtoBuf.ProtoWriter writer)
        {
            // Only an exact PbBattleHero is accepted. A derived type could carry fields this
            // method does not know, so it throws instead of dropping them.
            if((object)obj.GetType() != (object)typeof(melrano.PbBattleHero)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbBattleHero), obj.GetType());
            int intValue;
            if ((intValue = obj.heroId) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            // Negative values are allowed, but as Int32 varints they are sign-extended, so pos -1
            // takes ten bytes on the wire.
            if ((intValue = obj.pos) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            // Lists are written unpacked, with a header for every element, so point [5, 7] becomes
            // 0x18 0x05 0x18 0x07. A null list and an empty list both write nothing, so a reader
            // cannot tell them apart.
            if((obj.point != null))
            {
                System.Collections.Generic.List<int> list = obj.point;
                // ------ Write Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            if((obj.sSkill != null))
            {
                System.Collections.Generic.List<int> list = obj.sSkill;
                // ------ Write Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            if((obj.specPoint != null))
            {
                System.Collections.Generic.List<float> list = obj.specPoint;
                // ------ Write Repeated Area
                foreach(var item in list){
                    // Each float goes out as a four-byte little-endian Fixed32 value after header
                    // 0x2D (field 5). Zero elements are written too, because only list scalars
                    // outside lists are skipped when zero.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
                    ProtoBuf.ProtoWriter.WriteSingle(item, writer);
                }
            }
            if ((intValue = obj.horseId) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.overStar) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.skin) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            // Unknown fields kept on the object from an earlier read are written after the known
            // ones, so a read-then-write round trip keeps data this model does not name.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Reads into obj when one is passed, which merges the new fields into it. Otherwise it
        /// creates an object on the first field. The loop stops when ReadFieldHeader returns 0 at
        /// the end of the stream or of the current sub-item.
        /// </summary>
        private static melrano.PbBattleHero Read(melrano.PbBattleHero obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                // The nested ifs act as a switch on the field number. Anything outside 1 to 8
                // falls through to the innermost branch.
                if(fieldNumber != 1){
                    if(fieldNumber != 2){
                        if(fieldNumber != 3){
                            if(fieldNumber != 4){
                                if(fieldNumber != 5){
                                    if(fieldNumber != 6){
                                        if(fieldNumber != 7){
                                            if(fieldNumber != 8){
                                                // NoteObject registers the new instance with the
                                                // reader before any value is stored in it. The
                                                // unknown field is then kept as extension data
                                                // rather than skipped.
                                                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
                                                reader.AppendExtensionData(obj);
                                            }
                                            else
                                            {
                                                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
                                                // A scalar field that appears twice keeps the last
                                                // value read, as protobuf merging requires.
                                                obj.skin = reader.ReadInt32();
                                            }
                                        }
                                        else
                                        {
                                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
                                            obj.overStar = reader.ReadInt32();
                                        }
                                    }
                                    else
                                    {
                                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
                                        obj.horseId = reader.ReadInt32();
                                    }
                                }
                                else
                                {
                                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
                                    // Field 5 may arrive packed, as one length-delimited block of
                                    // Fixed32 values, or unpacked, with one header per value. Both
                                    // forms are accepted.
                                    System.Collections.Generic.List<float> list = obj.specPoint;
                                    if(list == null) list = new System.Collections.Generic.List<float>();
                                    // ------ Read Repeated Area
                                    if(reader.WireType != global::ProtoBuf.WireType.String){
                                        // TryReadFieldHeader consumes the next header only when it
                                        // is the same field again. Consecutive unpacked values are
                                        // therefore read in one pass, and any other header is left
                                        // for the outer loop.
                                        int field = reader.FieldNumber;
                                        do {
                                            list.Add(reader.ReadSingle());
                                        } while(reader.TryReadFieldHeader(field));
                                    }
                                    else
                                    {
                                        // In the packed form, HasSubValue stays true until the
                                        // block's declared length is used up. EndSubItem then
                                        // returns the reader to the enclosing message.
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        while(ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader)){
                                            list.Add(reader.ReadSingle());
                                        }
                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    }
                                }
                            }
                            else
                            {
                                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
                                // Field 4 takes the same two wire forms as field 5, with varint
                                // elements instead of Fixed32.
                                System.Collections.Generic.List<int> list = obj.sSkill;
                                if(list == null) list = new System.Collections.Generic.List<int>();
                                // ------ Read Repeated Area
                                if(reader.WireType != global::ProtoBuf.WireType.String){
                                    int field = reader.FieldNumber;
                                    do {
                                        list.Add(reader.ReadInt32());
                                    } while(reader.TryReadFieldHeader(field));
                                }
                                else
                                {
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    while(ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)){
                                        list.Add(reader.ReadInt32());
                                    }
                                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                }
                            }
                        }
                        else
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
                            // Field 3 is read like field 4. Packed varints inside a block are read
                            // until the block's length is consumed.
                            System.Collections.Generic.List<int> list = obj.point;
                            if(list == null) list = new System.Collections.Generic.List<int>();
                            // ------ Read Repeated Area
                            if(reader.WireType != global::ProtoBuf.WireType.String){
                                int field = reader.FieldNumber;
                                do {
                                    list.Add(reader.ReadInt32());
                                } while(reader.TryReadFieldHeader(field));
                            }
                            else
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while(ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)){
                                    list.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                        }
                    }
                    else
                    {
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
                        obj.pos = reader.ReadInt32();
                    }
                }
                else
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
                    obj.heroId = reader.ReadInt32();
                }
            }
            // A message with no fields still yields an object, so this method never returns null.
            // An empty nested hero, for example, ends up here.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleHero(), reader);
            return obj;
        }
        
        /// <summary>
        /// PbBattleInfo carries a mode number and an opaque byte payload. A null payload is
        /// skipped, but an empty array is still written as field 2 with length zero, giving bytes
        /// 0x12 0x00.
        /// </summary>
        private static void Write(melrano.PbBattleInfo obj, ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(melrano.PbBattleInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbBattleInfo), obj.GetType());
            int intValue;
            if ((intValue = obj.mode) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if((obj.data != null))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes(obj.data, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static melrano.PbBattleInfo Read(melrano.PbBattleInfo obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // Same header loop as the hero reader, with only fields 1 and 2 known.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if(fieldNumber != 1){
                    if(fieldNumber != 2){
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleInfo(), reader);
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleInfo(), reader);
                        // ------ Read Bytes Area
                        byte[] bytes;
                        // AppendBytes adds to any bytes already in obj.data, so if field 2 appears
                        // twice the two payloads are joined rather than the first being replaced.
                        if((bytes = ProtoBuf.ProtoReader.AppendBytes(obj.data, reader)) != null)
                            obj.data = bytes;
                    }
                }
                else
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleInfo(), reader);
                    obj.mode = reader.ReadInt32();
                }
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleInfo(), reader);
            return obj;
        }
        
        /// <summary>
        /// Writes the battle setup in field order 1 to 12: battle type, the ranInt list, both teams
        /// as repeated hero sub-messages, ids and round count, the input list, then the heroSilver
        /// and autoMode values.
        /// </summary>
        private static void Write(melrano.PbBattlePrepare obj, ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(melrano.PbBattlePrepare)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbBattlePrepare), obj.GetType());
            int intValue;
            if ((intValue = obj.battleType) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if((obj.ranInt != null))
            {
                System.Collections.Generic.List<int> list = obj.ranInt;
                // ------ Write Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            if(obj.team1 != null)
            {
                System.Collections.Generic.List<melrano.PbBattleHero> list = obj.team1;
                // ------ Write Object Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem wrap each hero in a length prefix after header
                    // 0x1A (field 3, length-delimited). The inner fields come from the hero Write
                    // above.
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.team2 != null)
            {
                System.Collections.Generic.List<melrano.PbBattleHero> list = obj.team2;
                // ------ Write Object Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    // team2 uses header 0x22 for field 4. Heroes keep their list order, and a
                    // reader sees them in that order.
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if ((intValue = obj.battleId) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.serviceVerify) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.attackId) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.oppId) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.numberRound) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if(obj.inputs != null)
            {
                System.Collections.Generic.List<melrano.PbInput> list = obj.inputs;
                // ------ Write Object Repeated Area
                foreach(var item in list){
                    // Inputs use field 10, header 0x52, and the matching Write overload writes
                    // each input's inner fields.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if ((intValue = obj.heroSilver) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.autoMode) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Same loop shape as the hero reader, with fields 1 to 12. team1, team2 and inputs are
        /// message lists, which protobuf never packs, so only the one-header-per-item form is read
        /// for them.
        /// </summary>
        private static melrano.PbBattlePrepare Read(melrano.PbBattlePrepare obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if(fieldNumber != 1){
                    if(fieldNumber != 2){
                        if(fieldNumber != 3){
                            if(fieldNumber != 4){
                                if(fieldNumber != 5){
                                    if(fieldNumber != 6){
                                        if(fieldNumber != 7){
                                            if(fieldNumber != 8){
                                                if(fieldNumber != 9){
                                                    if(fieldNumber != 10){
                                                        if(fieldNumber != 11){
                                                            if(fieldNumber != 12){
                                                                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                                                reader.AppendExtensionData(obj);
                                                            }
                                                            else
                                                            {
                                                                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                                                obj.autoMode = reader.ReadInt32();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                                            obj.heroSilver = reader.ReadInt32();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                                        System.Collections.Generic.List<melrano.PbInput> list = obj.inputs;
                                                        if(list == null) list = new System.Collections.Generic.List<melrano.PbInput>();
                                                        // ------ Read Repeated Area
                                                        int field = reader.FieldNumber;
                                                        do {
                                                            // Each item starts from null, so Read builds a fresh
                                                            // PbInput. The token limits the reader to that
                                                            // item's length.
                                                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                            melrano.PbInput item = Read((melrano.PbInput)null, reader);
                                                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                            list.Add(item);
                                                        } while(reader.TryReadFieldHeader(field));
                                                    }
                                                }
                                                else
                                                {
                                                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                                    obj.numberRound = reader.ReadInt32();
                                                }
                                            }
                                            else
                                            {
                                                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                                obj.oppId = reader.ReadInt32();
                                            }
                                        }
                                        else
                                        {
                                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                            obj.attackId = reader.ReadInt32();
                                        }
                                    }
                                    else
                                    {
                                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                        obj.serviceVerify = reader.ReadInt32();
                                    }
                                }
                                else
                                {
                                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                    obj.battleId = reader.ReadInt32();
                                }
                            }
                            else
                            {
                                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                                System.Collections.Generic.List<melrano.PbBattleHero> list = obj.team2;
                                if(list == null) list = new System.Collections.Generic.List<melrano.PbBattleHero>();
                                // ------ Read Repeated Area
                                int field = reader.FieldNumber;
                                do {
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    // A fresh PbBattleHero is built for each team2 entry, and the
                                    // sub-item token stops the hero reader at the entry's end.
                                    melrano.PbBattleHero item = Read((melrano.PbBattleHero)null, reader);
                                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    list.Add(item);
                                } while(reader.TryReadFieldHeader(field));
                            }
                        }
                        else
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                            System.Collections.Generic.List<melrano.PbBattleHero> list = obj.team1;
                            if(list == null) list = new System.Collections.Generic.List<melrano.PbBattleHero>();
                            // ------ Read Repeated Area
                            int field = reader.FieldNumber;
                            do {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // team1 entries are read the same way. An entry with no fields
                                // still becomes a default hero, because the hero reader never
                                // returns null.
                                melrano.PbBattleHero item = Read((melrano.PbBattleHero)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while(reader.TryReadFieldHeader(field));
                        }
                    }
                    else
                    {
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                        System.Collections.Generic.List<int> list = obj.ranInt;
                        if(list == null) list = new System.Collections.Generic.List<int>();
                        // ------ Read Repeated Area
                        if(reader.WireType != global::ProtoBuf.WireType.String){
                            int field = reader.FieldNumber;
                            do {
                                list.Add(reader.ReadInt32());
                            } while(reader.TryReadFieldHeader(field));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while(ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)){
                                list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                    }
                }
                else
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
                    obj.battleType = reader.ReadInt32();
                }
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattlePrepare(), reader);
            return obj;
        }
        
        /// <summary>
        /// Writes a replay as the prepared battle, nested once as field 1, followed by each
        /// recorded input as its own field 2 item.
        /// </summary>
        private static void Write(melrano.PbBattleReplay obj, ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(melrano.PbBattleReplay)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbBattleReplay), obj.GetType());
            if(obj.preparedBattle != null)
            {
                melrano.PbBattlePrepare preparedBattle = obj.preparedBattle;
                // ------ Write Object Area
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(preparedBattle, writer);
                // The prepared battle nests its own team and input sub-messages, so a replay holds
                // up to three levels of length-prefixed items.
                Write(preparedBattle, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if(obj.aInput != null)
            {
                System.Collections.Generic.List<melrano.PbInput> list = obj.aInput;
                // ------ Write Object Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        private static melrano.PbBattleReplay Read(melrano.PbBattleReplay obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if(fieldNumber != 1){
                    if(fieldNumber != 2){
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleReplay(), reader);
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleReplay(), reader);
                        // Inputs are read one sub-item at a time for as long as headers for field
                        // 2 follow each other.
                        System.Collections.Generic.List<melrano.PbInput> list = obj.aInput;
                        if(list == null) list = new System.Collections.Generic.List<melrano.PbInput>();
                        // ------ Read Repeated Area
                        int field = reader.FieldNumber;
                        do {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            melrano.PbInput item = Read((melrano.PbInput)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while(reader.TryReadFieldHeader(field));
                    }
                }
                else
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleReplay(), reader);
                    ProtoBuf.SubItemToken token;
                    // ------ Read Object Area
                    melrano.PbBattlePrepare preparedBattle = obj.preparedBattle;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing preparedBattle is passed in. If field 1 appears more than once,
                    // the later block is merged into the same object instead of replacing it.
                    preparedBattle = Read(preparedBattle, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Read always returns an object, so preparedBattle is set after any field 1.
                    if(preparedBattle != null) obj.preparedBattle = preparedBattle;
                }
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new melrano.PbBattleReplay(), reader);
            return obj;
        }
        
        /// <summary>
        /// Writes a battle result in field order 1 to 16: winner, bonuses, team points, stars,
        /// attack records, ids, both teams, silver, maximum round, battle type, per-team statistics
        /// and medals.
        /// </summary>
        private static void Write(melrano.PbBattleResult obj, ProtoBuf.ProtoWriter writer)
        {
            if((object)obj.GetType() != (object)typeof(melrano.PbBattleResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(melrano.PbBattleResult), obj.GetType());
            int intValue;
            if ((intValue = obj.teamWin) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if((obj.aBonus != null))
            {
                // Bonuses, like the statistics in fields 14 and 15, are 64-bit values written with
                // WriteInt64. Medals are 32-bit.
                System.Collections.Generic.List<long> list = obj.aBonus;
                // ------ Write Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt64(item, writer);
                }
            }
            if ((intValue = obj.team1Point) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.team2Point) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.star) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if(obj.aAttack != null)
            {
                System.Collections.Generic.List<melrano.PbHeroAttack> list = obj.aAttack;
                // ------ Write Object Repeated Area
                foreach(var item in list){
                    // Each attack record is a PbHeroAttack sub-message under header 0x32 (field 6,
                    // length-delimited), written by the matching Write overload.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if ((intValue = obj.attackId) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.battleId) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if(obj.team1 != null)
            {
                System.Collections.Generic.List<melrano.PbBattleHero> list = obj.team1;
                // ------ Write Object Repeated Area
                foreach(var item in list){
                    // Result teams reuse the hero writer but sit at fields 9 and 10, not the 3 and
                    // 4 used in the battle setup.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if(obj.team2 != null)
            {
                System.Collections.Generic.List<melrano.PbBattleHero> list = obj.team2;
                // ------ Write Object Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if ((intValue = obj.heroSilver) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.maxRound) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if ((intValue = obj.battleType) != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, writer);
            }
            if((obj.team1Statistic != null))
            {
                System.Collections.Generic.List<long> list = obj.team1Statistic;
                // ------ Write Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt64(item, writer);
                }
            }
            if((obj.team2Statistic != null))
            {
                System.Collections.Generic.List<long> list = obj.team2Statistic;
                // ------ Write Repeated Area
                foreach(var item in list){
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt64(item, writer);
                }
            }
            if((obj.aMedal != null))
            {
                System.Collections.Generic.List<int> list = obj.aMedal;
                // ------ Write Repeated Area
                foreach(var item in list){
                    // Field 16 is the first that needs a two-byte header: (16 << 3) | 0 = 128,
                    // written as the varint 0x80 0x01.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // Any extension data kept on the result is appended after field 16.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
    }
#pragma warning restore CS0612
