/*
 * Ball 16 uses speed tier "3", material 0, price 0, and every stat base 4, so level 5 gives 20
 * each.
 */
using UnityEngine;

public class Ball16 : Ball {

    public override void Reset()
    {
        Speed = SpeedBase[2];
        MaterialIndex = 0;
        Price = 0;
        LevelCondition = 0;


        BallATKBase = 4;
        WallMoneyBase = 4;
        WallExpBase = 4;
        CrystalMoneyBase = 4;
        CrystalExpBase = 4;
        BallMoneyBase = 4;
        BallExpBase = 4;
        MaterialCountBase = 5;
    }
}
