/*
 * Money-heavy crystal: durability 10, money base 500, exp base 10, twenty drops from all
 * materials.
 */
using UnityEngine;

public class Crystal22 : Crystal{
    public override void Reset() {
        Durability = 10;
        MoneyBase = 500;
        ExpBase = 10;
        MaterialIndex = new int[] { 0, 1, 2, 3 };
        MaterialCount = 20;
        LevelCondition = 0;
        StrengthenMoneyBase = 100;
        Range = 5;
    }
}
