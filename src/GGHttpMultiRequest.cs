/*
 * Lazily created singleton subclass of GGHttpRequest whose post override logs a message, then
 * passes the url and request straight to processRequest.
 */
using UnityEngine;
using melrano;

public class GGHttpMultiRequest : GGHttpRequest {

    private static GGHttpMultiRequest instance;

    public static GGHttpMultiRequest Http
    {
        get
        {
            if (instance == null)
            {
                instance = new GGHttpMultiRequest();
            }
            return instance;
        }
    }

    protected override void post(string url, RequestData request)
    {
        Debug.Log("from multi request");
        processRequest(url, request);
    }
}
