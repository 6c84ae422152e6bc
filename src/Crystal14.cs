/*
 * Crystal stats: durability 1000, bases 150, twenty drops of material 3, level 55 needed.
 */
using UnityEngine;

public class Crystal14 : Crystal{
    public override void Reset() {
        Durability = 1000;
        MoneyBase = 150;
        ExpBase = 150;
        MaterialIndex = new int[1] { 3 };
        MaterialCount = 20;
        LevelCondition = 55;
        StrengthenMoneyBase = 1500;
        Range = 10;
    }
}
