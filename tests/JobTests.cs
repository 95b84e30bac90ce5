using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of ../shared/JOBS.md, through the scripts as the engine calls them, and the branches the jobs
/// rest on. The engine's state is static, so the tests, all in this one class, don't run in parallel.
/// </summary>
public class JobTests
{
    /// <summary>
    /// A new instance per test gives a fresh writer, so Printed holds only this test's lines.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        // Every GameObject joins Engine's static list when made, so objects from an earlier test
        // would otherwise still be found.
        Engine.Clear();
        // DeleteAll also rewrites PlayerPrefs.txt in the working directory, so nothing saved by a
        // previous test or run survives.
        PlayerPrefs.DeleteAll();
        Application.loadedLevel = -1;
        Application.loadedLevelName = null;
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        Console.SetOut(output);
    }

    /// <summary>
    /// Trims and normalises line endings so expectations can use "\n": "Box A\r\nButton B\r\n"
    /// becomes "Box A\nButton B".
    /// </summary>
    private string Printed => output.ToString().Trim().ReplaceLineEndings("\n");

    private static Collider Place(string name, string tag, Vector3 position)
    {
        var placed = new GameObject(name) { tag = tag };
        placed.transform.position = position;
        var collider = placed.AddComponent<Collider>();
        collider.radius = 5;
        return collider;
    }

    /// <summary>
    /// The entering collider sits on a new object at the origin, and OnTriggerEnter goes to every
    /// script on the trigger.
    /// </summary>
    private static void Enter(GameObject trigger, string tag = "Untagged") =>
        trigger.SendMessage("OnTriggerEnter", Place("Entering", tag, new Vector3()));

    /// <summary>
    /// Frame clears input at its end, so the click counts for this one frame only.
    /// </summary>
    private static void Click(float x, float y)
    {
        Input.ReleaseMouse(new Vector3(x, y, 0));
        Engine.Frame();
    }

    /// <summary>
    /// Expected output is matched with StartsWith because more lines may follow; level -1 means
    /// nothing was loaded, as the constructor left it.
    /// </summary>
    [Theory]
    [InlineData(typeof(ag), 20, "Box V1.0 Copyrite Of CyvoVik Tech\nButton startSkip", 6)]
    [InlineData(typeof(nEWbtn), 20, "Box V1.1 Copyrite Of CyvoVik Tech\nButton startSkip", 1)]
    [InlineData(typeof(LevelLoadButton), 30, "Box Load Level\nButton Level 1", 1)]
    [InlineData(typeof(ag), 400, "Box V1.0 Copyrite Of CyvoVik Tech\nButton startSkip", -1)]
    public void TitleButtonLoadsItsLevelOnlyWhenClicked(Type type, float x, string drawn, int level)
    {
        var script = new GameObject("Title").AddComponent(type);
        // Types without a startSkip field get null from GetField, and the ?. skips them.
        type.GetField("startSkip")?.SetValue(script, new Texture2D { name = "startSkip" });
        Click(x, 50);
        Assert.StartsWith(drawn, Printed);
        Assert.Equal(level, Application.loadedLevel);
    }

    [Theory]
    [InlineData(100, 1, SleepTimeout.SystemSetting)]
    [InlineData(600, 2, SleepTimeout.SystemSetting)]
    [InlineData(300, 0, SleepTimeout.NeverSleep)]
    public void MenuScoreButtonsLoadTheirLevels(float x, int level, int sleepTimeout)
    {
        new GameObject("Menu").AddComponent<MenuScore>();
        Click(x, 300);
        Assert.StartsWith("Box Congratulations! You HAve Unlocked The Next Stage", Printed);
        Assert.Equal(level, Application.loadedLevel);
        Assert.Equal(sleepTimeout, Screen.sleepTimeout);
    }

    /// <summary>
    /// With no saved key GetInt gives 0; a saved 2 is expected to draw nothing at all.
    /// </summary>
    [Theory]
    [InlineData(null, "Label level1Locked")]
    [InlineData(1, "Label level1Unlocked")]
    [InlineData(2, "")]
    public void LevelIconShowsTheSavedLevel(int? saved, string drawn)
    {
        if (saved.HasValue)
        {
            PlayerPrefs.SetInt("SavedLevel", saved.Value);
        }
        var icon = new GameObject("Icon").AddComponent<pprefUnlock>();
        icon.level1Unlocked = new Texture2D { name = "level1Unlocked" };
        icon.level1Locked = new Texture2D { name = "level1Locked" };
        Engine.Frame();
        Assert.Equal(drawn, Printed);
    }

    [Theory]
    [InlineData("Player", 1, "2")]
    [InlineData("Enemy", 0, null)]
    public void PlayerEnteringUnlocksTheNextLevel(string tag, int savedLevel, string level)
    {
        var trigger = new GameObject("Trigger");
        trigger.AddComponent<PPrefsColloderS>();
        Enter(trigger, tag);
        // For the Enemy case the saved level stays 0 and the level name keeps the null set by the
        // constructor.
        Assert.Equal(savedLevel, PlayerPrefs.GetInt("SavedLevel"));
        Assert.Equal(level, Application.loadedLevelName);
    }

    /// <summary>
    /// The ray starts at (x, 50, 0) along +z; with x 50 it meets the radius-5 sphere at distance -
    /// 5, so 5 or 145, and with x 200 it passes by. An expected 0 can't tell a stored 0 from a
    /// missing key.
    /// </summary>
    [Theory]
    [InlineData("Player2", 10, 50, 2)]
    [InlineData("Player2", 10, 200, 0)]
    [InlineData("Player2", 150, 50, 0)]
    [InlineData("Player4", 10, 50, 0)]
    public void ClickOnACharacterChoosesIt(string name, float distance, float x, int chosen)
    {
        new GameObject("Camera").AddComponent<Camera>();
        Place(name, "Player", new Vector3(50, 50, distance));
        new GameObject("Select").AddComponent<CharacterSelect>();
        Click(x, 50);
        Assert.Equal(chosen, PlayerPrefs.GetInt("selectedPlayer"));
    }

    [Theory]
    [InlineData(null, new[] { true, true, true, true })]
    [InlineData(2, new[] { false, true, false, false })]
    public void SpawnerShowsOnlyTheChosenCharacter(int? chosen, bool[] shown)
    {
        if (chosen.HasValue)
        {
            PlayerPrefs.SetInt("selectedPlayer", chosen.Value);
        }
        // The players must exist before the spawner is added, since its Main runs during
        // AddComponent and no frame is needed.
        var players = Enumerable.Range(1, 4).Select(i => new GameObject("Player" + i)).ToArray();
        new GameObject("Spawner").AddComponent<CharacterSpawner>();
        Assert.Equal(shown, players.Select(p => p.activeSelf));
    }

    [Theory]
    [InlineData(true, 20, "hitting\nsaving", "Ann 3 0.5")]
    [InlineData(false, 20, "hitting", " 0 0")]
    [InlineData(true, 4, "no hits", " 0 0")]
    public void SaveStoresThePlayerAtASavePointWhileTheKeyIsHeld(bool held, int range, string printed, string stored)
    {
        // The save point's near surface is 5 units ahead of the camera, between the ranges 4 and
        // 20.
        Place("SavePoint", "save", new Vector3(0, 0, 10));
        var save = new GameObject("Save").AddComponent<SAVE>();
        save.cam = new GameObject("Camera").AddComponent<Camera>();
        save.range = range;
        save.saveKey = KeyCode.S;
        save.playerName = "Ann";
        save.playerLevel = 3;
        save.playerAff = 0.5f;
        if (held)
        {
            Input.HoldKey(KeyCode.S);
        }
        Engine.Frame();
        Assert.Equal(printed, Printed);
        // An empty name and zeros mean nothing was stored; Invariant keeps 0.5 printed with a
        // point.
        Assert.Equal(stored, FormattableString.Invariant(
            $"{PlayerPrefs.GetString("Player Name")} {PlayerPrefs.GetInt("Player Level")} {PlayerPrefs.GetFloat("Player Affection")}"));
    }

    [Fact]
    public void AnyColliderEnteringLeavesTheScene()
    {
        var exit = new GameObject("Exit");
        exit.AddComponent<SceneTransition>().LevelToLoad = "Forest";
        Enter(exit);
        Assert.Equal("Forest", Application.loadedLevelName);
    }

    [Fact]
    public void ColliderEnteringTheFinishLineSetsFinished()
    {
        // finished is static and would otherwise keep the value an earlier test left.
        TriggerJS.finished = false;
        var finish = new GameObject("Finish");
        finish.AddComponent<TriggerJS>();
        Enter(finish);
        Assert.True(TriggerJS.finished);
    }

    [Fact]
    public void TriggerPlaysTheObjectsSound()
    {
        var button = new GameObject("Button");
        var source = button.AddComponent<AudioSource>();
        button.AddComponent<button1Trigger>();
        Enter(button);
        Assert.True(source.isPlaying);
    }

    [Fact]
    public void DeleteAllPrefsClearsProgress()
    {
        PlayerPrefs.SetInt("SavedLevel", 1);
        new GameObject("Reset").AddComponent<DeleteAllPrefs>();
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel"));
    }
}
