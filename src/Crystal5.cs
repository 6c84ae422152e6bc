/*
 * Crystal stats: durability 100, money and exp bases 30, five drops of material 2, level 10
 * needed.
 */
using UnityEngine;

public class Crystal5 : Crystal{
    /// <summary>
    /// 重設屬性
    /// </summary>
    public override void Reset() {
        Durability = 100;
        MoneyBase = 30;
        ExpBase = 30;
        MaterialIndex = new int[1] { 2 };
        MaterialCount = 5;
        LevelCondition = 10;
        StrengthenMoneyBase = 300;
        Range = 20;
    }
}
