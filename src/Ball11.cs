/*
 * Ball 11 uses speed tier "2" (SpeedBase[1]), price 9000, LevelCondition 30, and attack base 4, so
 * level 10 gives 40.
 */
using UnityEngine;

public class Ball11 : Ball {

    public override void Reset()
    {
        Speed = SpeedBase[1];
        MaterialIndex = 1;
        Price = 9000;
        LevelCondition = 30;

        BallATKBase = 4;
        WallMoneyBase = 3;
        WallExpBase = 3;
        CrystalMoneyBase = 2;
        CrystalExpBase = 2;
        BallMoneyBase = 3;
        BallExpBase = 3;
        MaterialCountBase = 5;
    }
}
