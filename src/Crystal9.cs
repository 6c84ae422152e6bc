/*
 * Crystal stats: durability 500, bases 90, ten drops of material 2, level 30 needed.
 */
using UnityEngine;

public class Crystal9 : Crystal{
    public override void Reset() {
        Durability = 500;
        MoneyBase = 90;
        ExpBase = 90;
        MaterialIndex = new int[1] { 2 };
        MaterialCount = 10;
        LevelCondition = 30;
        StrengthenMoneyBase = 900;
        Range = 10;
    }
}
