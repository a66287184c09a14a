/*
 * Draws a path through this object's descendants in the editor. Each gizmo pass rebuilds path_objs
 * from the hierarchy and joins consecutive entries with lines.
 */
using System.Collections.Generic;
using UnityEngine;


public class EditorPathController : MonoBehaviour
{
    public List<Transform> path_objs = new List<Transform>();
    private Transform[] theArray;
    public List<Transform> listCheckpoints = new List<Transform>();
    public Color rayColor = Color.white;


    void OnDrawGizmos()
    {
        Gizmos.color = rayColor;
        // GetComponentsInChildren returns this transform first, then active descendants
        // depth-first. The root is filtered out below, so hierarchy order becomes path order.
        theArray = GetComponentsInChildren<Transform>();
        path_objs.Clear();

        foreach (Transform obj in theArray)
        {
            if (obj != transform)
            {
                path_objs.Add(obj);
            }
        }


        // From the second point onward, each point gets a line from its predecessor and a small
        // sphere; the first point gets no sphere.
        for (int i = 0; i < path_objs.Count; i = i + 1)
        {
            Vector3 position = path_objs[i].position;
            if (i > 0)
            {
                Vector3 previous = path_objs[i - 1].position;
                Gizmos.DrawLine(previous, position);
                Gizmos.DrawWireSphere(position, 0.05f);
            }
        }
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
