/*
 * Crystal stats: durability 100, bases 30, five drops from materials 1 and 2, weight 10.
 */
using UnityEngine;

public class Crystal18 : Crystal{
    public override void Reset() {
        Durability = 100;
        MoneyBase = 30;
        ExpBase = 30;
        MaterialIndex = new int[] { 1,2 };
        MaterialCount = 5;
        LevelCondition = 0;
        StrengthenMoneyBase = 300;
        Range = 10;
    }
}
