/*
 * Converts a fixed-size 10484-byte binary parameter block to editable objects and back. The block
 * holds a lives word, ten tank-type records and one hundred mission records, and every field is a
 * 4-byte word at a fixed offset. GameParameters cuts the buffer into slices and passes each slice
 * to the TankSettings or MissionSettings constructor, which decode the words through
 * ParameterConverter into properties. Each class's ToBytes writes the words back at the same
 * offsets, and GameParameters copies the pieces into one array. The DisplayName, Description,
 * Category and Editor attributes set how a property editor labels, groups and edits the values,
 * and Tank packs an enemy slot's type or type range into one word as two decimal digits.
 */
using System;
using System.Linq;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace BlitzkriegTechnology
{
    /// <summary>
    /// One tank type's record: 42 consecutive 4-byte words, each mapped to one property. Every
    /// offset used in ToBytes must match the offset used by the byte-array constructor.
    /// </summary>
    public class TankSettings
    {
        /// <summary>
        /// Byte length of one tank record, 42 words of 4 bytes; the constructor rejects any buffer
        /// of another length.
        /// </summary>
        public const int TANK_SIZE = 168;

        /// <summary>
        /// Number of enemy-tank slots per player in a mission record, not the number of tank types;
        /// MissionSettings uses it for both of its slot arrays.
        /// </summary>
        public const int TANK_COUNT = 8;

        /// <summary>
        /// Number of tank records stored in the file; GameParameters loops over this many records
        /// both when reading and when writing.
        /// </summary>
        public const int TANK_TYPE_COUNT = 10;

        /// <summary>
        /// Stored as a whole word at offset 0 and written as 1 or 0.
        /// </summary>
        [DisplayName("Invisibility flag")]
        [Description("Determines if the tank turns invisible at the start of the mission.")]
        public bool Invisible { get; set; }

        /// <summary>
        /// Fields named UndocN keep the word at index N-1 (offset 4·(N-1)) as either float or int,
        /// so the raw bits round-trip through the same converter call in both directions.
        /// </summary>
        [DisplayName("Word #2")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc2 { get; set; }

        [Category("Mine parameters")]
        [DisplayName("Mine limit")]
        [Description("The maximal amount of mines the tank can have on-screen at once.")]
        public int MaxMines { get; set; }

        [Category("Mine parameters")]
        [DisplayName("Word #4")]
        [Description("According to Brass Lantern: \"Affects mine placement\".")]
        public int Undoc4 { get; set; }

        [Category("Mine parameters")]
        [DisplayName("Word #5")]
        [Description("According to Brass Lantern: \"Affects mine placement\".")]
        public int Undoc5 { get; set; }

        [DisplayName("Word #6")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc6 { get; set; }

        [DisplayName("Word #7")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc7 { get; set; }

        [Category("Mine parameters")]
        [DisplayName("Word #8")]
        [Description("According to Brass Lantern: \"Percent chance of mine drop, on certain frames, perhaps?\".")]
        public float Undoc8 { get; set; }

        [Category("Mine parameters")]
        [DisplayName("Mine cooldown")]
        [Description("The number of cooldown frames between each time a mine is placed.")]
        public int MineCooldown { get; set; }

        [Category("Mine parameters")]
        [DisplayName("Mine stun time")]
        [Description("The number of immobility frames after placing a mine.")]
        public int MineStun { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Tank acceleration")]
        [Description("The tank's maximal acceleration.")]
        public float TankAccel { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Tank deceleration")]
        [Description("The tank's maximal deceleration.")]
        public float TankDecel { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Word #13")]
        [Description("According to Brass Lantern: \"Tank path slight-turn curvature angle?\".")]
        public float Undoc13 { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Word #14")]
        [Description("According to Brass Lantern: \"Affects tank path\".")]
        public int Undoc14 { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Word #15")]
        [Description("According to Brass Lantern: \"Number of frames between slight turns?\".")]
        public int Undoc15 { get; set; }

        [DisplayName("Word #16")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc16 { get; set; }

        [DisplayName("Word #17")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc17 { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Mine wariness radius")]
        [Description("If there exists a mine whose distance to the tank is less than the mine wariness radius, then the tank will stop, pivot and initialize a new route which moves away from the mine.")]
        public float MineWarinessRadius { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Projectile wariness radius")]
        [Description("If there exists a projectile which faces the tank and whose distance to the tank is less than the projectile wariness radius, then the tank will stop, pivot and initialize a new route which moves away from the projectile.")]
        public float ProjectileWarinessRadius { get; set; }

        [DisplayName("Word #20")]
        [Description("The use of this parameter is unknown.")]
        public int Undoc20 { get; set; }

        [DisplayName("Word #21")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc21 { get; set; }

        [DisplayName("Word #22")]
        [Description("The use of this parameter is unknown.")]
        public int Undoc22 { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Tank speed")]
        [Description("The tank's maximal speed.")]
        public float TankMaxSpeed { get; set; }

        [DisplayName("Word #24")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc24 { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Word #25")]
        [Description("According to Brass Lantern: \"Seems to affect tank speed: tank gets slower the farther from 0.85\".")]
        public float Undoc25 { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Turning speed")]
        [Description("The tank's turning and pivoting speed.")]
        public float TurningSpeed { get; set; }

        [Category("Movement parameters")]
        [DisplayName("Maximal turn")]
        [Description("The angle of the sharpest turn the tank can make without stopping and pivoting.")]
        public float TurningMaxDegree { get; set; }

        [DisplayName("Word #28")]
        [Description("The use of this parameter is unknown.")]
        public int Undoc28 { get; set; }

        [DisplayName("Word #29")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc29 { get; set; }
        
        [Category("Projectile parameters")]
        [DisplayName("Shell limit")]
        [Description("The maximal amount of shells a tank can have on-screen at once.")]
        public int MaxShells { get; set; }

        [DisplayName("Word #31")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc31 { get; set; }

        [DisplayName("Word #32")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc32 { get; set; }

        [DisplayName("Word #33")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc33 { get; set; }

        [Category("Projectile parameters")]
        [DisplayName("Ricochets")]
        [Description("The maximal amount a shell can ricochet.")]
        public int MaxRicochet { get; set; }

        [Category("Projectile parameters")]
        [DisplayName("Word #35")]
        [Description("According to Brass Lantern: \"Affects whether tanks shoot\".")]
        public int Undoc35 { get; set; }

        [Category("Projectile parameters")]
        [DisplayName("Word #36")]
        [Description("According to Brass Lantern: \"Affects whether tanks shoot\".")]
        public int Undoc36 { get; set; }

        [Category("Projectile parameters")]
        [DisplayName("Shot cooldown")]
        [Description("The number of cooldown frames between each shot.")]
        public int ShellCooldown { get; set; }

        [Category("Projectile parameters")]
        [DisplayName("Shell speed")]
        [Description("The projectile's speed.")]
        public float ShellSpeed { get; set; }

        [Category("Turret parameters")]
        [DisplayName("Turret speed")]
        [Description("The turret's rotating speed.")]
        public float TurretSpeed { get; set; }

        [Category("Turret parameters")]
        [DisplayName("Word #40")]
        [Description("According to Brass Lantern: \"Number of frames freezing turret after target lock\".")]
        public int TurretFreeze { get; set; }

        [DisplayName("Word #41")]
        [Description("The use of this parameter is unknown.")]
        public float Undoc41 { get; set; }

        [Category("Projectile parameters")]
        [DisplayName("Shot stun time")]
        [Description("The number of immobility frames after shooting.")]
        public int ShellStun { get; set; }

        /// <summary>
        /// Builds a fresh 168-byte array and copies each property's 4-byte encoding to its fixed
        /// offset. Every 4-byte slot is written, so no byte is left at its zero default by
        /// omission. Offsets run in steps of 4 in the same order as the constructor reads them.
        /// </summary>
        public byte[] ToBytes()
        {
            var result = new byte[TANK_SIZE];

            // The flag is written as the int 1 or 0, so any nonzero value the constructor read is
            // normalised here.
            ParameterConverter.GetBytes(Invisible ? 1 : 0).CopyTo(result, 0);
            ParameterConverter.GetBytes(Undoc2).CopyTo(result, 4);
            ParameterConverter.GetBytes(MaxMines).CopyTo(result, 8);
            ParameterConverter.GetBytes(Undoc4).CopyTo(result, 12);
            ParameterConverter.GetBytes(Undoc5).CopyTo(result, 16);
            ParameterConverter.GetBytes(Undoc6).CopyTo(result, 20);
            ParameterConverter.GetBytes(Undoc7).CopyTo(result, 24);
            ParameterConverter.GetBytes(Undoc8).CopyTo(result, 28);
            ParameterConverter.GetBytes(MineCooldown).CopyTo(result, 32);
            ParameterConverter.GetBytes(MineStun).CopyTo(result, 36);
            ParameterConverter.GetBytes(TankAccel).CopyTo(result, 40);
            ParameterConverter.GetBytes(TankDecel).CopyTo(result, 44);
            ParameterConverter.GetBytes(Undoc13).CopyTo(result, 48);
            ParameterConverter.GetBytes(Undoc14).CopyTo(result, 52);
            ParameterConverter.GetBytes(Undoc15).CopyTo(result, 56);
            ParameterConverter.GetBytes(Undoc16).CopyTo(result, 60);
            ParameterConverter.GetBytes(Undoc17).CopyTo(result, 64);
            ParameterConverter.GetBytes(MineWarinessRadius).CopyTo(result, 68);
            ParameterConverter.GetBytes(ProjectileWarinessRadius).CopyTo(result, 72);
            ParameterConverter.GetBytes(Undoc20).CopyTo(result, 76);
            ParameterConverter.GetBytes(Undoc21).CopyTo(result, 80);
            ParameterConverter.GetBytes(Undoc22).CopyTo(result, 84);
            ParameterConverter.GetBytes(TankMaxSpeed).CopyTo(result, 88);
            ParameterConverter.GetBytes(Undoc24).CopyTo(result, 92);
            ParameterConverter.GetBytes(Undoc25).CopyTo(result, 96);
            ParameterConverter.GetBytes(TurningSpeed).CopyTo(result, 100);
            ParameterConverter.GetBytes(TurningMaxDegree).CopyTo(result, 104);
            ParameterConverter.GetBytes(Undoc28).CopyTo(result, 108);
            ParameterConverter.GetBytes(Undoc29).CopyTo(result, 112);
            ParameterConverter.GetBytes(MaxShells).CopyTo(result, 116);
            ParameterConverter.GetBytes(Undoc31).CopyTo(result, 120);
            ParameterConverter.GetBytes(Undoc32).CopyTo(result, 124);
            ParameterConverter.GetBytes(Undoc33).CopyTo(result, 128);
            ParameterConverter.GetBytes(MaxRicochet).CopyTo(result, 132);
            ParameterConverter.GetBytes(Undoc35).CopyTo(result, 136);
            ParameterConverter.GetBytes(Undoc36).CopyTo(result, 140);
            ParameterConverter.GetBytes(ShellCooldown).CopyTo(result, 144);
            ParameterConverter.GetBytes(ShellSpeed).CopyTo(result, 148);
            ParameterConverter.GetBytes(TurretSpeed).CopyTo(result, 152);
            ParameterConverter.GetBytes(TurretFreeze).CopyTo(result, 156);
            ParameterConverter.GetBytes(Undoc41).CopyTo(result, 160);
            ParameterConverter.GetBytes(ShellStun).CopyTo(result, 164);

            return result;
        }

        /// <summary>
        /// Decodes a record sliced from the file, or the zeroed buffer that GameParameters passes
        /// for defaults, in which case every number is 0 and Invisible is false. A null buffer
        /// fails at the Length check with a NullReferenceException.
        /// </summary>
        public TankSettings(byte[] buffer)
        {
            // The exact-length check is what keeps every fixed offset below in range; a longer
            // buffer is rejected rather than truncated.
            if (buffer.Length != TANK_SIZE)
            {
                throw new Exception("The tank settings are invalid.");
            }

            // Any nonzero word reads as Invisible true, so ToBytes writes it back as 1.
            Invisible = ParameterConverter.GetUInt(buffer, 0) != 0;
            Undoc2 = ParameterConverter.GetFloat(buffer, 4);
            // Integer fields are read as unsigned words and cast to int; in an unchecked context a
            // word above int.MaxValue keeps its bits and shows as a negative number.
            MaxMines = (int)ParameterConverter.GetUInt(buffer, 8);
            Undoc4 = (int)ParameterConverter.GetUInt(buffer, 12);
            Undoc5 = (int)ParameterConverter.GetUInt(buffer, 16);
            Undoc6 = ParameterConverter.GetFloat(buffer, 20);
            Undoc7 = ParameterConverter.GetFloat(buffer, 24);
            Undoc8 = ParameterConverter.GetFloat(buffer, 28);
            MineCooldown = (int)ParameterConverter.GetUInt(buffer, 32);
            MineStun = (int)ParameterConverter.GetUInt(buffer, 36);
            TankAccel = ParameterConverter.GetFloat(buffer, 40);
            TankDecel = ParameterConverter.GetFloat(buffer, 44);
            Undoc13 = ParameterConverter.GetFloat(buffer, 48);
            Undoc14 = (int)ParameterConverter.GetUInt(buffer, 52);
            Undoc15 = (int)ParameterConverter.GetUInt(buffer, 56);
            Undoc16 = ParameterConverter.GetFloat(buffer, 60);
            Undoc17 = ParameterConverter.GetFloat(buffer, 64);
            MineWarinessRadius = ParameterConverter.GetFloat(buffer, 68);
            ProjectileWarinessRadius = ParameterConverter.GetFloat(buffer, 72);
            Undoc20 = (int)ParameterConverter.GetUInt(buffer, 76);
            Undoc21 = ParameterConverter.GetFloat(buffer, 80);
            Undoc22 = (int)ParameterConverter.GetUInt(buffer, 84);
            TankMaxSpeed = ParameterConverter.GetFloat(buffer, 88);
            Undoc24 = ParameterConverter.GetFloat(buffer, 92);
            Undoc25 = ParameterConverter.GetFloat(buffer, 96);
            TurningSpeed = ParameterConverter.GetFloat(buffer, 100);
            TurningMaxDegree = ParameterConverter.GetFloat(buffer, 104);
            Undoc28 = (int)ParameterConverter.GetUInt(buffer, 108);
            Undoc29 = ParameterConverter.GetFloat(buffer, 112);
            MaxShells = (int)ParameterConverter.GetUInt(buffer, 116);
            Undoc31 = ParameterConverter.GetFloat(buffer, 120);
            Undoc32 = ParameterConverter.GetFloat(buffer, 124);
            Undoc33 = ParameterConverter.GetFloat(buffer, 128);
            MaxRicochet = (int)ParameterConverter.GetUInt(buffer, 132);
            Undoc35 = (int)ParameterConverter.GetUInt(buffer, 136);
            Undoc36 = (int)ParameterConverter.GetUInt(buffer, 140);
            ShellCooldown = (int)ParameterConverter.GetUInt(buffer, 144);
            ShellSpeed = ParameterConverter.GetFloat(buffer, 148);
            TurretSpeed = ParameterConverter.GetFloat(buffer, 152);
            TurretFreeze = (int)ParameterConverter.GetUInt(buffer, 156);
            Undoc41 = ParameterConverter.GetFloat(buffer, 160);
            ShellStun = (int)ParameterConverter.GetUInt(buffer, 164);
        }
    }

    /// <summary>
    /// One mission's record: two bonus flags, eight enemy slots for each of single-player and
    /// multiplayer, and four map bounds, laid out over 22 words.
    /// </summary>
    public class MissionSettings
    {
        /// <summary>
        /// 88 bytes = 2 flag words + 16 tank words + 4 map words, each 4 bytes.
        /// </summary>
        public const int MISSION_SIZE = 88;

        /// <summary>
        /// Number of mission records in the file, which follow directly after the tank records.
        /// </summary>
        public const int MISSION_COUNT = 100;

        [DisplayName("Single-player bonus tank flag")]
        [Description("Determines if a bonus tank will be awarded upon completing the mission in single-player.")]
        [Category("Single-player")]
        public bool AwardP1 { get; set; }

        [DisplayName("Multiplayer bonus tank flag")]
        [Description("Determines if a bonus tank will be awarded upon completing the mission in multiplayer.")]
        [Category("Multiplayer")]
        public bool AwardP2 { get; set; }

        /// <summary>
        /// The ReadOnly attribute stops the property grid from replacing the array itself; the
        /// array is filled by the constructor and must keep at least TANK_COUNT entries for
        /// ToBytes.
        /// </summary>
        [DisplayName("Single-player enemy tanks")]
        [Description("Determines which tank types used in the mission in single-player.")]
        [Category("Single-player")]
        [ReadOnly(true)]
        public Tank[] EnemyTanksP1 { get; set; }

        [DisplayName("Multiplayer enemy tanks")]
        [Description("Determines which tank types used in the mission in multiplayer.")]
        [Category("Multiplayer")]
        [ReadOnly(true)]
        public Tank[] EnemyTanksP2 { get; set; }

        /// <summary>
        /// The map words are stored as A then B for single-player, then A then B for multiplayer
        /// (offsets 72, 76, 80, 84), which is not the declaration order of these four properties.
        /// </summary>
        [DisplayName("Single-player A map")]
        [Description("The map with the lowest ID that can be chosen for the mission in single-player.")]
        [Category("Single-player")]
        public int MapAP1 { get; set; }

        [DisplayName("Multiplayer A map")]
        [Description("The map with the lowest ID that can be chosen for the mission in multiplayer.")]
        [Category("Multiplayer")]
        public int MapAP2 { get; set; }

        [DisplayName("Single-player B map")]
        [Description("The map with the highest ID that can be chosen for the mission in single-player.")]
        [Category("Single-player")]
        public int MapBP1 { get; set; }

        [DisplayName("Multiplayer B map")]
        [Description("The map with the highest ID that can be chosen for the mission in multiplayer.")]
        [Category("Multiplayer")]
        public int MapBP2 { get; set; }

        /// <summary>
        /// Serialises in the same layout the constructor reads. Both enemy arrays must hold at
        /// least TANK_COUNT entries, or indexing throws; extra entries are ignored.
        /// </summary>
        public byte[] ToBytes()
        {
            var result = new byte[MISSION_SIZE];

            // As with tanks, flags are normalised to 1 or 0 on write.
            ParameterConverter.GetBytes(AwardP1 ? 1 : 0).CopyTo(result, 0);
            ParameterConverter.GetBytes(AwardP2 ? 1 : 0).CopyTo(result, 4);
            
            // One loop fills both slot tables: P1 slot i goes to 8 + 4·i (8..36) and P2 slot i to
            // 40 + 4·i (40..68). For example, P2 slot 3 is written at 40 + 12 = 52.
            for (int i = 0; i < TankSettings.TANK_COUNT; i++)
            {
                ParameterConverter.GetBytes(EnemyTanksP1[i].ToInt()).CopyTo(result, (4 * i) + 8);
                ParameterConverter.GetBytes(EnemyTanksP2[i].ToInt()).CopyTo(result, (4 * i) + 40);
            }

            // Map words start at 72, right after the last P2 slot, which ends at byte 71.
            ParameterConverter.GetBytes(MapAP1).CopyTo(result, 72);
            ParameterConverter.GetBytes(MapBP1).CopyTo(result, 76);
            ParameterConverter.GetBytes(MapAP2).CopyTo(result, 80);
            ParameterConverter.GetBytes(MapBP2).CopyTo(result, 84);

            return result;
        }

        /// <summary>
        /// Decodes a mission slice; a zeroed buffer yields false flags, map bounds of 0 and slots
        /// built from the word 0, which never throws because both tank digits are equal.
        /// </summary>
        public MissionSettings(byte[] buffer)
        {
            if (buffer.Length != MISSION_SIZE)
            {
                throw new Exception("The mission settings are invalid.");
            }

            // Any nonzero flag word reads as true.
            AwardP1 = ParameterConverter.GetUInt(buffer, 0) != 0;
            AwardP2 = ParameterConverter.GetUInt(buffer, 4) != 0;

            // Arrays are created here at exactly TANK_COUNT entries, which ToBytes relies on.
            EnemyTanksP1 = new Tank[TankSettings.TANK_COUNT];
            EnemyTanksP2 = new Tank[TankSettings.TANK_COUNT];

            // Each slot word is decoded by Tank(uint), which can throw for a range with a start
            // but no end, so a bad slot rejects the whole mission and, through GameParameters, the
            // whole file.
            for (int i = 0; i < TankSettings.TANK_COUNT; i++)
            {
                EnemyTanksP1[i] = new Tank(ParameterConverter.GetUInt(buffer, (4 * i) + 8));
                EnemyTanksP2[i] = new Tank(ParameterConverter.GetUInt(buffer, (4 * i) + 40));
            }

            MapAP1 = (int)ParameterConverter.GetUInt(buffer, 72);
            MapBP1 = (int)ParameterConverter.GetUInt(buffer, 76);
            MapAP2 = (int)ParameterConverter.GetUInt(buffer, 80);
            MapBP2 = (int)ParameterConverter.GetUInt(buffer, 84);
        }
    }

    /// <summary>
    /// The whole parameter file: lives at offset 0, tank records from offset 4, then mission
    /// records. Its public fields can be replaced after construction, but ToBytes expects the array
    /// sizes built by the constructors.
    /// </summary>
    public class GameParameters
    {
        /// <summary>
        /// 4 + 168·10 + 88·100 = 4 + 1680 + 8800 = 10484 bytes.
        /// </summary>
        public const int FILE_LENGTH = 10484;

        /// <summary>
        /// Raw first word of the file; the parameterless constructor sets it to 3.
        /// </summary>
        public int lives;
        
        /// <summary>
        /// Must hold at least TANK_TYPE_COUNT non-null entries when ToBytes runs.
        /// </summary>
        public TankSettings[] tanks;

        /// <summary>
        /// Must hold at least MISSION_COUNT non-null entries when ToBytes runs.
        /// </summary>
        public MissionSettings[] missions;

        /// <summary>
        /// Copies the lives word and then every record's own ToBytes output to its computed offset.
        /// The array is always FILE_LENGTH bytes, so the output can be loaded again by the
        /// byte-array constructor.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] result = new byte[FILE_LENGTH];

            ParameterConverter.GetBytes(lives).CopyTo(result, 0);

            // Tank record i starts at 4 + 168·i; for example, record 2 starts at 340.
            for (int i = 0; i < TankSettings.TANK_TYPE_COUNT; i++)
            {
                tanks[i].ToBytes().CopyTo(result, (TankSettings.TANK_SIZE * i) + 4);
            }

            for (int i = 0; i < MissionSettings.MISSION_COUNT; i++)
            {
                // Missions start after the lives word and all tank records, at 1684; mission i is
                // at 1684 + 88·i, so mission 2 is at 1860 and the last, 99, ends exactly at 10484.
                missions[i].ToBytes().CopyTo(result, (MissionSettings.MISSION_SIZE * i) + 4 + (TankSettings.TANK_SIZE * TankSettings.TANK_TYPE_COUNT));
            }

            return result;
        }

        /// <summary>
        /// Builds a default set with no file: lives of 3 and every record decoded from an all-zero
        /// buffer of the exact size, so every size check passes.
        /// </summary>
        public GameParameters()
        {
            lives = 3;
            tanks = new TankSettings[TankSettings.TANK_TYPE_COUNT];

            for (int i = 0; i < TankSettings.TANK_TYPE_COUNT; i++)
            {
                // Each record gets its own zeroed array, so no two records share a buffer.
                tanks[i] = new TankSettings(new byte[TankSettings.TANK_SIZE]);
            }

            missions = new MissionSettings[MissionSettings.MISSION_COUNT];

            for (int i = 0; i < MissionSettings.MISSION_COUNT; i++)
            {
                missions[i] = new MissionSettings(new byte[MissionSettings.MISSION_SIZE]);
            }
        }

        /// <summary>
        /// Loads a whole file; a wrong length is rejected before any slicing, and any record
        /// constructor's exception propagates unchanged.
        /// </summary>
        public GameParameters(byte[] buffer)
        {
            if (buffer.Length != FILE_LENGTH)
            {
                throw new Exception("The file's size is invalid.");
            }

            // Lives is read as an unsigned word and cast to int.
            lives = (int)ParameterConverter.GetUInt(buffer, 0);

            tanks = new TankSettings[TankSettings.TANK_TYPE_COUNT];
            for (int i = 0; i < TankSettings.TANK_TYPE_COUNT; i++)
            {
                // Skip and Take copy exactly TANK_SIZE bytes into a new array, which satisfies the
                // record's own length check because the file length was already verified.
                tanks[i] = new TankSettings(buffer.Skip((TankSettings.TANK_SIZE * i) + 4).Take(TankSettings.TANK_SIZE).ToArray());
            }

            missions = new MissionSettings[MissionSettings.MISSION_COUNT];
            for (int i = 0; i < MissionSettings.MISSION_COUNT; i++)
            {
                // Same slicing for missions, using the 1684-byte base offset that ToBytes uses.
                missions[i] = new MissionSettings(buffer.Skip((MissionSettings.MISSION_SIZE * i) + 4 + (TankSettings.TANK_SIZE * TankSettings.TANK_TYPE_COUNT)).Take(MissionSettings.MISSION_SIZE).ToArray());
            }
        }
    }

    /// <summary>
    /// The Editor attribute tells the property grid to edit each slot through TankTypeEditor
    /// instead of its default editor.
    /// </summary>
    [Editor(typeof(TankTypeEditor), typeof(UITypeEditor))]
    public struct Tank
    {
        /// <summary>
        /// When rangeStart is Empty the slot names the single type in rangeEnd; otherwise it names
        /// a range from rangeStart to rangeEnd.
        /// </summary>
        public TankEnum rangeStart;
        public TankEnum rangeEnd;

        /// <summary>
        /// Splits a stored word into its tens digit for the start and its units digit for the end.
        /// For example, 37 gives start 3 and end 7, and 7 gives start 0 and end 7. A word above 99,
        /// such as 123, gives start 12, because the enum casts are not range-checked.
        /// </summary>
        public Tank(uint tank)
        {
            rangeStart = (TankEnum)(tank / 10);
            rangeEnd = (TankEnum)(tank % 10);

            // A range with a start but no end is refused; a word of 0 never throws because both
            // halves are the same value.
            if (rangeStart != TankEnum.Empty && rangeEnd == TankEnum.Empty)
            {
                throw new Exception("Invalid tank range.");
            }
        }

        /// <summary>
        /// Builds a single-type slot: the start is left Empty so ToString and ToInt treat it as one
        /// type.
        /// </summary>
        public Tank(TankEnum tank)
        {
            rangeStart = TankEnum.Empty;
            rangeEnd = tank;
        }

        /// <summary>
        /// Sets both ends as given with no validation, unlike the uint constructor.
        /// </summary>
        public Tank(TankEnum _rangeStart, TankEnum _rangeEnd)
        {
            rangeStart = _rangeStart;
            rangeEnd = _rangeEnd;
        }

        /// <summary>
        /// Reverses the uint constructor: end + 10·start, so start 3 and end 7 give 37. This
        /// assumes each enum value fits in one decimal digit.
        /// </summary>
        public int ToInt() => (int)rangeEnd + ((int)rangeStart * 10);

        /// <summary>
        /// Shows a single type's name when there is no start, and "From X to Y" for a range.
        /// </summary>
        public override string ToString() => (rangeStart == TankEnum.Empty) ? rangeEnd.ToString() : string.Format("From {0} to {1}", rangeStart, rangeEnd);
    }
}
