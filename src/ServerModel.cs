/*
 * Plain record for one server entry: its id, name, ip and two flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SimpleJSON;
using melrano;
public class ServerModel
{

    public int id;
    public string name;
    public string ip;
    public bool newServer;
    public bool playing;
    public ServerModel()
    {

    }
}
