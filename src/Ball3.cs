/*
 * Ball 3 uses speed tier "3", material 2, price 100, crystal bases 3, and ball bases 1 per level.
 */
using UnityEngine;

public class Ball3 : Ball
{
    public override void Reset()
    {
        Speed = SpeedBase[2];
        MaterialIndex = 2;
        Price = 100;
        LevelCondition = 0;

        BallATKBase = 2;
        WallMoneyBase = 2;
        WallExpBase = 2;
        CrystalMoneyBase = 3;
        CrystalExpBase = 3;
        BallMoneyBase = 1;
        BallExpBase = 1;
        MaterialCountBase = 5;
    }
}
