/*
 * Keeps a hero's combat stats in a twenty-slot int array addressed by the index constants, with
 * live values in the low slots and base copies in slots 9 to 15. setBase snapshots the live stats
 * as that base, so it must run after they are filled in and before percentHp or addHp rely on it.
 */
using System;
using System.Collections.Generic;

namespace battle.common.entity
{
	[Serializable]
	public class Point
	{
		public const int ATTACK = 0;

		public const int DEF = 1;

		public const int HP = 2;

		public const int BAOKICH = 3;

		public const int PHONGBAO = 4;

		public const int CHINHXAC = 5;

		public const int NETRANH = 6;

		public const int ANGER = 7;

		public const int ANGER_RATE = 8;

		public const int BASE_ATTACK = 9;

		public const int BASE_DEF = 10;

		public const int BASE_HP = 11;

		public const int BASE_NETRANH = 12;

		public const int BASE_CHINHXAC = 13;

		public const int BASE_BAOKICH = 14;

		public const int BASE_PHONGBAO = 15;

		/// <summary>
		/// get and set accept indices 0 to 19 and throw IndexOutOfRangeException outside that
		/// range.
		/// </summary>
		internal int[] values = new int[20];

		public Point()
		{
			for (int i = 0; i < this.values.Length; i++)
			{
				this.values[i] = 0;
			}
		}

		public virtual void setBase()
		{
			this.values[BASE_ATTACK] = this.values[ATTACK];
			this.values[BASE_DEF] = this.values[DEF];
			this.values[BASE_HP] = this.values[HP];
			this.values[BASE_NETRANH] = this.values[NETRANH];
			this.values[BASE_CHINHXAC] = this.values[CHINHXAC];
			this.values[BASE_BAOKICH] = this.values[BAOKICH];
			this.values[BASE_PHONGBAO] = this.values[PHONGBAO];
			// ANGER is copied into ANGER_RATE before it is zeroed; swapping these two lines would
			// store 0 as the rate.
			this.values[ANGER_RATE] = this.values[ANGER];
			this.values[ANGER] = 0;
		}

		public virtual IList<int?> toList()
		{
			IList<int?> list = new List<int?>();
			for (int i = 0; i < this.values.Length; i++)
			{
				list.Add((int)this.values[i]);
			}
			return list;
		}

		public virtual void set(int index, int value)
		{
			this.values[index] = value;
		}

		public virtual int get(int index)
		{
			return this.values[index];
		}

		public virtual int Hp
		{
			get
			{
				return this.values[HP];
			}
		}

		public virtual int Attack
		{
			get
			{
				return this.values[ATTACK];
			}
		}

		public virtual int Def
		{
			get
			{
				return this.values[DEF];
			}
		}

		public virtual int BaseHp
		{
			get
			{
				return this.values[BASE_HP];
			}
		}

		public virtual int Anger
		{
			get
			{
				return this.values[ANGER];
			}
		}

		public virtual int AngerRate
		{
			get
			{
				return this.values[ANGER_RATE];
			}
		}

		/// <summary>
		/// Integer division truncates: Hp 45 of BaseHp 60 gives 75, Hp 1 of 300 gives 0; a zero
		/// base returns 0 instead of dividing.
		/// </summary>
		public virtual int percentHp()
		{
			if (this.BaseHp > 0)
			{
				return this.Hp * 100 / this.BaseHp;
			}
			return 0;
		}

		/// <summary>
		/// Capped at BASE_HP but not floored, so negative values can take HP below zero; HP 90,
		/// base 100, add 30 gives 100.
		/// </summary>
		public virtual void addHp(int value)
		{
			this.values[HP] += value;
			if (this.values[HP] > this.values[BASE_HP])
			{
				this.values[HP] = this.values[BASE_HP];
			}
		}
	}
}
