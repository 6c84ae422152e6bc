/*
 * Ball 14 uses speed tier "4" (SpeedBase[3]), material 2, price 0, and every stat base 3, so level
 * 2 gives 6.
 */
using UnityEngine;

public class Ball14 : Ball {

    public override void Reset()
    {
        Speed = SpeedBase[3];
        MaterialIndex = 2;
        Price = 0;
        LevelCondition = 0;

        BallATKBase = 3;
        WallMoneyBase = 3;
        WallExpBase = 3;
        CrystalMoneyBase = 3;
        CrystalExpBase = 3;
        BallMoneyBase = 3;
        BallExpBase = 3;
        MaterialCountBase = 5;
    }
}
