/*
 * Crystal stats: durability 500, bases 90, ten drops of material 1, level 25 needed.
 */
using UnityEngine;

public class Crystal8 : Crystal{
    public override void Reset() {
        Durability = 500;
        MoneyBase = 90;
        ExpBase = 90;
        MaterialIndex = new int[1] { 1 };
        MaterialCount = 10;
        LevelCondition = 25;
        StrengthenMoneyBase = 900;
        Range = 10;
    }
}
