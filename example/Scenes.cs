// The example's scenes, built in place of the scene files: each scene's objects, their scripts and
// the values an inspector would set. Textures and styles are blank placeholders named after the
// field they fill.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Index i here is the level number handed to Level, and the length, 5, sizes the per-level
    /// styles and textures below. LevelPreview gets this same array object as txtScenes, not a
    /// copy.
    /// </summary>
    public static readonly string[] Levels = { "Livello1", "Livello2", "Livello3", "Livello4", "Livello5" };

    /// <summary>
    /// Must run before any Application.LoadLevel. AddScene keeps one builder per name, so a
    /// repeated name replaces the earlier one. Info and Help share one builder that the flag
    /// switches.
    /// </summary>
    public static void Register()
    {
        Host.AddScene("Intro", Intro);
        Host.AddScene("Options", Options);
        Host.AddScene("Info", () => Info(false));
        Host.AddScene("Help", () => Info(true));
        Host.AddScene("Credits", Credits);
        Host.AddScene("SelectLevel", SelectLevel);
        Host.AddScene("LevelPreview", LevelPreview);
        Host.AddScene("WinLevel", WinLevel);
        for (int i = 0; i < Levels.Length; i++)
        {
            // A fresh copy per pass is needed because every lambda would otherwise share the loop
            // variable, which ends at 5. Every level would then build as Level(5), with 7
            // envelopes.
            int level = i;
            Host.AddScene(Levels[i], () => Level(level));
        }
    }

    private static void Intro()
    {
        // Of the builders here, only Intro creates Game Music. The Music helper below adds a
        // separate Music object in every scene.
        GameObject music = new GameObject("Game Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<myUnitySingleton>();
        Music("menuMusic", true);
        // Tex and Style names match the field they fill. Items drawn without text print under
        // names such as sfondo or giocaStyle, and the click command takes the same names.
        IntroScript intro = Script<IntroScript>("Intro");
        intro.sfondo = Tex("sfondo", 1024, 768);
        intro.logoZenneza = Tex("logoZenneza", 300, 100);
        intro.logoZennezaTopMargin = 20;
        intro.labirintoText = Tex("labirintoText", 500, 120);
        intro.labirintoTextTopMargin = 20;
        intro.giocaStyle = Style("giocaStyle", 200, 200);
        intro.giocaTopMargin = 30;
        intro.opzioniStyle = Style("opzioniStyle", 80, 80);
        intro.infoStyle = Style("infoStyle", 80, 80);
        intro.helpStyle = Style("helpStyle", 80, 80);
        intro.creditStyle = Style("creditStyle", 80, 80);
        BannerScript banner = Script<BannerScript>("Banner");
        banner.bannerTop = 10;
        banner.alignToBottom = true;
        banner.bannerLeft = Tex("bannerLeft", 64, 90);
        banner.bannerRight = Tex("bannerRight", 64, 90);
        banner.bannerCenter = Tex("bannerCenter", 128, 90);
        banner.bannerLogo = Tex("bannerLogo", 300, 90);
    }

    private static void Options()
    {
        Music("menuMusic", true);
        Sound("TestAudioProxy", "testFx");
        OptionScreenScript options = Script<OptionScreenScript>("Options");
        options.sfondo = Tex("sfondo", 1024, 768);
        options.Titolo = Tex("Titolo", 400, 100);
        options.TitoloPaddingTop = 40;
        options.Musica = Style("Musica", 300, 100);
        options.MusicaPaddingTop = 40;
        options.Fx = Style("Fx", 300, 100);
        options.FxPaddingTop = 30;
        options.DataPaddingLeft = 40;
        // A style built this way has no background texture. An item drawn with it and with no text
        // or image shows as DataStyle.
        options.DataStyle = new GUIStyle { name = "DataStyle" };
        options.Back = Style("Back", 80, 80);
        options.BackMargins = 15;
    }

    private static void Info(bool help)
    {
        Music("menuMusic", true);
        if (help)
        {
            HelpScript script = Script<HelpScript>("Help");
            script.sfondo = Tex("sfondo", 1024, 768);
            script.scritte = Tex("scritte", 700, 500);
            script.Back = Style("Back", 80, 80);
            script.BackMargins = 15;
        }
        else
        {
            InfoScript script = Script<InfoScript>("Info");
            script.sfondo = Tex("sfondo", 1024, 768);
            script.scritte = Tex("scritte", 700, 500);
            script.Back = Style("Back", 80, 80);
            script.BackMargins = 15;
        }
    }

    private static void Credits()
    {
        Music("menuMusic", true);
        CreditScript credits = Script<CreditScript>("Credits");
        credits.sfondo = Tex("sfondo", 1024, 768);
        credits.Back = Style("Back", 80, 80);
        credits.BackMargins = 15;
        credits.Logo1 = Tex("Logo1", 300, 150);
        credits.cmbWWWZenneza = Style("cmbWWWZenneza", 300, 60);
        credits.bannerStyle = new GUIStyle { name = "bannerStyle" };
        credits.socialStyle = Style("socialStyle", 200, 80);
    }

    private static void SelectLevel()
    {
        Music("menuMusic", true);
        LoadLevelMainScript select = Script<LoadLevelMainScript>("SelectLevel");
        select.sfondo = Tex("sfondo", 1024, 768);
        select.LeftRightBorder = 50;
        select.TopBorder = 200;
        select.ImageWith = 150;
        select.textVerticalSpace = 20;
        // There are five entries each, named with their index, such as cmbLevels[2], so one
        // level's item can be told apart in the printed list.
        select.cmbLevels = new GUIStyle[Levels.Length];
        select.textText = new Texture[Levels.Length];
        for (int i = 0; i < Levels.Length; i++)
        {
            select.cmbLevels[i] = Style("cmbLevels[" + i + "]", 300, 200);
            select.textText[i] = Tex("textText[" + i + "]", 300, 60);
        }
        select.buttonStyle = Style("buttonStyle", 150, 100);
        select.buttonTextStyle = new GUIStyle { name = "buttonTextStyle" };
        select.Back = Style("Back", 80, 80);
        select.BackMargins = 15;
    }

    private static void LevelPreview()
    {
        Music("menuMusic", true);
        LevelPreviewScript preview = Script<LevelPreviewScript>("LevelPreview");
        preview.sfondo = Tex("sfondo", 1024, 768);
        preview.txtScenes = Levels;
        preview.textLevelPreview = new Texture[Levels.Length];
        preview.textLevelName = new Texture[Levels.Length];
        for (int i = 0; i < Levels.Length; i++)
        {
            preview.textLevelPreview[i] = Tex("textLevelPreview[" + i + "]", 400, 300);
            preview.textLevelName[i] = Tex("textLevelName[" + i + "]", 300, 60);
        }
        preview.cmbStyle = new GUIStyle { name = "cmbStyle" };
        // cmbStyle and CmbStyle are separate fields that differ only in case, and each gets its
        // own style.
        preview.CmbStyle = new GUIStyle { name = "CmbStyle" };
        preview.frecciaCmb = Style("frecciaCmb", 80, 80);
        preview.frecciaBackCmb = Style("frecciaBackCmb", 80, 80);
        preview.topMargin = 100;
        preview.TextImageSpace = 20;
        preview.FrecciaImageSpace = 20;
        preview.Back = Style("Back", 80, 80);
        preview.BackMargins = 15;
    }

    private static void WinLevel()
    {
        // The win screen silences the music.
        Music("menuMusic", false);
        WinLevelScript win = Script<WinLevelScript>("WinLevel");
        win.sfondo = Tex("sfondo", 1024, 768);
        win.testoBravo = Tex("testoBravo", 500, 100);
        win.testBravoTop = 40;
        win.testoBravoPAddingBottom = 30;
        win.bolloToCmdDistance = 40;
        win.cmbBolli = new GUIStyle[Levels.Length];
        for (int i = 0; i < Levels.Length; i++) win.cmbBolli[i] = Style("cmbBolli[" + i + "]", 250, 250);
        win.cmbGiocaAncora = Style("cmbGiocaAncora", 200, 60);
        win.cmbProssimaEpoca = Style("cmbProssimaEpoca", 200, 60);
        win.cmbTornaMenu = Style("cmbTornaMenu", 200, 60);
        win.CmbStyle = new GUIStyle { name = "CmbStyle" };
    }

    // Level i holds i + 2 envelopes, all needed to open the door.
    private static void Level(int index)
    {
        // Each level starts its music from the beginning.
        Music("levelMusic", true, false);
        GameObject maze = new GameObject("Maze");
        // Animation.Play returns false for a clip name never added, so only Letterine and opendoor
        // can play on the maze.
        maze.AddComponent<Collider>();
        Animation animation = maze.AddComponent<Animation>();
        animation.AddClip(new AnimationClip(), "Letterine");
        animation.AddClip(new AnimationClip(), "opendoor");

        GameObject ball = new GameObject("Ball");
        // The ball starts 0.5 above the origin. In this engine a body moves only by its velocity,
        // so the ball keeps this position until something gives it one.
        ball.transform.position = new Vector3(0, 0.5f, 0);
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Renderer>();
        ball.AddComponent<AudioSource>().clip = new AudioClip { name = "fall" };
        // The envelope sound lives on its own object. audio fetches that object's AudioSource to
        // hand to the ball's script.
        ball.AddComponent<BasicBallScripts>().envelopAudioProxy = Sound("EnvelopeSound", "envelope").audio;
        ball.AddComponent<ballControl>().force = 5;

        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 10, -5);
        camera.AddComponent<Camera>();
        FollowCamera follow = camera.AddComponent<FollowCamera>();
        follow.target = ball.transform;
        follow.plane = maze.transform;

        // With index 0 the loop makes Busta1 and Busta2, at (1, 0.5, 1) and (2, 0.5, 2). Their
        // trigger colliders mean the hit command sends OnTriggerEnter for them.
        int envelopes = index + 2;
        for (int i = 1; i <= envelopes; i++)
        {
            GameObject envelope = new GameObject("Busta" + i) { tag = "Buste" };
            envelope.transform.position = new Vector3(i, 0.5f, i);
            envelope.AddComponent<Collider>().isTrigger = true;
        }
        // GameOverPlane and Exit get colliders that are not triggers, so hitting them sends
        // OnCollisionEnter instead.
        new GameObject("GameOverPlane").AddComponent<Collider>();
        // FindGameObjectsWithTag matches tags exactly, so WinObj, OpenDoorLight and OpenDoorObject
        // must stay as spelled for any lookup by tag.
        GameObject exit = Sound("Exit", "win");
        exit.tag = "WinObj";
        exit.AddComponent<Collider>();
        new GameObject("DoorLight") { tag = "OpenDoorLight" }.AddComponent<Light>();
        Sound("DoorSound", "door").tag = "OpenDoorObject";

        stdGUI gui = Script<stdGUI>("Level");
        // EnvelopsNeeded equals the number of envelopes made above. The pause and game-over
        // scripts sit on the same Level object as stdGUI.
        gui.EnvelopsNeeded = envelopes;
        gui.maze = maze;
        gui.barra = Tex("barra", 450, 60);
        gui.winnerImage = Tex("winnerImage", 400, 300);
        gui.cmbStyle = new GUIStyle { name = "cmbStyle" };
        gui.infoStyle = new GUIStyle { name = "infoStyle" };
        gui.bottonePausa = Style("bottonePausa", 60, 60);
        gui.bottoneView = Style("bottoneView", 60, 60);
        gui.bottoneViewZoomed = Style("bottoneViewZoomed", 60, 60);
        gui.bottoneView3D = Style("bottoneView3D", 60, 60);
        PauseScreenScript pause = gui.gameObject.AddComponent<PauseScreenScript>();
        pause.sfondo = Tex("sfondo", 400, 300);
        pause.cmbRiprendi = Style("cmbRiprendi", 200, 80);
        pause.cmbMenu = Style("cmbMenu", 200, 80);
        GameOverScreenScript gameOver = gui.gameObject.AddComponent<GameOverScreenScript>();
        gameOver.sfondo = Tex("sfondo", 400, 400);
        gameOver.GameOverMessage = Tex("GameOverMessage", 300, 60);
        gameOver.GiocaAncora = Style("GiocaAncora", 200, 80);
        gameOver.TornaAlMenu = Style("TornaAlMenu", 200, 80);
    }

    private static T Script<T>(string objectName) where T : MonoBehaviour, new()
    {
        // During LoadLevel the new component's Awake is held back until the builder returns. The
        // fields set after this call are therefore already in place when Awake runs.
        return new GameObject(objectName).AddComponent<T>();
    }

    /// <summary>
    /// Each call adds another object named Music. Level passes playIfDifferent as false, and every
    /// other scene keeps the default of true.
    /// </summary>
    private static void Music(string clip, bool start, bool playIfDifferent = true)
    {
        MusicController music = Script<MusicController>("Music");
        music.startMucic = start;
        music.playIfDifferent = playIfDifferent;
        music.NewMusic = new AudioClip { name = clip };
    }

    /// <summary>
    /// Returns the object so the caller can tag it, add a collider or take its AudioSource.
    /// </summary>
    private static GameObject Sound(string name, string clip)
    {
        GameObject sound = new GameObject(name);
        sound.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
        return sound;
    }

    /// <summary>
    /// A blank texture whose only content is its name and size, such as 1024x768 for a full-screen
    /// background.
    /// </summary>
    private static Texture2D Tex(string name, int width, int height)
    {
        return new Texture2D(width, height) { name = name };
    }

    private static GUIStyle Style(string name, int width, int height)
    {
        Texture2D background = Tex(name, width, height);
        // The nested initializers fill the GUIStyleState objects that GUIStyle already creates,
        // rather than new ones. normal and active share the one background texture.
        return new GUIStyle { name = name, normal = { background = background }, active = { background = background } };
    }
}
