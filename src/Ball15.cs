/*
 * Ball 15 uses speed tier "4", material 1, price 0, attack base 4, and other stat bases 2, so
 * level 3 gives 6.
 */
using UnityEngine;

public class Ball15 : Ball {

    public override void Reset()
    {
        Speed = SpeedBase[3];
        MaterialIndex = 1;
        Price = 0;
        LevelCondition = 0;

        BallATKBase = 4;
        WallMoneyBase = 2;
        WallExpBase = 2;
        CrystalMoneyBase = 2;
        CrystalExpBase = 2;
        BallMoneyBase = 2;
        BallExpBase = 2;
        MaterialCountBase = 5;
    }
}
