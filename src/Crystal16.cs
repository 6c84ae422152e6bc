/*
 * Mixed crystal stats: durability 10, bases 10, one drop from all four materials, weight 5.
 */
using UnityEngine;

public class Crystal16 : Crystal{
    public override void Reset() {
        Durability = 10;
        MoneyBase = 10;
        ExpBase = 10;
        MaterialIndex = new int[] { 0, 1, 2, 3 };
        MaterialCount = 1;
        LevelCondition = 0;
        StrengthenMoneyBase = 100;
        Range = 5;
    }
}
