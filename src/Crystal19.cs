/*
 * Mixed crystal stats: durability 1000, bases 150, twenty drops from all four materials, weight 5.
 */
using UnityEngine;

public class Crystal19 : Crystal{
    public override void Reset() {
        Durability = 1000;
        MoneyBase = 150;
        ExpBase = 150;
        MaterialIndex = new int[] { 0, 1, 2, 3 };
        MaterialCount = 20;
        LevelCondition = 0;
        StrengthenMoneyBase = 1500;
        Range = 5;
    }
}
