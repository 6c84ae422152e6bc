/*
 * Crystal stats: durability 100, bases 30, five drops of material 3, level 20 needed.
 */
using UnityEngine;

public class Crystal7 : Crystal{
    public override void Reset() {
        Durability = 100;
        MoneyBase = 30;
        ExpBase = 30;
        MaterialIndex = new int[1] { 3 };
        MaterialCount = 5;
        LevelCondition = 20;
        StrengthenMoneyBase = 300;
        Range = 20;
    }
}
