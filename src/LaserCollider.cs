/*
 * Counts laser hits on germs by 2D trigger contact; a germ is destroyed only when its tag matches
 * the colour in GameManager.Instance.currentLaserPicked. Each colour keeps its own countdown in
 * this component and writes it to its ExampleManagerLaser text. When a countdown shows 0, the
 * matching laser is tweened home, loses its DragLevelLaser component, changes sprite and adds one
 * to the shared KillGerms total. The third such finish calls OnAllGermDead.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LaserCollider : MonoBehaviour {

    /// <summary>
    /// Countdowns belong to each LaserCollider instance and start at 9; post-decrement means the
    /// value shown is the count before the hit.
    /// </summary>
    private int yellowGermKillCount = 9;
    private int blueGermKillCount = 9;
    private int redGermKillCount = 9;


    void OnTriggerEnter2D(Collider2D other)
    {
        // Colours are matched by exact string; any other value of currentLaserPicked, or a germ
        // with a non-matching tag, leaves the contact ignored.
        if (GameManager.Instance.currentLaserPicked == "Yellow")
        {
            if (other.tag == "YellowGerm")
            {

                SoundManager.instance.PlaySingleForSec(SoundManager.instance.YellowGermKill, 0.2f);

                // Trace: the first hit stores 9 and leaves the field at 8, so the value 0 is
                // reached on the tenth yellow hit.
                int currentGermCount = yellowGermKillCount--;

                ExampleManagerLaser.sharedManager.yellowGermCountText.text = currentGermCount.ToString();

                Destroy(other.gameObject);

                // Needs the shown value to be exactly 0, so later hits that give negative values
                // skip this block.
                if (currentGermCount == 0)
                {

                    // Local-space tween back to the position stored in GameManager over 0.5
                    // seconds, followed by removal of DragLevelLaser from the laser.
                    ExampleManagerLaser.sharedManager.Yellow.transform.DOLocalMove(GameManager.Instance.oldPosYellowLeser, 0.5f);

                    Destroy(ExampleManagerLaser.sharedManager.Yellow.GetComponent<DragLevelLaser>());

                    ExampleManagerLaser.sharedManager.Yellow.GetComponent<tk2dSprite>().SetSprite(ExampleManagerLaser.sharedManager.Yellow.GetComponent<tk2dSprite>().GetSpriteIdByName("lazer2.p"));
                    // check if kill 3 germs
                    GameManager.Instance.KillGerms += 1;
                    // KillGerms is shared across colours, so whichever colour finishes third calls
                    // OnAllGermDead.
                    if (GameManager.Instance.KillGerms == 3)
                    {
                        OnAllGermDead();
                    }
                }

            }
        }

        else if (GameManager.Instance.currentLaserPicked == "Red")
        {
            if (other.tag == "RedGerm")
            {

                SoundManager.instance.PlaySingleForSec(SoundManager.instance.RedGermKill, 0.2f);
                // Same countdown as yellow: the shown values run from 9 down to 0 over ten red
                // hits.
                int currentGermCount = redGermKillCount--;

                ExampleManagerLaser.sharedManager.redGermCountText.text = currentGermCount.ToString();

                Destroy(other.gameObject);


                if (currentGermCount == 0)
                {
                    ExampleManagerLaser.sharedManager.Red.transform.DOLocalMove(GameManager.Instance.oldPosRedLaser, 0.5f);

                    Destroy(ExampleManagerLaser.sharedManager.Red.GetComponent<DragLevelLaser>());

                    ExampleManagerLaser.sharedManager.Red.GetComponent<tk2dSprite>().SetSprite(ExampleManagerLaser.sharedManager.Red.GetComponent<tk2dSprite>().GetSpriteIdByName("Lazer-3"));
                    // check if kill 3 germs
                    GameManager.Instance.KillGerms += 1;
                    if (GameManager.Instance.KillGerms == 3)
                    {
                        OnAllGermDead();
                    }


                }

            }
        }

        else if (GameManager.Instance.currentLaserPicked == "Blue")
        {
            if (other.tag == "BlueGerm")
            {
                SoundManager.instance.PlaySingleForSec(SoundManager.instance.BlueGermKill, 0.2f);

                // Blue follows the yellow pattern with its own text, sound and return position
                // oldPosBlueLaser.
                int currentGermCount = blueGermKillCount--;

                ExampleManagerLaser.sharedManager.blueGermCountText.text = currentGermCount.ToString();

                Destroy(other.gameObject);

                if (currentGermCount == 0)
                {
                    ExampleManagerLaser.sharedManager.Blue.transform.DOLocalMove(GameManager.Instance.oldPosBlueLaser, 0.5f);

                    Destroy(ExampleManagerLaser.sharedManager.Blue.GetComponent<DragLevelLaser>());

                    ExampleManagerLaser.sharedManager.Blue.GetComponent<tk2dSprite>().SetSprite(ExampleManagerLaser.sharedManager.Blue.GetComponent<tk2dSprite>().GetSpriteIdByName("lazer-1"));
                    // check if kill 3 germs
                    GameManager.Instance.KillGerms += 1;
                    if (GameManager.Instance.KillGerms == 3)
                    {
                        OnAllGermDead();
                    }
                }

            }
        }


    }

    private void OnAllGermDead()
    {
    }
}
