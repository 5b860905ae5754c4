/*
 * Places 100 sphere primitives on the unit sphere around the world origin at startup, spread
 * evenly. UniformPointsOnSphere builds a golden-angle spiral: y steps evenly from near -1 to near
 * 1, the ring radius follows from y, and each point turns a fixed angle further around.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class hitsphere : MonoBehaviour {

    // Use this for initialization

    Vector3[] points;



	void Start () {

        points = UniformPointsOnSphere(100);

        foreach (Vector3 point in points)
        {
            Debug.Log("say hi");

            GameObject sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);

            sphere.transform.position = point;


        }
       
	
	}

    public static Vector3[] UniformPointsOnSphere(float numberOfPoints)
    {
        var points = new List<Vector3>();

        // phi is the golden angle, about 2.4 radians, the turn between successive points.
        float phi = Mathf.PI * (3f - Mathf.Sqrt(5f));
        float step = 2f / numberOfPoints;
        float half_step = step * 0.5f;
        float y = 0f;
        float r = 0f;
        float theta = 0f;

        for (int i = 0; i < numberOfPoints; i++)
        {
            // For 100 points step is 0.02, so i=0 gives y=-0.99 and i=99 gives y=0.99. The half
            // step keeps points off the poles.
            y = (i * step) - 1f + (half_step);
            r = Mathf.Sqrt(1f - y * y);
            theta = i * phi;

            Vector3 p = new Vector3(Mathf.Cos(theta) * r, y, Mathf.Sin(theta) * r);

            // Filter out duplicate points.
            if (!points.Contains(p))
            {
                points.Add(p);
            }
        }

        return points.ToArray();
    }
    // Update is called once per frame
    void Update () {
	
	}


}
