/*
 * Plain record of stt, name and gold, with no behaviour.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using melrano;

public class TopJackModel
{

    public int stt;
    public string name;
    public int gold;

    public TopJackModel()
    {

    }
}
