/*
 * Fixed stats for one ball type: speed from SpeedBase[3], price 500, level 3 needed, attack 1,
 * wall rewards 2.
 */
using UnityEngine;

public class Ball4 : Ball {
    public override void Reset() {
        Speed = SpeedBase[3];
        MaterialIndex = 0;
        Price = 500;
        LevelCondition = 3;
        BallATKBase = 1;
        WallMoneyBase = 2;
        WallExpBase = 2;
        CrystalMoneyBase = 1;
        CrystalExpBase = 1;
        BallMoneyBase = 1;
        BallExpBase = 1;
        MaterialCountBase = 5;
    }
}
