/*
 * Ball 18 uses speed tier "3", material 2, price 0, and every stat base 5, so level 10 gives 50
 * each.
 */
using UnityEngine;

public class Ball18 : Ball {

    public override void Reset()
    {
        Speed = SpeedBase[2];
        MaterialIndex = 2;
        Price = 0;
        LevelCondition = 0;

        BallATKBase = 5;
        WallMoneyBase = 5;
        WallExpBase = 5;
        CrystalMoneyBase = 5;
        CrystalExpBase = 5;
        BallMoneyBase = 5;
        BallExpBase = 5;
        MaterialCountBase = 5;
    }
}
