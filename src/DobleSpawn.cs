/*
 * Every frame, turns on one of two spawn objects at random and turns off the other. Integer
 * Random.Range(1, 3) excludes 3, so it yields only 1 or 2.
 */
using UnityEngine;

public class DobleSpawn : MonoBehaviour
{
    public GameObject spawn1;
    public GameObject spawn2;

    void Update()
    {
        switch (Random.Range(1, 3))
        {
            case 1:
                spawn1.SetActive(false);
                spawn2.SetActive(true);
                break;

            case 2:
                spawn1.SetActive(true);
                spawn2.SetActive(false);
                break;
               
        }
    }

  
}
