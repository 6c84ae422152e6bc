/*
 * Crystal stats: durability 1000, bases 150, twenty drops of material 0, level 45 needed.
 */
using UnityEngine;

public class Crystal12 : Crystal{
    public override void Reset() {
        Durability = 1000;
        MoneyBase = 150;
        ExpBase = 150;
        MaterialIndex = new int[1] { 0 };
        MaterialCount = 20;
        LevelCondition = 45;
        StrengthenMoneyBase = 1500;
        Range = 10;
    }
}
