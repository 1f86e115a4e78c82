/*
 * Each key press moves to the next object in waters, wrapping from the last back to the first, and
 * leaves only that object active.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ChangeWater : MonoBehaviour
{
    public GameObject[] waters;
    private int currentIndex;

    public virtual void Update()
    {
        if (Input.anyKeyDown)
        {
            // With three waters the index runs 0, 1, 2, 0.
            if (currentIndex < waters.Length - 1)
                currentIndex++;
            else
                currentIndex = 0;
            for (int i = 0; i < waters.Length; i++)
                waters[i].SetActiveRecursively(false);
            waters[currentIndex].SetActiveRecursively(true);
        }
    }

    public virtual void Main()
    {
    }
}
