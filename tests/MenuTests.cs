/*
 * Drives the menu scenes through Game.Run and checks scene order, the fade overlay, music
 * handover, volume options, layout and the addresses opened. Without a load command the program
 * starts in Intro, as the first scene line in the navigation test shows. The waits after clicks
 * give each fade time to load the next scene before the next command.
 */
using Xunit;

public class MenuTests
{
    [Fact]
    public void SceneChangeFadesToTheColourLoadsTheSceneThenFadesBackAndIsGone()
    {
        // Steps 2, 3 and 4 come 0.2, 0.4 and 0.7 seconds after the click. The overlay is partly
        // opaque before the load, still drawn right after it, and gone by the end.
        string[] steps = Game.Steps(Game.Run("click giocaStyle", "wait 0.2", "wait 0.2", "wait 0.3"));
        Assert.Contains("Texture whiteTexture @ 0,0 1024x768 colour 0,0,0,0.67", steps[2]);
        Assert.DoesNotContain("scene SelectLevel", steps[2]);
        Assert.Contains("scene SelectLevel", steps[3]);
        Assert.Contains("whiteTexture", steps[3]);
        Assert.DoesNotContain("whiteTexture", steps[4]);
    }

    [Fact]
    public void GameMusicOutlivesScenesAndEachSceneStartsKeepsRestartsOrStopsItsClip()
    {
        string output = Game.Run("load Options", "load Intro", "load Livello1", "load Livello2", "load LevelPreview", "load WinLevel");
        // Intro prints no sound, so it keeps the menu music that Options started. Livello2 stops
        // and restarts levelMusic even though Livello1 already played it. LevelPreview switches
        // back to menuMusic, and WinLevel only stops the music.
        Assert.Equal(new[] {
            "sound Game Music plays menuMusic at 0.5",
            "sound Game Music stops", "sound Game Music plays levelMusic at 0.5",
            "sound Game Music stops", "sound Game Music plays levelMusic at 0.5",
            "sound Game Music stops", "sound Game Music plays menuMusic at 0.5",
            "sound Game Music stops" }, Game.Lines(output, "sound "));
    }

    [Fact]
    public void IntroButtonsLeadToTheirScenesAndEachBackReturnsToIntro()
    {
        string output = Game.Run(
            "click opzioniStyle", "wait 1", "click Back", "wait 1.5",
            "click infoStyle", "wait 1", "click Back", "wait 1.5",
            "click helpStyle", "wait 1", "click Back", "wait 1.5",
            "click creditStyle", "wait 1", "click Back", "wait 1.5",
            "click giocaStyle", "wait 1", "click Back", "wait 1.5");
        // Intro comes first because the program starts there, and each Back adds one more Intro.
        Assert.Equal(new[] { "scene Intro", "scene Options", "scene Intro", "scene Info", "scene Intro", "scene Help", "scene Intro",
            "scene Credits", "scene Intro", "scene SelectLevel", "scene Intro" }, Game.Lines(output, "scene "));
        // The 80 wide button ends at x 1009, 15 short of the 1024 wide default screen.
        Assert.Contains("Button infoStyle @ 929,100 80x80", output);
    }

    [Fact]
    public void IntroResetsTheTotalScoreThatLevelsCarry()
    {
        // Step 4 shows 10, Livello1's 5 carried into Livello2 plus its own 5. Step 6 shows the
        // score after going through Intro.
        string[] steps = Game.Steps(Game.Run("load Livello1", "hit Busta1", "load Livello2", "hit Busta1", "load Intro", "load Livello1"));
        Assert.Contains("Score  10", steps[4]);
        Assert.Contains("Score  0", steps[6]);
    }

    [Fact]
    public void OptionsRaiseVolumesByTenPercentWrapPastFullAndSaveThem()
    {
        // Music starts at 0.5, so one click gives 0.6. Fx also starts at 0.5: its fifth click,
        // step 7, reaches 1, and the sixth, step 8, wraps to 0. Step 11 shows the saved music
        // volume used in a later level.
        string[] steps = Game.Steps(Game.Run("load Options", "click Musica",
            "click Fx", "click Fx", "click Fx", "click Fx", "click Fx", "click Fx", "click Back", "wait 1.5", "load Livello1"));
        Assert.Contains("sound Game Music volume 0.6", steps[2]);
        Assert.Contains("Label 60 % @ 362,180 260x100", steps[2]);
        Assert.Contains("sound TestAudioProxy plays testFx at 1", steps[7]);
        Assert.Contains("sound TestAudioProxy plays testFx at 0", steps[8]);
        Assert.Contains("Label 0 % @ 362,310 260x100", steps[8]);
        Assert.Contains("scene Intro", steps[10]);
        Assert.Contains("sound Game Music plays levelMusic at 0.6", steps[11]);
    }

