/*
 * Plays levels with load, tilt, wait, hit and click commands and checks the ball, HUD, camera,
 * sounds and scene changes that the example prints. Step n is the output after the nth command and
 * step 0 is what the start printed, so each index below counts the commands up to the one being
 * checked.
 */
using Xunit;

public class LevelTests
{
    [Fact]
    public void TiltPushesTheBallCappedAtForceWithAxesSwappedInFollowView()
    {
        // Step 3 follows "wait 1", after one second of tilt along x only.
        float[] flat = Game.Ball(Game.Steps(Game.Run("load Livello1", "tilt 1 0", "wait 1"))[3]);
        // Tilting three times as hard must give the same x as a tilt of 1, so the push is capped.
        float[] strong = Game.Ball(Game.Steps(Game.Run("load Livello1", "tilt 3 0", "wait 1"))[3]);
        // The two view clicks, each followed by "wait 0", come before the tilt, so step 7 is the
        // output after the final wait.
        float[] follow = Game.Ball(Game.Steps(Game.Run("load Livello1", "click bottoneViewZoomed", "wait 0",
            "click bottoneView3D", "wait 0", "tilt 1 0", "wait 1"))[7]);
        Assert.True(flat[0] > 2 && flat[2] == 0);
        Assert.Equal(flat[0], strong[0]);
        // In follow view the same x tilt moves the ball along negative z and leaves x at exactly
        // 0.
        Assert.True(follow[0] == 0 && follow[2] < -2);
    }

    [Fact]
    public void BallIsHeldStillOnceLost()
    {
        // Step 4 follows "wait 1". Despite the tilt, the ball stays at 0,0.5,0 and hidden.
        string[] steps = Game.Steps(Game.Run("load Livello1", "hit GameOverPlane", "tilt 1 1", "wait 1"));
        Assert.Contains("ball at 0,0.5,0 hidden", steps[4]);
    }

    [Fact]
    public void EnvelopesScoreOnceAndTheLastNeededOpensTheDoorOnce()
    {
        // Busta1 is hit twice. Step 3 is the repeat hit, which must change neither the score nor
        // the count.
        string output = Game.Run("load Livello1", "hit Busta1", "hit Busta1", "hit Busta2", "wait 1");
        string[] steps = Game.Steps(output);
        Assert.Contains("sound EnvelopeSound plays envelope at 0.5", steps[2]);
        // One envelope adds 5 to the score, and the second reaches 10 in step 4.
        Assert.Contains("TextArea Score  5", steps[2]);
        Assert.Contains("TextArea Buste  1/2", steps[2]);
        Assert.Contains("TextArea Buste  1/2", steps[3]);
        Assert.DoesNotContain("opendoor", steps[3]);
        Assert.Contains("TextArea Score  10", steps[4]);
        // These counts run over the whole output, so the door effects must not repeat during the
        // later wait.
        Assert.Equal(1, Game.Count(output, "animation Maze plays opendoor"));
        Assert.Equal(1, Game.Count(output, "light DoorLight intensity 1"));
        Assert.Equal(1, Game.Count(output, "sound DoorSound plays door at 0.5"));
    }

    [Fact]
    public void HudShowsTimeScoreAndEnvelopes()
    {
        string level = Game.Steps(Game.Run("load Livello2"))[1];
        // Each HUD area is 144.67 wide and starts 148.67 right of the one before: 569, 717.67,
        // 866.33. Livello2 needs 3 envelopes.
        Assert.Contains("TextArea 00:00 @ 569,9 144.67x60", level);
        Assert.Contains("TextArea Score  0 @ 717.67,9 144.67x60", level);
        Assert.Contains("TextArea Buste  0/3 @ 866.33,9 144.67x60", level);
    }

