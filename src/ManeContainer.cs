/*
 * Returns a mane by ID and falls back to the first one when the ID is past the end, e.g. ID 5 with
 * three manes returns manes[0].
 */
using UnityEngine;

public class ManeContainer : MonoBehaviour 
{
    public GameObject[] manes;

    public GameObject GetMane(int ID)
    {
        if(ID >= manes.Length)
        {
            return manes[0];
        }

        return manes[ID];
    }
}
