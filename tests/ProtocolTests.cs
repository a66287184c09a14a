/*
 * Checks that PbMethodSerializer writes exactly the bytes protobuf-net's attribute model writes
 * for the same messages, and that it reads those bytes back. The cases cover request and response
 * wrappers, nested and repeated data, default values and unknown fields. Write and Read wrap the
 * serializer under test, while WriteByAttributes serializes through a freshly created
 * RuntimeTypeModel, which builds its model from the contract attributes. Each test compares the
 * two byte arrays and then checks the values that come back after reading.
 */
using System.IO;
using melrano;
using ProtoBuf.Meta;
using Xunit;
using Action = melrano.Action;

namespace Tests
{
    // PbMethodSerializer used the way GGHttpRequest uses it (selialize, parse<T>), checked against
    // the bytes that protobuf-net's own attribute model writes for the same contracts.
    public class ProtocolTests
    {
        static byte[] Write(object message)
        {
            MemoryStream stream = new MemoryStream();
            new PbMethodSerializer().Serialize(stream, message);
            return stream.ToArray();
        }

        static T Read<T>(byte[] data)
        {
            return (T)new PbMethodSerializer().Deserialize(new MemoryStream(data), null, typeof(T));
        }

        static byte[] WriteByAttributes(object message)
        {
            MemoryStream stream = new MemoryStream();
            // A model from RuntimeTypeModel.Create() is separate from the default model, so its
            // bytes come only from the types' attributes.
            RuntimeTypeModel.Create().Serialize(stream, message);
            return stream.ToArray();
        }

        static Action NewAction(int actionId, byte[] data)
        {
            Action action = new Action();
            action.actionId = actionId;
            action.data = data;
            return action;
        }

        [Fact]
        public void RequestDataWithSeveralActionsRoundTripsAndMatchesAttributeModel()
        {
            RequestData request = new RequestData();
            request.session = "abc-123";
            // The entries cover a large id, a negative id with null data and a zero-length array,
            // so each of these cases reaches the byte comparison.
            request.action = NewAction(7, new byte[] { 1, 2, 3 });
            request.newAction.Add(NewAction(300, new byte[] { 9 }));
            request.newAction.Add(NewAction(-1, null));
            request.newAction.Add(NewAction(5, new byte[0]));

            byte[] bytes = Write(request);
            Assert.Equal(WriteByAttributes(request), bytes);

            RequestData read = Read<RequestData>(bytes);
            Assert.Equal("abc-123", read.session);
            Assert.Equal(7, read.action.actionId);
            Assert.Equal(new byte[] { 1, 2, 3 }, read.action.data);
            Assert.Equal(3, read.newAction.Count);
            Assert.Equal(300, read.newAction[0].actionId);
            Assert.Equal(new byte[] { 9 }, read.newAction[0].data);
            Assert.Equal(-1, read.newAction[1].actionId);
            // Null data reads back as null, while the zero-length array reads back empty rather
            // than null, so the two cases stay distinct.
            Assert.Null(read.newAction[1].data);
            Assert.Empty(read.newAction[2].data);
        }

        [Fact]
        public void ResponseDataCarryingCommonVectorRoundTripsAndMatchesAttributeModel()
        {
            CommonVector vector = new CommonVector();
            // 1L << 40 needs more than 32 bits, while -5 and 0 exercise sign and zero in the
            // repeated long list.
            vector.aLong.AddRange(new long[] { 1, 0, -5, 1L << 40 });
            // The empty string is kept as an element of the repeated list, and the round trip
            // below still finds three strings.
            vector.aString.AddRange(new[] { "one", "", "ba" });
            byte[] vectorBytes = Write(vector);
            Assert.Equal(WriteByAttributes(vector), vectorBytes);

            ResponseData response = new ResponseData();
            // The vector's bytes travel inside the action's data and are read in a second step
            // below, the way a response's payload is.
            response.aAction.Add(NewAction(42, vectorBytes));
            byte[] bytes = Write(response);
            Assert.Equal(WriteByAttributes(response), bytes);

            ResponseData read = Read<ResponseData>(bytes);
            Assert.Single(read.aAction);
            Assert.Equal(42, read.aAction[0].actionId);
            CommonVector readVector = Read<CommonVector>(read.aAction[0].data);
            Assert.Equal(vector.aLong, readVector.aLong);
            Assert.Equal(vector.aString, readVector.aString);
        }

