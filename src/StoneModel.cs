/*
 * Stone state written by parseListReward: level and the two totals. stoneQty starts empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using SimpleJSON;
using melrano;
public class StoneModel : Creator
{    
    public int level;
    public int numbStone;
    public int numbStoneSoul;
    public Dictionary<int, int> stoneQty = new Dictionary<int, int>();
    public StoneModel()
    {

    }    
}
