/*
 * Crystal stats: durability 1000, bases 150, twenty drops of material 1, level 50 needed.
 */
using UnityEngine;

public class Crystal13 : Crystal{
    public override void Reset() {
        Durability = 1000;
        MoneyBase = 150;
        ExpBase = 150;
        MaterialIndex = new int[1] { 1 };
        MaterialCount = 20;
        LevelCondition = 50;
        StrengthenMoneyBase = 1500;
        Range = 10;
    }
}
