/*
 * Ball 19 uses speed tier "1" (SpeedBase[0]), material 3, price 0, and every stat base 1, so stats
 * equal level.
 */
using UnityEngine;

public class Ball19 : Ball {

    public override void Reset()
    {
        Speed = SpeedBase[0];
        MaterialIndex = 3;
        Price = 0;
        LevelCondition = 0;

        BallATKBase = 1;
        WallMoneyBase = 1;
        WallExpBase = 1;
        CrystalMoneyBase = 1;
        CrystalExpBase = 1;
        BallMoneyBase = 1;
        BallExpBase = 1;
        MaterialCountBase = 5;
    }
}
