/*
 * Sends the player's physics contacts to the GamePlay singleton. A hit on a "Hurdles" or "Traffic"
 * object while blinking is off stops the bike and either opens the revive dialogue or fails the
 * level. Entering "Destination" completes the level after a delay, and a "CheckPoint" entry or a
 * "CloseOvertake" exit sets a flag and calls UpdateTime.
 */
using UnityEngine;

public class PlayerCollisionDetection : MonoBehaviour
{
    /// <summary>
    /// Awake assigns this, so it holds the most recently awoken instance.
    /// </summary>
    public static PlayerCollisionDetection instance;
    internal bool _GameIsOver;
    private void Awake()
    {
        instance = this;
    }

    //Called collider
    private void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Hurdles" && !GamePlay.instance.blinking)
        {
           GamePlay.instance.CrackByHitImage.SetActive(true);
            transform.GetComponent<Rigidbody>().isKinematic = true;
            transform.GetComponent<RMCRealisticMotorcycleController>().enabled = false;
            // Only the first crash opens the revive dialogue, because the counter goes from 0 to 1
            // here; every later crash goes to LevelFailMethod.
            if (GamePlay.instance.ReviveCounter < 1)
            {
                GamePlay.instance.ReviveDailogue.SetActive(true);
                GamePlay.instance.ReviveCounter += 1;
            }
            else
            {
                GamePlay.instance.LevelFailMethod();
            }
            // Slows scaled time to one thousandth, so the scene looks frozen behind the revive or
            // fail UI.
            Time.timeScale = 0.001f;
        }

        if (col.gameObject.tag == "Traffic" && !GamePlay.instance.blinking)
        {
            GamePlay.instance.CrackByHitImage.SetActive(true);
            transform.GetComponent<RMCRealisticMotorcycleController>().enabled = false;
            transform.GetComponent<Rigidbody>().isKinematic = true;
            if (GamePlay.instance.ReviveCounter < 1)
            {
                GamePlay.instance.ReviveDailogue.SetActive(true);
                GamePlay.instance.ReviveCounter += 1;
            }

            else
            {
                GamePlay.instance.LevelFailMethod();
            }
            Time.timeScale = 0.001f;
        }
    }

    //Called Trigger
    private void OnTriggerEnter(Collider col)
    {
        if(col.tag=="Destination")
        {
            transform.GetComponent<RMCRealisticMotorcycleController>().enabled = false;
            // Invoke counts scaled time, so LevelComplete runs one second of game time after the
            // bike controller is disabled.
            Invoke("CallGameover", 1f);
        }

        if(col.tag == "CheckPoint")
        {
            GamePlay.instance.checkpoint = true;
            GamePlay.instance.UpdateTime();
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.tag == "CloseOvertake" && !GamePlay.instance.blinking)
        {
            GamePlay.instance.overtake = true;
            GamePlay.instance.UpdateTime();
        }
    }

    void GameIsOver()
    {
        GamePlay.instance.LevelFailMethod();
    }

    void CallGameover()
    {
        print("Calling next level");
        GamePlay.instance.LevelComplete();
    }
}
