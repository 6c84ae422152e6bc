/*
 * Ball 13 uses speed tier "1" (SpeedBase[0]), material 1, price 0, and attack base 5, so level 4
 * gives 20.
 */
using UnityEngine;

public class Ball13 : Ball {

    public override void Reset()
    {
        Speed = SpeedBase[0];
        MaterialIndex = 1;
        Price = 0;
        LevelCondition = 0;

        BallATKBase = 5;
        WallMoneyBase = 3;
        WallExpBase = 3;
        CrystalMoneyBase = 4;
        CrystalExpBase = 4;
        BallMoneyBase = 3;
        BallExpBase = 3;
        MaterialCountBase = 5;
    }
}
