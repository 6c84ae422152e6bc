/*
 * Achievement 18 gives ball 17 (type 2) once Checking sees PlayerMoney of 100000 or more, using
 * image 4.
 */
using UnityEngine;

public class Achievement18 : Achievement {

    public override void Reset()
    {
        GSInstance = GameSystem.GSInstance;

        AchIndex = 18;

        GetedType = 2;
        Item = 17;
        ImageIndex = 4;
    }

    public override void Checking()
    {
        if (GSInstance.Player.PlayerMoney >= 100000)
        {
            GoGetItem();
        }
    }
}
