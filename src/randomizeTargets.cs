/*
 * Reveals the targets one at a time in random order. Start hides them all and calls PickRandom
 * every 5 s; each call activates an index not yet in SelectedNums. Once every index has been
 * picked, Update schedules activateTargetset for 10 s later. That method shows Targetset2 and the
 * left arrow, then hides the arrow after 2 s.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class randomizeTargets : MonoBehaviour
{
    public GameObject Targetset1;
    public GameObject Targetset2;
    public GameObject[] targets;
    public List<int> SelectedNums = new List<int>();

    public static bool targetEnable;
    public GUITexture leftArrow;
    private bool isEnable;
    private int randomNum;

    private void Start() 
    {
        this.hideAll();
        this.InvokeRepeating("PickRandom", 0f, 5f);
        this.leftArrow.enabled = false;
    }

    private void Update() 
    {
        // isEnable makes the 10 s timer start only once.
        if (SelectedNums.Count == targets.Length && !isEnable)
        {
            this.isEnable = true;
            this.Invoke("activateTargetset", 10f);
        }
    }

    private int PickRandom()
    {
        // When every index is already picked, this check makes the remaining repeating calls do
        // nothing.
        if (SelectedNums.Count < targets.Length)
        {
            randomNum = UnityEngine.Random.Range(0, targets.Length);
            // A repeated index retries by recursion until an unused one comes up, so the last pick
            // may take several draws.
            if (SelectedNums.Contains(randomNum))
            {
                PickRandom();
                Debug.Log("Repeated" + randomNum);
            }
            else
            {
                Debug.Log("Picked" + this.randomNum);
                SelectedNums.Add(this.randomNum);
                targets[randomNum].SetActive(true);
            }
        }
        return randomNum;
    }

    private void hideAll()
    {
        for (int i = 0; i < targets.Length; i++)
        {
            targets[i].SetActive(false);
        }
    }

    private void activateTargetset()
    {
        this.Targetset2.SetActive(true);
        this.leftArrow.enabled = true;
        this.Invoke("hideArrow", 2f);
    }

    private void hideArrow()
    {
        this.leftArrow.enabled = false;
    }
}
