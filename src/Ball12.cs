/*
 * Ball 12 uses the slowest-valued tier "5" (SpeedBase[4]), material 0, price 0, and every base 1,
 * so stats equal level.
 */
using UnityEngine;

public class Ball12 : Ball {

    public override void Reset()
    {  
        Speed = SpeedBase[4];
        MaterialIndex = 0;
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
