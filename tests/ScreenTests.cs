/*
 * Tests the HUD, result screens, menus, options, story, help pages and small helper behaviours
 * against a simulated Unity loop. Each test builds GameObjects, adds the components it checks and
 * sets their public or static fields. It then drives them with PlayerLoop.Frame, simulated Input
 * and SendMessage, and asserts on text, colours, PlayerPrefs, loaded levels or the GUI calls
 * recorded in GUI.records. Scenes.Drawn and Scenes.Click find those recorded controls by their
 * text or by the kind of control. Scenes.Fresh runs in the constructor, and xUnit builds a new
 * instance for every test, so it runs once before each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
    public ScreenTests()
    {
        Scenes.Fresh();
    }

    [Fact]
    public void TheHudShowsTheScoreAndTheHighScoreIsSavedAndCleared()
    {
        // Three displays read the same Score.SCORE: the HUD through a GUIText with the GUI flag
        // set, the result object through a TextMesh, and the banner through the static
        // highscore.HISCORE flag.
        GameObject hud = new GameObject("HUD");
        hud.AddComponent<GUIText>();
        hud.AddComponent<Score>().GUI = true;
        GameObject result = new GameObject("Result");
        result.AddComponent<TextMesh>();
        result.AddComponent<Score>();
        GameObject banner = new GameObject("Banner");
        banner.AddComponent<TextMesh>();
        banner.AddComponent<highscore>();
        WriteDocument writer = new GameObject("Writer").AddComponent<WriteDocument>();
        writer.gameObject.AddComponent<ResetHighScores>();
        // With a score of 120 and a stored best of 90, one frame gives the two-line HUD text and
        // the result sentence. Drawing them does not change the stored 90.
        Score.SCORE = 120;
        PlayerPrefs.SetInt("Player Score", 90);
        PlayerLoop.Frame();
        Assert.Equal("SCORE: 120\nHIGHSCORE: 90", hud.GetComponent<GUIText>().text);
        Assert.Equal("Your Score Is 120", result.GetComponent<TextMesh>().text);
        // The banner stays empty until HISCORE is set, and shows the Hi Score text on the next
        // frame.
        Assert.Equal("", banner.GetComponent<TextMesh>().text);
        highscore.HISCORE = true;
        PlayerLoop.Frame();
        Assert.Equal("Hi Score!", banner.GetComponent<TextMesh>().text);

        // saveHighScore keeps 90 while Z is not held and stores 120 once it is. A later score of
        // 100 leaves 120, so a lower score does not replace the stored one.
        writer.gameObject.SendMessage("saveHighScore");
        Assert.Equal(90, PlayerPrefs.GetInt("Player Score"));
        Input.Hold(KeyCode.Z);
        writer.gameObject.SendMessage("saveHighScore");
        Assert.Equal(120, PlayerPrefs.GetInt("Player Score"));
        Score.SCORE = 100;
        writer.gameObject.SendMessage("saveHighScore");
        Assert.Equal(120, PlayerPrefs.GetInt("Player Score"));

        // ResetHighScores sits on the same object, and a frame with R pressed brings the stored
        // score back to 0.
        Input.Press(KeyCode.R);
        PlayerLoop.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Player Score"));
    }

    [Fact]
    public void TheResultScreenSaysWhetherTheGameWasWonAndShowsTheSparksAfterAWin()
    {
        GameObject sparks = null;
        // Build serves as the first scene and as PlayerLoop.LevelBuilder, so a reload of level 2
        // creates a new message and sparks. It also reassigns the captured sparks variable, so the
        // later asserts read the rebuilt objects. The sparks flag starts true and emit starts
        // false.
        void Build(int level)
        {
            new GameObject("Message").AddComponent<TextMesh>().gameObject.AddComponent<GameOverandYouWin>();
            sparks = new GameObject("Sparks");
            sparks.AddComponent<Animation>().clip = "Spin";
            sparks.AddComponent<ParticleEmitter>().emit = false;
            sparks.AddComponent<WinSparkEffect>().sparks = true;
        }
        Build(2);
        PlayerLoop.LevelBuilder = Build;
        PlayerLoop.Frame();
        Assert.Equal("Game Over!", GameObject.Find("Message").GetComponent<TextMesh>().text);
        // Without HealthControl.WON the message says Game Over and the sparks object is inactive
        // and not emitting.
        Assert.False(sparks.active || sparks.particleEmitter.emit);

        // Once WON is set, level 2 reloads and two frames run. The rebuilt message then says You
        // Win and the sparks are active and emitting.
        HealthControl.WON = true;
        Application.LoadLevel(2);
        PlayerLoop.Frames(2);
        Assert.Equal("You Win!", GameObject.Find("Message").GetComponent<TextMesh>().text);
        Assert.True(sparks.active && sparks.particleEmitter.emit);
    }

    [Fact]
    public void ASparkEffectWithoutSparksReplaysItsAnimationUntilTheWin()
    {
        // Here the sparks field keeps its default. While WON is false the effect stays active and
        // starts Spin again each frame after it is stopped. Once WON is true, a stopped clip stays
        // stopped.
        WinSparkEffect effect = new GameObject("Effect").AddComponent<WinSparkEffect>();
        effect.gameObject.AddComponent<Animation>().clip = "Spin";
        PlayerLoop.Frame();
        Assert.Equal("Spin", effect.animation.playing);
        Assert.True(effect.gameObject.active);
        effect.animation.Stop();
        PlayerLoop.Frame();
        Assert.Equal("Spin", effect.animation.playing);
        HealthControl.WON = true;
        effect.animation.Stop();
        PlayerLoop.Frame();
        Assert.Null(effect.animation.playing);
    }

    /// <summary>
    /// The Renderer lets each test read the hover and press colour from renderer.material.color.
    /// BUTTON selects the action, and the tests use 0, 1, 4 and 10.
    /// </summary>
    static TextControl MenuButton(int button)
    {
        GameObject text = new GameObject("Button " + button);
        text.AddComponent<Renderer>();
        TextControl control = text.AddComponent<TextControl>();
        control.BUTTON = button;
        return control;
    }

    [Fact]
    public void NewGameStartsLevelOneWithAFreshScoreAndThreeLives()
    {
        TextControl newGame = MenuButton(0);
        // The returned value is compared later with the list of level numbers that were loaded.
        var loads = Scenes.Loads();
        // A frame with a button present clears MoveAround.pause and puts timeScale back to 1.
        MoveAround.pause = true;
        Time.timeScale = 0;
        PlayerLoop.Frame();
        Assert.False(MoveAround.pause);
        Assert.Equal(1, Time.timeScale);

        // Entering turns the button green and pressing turns it blue. Releasing button 0 over it
        // resets score to 0, lives to 3, hits to 0 and dead to false, sets bothShowing, and loads
        // level 1 by the next frame.
        newGame.gameObject.SendMessage("OnMouseEnter");
        Assert.Equal(Color.green, newGame.renderer.material.color);
        newGame.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(Color.blue, newGame.renderer.material.color);
        Score.SCORE = 70;
        HealthControl.LIVES = 0;
        HealthControl.HITS = 2;
        MoveAround.dead = true;
        newGame.gameObject.SendMessage("OnMouseUp");
        PlayerLoop.Frame();
        Assert.Equal(new[] { 1 }, loads);
        Assert.Equal(0, Score.SCORE);
        Assert.Equal(3, HealthControl.LIVES);
        Assert.Equal(0, HealthControl.HITS);
        Assert.False(MoveAround.dead);
        Assert.True(MoveAround.bothShowing);
    }

    [Fact]
    public void AMenuButtonActsOnlyWhenReleasedOverIt()
    {
        TextControl quit = MenuButton(1);
        TextControl story = MenuButton(4);
        TextControl duel = MenuButton(10);
        var loads = Scenes.Loads();
        PlayerLoop.Frame();
        // Each button is entered, pressed and exited before the release. The colour goes back to
        // white, and the release loads nothing and does not request a quit.
        foreach (TextControl button in new[] { quit, story, duel })
        {
            button.gameObject.SendMessage("OnMouseEnter");
            button.gameObject.SendMessage("OnMouseDown");
            button.gameObject.SendMessage("OnMouseExit");
            Assert.Equal(Color.white, button.renderer.material.color);
            button.gameObject.SendMessage("OnMouseUp");
        }
        PlayerLoop.Frame();
        Assert.Empty(loads);
        Assert.False(PlayerLoop.QuitRequested);

        // Entering and then releasing, with no press between, is enough. Buttons 4 and 1 together
        // give one load of level 4 and a quit request.
        foreach (TextControl button in new[] { story, quit })
        {
            button.gameObject.SendMessage("OnMouseEnter");
            button.gameObject.SendMessage("OnMouseUp");
        }
        PlayerLoop.Frame();
        Assert.True(PlayerLoop.QuitRequested);
        Assert.Equal(new[] { 4 }, loads);
    }

    [Fact]
    public void TheOptionsScreenSetsTheScreenQualityRespawnAndSensitivity()
    {
        // Each click is checked on the setting it changes and on the label text drawn afterwards.
        // The starting screen is 800 X 600 and respawn starts as On Previous Level.
        new GameObject("Options").AddComponent<Options>().Skin = Scenes.Skin(4);
        var loads = Scenes.Loads();
        PlayerLoop.Frame();
        Assert.Contains("Screen Size\nCurrent Screen Size: 800 X 600", Scenes.Drawn("Label"));
        Assert.Contains("Respawn: On Previous Level", Scenes.Drawn("Label"));
        Scenes.Click("1024 X 768");
        Assert.Equal((1024, 768, false), (Screen.width, Screen.height, Screen.fullScreen));
        Scenes.Click("Fantastic");
        Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
        Assert.Contains("Quality: Fantastic", Scenes.Drawn("Label"));
        Scenes.Click("On Level");
        Assert.True(MoveAround.ONLEVEL);
        Assert.Contains("Respawn: On Level", Scenes.Drawn("Label"));
        Scenes.Click("On Previous Level");
        Assert.False(MoveAround.ONLEVEL);
        // A slider position of 0.5 gives rotateSpeed 10 and the label Sensitivity: 10.
        Scenes.Click("HorizontalSlider", 0.5f);
        Assert.Equal(10, MoveAround.rotateSpeed);
        Assert.Contains("Sensitivity: 10", Scenes.Drawn("Label"));

        // F is pressed, then held for two frames, then released, and this turns full screen on.
        // Choosing 800 X 600 afterwards keeps full screen, and Windowed turns it off.
        Input.Press(KeyCode.F);
        Input.Hold(KeyCode.F);
        PlayerLoop.Frames(2);
        Input.Release(KeyCode.F);
        Assert.True(Screen.fullScreen);
        Scenes.Click("800 X 600");
        Assert.Equal((800, 600, true), (Screen.width, Screen.height, Screen.fullScreen));
        Scenes.Click("Windowed");
        Assert.False(Screen.fullScreen);
        Scenes.Click("Menu");
        Assert.Equal(new[] { 0 }, loads);
    }

    [Fact]
    public void TheStoryTypesEachPageAndPagesWithButtonsAndArrows()
    {
        // Five frames reveal the first five characters, You'v. Page one offers Menu and Next and
        // uses font size 30, and Space moves GUI.skin to the second skin.
        StoryTypewriter story = new GameObject("Story").AddComponent<StoryTypewriter>();
        story.Skins = new[] { Scenes.Skin(), Scenes.Skin() };
        var loads = Scenes.Loads();
        PlayerLoop.Frames(5);
        Assert.Equal("You'v", GUI.records[0].text);
        Assert.Equal(new[] { "Menu", "Next" }, Scenes.Drawn("Button"));
        Assert.Equal(30, story.myStyle.fontSize);
        Input.Press(KeyCode.Space);
        PlayerLoop.Frame();
        Assert.Same(story.Skins[1], GUI.skin);

        // Next goes to page 2, whose text starts again at T. The right arrow plus four frames
        // shows the page-three text Why.
        Scenes.Click("Next");
        Assert.Equal(2, story.page);
        Assert.Equal("T", GUI.records[0].text);
        Input.Press(KeyCode.RightArrow);
        PlayerLoop.Frames(4);
        Assert.Equal("Why", GUI.records[0].text);
        // Previous, then the left arrow, goes back two pages to page 1 without loading anything. A
        // further left arrow from page 1 loads level 0.
        Scenes.Click("Previous");
        Input.Press(KeyCode.LeftArrow);
        PlayerLoop.Frame();
        Assert.Equal(1, story.page);
        Assert.Empty(loads);
        Input.Press(KeyCode.LeftArrow);
        PlayerLoop.Frame();
        Assert.Equal(new[] { 0 }, loads);
    }

    [Fact]
    public void TheStoryOffersTheMenuFromPageNineAndLeavesPastPageTen()
    {
        StoryTypewriter story = new GameObject("Story").AddComponent<StoryTypewriter>();
        story.Skins = new[] { Scenes.Skin() };
        var loads = Scenes.Loads();
        // Starting on page 8, the right arrow reaches page 9, which offers Previous and Menu. One
        // more step loads nothing, and the step after that loads level 0.
        story.page = 8;
        PlayerLoop.Frame();
        Input.Press(KeyCode.RightArrow);
        PlayerLoop.Frames(2);
        Assert.Equal(new[] { "Previous", "Menu" }, Scenes.Drawn("Button"));
        Input.Press(KeyCode.RightArrow);
        PlayerLoop.Frame();
        Assert.Empty(loads);
        Input.Press(KeyCode.RightArrow);
        PlayerLoop.Frame();
        Assert.Equal(new[] { 0 }, loads);
    }

    [Fact]
    public void MenusWithoutSkinsLogAnErrorAndDrawNothing()
    {
        // Neither menu is given skins, so in one frame each logs the error text once, two times in
        // all, and nothing is drawn.
        new GameObject("Story").AddComponent<StoryTypewriter>();
        new GameObject("Menu").AddComponent<MainMenuGui>();
        string log = Scenes.Log(() => PlayerLoop.Frame());
        Assert.Equal(2, log.Split("Error: Assign at least 1 sking on the array").Length - 1);
        Assert.Empty(GUI.records);
    }

    [Fact]
    public void TheHelpPageShowsTheFlaggedEntryOrTheHint()
    {
        GUIControllerModHelp help = new GameObject("Help").AddComponent<GUIControllerModHelp>();
        // Only TURRET2 is true, which gives three labels: the blurb, the name and the specs. Their
        // styles use font sizes 22, 52 and 50, and the first draw covers (0, 20, 800, 600).
        GUIControllerModHelp.NONE = false;
        GUIControllerModHelp.TURRET1 = GUIControllerModHelp.TURRET3 = GUIControllerModHelp.TURRET4 = GUIControllerModHelp.WORM = GUIControllerModHelp.TELEPORT = false;
        GUIControllerModHelp.TURRET2 = true;
        PlayerLoop.Frame();
        Assert.Equal(new[] { "With the most powerful fire-rate, \nCode Green can devestate a worm in 1.12 seconds.\nIts seemingly inexsaustable ammunition can easily pin down careless worms.",
            "Code Green:\nMachine Gun", "Fire Rate : 10/s\nManuverability: Low\nPoints: 100" }, Scenes.Drawn("Label"));
        Assert.Equal((22, 52, 50), (help.blerbStyle.fontSize, help.nameStyle.fontSize, help.specsStyle.fontSize));
        Assert.Equal(new Rect(0, 20, 800, 600), GUI.records[0].rect);

        // With no entry flag set, the navigation hint is drawn followed by two empty labels.
        GUIControllerModHelp.TURRET2 = false;
        PlayerLoop.Frame();
        Assert.Equal(new[] { "Use Left and Right Arrows to navigate this menu", "", "" }, Scenes.Drawn("Label"));
    }

    [Fact]
    public void HelpsPutsTheFlaggedTextIntoItsGuiText()
    {
        GameObject text = new GameObject("Helps");
        text.AddComponent<GUIText>();
        Helps helps = text.AddComponent<Helps>();
        // With TURRET1 and the default toggles the GUIText gets the blurb. With Blerb off it gets
        // the specs line.
        Helps.NONE = Helps.WORM = Helps.TELEPORT = Helps.TURRET2 = Helps.TURRET3 = Helps.TURRET4 = false;
        Helps.TURRET1 = true;
        PlayerLoop.Frame();
        Assert.StartsWith("Often undervalued, Code Red turrets", text.GetComponent<GUIText>().text);
        helps.Blerb = false;
        PlayerLoop.Frame();
        Assert.Equal("Fire Rate: 1/s", text.GetComponent<GUIText>().text);
        // With TELEPORT and TURRET1 both true, the teleport blurb is shown. With only Name on, and
        // both flags still set, the text is Code White:.
        Helps.TELEPORT = true;
        helps.Blerb = true;
        PlayerLoop.Frame();
        Assert.StartsWith("This is your mode of transport", text.GetComponent<GUIText>().text);
        helps.Blerb = helps.Specs = false;
        helps.Name = true;
        PlayerLoop.Frame();
        Assert.Equal("Code White:", text.GetComponent<GUIText>().text);
    }

    [Fact]
    public void TheSkinMenuDrawsItsControlsInTheCurrentSkin()
    {
        MainMenuGui menu = new GameObject("Menu").AddComponent<MainMenuGui>();
        // The first frame draws with Skins[0] in this fixed order of seven controls. Continue logs
        // a message when clicked.
        menu.Skins = new[] { Scenes.Skin(), Scenes.Skin() };
        PlayerLoop.Frame();
        Assert.Same(menu.Skins[0], GUI.skin);
        Assert.Equal(new[] { "Label", "Box", "Button", "HorizontalSlider", "VerticalSlider", "HorizontalScrollbar", "VerticalScrollbar" },
            GUI.records.Select(r => r.control));
        Assert.Equal(new[] { "Menu", "Main Menu", "Continue" }, GUI.records.Take(3).Select(r => r.text));
        Assert.Contains("Button has been pressed", Scenes.Log(() => Scenes.Click("Continue")));
        // A horizontal scrollbar at 0.99 is recorded with the text 9. Space switches GUI.skin to
        // Skins[1].
        Scenes.Click("HorizontalScrollbar", 0.99f);
        Assert.Equal("9", GUI.records.Single(r => r.control == "HorizontalScrollbar").text);
        Input.Press(KeyCode.Space);
        PlayerLoop.Frame();
        Assert.Same(menu.Skins[1], GUI.skin);
    }

    [Fact]
    public void TheCameraSwitcherKeepsOneCameraOn()
    {
        CameraSwitcher switcher = new GameObject("Switcher").AddComponent<CameraSwitcher>();
        // Exactly one camera is on at a time. Tab and 1 each move to the next camera, and from the
        // third camera the next is the first.
        Camera[] cameras = Enumerable.Range(1, 3).Select(i => new GameObject("Camera" + i).AddComponent<Camera>()).ToArray();
        (switcher.camera1, switcher.camera2, switcher.camera3) = (cameras[0], cameras[1], cameras[2]);
        bool[] On() => cameras.Select(c => c.enabled).ToArray();
        PlayerLoop.Frame();
        Assert.Equal(new[] { true, false, false }, On());
        Input.Press(KeyCode.Tab);
        PlayerLoop.Frame();
        Assert.Equal(new[] { false, true, false }, On());
        Input.Press(KeyCode.Alpha1);
        PlayerLoop.Frame();
        Assert.Equal(new[] { false, false, true }, On());
        Input.Press(KeyCode.Alpha1);
        PlayerLoop.Frame();
        Assert.Equal(new[] { true, false, false }, On());
    }

    [Fact]
    public void TheKeyboardMoverStepsFromItsStartPositionAtMostOncePerDelay()
    {
        KeyboardMover mover = new GameObject("Mover").AddComponent<KeyboardMover>();
        // The start is (1, 2, 3). Holding W gives one 0.1 step in z within five frames and a
        // second step within seven, not one step per frame.
        mover.transform.position = new Vector3(1, 2, 3);
        Transform place = mover.transform;
        PlayerLoop.Frame();
        Input.Hold(KeyCode.W);
        PlayerLoop.Frames(5);
        Assert.Equal(3.1f, place.position.z, 4);
        PlayerLoop.Frames(2);
        Assert.Equal(3.2f, place.position.z, 4);
        // After six frames of Shift with W, then six frames of A with Shift still held, x has
        // dropped by 0.1 and y has risen by 0.1 from the start.
        Input.Hold(KeyCode.LeftShift);
        PlayerLoop.Frames(6);
        Input.Release(KeyCode.W);
        Input.Hold(KeyCode.A);
        PlayerLoop.Frames(6);
        Assert.Equal(0.9f, place.position.x, 4);
        Assert.Equal(2.1f, place.position.y, 4);
    }

    [Fact]
    public void SmallBehavioursClimbMoveRollPlayAndRead()
    {
        Move climber = new GameObject("Climber").AddComponent<Move>();
        GameObject mover = new GameObject("Mover");
        mover.AddComponent<CharacterController>();
        mover.AddComponent<Test>();
        Random dice = new GameObject("Dice").AddComponent<Random>();
        AnimationPlayer player = new GameObject("Player").AddComponent<AnimationPlayer>();
        player.gameObject.AddComponent<Animation>().clip = "Idle";
        // The expected values take 0.02 as the time of one frame. The climber rises by 0.02, 0.04
        // and 0.06 over three frames, 0.12 in all, and the Test mover advances 7 × 0.02 each
        // frame.
        Input.SetAxis("Window Shake X", 1);
        PlayerLoop.Frames(3);
        Assert.Equal(0.02f + 0.04f + 0.06f, climber.transform.position.y, 4);
        Assert.Equal(3 * 7 * 0.02f, mover.transform.position.z, 4);
        Assert.InRange(dice.DiceVariable, 1, 5);
        Assert.Equal("Idle", player.animation.playing);

        TextFileReader reader = new GameObject("Reader").AddComponent<TextFileReader>();
        // With TestFile.txt deleted, read logs a message that starts with the could-not-be-read
        // text. With two lines in the file it logs each line followed by a newline. Carriage
        // returns are removed so the comparison holds for either line-ending style.
        System.IO.File.Delete("TestFile.txt");
        Assert.StartsWith("The file could not be read:", Scenes.Log(() => reader.gameObject.SendMessage("read")));
        System.IO.File.WriteAllLines("TestFile.txt", new[] { "first", "second" });
        Assert.Equal("first\nsecond\n", Scenes.Log(() => reader.gameObject.SendMessage("read")).Replace("\r", ""));
    }
}
