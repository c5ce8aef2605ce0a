// The start: does the engine's part for one level, as the README tells.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using static Level;

Build();
foreach (string arg in args)
{
    // An argument such as "fade:Level2" loses its five-character prefix and fades to "Level2"; any
    // other argument is a tag to collide with.
    if (arg.StartsWith("fade:"))
        fader.FadeTo(arg[5..]);
    else
        Meet(arg);
    // 64 frames of 1/64 s, so a one-second delay started by this step has run out before the
    // printout.
    Run(1f);
    GamePlay g = GamePlay.instance;
    System.Console.WriteLine($"{arg}: time {g.LevelTime} revives {g.ReviveCounter} crack {g.CrackByHitImage.activeSelf} "
        + $"revive {g.ReviveDailogue.activeSelf} failed {g.LevelFailPanel.activeSelf} complete {g.LevelCompletePanel.activeSelf} "
        + $"timeScale {Time.timeScale} alpha {fader.img.color.a} scene {SceneManager.loadedScene ?? "none"} "
        + $"_QOffset {bike.GetComponent<Renderer>().sharedMaterial.GetVector("_QOffset")}");
}

public static class Level
{
    /// <summary>
    /// A power of two, so Run adds it up without rounding: one second is exactly 64 frames.
    /// </summary>
    public const float FrameSeconds = 1f / 64;
    public static SceneFader fader;
    public static GameObject bike;

    public static void Build()
    {
        // AddComponent calls Awake at once, so GamePlay.instance is already set on this line.
        GamePlay gamePlay = new GameObject().AddComponent<GamePlay>();
        gamePlay.CrackByHitImage = new GameObject { activeSelf = false };
        gamePlay.ReviveDailogue = new GameObject { activeSelf = false };
        gamePlay.LevelFailPanel = new GameObject { activeSelf = false };
        gamePlay.LevelCompletePanel = new GameObject { activeSelf = false };
        fader = new GameObject().AddComponent<SceneFader>();
        fader.img = fader.gameObject.AddComponent<Image>();
        fader.curve = new AnimationCurve();
        bike = new GameObject();
        bike.AddComponent<Rigidbody>();
        bike.AddComponent<RMCRealisticMotorcycleController>();
        bike.AddComponent<PlayerCollisionDetection>();
        bike.AddComponent<Renderer>().sharedMaterial = new Material();
        bike.AddComponent<SetShaderOffsets>().platformCurveAmount = new Vector4(0f, -2f, 0f, 0f);
        // Start is sent by hand once every component exists, since the stub engine calls only
        // Awake on its own.
        fader.gameObject.SendMessage("Start");
        bike.SendMessage("Start");
    }

    // A collision with an object of that tag, then its trigger entered and left.
    public static void Meet(string tag)
    {
        // A fresh object each call, so one meeting's tag never carries into the next.
        Collider collider = new GameObject { tag = tag }.AddComponent<Collider>();
        bike.SendMessage("OnCollisionEnter", new Collision { gameObject = collider.gameObject });
        bike.SendMessage("OnTriggerEnter", collider);
        bike.SendMessage("OnTriggerExit", collider);
    }

    public static void Run(float seconds)
    {
        // Each pass is one frame; Time.Frame scales it by timeScale, so a lowered time scale makes
        // delays take more passes.
        for (float t = 0f; t < seconds; t += FrameSeconds)
            Time.Frame(FrameSeconds);
    }
}
