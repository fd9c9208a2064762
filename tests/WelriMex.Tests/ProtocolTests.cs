/*
 * Checks that DCProtobufSerializer writes the exact expected bytes and round-trips message types.
 * It covers scalar fields left out at zero, repeated sub-messages, nested messages with byte
 * payloads, int-keyed maps, skipping of unknown fields, and refusal of a subclass placed in a
 * base-typed field. The serialize and deserialize helpers each use a new serializer over a
 * MemoryStream, so no state is shared between the two directions. The assembly attribute turns off
 * parallel runs for every test class, because the game singletons and engine loop are
 * process-wide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WelriMex.Auth;
using WelriMex.Logic;
using Xunit;

// The Unity stand-in and the game singletons are process-wide: test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelriMex.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// The only purpose of this class is to place a subtype of RewardResultInfo in a field
        /// declared as RewardResultInfo, which serialization must reject.
        /// </summary>
        private class DerivedRewardResultInfo : RewardResultInfo
        {
        }

        private static byte[] serialize(object message)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new DCProtobufSerializer().Serialize(stream, message);
                // The written bytes are copied out with ToArray while the stream is still open,
                // inside the using block.
                return stream.ToArray();
            }
        }

        private static T deserialize<T>(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                // The second argument is null, so the requested type alone decides what is read;
                // the result is then cast to T.
                return (T)new DCProtobufSerializer().Deserialize(stream, null, typeof(T));
            }
        }

        [Fact]
        public void ScalarMessageLeavesZeroOut()
        {
            // stage is 0, so the expected output holds only the chapter field: two bytes. Reading
            // it back still gives 0 for stage.
            byte[] bytes = serialize(new GuildRaidRewardRequest { chapter = 3, stage = 0 });

            Assert.Equal(new byte[] { 0x08, 0x03 }, bytes);
            GuildRaidRewardRequest read = deserialize<GuildRaidRewardRequest>(bytes);
            Assert.Equal(3u, read.chapter);
            Assert.Equal(0u, read.stage);
        }

        [Fact]
        public void RepeatedSubMessagesRoundTrip()
        {
            // The second entry omits score, so it must come back as 0 rather than keeping a value
            // from the first entry.
            GuildRankingRangeResult result = new GuildRankingRangeResult
            {
                rankingInfos = new List<RankingInfo>
                {
                    new RankingInfo { uid = 7, ranking = 1, score = 900 },
                    new RankingInfo { uid = 8, ranking = 2 },
                },
            };

            GuildRankingRangeResult read = deserialize<GuildRankingRangeResult>(serialize(result));

            Assert.Equal(2, read.rankingInfos.Count);
            Assert.Equal(7ul, read.rankingInfos[0].uid);
            Assert.Equal(900u, read.rankingInfos[0].score);
            // ranking is compared as a long (2L), while uid and score are compared as unsigned
            // values.
            Assert.Equal(2L, read.rankingInfos[1].ranking);
            Assert.Equal(0u, read.rankingInfos[1].score);
        }

        [Fact]
        public void NestedMessageWithBytes()
        {
            LoginRequest request = new LoginRequest
            {
                authenticationData = new PlatformAuthenticationData { platformType = 2, payload = new byte[] { 1, 2, 3 } },
                deviceType = 1,
                deviceId = "d",
            };

            // The expected array pins the whole encoding, including the nested authenticationData
            // block and its length prefix, so any change in field order or length prefixing fails
            // here.
            byte[] bytes = serialize(request);

            Assert.Equal(new byte[] { 0x0A, 0x07, 0x08, 0x02, 0x12, 0x03, 1, 2, 3, 0x10, 0x01, 0x1A, 0x01, (byte)'d' }, bytes);
            LoginRequest read = deserialize<LoginRequest>(bytes);
            Assert.Equal(2, read.authenticationData.platformType);
            Assert.Equal(new byte[] { 1, 2, 3 }, read.authenticationData.payload);
            Assert.Equal(1, read.deviceType);
            Assert.Equal("d", read.deviceId);
        }

        [Fact]
        public void MonsterMapEntriesRoundTrip()
        {
            // Keys 0 and 2 leave a gap, so the result must come back as a map keyed by those
            // values, not as a list. Entry 2 also leaves atk and life at their defaults.
            WaveInfo wave = new WaveInfo
            {
                monsters = new Dictionary<int, MonsterInfo>
                {
                    { 0, new MonsterInfo { dataId = 9, atk = 15, life = 40.5f } },
                    { 2, new MonsterInfo { dataId = 11 } },
                },
            };

            WaveInfo read = deserialize<WaveInfo>(serialize(wave));

            Assert.Equal(2, read.monsters.Count);
            Assert.Equal(9, read.monsters[0].dataId);
            Assert.Equal(15, read.monsters[0].atk);
            // A fractional float value is included so that 40.5 must survive exactly.
            Assert.Equal(40.5f, read.monsters[0].life);
            Assert.Equal(11, read.monsters[2].dataId);
        }

        [Fact]
        public void UnknownFieldsAreSkipped()
        {
            // field 9 varint 5, field 10 length-delimited 1 byte, then field 1 = 3
            GuildRaidRewardRequest read = deserialize<GuildRaidRewardRequest>(new byte[] { 0x48, 0x05, 0x52, 0x01, 0xFF, 0x08, 0x03 });

            // Only the known field is filled, and the two skipped fields before it must not throw.
            Assert.Equal(3u, read.chapter);
        }

        [Fact]
        public void SubclassIsRefused()
        {
            // serialize must throw InvalidOperationException with a message containing "sub-type".
            PurchaseValidationResult result = new PurchaseValidationResult { rewardResult = new DerivedRewardResultInfo() };

            InvalidOperationException error = Assert.Throws<InvalidOperationException>(() => serialize(result));
            Assert.Contains("sub-type", error.Message);
        }
    }
}
