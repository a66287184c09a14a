/*
 * Serializable battle stats for one hero. toJson writes the public fields with Unity's
 * JsonUtility, and anger starts at 25 unless it is set.
 */
using UnityEngine;
using battle.common.entity;

[System.Serializable]
public class HeroBattleModel {

    public int heroId;
    public int position;
    public int atk;
    public int hp;
    public int def;
    public int anger = 25;
    public int team;
    public int crit;
    public int block;
    public int accurate;
    public int flee;
    public int star;
    public string owner;
    public HeroBattleEntity mData;

    public string toJson()
    {
        return JsonUtility.ToJson(this);
    }
}
