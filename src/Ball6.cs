/*
 * Fixed stats for a price-0 ball, which the ball list shows as empty until owned: money bases 5,
 * exp 1.
 */
using UnityEngine;

public class Ball6 : Ball {
    public override void Reset() {
        Speed = SpeedBase[1];
        MaterialIndex = 3;
        Price = 0;
        LevelCondition = 0;
        BallATKBase = 1;
        WallMoneyBase = 5;
        WallExpBase = 1;
        CrystalMoneyBase = 5;
        CrystalExpBase = 1;
        BallMoneyBase = 5;
        BallExpBase = 1;
        MaterialCountBase = 5;
    }
}
