/*
 * Fixed stats for one ball type: speed from SpeedBase[0], price 4500, level 20 needed, attack 4,
 * exp bases 5.
 */
using UnityEngine;

public class Ball9 : Ball {
    public override void Reset() {
        Speed = SpeedBase[0];
        MaterialIndex = 3;
        Price = 4500;
        LevelCondition = 20;
        BallATKBase = 4;
        WallMoneyBase = 1;
        WallExpBase = 5;
        CrystalMoneyBase = 1;
        CrystalExpBase = 5;
        BallMoneyBase = 1;
        BallExpBase = 5;
        MaterialCountBase = 5;
    }
}
