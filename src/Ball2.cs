/*
 * Ball 2 uses speed tier "3", material 0, price 100, attack base 1, and wall bases 3, so level 4
 * gives 12.
 */
using UnityEngine;

public class Ball2 : Ball
{
    public override void Reset()
    {
        Speed = SpeedBase[2];
        MaterialIndex = 0;
        Price = 100;
        LevelCondition = 0;

        BallATKBase = 1;
        WallMoneyBase = 3;
        WallExpBase = 3;
        CrystalMoneyBase = 2;
        CrystalExpBase = 2;
        BallMoneyBase = 2;
        BallExpBase = 2;
        MaterialCountBase = 5;
    }
}
