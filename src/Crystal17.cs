/*
 * Crystal stats: durability 100, bases 30, five drops from materials 0 and 3, weight 10.
 */
using UnityEngine;

public class Crystal17 : Crystal{
    public override void Reset() {
        Durability = 100;
        MoneyBase = 30;
        ExpBase = 30;
        MaterialIndex = new int[] { 0,3 };
        MaterialCount = 5;
        LevelCondition = 0;
        StrengthenMoneyBase = 300;
        Range = 10;
    }
}
