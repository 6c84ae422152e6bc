using UnityEngine;

/// <summary>
/// Saved per-ball progress; BallLevel multiplies every stat in Ball.UpdateBall.
/// </summary>
public class BallData
{
    //index
    public int BallIndex;

    //ball level
    public int BallLevel;

    //ball exp
    public int BallExp;

    //used
    public bool Used;
}