    [Fact]
    public void InfoAndHelpCentreTheirText()
    {
        string output = Game.Run("load Info", "load Help");
        // The 700x500 text is centred on 1024x768: (1024-700)/2 = 162 and (768-500)/2 = 134. It is
        // counted twice, once for each scene.
        Assert.Equal(2, Game.Count(output, "Texture scritte @ 162,134 700x500"));
    }

    [Fact]
    public void CreditsOpenTheSponsorAndSocialAddresses()
    {
        // The three clicks must give exactly two open lines, in this order.
        string output = Game.Run("load Credits", "click Logo1", "click cmbWWWZenneza", "click socialStyle");
        Assert.Equal(new[] { "open http://www.sponsor.example", "open http://www.sponsor.example/landing/social" }, Game.Lines(output, "open "));
    }

    [Fact]
    public void EitherButtonOfALevelLeadsToItsPreview()
    {
        // The image button cmbLevels[2] and the text button textText[3] each lead to the preview
        // of their own index.
        string[] steps = Game.Steps(Game.Run("load SelectLevel", "click cmbLevels[2]", "wait 1", "click Back", "wait 1", "click textText[3]", "wait 1"));
        Assert.Contains("Button cmbLevels[1] @ 243.5,200 150x100", steps[1]);
        Assert.Contains("Button textLevelPreview[2]", steps[3]);
        Assert.Contains("scene SelectLevel", steps[5]);
        Assert.Contains("Button textLevelPreview[3]", steps[7]);
    }

    [Fact]
    public void PreviewLoadsTheChosenLevelAndBackLeadsToSelection()
    {
        string[] steps = Game.Steps(Game.Run("load SelectLevel", "click cmbLevels[3]", "wait 1", "click textLevelPreview[3]", "wait 1.5",
            "load LevelPreview", "click Back", "wait 1"));
        // The preview for index 3 starts Livello4, which needs 5 envelopes.
        Assert.Contains("scene Livello4", steps[5]);
        Assert.Contains("Buste  0/5", steps[5]);
        Assert.Contains("scene SelectLevel", steps[8]);
    }

    [Fact]
    public void WinScreenSharesTheLevelCodeReplaysGoesToTheNextOrBackToTheMenu()
    {
        // GiocaAncora replays index 4 (step 7). The next button wraps from 4 to 0 (step 10), then
        // goes to 1 (step 13). After the menu (step 16), a new preview shows index 0 instead of 1
        // (step 17).
        string[] steps = Game.Steps(Game.Run("load SelectLevel", "click cmbLevels[4]", "wait 1", "load WinLevel",
            "click cmbBolli[4]", "click cmbGiocaAncora", "wait 1.2",
            "load WinLevel", "click cmbProssimaEpoca", "wait 1.2",
            "load WinLevel", "click cmbProssimaEpoca", "wait 1.2",
            "load WinLevel", "click cmbTornaMenu", "wait 1.5", "load LevelPreview"));
        Assert.Contains("open http://www.game-share.example/share/?l=XTAL&t=A", steps[5]);
        Assert.Contains("Button textLevelPreview[4]", steps[7]);
        Assert.Contains("Button textLevelPreview[0]", steps[10]);
        Assert.Contains("Button textLevelPreview[1]", steps[13]);
        Assert.Contains("scene SelectLevel", steps[16]);
        Assert.Contains("Button textLevelPreview[0]", steps[17]);
    }

    [Fact]
    public void BannerTilesWholeCentresBetweenCapsWithTheLogoAtTheBottom()
    {
        // Step 0 is what the start printed on a 1280x720 screen.
        string start = Game.Steps(Game.RunOn("1280 720"))[0];
        Assert.Equal(10, Game.Count(start, "Texture bannerCenter"));
        Assert.Contains("Texture bannerLeft @ 0,626.25 60x84.38", start);
        // The right cap ends flush with the edge: 1280 - 60 = 1220.
        Assert.Contains("Texture bannerRight @ 1220,626.25 60x84.38", start);
        // The logo is centred: (1280 - 281.25)/2 = 499.375, printed as 499.38.
        Assert.Contains("Texture bannerLogo @ 499.38,626.25 281.25x84.38", start);
    }
}
