/*
 * Ball 0 uses speed tier "3" (SpeedBase[2]), material 1, price 100, and attack base 3, so level 5
 * gives 15.
 */
using UnityEngine;

public class Ball0 : Ball
{
    public override void Reset()
    {
        Speed = SpeedBase[2];
        MaterialIndex = 1;
        Price = 100;
        LevelCondition = 0;

        BallATKBase = 3;
        WallMoneyBase = 2;
        WallExpBase = 2;
        CrystalMoneyBase = 1;
        CrystalExpBase = 1;
        BallMoneyBase = 2;
        BallExpBase = 2;
        MaterialCountBase = 5;
    }
}
