/*
 * Ball 1 uses speed tier "3", material 3, price 100, and ball money and exp base 3, so level 2
 * gives 6.
 */
using UnityEngine;

public class Ball1 : Ball
{
    public override void Reset()
    {
        Speed = SpeedBase[2];
        MaterialIndex = 3;
        Price = 100;
        LevelCondition = 0;

        BallATKBase = 2;
        WallMoneyBase = 1;
        WallExpBase = 1;
        CrystalMoneyBase = 2;
        CrystalExpBase = 2;
        BallMoneyBase = 3;
        BallExpBase = 3;
        MaterialCountBase = 5;
    }
}
