/*
 * Drives one ball during play. Reset binds it to a FishBoxSystem, sets its sprite and mass from
 * the Ball data, enables its collider and gives it a random push. Each collision is routed by the
 * other object's tag to a handler. The handler plays a sound on the ball's box slot and credits
 * money and exp from the matching Ball fields; crystal hits also damage the crystal. FixedUpdate
 * spins the ball one degree per physics step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;

public class BallPlayItem : MonoBehaviour {
    public FishBoxSystem FBS;
    public ResourcesSystem RS;
    public Ball thisBall;
    public Image BallImage;
    public CircleCollider2D CC2D;
    public Rigidbody2D R2D;
    public int BallBoxIndex;

    private void FixedUpdate() {
        transform.Rotate(Vector3.forward);
    }

    public void Reset(FishBoxSystem FBS, Ball ball,int ballBoxIndex) {
        this.FBS = FBS;
        RS = FBS.GSInstance.RSInstance;
        thisBall = ball;
        BallBoxIndex = ballBoxIndex;
        BallImage.sprite =thisBall.GetBallImage();
        // Speed becomes the mass, so under the same push a larger Speed gives a slower start.
        R2D.mass = ball.Speed;
        CC2D.enabled = true;
        // Integer Random.Range excludes its maximum, so each component is 5 to 19 and the push
        // always points up and right.
        R2D.AddForce(new Vector2(Random.Range(5, 20), Random.Range(5, 20)));
    }

    private void OnCollisionEnter2D(Collision2D collision) {
        string TagName = collision.gameObject.tag;
        switch (TagName) {
            case "Wall":
                ImpactWall();
                break;
            case "Crystal":
                // Objects tagged Crystal must carry a CrystalPlayItem, because ImpactCrystal calls
                // BeATK on it.
                ImpactCrystal(collision.gameObject.GetComponent<CrystalPlayItem>());
                break;
            case "Ball":
                ImpactBall();
                break;
            // Any other tag only logs a message and grants no reward.
            default://異常碰撞
                Debug.Log("Impact What?" + collision.gameObject.name);
                break;
        }
    }


    void ImpactWall() {
        RS.ChangeBallSound(BallBoxIndex, 4);
        FBS.ChangePlayerMoneyExp(thisBall.WallMoney, thisBall.WallExp);
    }

    void ImpactCrystal(CrystalPlayItem CPI) {
        RS.ChangeBallSound(BallBoxIndex, 4);
        FBS.ChangePlayerMoneyExp(thisBall.CrystalMoney, thisBall.CrystalExp);
        CPI.BeATK(thisBall.BallATK);
    }

    void ImpactBall() {
        // Ball-to-ball hits use sound 6, while walls and crystals use sound 4.
        RS.ChangeBallSound(BallBoxIndex, 6);
        FBS.ChangePlayerMoneyExp(thisBall.BallMoney, thisBall.BallExp);
    }
}
