/*
 * Static point formulas keyed by type 1 (ATK), 2 (DEF) or 3 (HP); every array is indexed at
 * type-1.
 */
using UnityEngine;

public class HuyetTe {

	public const int ATK = 1;
	public const int DEF = 2;
	public const int HP = 3;

	public static int HERO_RATE = 10;

	public static int[] UPGRADE_POINT = new int[]{10, 3, 30}; // 10 atk -> 1 diem
	public static int[] LEVEL_REQUIRED = new int[]{10, 5};  // 10 + level*5
	public static int[] POINT_PER_LEVEL = new int[]{15, 5, 50}; // 15 diem/level++

	public static int getPoint(int type, int level) {
		// E.g. ATK at level 4 gives 15 * 4 = 60.
		return POINT_PER_LEVEL[type-1] * level;
	}

	public static int getUpgradePointHero(int type, int heroId) {
		HeroModel hero = GGDataBase.DB.getHero (heroId);
		int index = type - 1;
		int num = 0;
		switch (type) {
		case ATK:
			num = hero.atk / UPGRADE_POINT[index];
			break;
		case DEF:
			num = hero.def / UPGRADE_POINT[index]; 
			break;
		case HP:
			num = hero.hp / UPGRADE_POINT[index];
			break;
		}
		// Integer division floors, and a result of 0 is raised to 1. E.g. atk 57 gives 57 / 10 =
		// 5, times HERO_RATE 10 = 50, while atk 7 gives 1 * 10 = 10. A type outside 1 to 3 also
		// ends at 10.
		num = (num == 0) ? 1 : num;
		return num * HERO_RATE;
	}

	//loidai:getUpgradePointHeroSoul
	public static int getUpgradePointHeroSoul(int type, int heroId,int number ) {
		HeroModel hero = GGDataBase.DB.getHero (heroId);
		int index = type - 1;
		int num = 0;
		switch (type) {
		case ATK:
			num = hero.atk / UPGRADE_POINT[index];
			break;
		case DEF:
			num = hero.def / UPGRADE_POINT[index]; 
			break;
		case HP:
			num = hero.hp / UPGRADE_POINT[index];
			break;
		}
		num = (num == 0) ? 1 : num;
		// Same stat-to-points step as getUpgradePointHero, but the multiplier is the caller's
		// number instead of HERO_RATE.
		return num * number;
	}
	
	public static int getPointRequired(int level) {
		// E.g. level 3 needs 10 + 3 * 5 = 25.
		return LEVEL_REQUIRED[0] + level * LEVEL_REQUIRED[1];
	}

}
