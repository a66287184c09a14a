namespace battle.dependence
{
    using System;
    using System.Collections.Generic;
    using battle.common;

    /// <summary>
    /// Helpers the battle simulation asks of the side that runs it: small list and array helpers,
    /// the simulator to use, and where debug lines go.
    /// </summary>
    public class BattleUtil
    {
        public static IList<int?> arrayToListInt(params int[] values)
        {
            IList<int?> list = new List<int?>();
            for (int i = 0; i < values.Length; i++)
            {
                list.Add(values[i]);
            }
            return list;
        }

        public static bool containIntValue(int[] values, int value)
        {
            return Array.IndexOf(values, value) >= 0;
        }

        public static int getSize(int[] values)
        {
            return values == null ? 0 : values.Length;
        }

        public static int getIndex(int[] values, int index)
        {
            return values[index];
        }

        /// <summary>
        /// The client plays every battle with the PVP rules.
        /// </summary>
        public static DefaultMode getBattleSimulate()
        {
            return new PVPMode();
        }

        /// <summary>
        /// Point slot a buff reads its amount from. A buff of a stat by a percent of that same
        /// stat reads the stat's base slot, so stacked buffs do not compound; any other stat is
        /// read as it is now.
        /// </summary>
        public static int getBuffIndex(int useIndex, int buffIndex)
        {
            if (useIndex != buffIndex)
            {
                return useIndex;
            }
            switch (useIndex)
            {
                case 0: return 9;   // attack
                case 1: return 10;  // defence
                case 2: return 11;  // hp, from max hp
                case 3: return 14;  // crit
                case 4: return 15;  // block
                case 5: return 13;  // accuracy
                case 6: return 12;  // flee
                default: return useIndex;
            }
        }

        public static void debug(string msg)
        {
            UnityEngine.Debug.Log(msg);
        }

        public static int Abs(int? value)
        {
            return Math.Abs(value.Value);
        }
    }
}
