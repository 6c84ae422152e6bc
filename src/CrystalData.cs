/*
 * Pairs a crystal index with its level; achievements compare CrystalLevel against thresholds.
 */
using UnityEngine;

public class CrystalData
{
    public int CrystalIndex;
    public int CrystalLevel;
}
