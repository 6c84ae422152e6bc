/*
 * Fixed stats for one ball type: speed from SpeedBase[2], price 1500, level 12 needed, crystal
 * money and exp 5.
 */
using UnityEngine;

public class Ball7 : Ball {
    public override void Reset() {
        Speed = SpeedBase[2];
        MaterialIndex = 2;
        Price = 1500;
        LevelCondition = 12;
        BallATKBase = 1;
        WallMoneyBase = 1;
        WallExpBase = 1;
        CrystalMoneyBase = 5;
        CrystalExpBase = 5;
        BallMoneyBase = 1;
        BallExpBase = 1;
        MaterialCountBase = 5;
    }
}
