/*
 * Crystal stats: durability 500, bases 90, ten drops of material 3, level 40 needed.
 */
using UnityEngine;

public class Crystal11 : Crystal{
    public override void Reset() {
        Durability = 500;
        MoneyBase = 90;
        ExpBase = 90;
        MaterialIndex = new int[1] { 3 };
        MaterialCount = 10;
        LevelCondition = 40;
        StrengthenMoneyBase = 900;
        Range = 10;
    }
}
