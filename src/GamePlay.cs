/*
 * Holds a level's shared state, reached through the instance that Awake sets; failing and
 * completing only show their panels.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
    public static GamePlay instance;
    public bool blinking;
    public GameObject CrackByHitImage, ReviveDailogue, LevelFailPanel, LevelCompletePanel;
    public int ReviveCounter;
    public float LevelTime;
    internal bool checkpoint, overtake;

    private void Awake()
    {
        instance = this;
    }

    public void LevelFailMethod()
    {
        LevelFailPanel.SetActive(true);
    }

    public void LevelComplete()
    {
        LevelCompletePanel.SetActive(true);
    }

    // Adds the bonus seconds of each set flag, once.
    public void UpdateTime()
    {
        // With both flags set this adds 10 + 2 = 12 seconds; clearing them on the next line keeps
        // a bonus from counting twice.
        LevelTime += (checkpoint ? 10f : 0f) + (overtake ? 2f : 0f);
        checkpoint = overtake = false;
    }
}
