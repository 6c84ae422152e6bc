/*
 * Ball 10 uses speed tier "3", material 2, price 0, and crystal bases 4, so level 3 gives 12.
 */
using UnityEngine;

public class Ball10 : Ball {

    public override void Reset()
    {
        Speed = SpeedBase[2];
        MaterialIndex = 2;
        Price = 0;
        LevelCondition = 0;

        BallATKBase = 1;
        WallMoneyBase = 2;
        WallExpBase = 2;
        CrystalMoneyBase = 4;
        CrystalExpBase = 4;
        BallMoneyBase = 2;
        BallExpBase = 2;
        MaterialCountBase = 5;
    }
}
