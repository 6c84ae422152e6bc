/*
 * Ball 17 uses speed tier "3", material 3, and money bases 5 with wall and crystal exp 1. Level 2
 * gives 10 money.
 */
using UnityEngine;

public class Ball17 : Ball {

    public override void Reset()
    {
        Speed = SpeedBase[2];
        MaterialIndex = 3;
        Price = 0;
        LevelCondition = 0;

        BallATKBase = 1;
        WallMoneyBase = 5;
        WallExpBase = 1;
        CrystalMoneyBase = 5;
        CrystalExpBase = 1;
        BallMoneyBase = 5;
        BallExpBase = 5;
        MaterialCountBase = 5;
    }
}