    [Fact]
    public void ViewButtonCyclesTheCameraAndTheSavedViewStartsTheNextLevel()
    {
        // Steps 1, 3, 5 and 7 show the load and the three waits. The camera goes from orthographic
        // at height 5 to perspective at 3.5, then to 3.78,-0.2, then back. The last click picks
        // the 3.5 view again, and step 9 shows Livello2 starting with it.
        string[] steps = Game.Steps(Game.Run("load Livello1", "click bottoneViewZoomed", "wait 0", "click bottoneView3D", "wait 0",
            "click bottoneView", "wait 0", "click bottoneViewZoomed", "load Livello2"));
        Assert.Contains("camera at 0,5,0 orthographic", steps[1]);
        Assert.Contains("camera at 0,3.5,0 perspective", steps[3]);
        Assert.Contains("Button bottoneView @", steps[5]);
        Assert.Contains("camera at 0,3.78,-0.2 perspective", steps[5]);
        Assert.Contains("camera at 0,5,0 orthographic", steps[7]);
        Assert.Contains("Button bottoneView3D @", steps[9]);
        Assert.Contains("camera at 0,3.5,0 perspective", steps[9]);
    }

    [Fact]
    public void PauseStopsTheBallResumeRestartsItAndMenuLeavesUnpaused()
    {
        // Commands: load, pause, tilt, wait, resume, wait, pause, menu, two waits, load, wait.
        // Step 4 is the paused wait, step 6 the wait after resuming, step 9 the fade, step 10 the
        // menu scene and step 12 the wait in the reloaded level.
        string[] steps = Game.Steps(Game.Run("load Livello1", "click bottonePausa", "tilt 1 0", "wait 1", "click cmbRiprendi", "wait 1",
            "click bottonePausa", "click cmbMenu", "wait 0.2", "wait 1.3", "load Livello1", "wait 1"));
        Assert.Contains("Button cmbRiprendi", steps[2]);
        Assert.Equal(0, Game.Ball(steps[4])[0]);
        Assert.True(Game.Ball(steps[6])[0] > 2);
        Assert.Contains("colour 0.5,0.5,0.5,0.4", steps[9]);
        Assert.Contains("scene SelectLevel", steps[10]);
        // The ball moves in the reloaded level, so leaving through the menu did not keep the game
        // paused.
        Assert.True(Game.Ball(steps[12])[0] > 2);
    }

    [Fact]
    public void FallingHidesTheBallAndGameOverRetriesTheSameLevelOrGoesToTheMenu()
    {
        // The preview for index 2 loads Livello3, so preview indexes count from 0 while level
        // names count from 1. Step 6 is the first fall, step 8 the retry's preview, step 10 the
        // replayed level and step 13 the menu.
        string[] steps = Game.Steps(Game.Run("load SelectLevel", "click cmbLevels[2]", "wait 1", "click textLevelPreview[2]", "wait 1.5",
            "hit GameOverPlane", "click GiocaAncora", "wait 1.2",
            "click textLevelPreview[2]", "wait 1.5", "hit GameOverPlane", "click TornaAlMenu", "wait 1.6"));
        Assert.Contains("sound Ball plays fall at 0.5", steps[6]);
        Assert.Contains("ball at 0,0.5,0 hidden", steps[6]);
        Assert.Contains("scene LevelPreview", steps[8]);
        Assert.Contains("Button textLevelPreview[2]", steps[8]);
        Assert.Contains("scene Livello3", steps[10]);
        Assert.Contains("scene SelectLevel", steps[13]);
    }

    [Fact]
    public void ReachingTheExitShowsTheWinnerImageAndLoadsTheWinScreenOnceAfterTheDelay()
    {
        // Step 2 follows the hit, step 3 the 3.9 second wait, and the WinLevel scene is counted
        // over the whole output.
        string output = Game.Run("load Livello1", "hit Exit", "wait 3.9", "wait 1");
        string[] steps = Game.Steps(output);
        Assert.Contains("sound Exit plays win at 0.5", steps[2]);
        // On the default 1024x768 screen the 400x300 image is centred: (1024-400)/2 = 312 and
        // (768-300)/2 = 234.
        Assert.Contains("Texture winnerImage @ 312,234 400x300", steps[2]);
        Assert.DoesNotContain("whiteTexture", steps[3]);
        Assert.Equal(1, Game.Count(output, "scene WinLevel"));
    }
}
