/*
 * Fixed stats for a price-0 ball, shown as empty until owned: speed from SpeedBase[3], attack and
 * all bases 2.
 */
using UnityEngine;

public class Ball8 : Ball {
    public override void Reset() {
        Speed = SpeedBase[3];
        MaterialIndex = 0;
        Price = 0;
        LevelCondition = 0;
        BallATKBase = 2;
        WallMoneyBase = 2;
        WallExpBase = 2;
        CrystalMoneyBase = 2;
        CrystalExpBase = 2;
        BallMoneyBase = 2;
        BallExpBase = 2;
        MaterialCountBase = 5;
    }
}
