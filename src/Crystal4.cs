/*
 * Crystal stats: durability 100, money and exp bases 30, five drops of material 1, level 5 needed.
 */
using UnityEngine;

public class Crystal4 : Crystal
{
    /// <summary>
    /// 重設屬性
    /// </summary>
    public override void Reset() {
        Durability = 100;
        MoneyBase = 30;
        ExpBase = 30;
        MaterialIndex = new int[1] { 1 };
        MaterialCount = 5;
        LevelCondition = 5;
        StrengthenMoneyBase = 300;
        Range = 20;
    }
}
