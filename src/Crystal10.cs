/*
 * Crystal stats: durability 500, bases 90, ten drops of material 0, level 35 needed.
 */
using UnityEngine;

public class Crystal10 : Crystal{
    public override void Reset() {
        Durability = 500;
        MoneyBase = 90;
        ExpBase = 90;
        MaterialIndex = new int[1] { 0 };
        MaterialCount = 10;
        LevelCondition = 35;
        StrengthenMoneyBase = 900;
        Range = 10;
    }
}
