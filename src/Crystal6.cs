/*
 * Crystal stats: durability 100, bases 30, five drops of material 0, level 15 needed.
 */
using UnityEngine;

public class Crystal6 : Crystal{
    public override void Reset() {
        Durability = 100;
        MoneyBase = 30;
        ExpBase = 30;
        MaterialIndex = new int[1] { 0 };
        MaterialCount = 5;
        LevelCondition = 15;
        StrengthenMoneyBase = 300;
        Range = 20;
    }
}
