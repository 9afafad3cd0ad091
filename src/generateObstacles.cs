/*
 * After four seconds and then every three, spawns the target1 resource here and pushes it toward
 * where refObjct started.
 */
using UnityEngine;

public class generateObstacles : MonoBehaviour
{

    public GameObject refObjct;
    Vector3 posDiff;
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("GenerateObstcles", 4f, 3.0f);
        posDiff = refObjct.transform.position - transform.position;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void GenerateObstcles()
    {
        GameObject g = Instantiate(Resources.Load("target1"), transform.position, Quaternion.identity) as GameObject;
        // Normalizing keeps push strength at 500 whatever the distance.
        g.GetComponent<Rigidbody>().AddForce(posDiff.normalized * 500);
    }
}
