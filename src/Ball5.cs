/*
 * Fixed stats for one ball type: speed from SpeedBase[1], price 500, level 5 needed, attack 4,
 * other bases 2.
 */
using UnityEngine;

public class Ball5 : Ball {
    public override void Reset() {
        Speed = SpeedBase[1];
        MaterialIndex = 1;
        Price = 500;
        LevelCondition = 5;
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