        [Fact]
        public void DefaultsAreLeftOffTheWireExceptHeroId()
        {
            // An empty request, a zero action id with null data and an empty name each serialize
            // to no bytes at all, so default values add nothing.
            Assert.Empty(Write(new RequestData()));
            Assert.Empty(Write(NewAction(0, null)));
            UserData user = new UserData();
            user.name = "";
            Assert.Empty(Write(user));

            // PbHero.heroId is the one scalar written even when zero: field 1, varint 0.
            PbHero hero = new PbHero();
            Assert.Equal(new byte[] { 0x08, 0x00 }, Write(hero));
            Assert.Equal(WriteByAttributes(hero), Write(hero));
            // Reading zero bytes also gives heroId 0, so writing the zero does not change what is
            // read.
            Assert.Equal(0, Read<PbHero>(new byte[0]).heroId);
        }

        [Fact]
        public void RepeatedAndNestedMessagesRoundTripAndMatchAttributeModel()
        {
            PbItem item = new PbItem();
            item.itemId = 11;
            item.specPoint.AddRange(new[] { 1.5f, -2f });
            PbIdentifySlot slot = new PbIdentifySlot();
            slot.desc = "slot";
            item.identify.Add(slot);
            PbHero hero = new PbHero();
            hero.heroId = 3;
            // 1L << 33 is above the int range, so exp is exercised as a 64-bit value.
            hero.exp = 1L << 33;
            hero.aItem.Add(item);
            hero.aAtkSkill.AddRange(new[] { 4, 5 });
            hero.horse = new PbHorse();
            hero.horse.star = 2;
            UserData user = new UserData();
            user.aHero.Add(hero);
            // The second, default hero checks that an absent horse reads back as null.
            user.aHero.Add(new PbHero());
            user.teamUpgrade.AddRange(new[] { 1, 2, 3 });
            user.silver = 99;

            byte[] bytes = Write(user);
            Assert.Equal(WriteByAttributes(user), bytes);

            UserData read = Read<UserData>(bytes);
            Assert.Equal(2, read.aHero.Count);
            PbHero readHero = read.aHero[0];
            Assert.Equal(1L << 33, readHero.exp);
            Assert.Equal(new[] { 4, 5 }, readHero.aAtkSkill);
            Assert.Equal(2, readHero.horse.star);
            Assert.Equal(new[] { 1.5f, -2f }, readHero.aItem[0].specPoint);
            Assert.Equal("slot", readHero.aItem[0].identify[0].desc);
            Assert.Null(read.aHero[1].horse);
            Assert.Equal(new[] { 1, 2, 3 }, read.teamUpgrade);
            // Writing the read message again gives the same bytes, so reading keeps everything
            // that was written.
            Assert.Equal(bytes, Write(read));
        }

        [Fact]
        public void UnknownFieldsAreKeptThroughReadAndWrite()
        {
            // Action field 1 = 7, then unknown field 9 (varint 150) and field 10 (string "hi").
            byte[] bytes = { 0x08, 0x07, 0x48, 0x96, 0x01, 0x52, 0x02, 0x68, 0x69 };
            Action read = Read<Action>(bytes);
            Assert.Equal(7, read.actionId);
            // Writing returns the exact input, so unknown fields 9 and 10 are kept and written
            // after actionId in their original order.
            Assert.Equal(bytes, Write(read));
        }
    }
}
