using System;
using System.Linq;
using Xunit;

// Windows Forms under Mono wants its controls made on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BlitzkriegTechnology.Tests
{
    public class GameParametersTests
    {
        internal const int MISSION_START = 4 + (TankSettings.TANK_SIZE * TankSettings.TANK_TYPE_COUNT);

        /// <summary>
        /// Writes a big-endian word by hand, apart from the ParameterConverter under test.
        /// </summary>
        internal static void Put(byte[] buffer, int offset, uint word)
        {
            buffer[offset] = (byte)(word >> 24);
            buffer[offset + 1] = (byte)(word >> 16);
            buffer[offset + 2] = (byte)(word >> 8);
            buffer[offset + 3] = (byte)word;
        }

        [Fact]
        public void LoadDecodesTheWordsAndSaveGivesBackTheSameBytes()
        {
            var bytes = new byte[GameParameters.FILE_LENGTH];

            // Every tank word but the flag gets a value of its own (a plain float's bits), so a
            // field read from one offset and written to another shows.
            for (int tank = 0; tank < TankSettings.TANK_TYPE_COUNT; tank++)
            {
                for (int word = 1; word < TankSettings.TANK_SIZE / 4; word++)
                {
                    Put(bytes, 4 + (TankSettings.TANK_SIZE * tank) + (4 * word), 0x3F800000u + (uint)((tank * 64) + word));
                }
            }

            Put(bytes, 0, 5);
            Put(bytes, 4 + (TankSettings.TANK_SIZE * 2) + 88, 0x3FC00000);
            Put(bytes, 4 + (TankSettings.TANK_SIZE * 8), 1);
            Put(bytes, MISSION_START + 8, 35);
            Put(bytes, MISSION_START + (MissionSettings.MISSION_SIZE * 99) + 40 + 28, 24);
            Put(bytes, MISSION_START + 84, 9);

            var parameters = new GameParameters(bytes);

            Assert.Equal(5, parameters.lives);
            Assert.Equal(1.5f, parameters.tanks[2].TankMaxSpeed);
            Assert.True(parameters.tanks[8].Invisible);
            Assert.False(parameters.tanks[7].Invisible);
            Assert.Equal("From Marine to Pink", parameters.missions[0].EnemyTanksP1[0].ToString());
            Assert.Equal("Empty", parameters.missions[0].EnemyTanksP2[0].ToString());
            Assert.Equal("From Ash to Yellow", parameters.missions[99].EnemyTanksP2[7].ToString());
            Assert.Equal(9, parameters.missions[0].MapBP2);
            Assert.Equal(bytes, parameters.ToBytes());
        }

        [Fact]
        public void NewFileHasThreeLivesAndZeroRecords()
        {
            var bytes = new GameParameters().ToBytes();

            Assert.Equal(GameParameters.FILE_LENGTH, bytes.Length);
            Assert.Equal(new byte[] { 0, 0, 0, 3 }, bytes.Take(4));
            Assert.All(bytes.Skip(4), b => Assert.Equal(0, b));
        }

        [Fact]
        public void RefusedLoads()
        {
            var shortFile = Assert.Throws<Exception>(() => new GameParameters(new byte[GameParameters.FILE_LENGTH - 1]));
            Assert.Equal("The file's size is invalid.", shortFile.Message);

            // A start (Marine) with no end.
            var bytes = new byte[GameParameters.FILE_LENGTH];
            Put(bytes, MISSION_START + (MissionSettings.MISSION_SIZE * 5) + 40, 30);
            var badRange = Assert.Throws<Exception>(() => new GameParameters(bytes));
            Assert.Equal("Invalid tank range.", badRange.Message);
        }
    }
}
