/*
 * Starter crystal stats: durability 10, money and exp bases 10, one drop of material 0, weight 20.
 */
using UnityEngine;

public class Crystal2 : Crystal
{
    /// <summary>
    /// 重設屬性
    /// </summary>
    public override void Reset() {
        Durability = 10;
        MoneyBase = 10;
        ExpBase = 10;
        MaterialIndex = new int[1] { 0 };
        MaterialCount = 1;
        LevelCondition = 0;
        StrengthenMoneyBase = 100;
        Range = 20;
    }
}
