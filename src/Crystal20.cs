/*
 * Money-heavy crystal: durability 500, money base 300, exp base 10, five drops from all materials.
 */
using UnityEngine;

public class Crystal20 : Crystal{
    public override void Reset() {
        Durability = 500;
        MoneyBase = 300;
        ExpBase = 10;
        MaterialIndex = new int[] { 0,1,2,3 };
        MaterialCount = 5;
        LevelCondition = 0;
        StrengthenMoneyBase = 3000;
        Range = 10;
    }
}
