/*
 * Records a crystal's index and durability. Reset copies both from a Crystal and sets Used.
 */
using UnityEngine;

public class UsedCrystalData
{
    public bool Used; //pooling
    public int thisIndex;
    public int CrystalIndex;
    public int CrystalHP;

    public void Reset(Crystal cry)
    {
        CrystalIndex = cry.thisCrystalData.CrystalIndex;
        CrystalHP = cry.Durability;

        Used = true;
    }
}
