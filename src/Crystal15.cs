/*
 * Crystal stats: durability 1000, bases 150, twenty drops of material 2, level 60 needed.
 */
using UnityEngine;

public class Crystal15 : Crystal{
    public override void Reset() {
        Durability = 1000;
        MoneyBase = 150;
        ExpBase = 150;
        MaterialIndex = new int[1] { 2 };
        MaterialCount = 20;
        LevelCondition = 60;
        StrengthenMoneyBase = 1500;
        Range = 10;
    }
}
