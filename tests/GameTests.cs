/*
 * Plays the game end to end through Game.Open and Game.Do, feeding it command lines such as "click
 * Class.Method arg", a wait with a time, "drag", "touch", "trigger A B" and "collide A B". It then
 * reads the results back from the live scene through GameObject.Find, component fields,
 * PlayerPrefs, SceneManager and the stub Host. Play resets PlayerPrefs before opening, Do only
 * feeds further lines, and Chase builds on Play to reach a loaded chase race. PlayerPrefs, Time,
 * AudioListener, Host and LevelTimerAndReward are static and shared by every test, which is why
 * the assembly attribute turns off parallel runs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each part of the game played from the start on typed lines, as a player would, from empty
// PlayerPrefs.
public class GameTests
{
    /// <summary>
    /// The spawned player car is looked up by this name; the "(Clone)" suffix matches how Unity
    /// names an instantiated copy.
    /// </summary>
    const string Car = "PlayerCar1(Clone)";
    /// <summary>
    /// Passed to OnlyOn so an assertion checks both which menu panel is showing and that every
    /// other one is hidden.
    /// </summary>
    static readonly string[] Panels = { "MenuPanel", "GaragePanel", "SettingPanel", "ExitPanel", "ChasePanel", "CarrerPanel" };
    static readonly string[] RacePanels = { "GamePlayPanel", "PausePanel", "CrashPanel", "TimeOutPanel", "CompletePanel" };

    /// <summary>
    /// DeleteAll must run before Game.Open so the game starts from empty prefs and writes its own
    /// defaults, which SettingsKeepTheVolumeAndTheSteering then reads back as 1.
    /// </summary>
    static void Play(params string[] lines)
    {
        PlayerPrefs.DeleteAll();
        Game.Open();
        Do(lines);
    }

    static void Do(params string[] lines)
    {
        foreach (string line in lines) Game.Do(line);
    }

    /// <summary>
    /// Race 2 and later are locked from empty prefs, so the loop unlocks race - 1 more races first:
    /// Chase(4) clicks three times, taking COMPLETED_CHASE_RACE from 2 after one click up to 4. The
    /// final wait lets the loading screen hand over to the race scene.
    /// </summary>
    static void Chase(int race, params string[] lines)
    {
        Play("click UIManager.ChasePanelActive");
        for (int i = 1; i < race; i++) Do("click UIManager.DevelopingCompletedChaseRace");
        Do("click ChaseRaceSelection.ChaseRaceSelectionFunction " + race, "click ChaseRaceSelection.LoadChaseRace", "wait 0.1");
        Do(lines);
    }

    static void Hits(string line, int times)
    {
        for (int i = 0; i < times; i++) Do(line);
    }

    /// <summary>
    /// Gives null when no object by that name is found, which On turns into false; Text and Image
    /// then throw on a missing object instead of passing.
    /// </summary>
    static GameObject Get(string name) { return GameObject.Find(name); }
    static bool On(string name) { return Get(name) != null; }
    static string Text(string name) { return Get(name).GetComponent<Text>().text; }
    static Image Image(string name) { return Get(name).GetComponent<Image>(); }
    static int Pref(string key) { return PlayerPrefs.GetInt(key); }
    /// <summary>
    /// Keeps the order of the names given, so Env2, RivalPath, ChasePoint2 and Rival1 being the
    /// only ones on gives "Env2,RivalPath,ChasePoint2,Rival1" and an empty string when none is on.
    /// </summary>
    static string OnlyOn(string[] names) { return string.Join(",", names.Where(On)); }

    static void Near(Vector3 expected, Vector3 actual)
    {
        // Compares axis by axis within 0.01, so Euler angles and positions that pick up float
        // rounding still match.
        Assert.Equal(new[] { expected.x, expected.y, expected.z }, new[] { actual.x, actual.y, actual.z }, (a, b) => Math.Abs(a - b) < 0.01f);
    }

    /// <summary>
    /// Swaps Console.Out for a StringWriter; the finally block restores the real writer even if act
    /// throws, so later tests do not keep writing into a discarded buffer.
    /// </summary>
    static string Output(Action act)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { act(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    [Fact]
    public void MenuNavigationShowsOnePanelAndSetsTheMode()
    {
        // With no lines fed, the freshly opened menu must show MenuPanel alone.
        Play();
        Assert.Equal("MenuPanel", OnlyOn(Panels));
        string[][] steps =
        {
            new[] { "GaragePanelActive", "GaragePanel" }, new[] { "SettingPanelActive", "SettingPanel" },
            new[] { "ExitPanelActive", "ExitPanel" }, new[] { "ChasePanelActive", "ChasePanel" },
            new[] { "MenuPanelActive", "MenuPanel" }, new[] { "GrageNextCarrear", "CarrerPanel" },
        };
        // Each step clicks a UIManager method and expects exactly the paired panel to be showing,
        // so the steps also check that the previous panel was hidden.
        foreach (string[] step in steps)
        {
            Do("click UIManager." + step[0]);
            Assert.Equal(step[1], OnlyOn(Panels));
        }
        // The last step went through GrageNextCarrear, which must leave the career flag set and
        // the chase flag cleared; opening the chase panel then swaps the two flags.
        Assert.Equal((1, 0), (Pref("CARREAR_ACTIVE"), Pref("CHASE_ACTIVE")));
        Do("click UIManager.ChasePanelActive");
        Assert.Equal((0, 1), (Pref("CARREAR_ACTIVE"), Pref("CHASE_ACTIVE")));
    }

    [Fact]
    public void SettingsKeepTheVolumeAndTheSteering()
    {
        Play();
        Assert.Equal((1f, 1), (PlayerPrefs.GetFloat("VOLUME"), Pref("BUTTON_HANDLE")));
        // Written straight into prefs before the settings panel opens, so the slider must show 0.4
        // rather than the default of 1.
        PlayerPrefs.SetFloat("VOLUME", 0.4f);
        Do("click UIManager.SettingPanelActive");
        Slider slider = Get("VolumeSlider").GetComponent<Slider>();
        Assert.Equal(0.4f, slider.value);
        slider.value = 0.7f;
        // Apply copies the slider's 0.7 into both the saved VOLUME and AudioListener.volume; the
        // tilt choice must keep the touch steering buttons out of the loaded chase scene.
        Do("click UIManager.ApplySettingsValue", "click UIManager.TiltControlSelection", "click UIManager.LoadChaseSingleScene", "wait 0.1");
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("VOLUME"));
        Assert.Equal(0.7f, AudioListener.volume);
        Assert.False(On("LeftTouchButton") || On("RightTouchButton"));
        // Going home and choosing button control must bring both touch buttons back in the next
        // loaded scene.
        Do("click GamePlayUIManager.GoToHomeAll", "wait 0.1", "click UIManager.ButtonControlSelection", "click UIManager.LoadChaseSingleScene", "wait 0.1");
        Assert.True(On("LeftTouchButton") && On("RightTouchButton"));
    }

    [Fact]
    public void GarageTabsMarkTheChosenTab()
    {
        Play("click UIManager.GaragePanelActive", "click UIManager.MyUpgradeSelectionTab");
        // A tab shows as chosen by its sprite named "orange", while the others keep the sprite
        // named "black".
        Assert.Equal(new[] { "black", "orange", "black" }, new[] { "CarTab", "UpgradeTab", "PaintTab" }.Select(t => Image(t).sprite.name));
        Assert.Equal("AllUpgradeDetails", OnlyOn(new[] { "AllCarDetails", "AllUpgradeDetails", "PaintDetails" }));
        Do("click UIManager.MyPaintSelectionTab");
        Assert.Equal("orange", Image("PaintTab").sprite.name);
        Assert.Equal("PaintDetails", OnlyOn(new[] { "AllCarDetails", "AllUpgradeDetails", "PaintDetails" }));
    }

    [Fact]
    public void GarageBrowsingShowsOneCarAndHidesTheEndButtons()
    {
        string[] details = Enumerable.Range(1, 6).Select(i => "CarDetails" + i).ToArray();
        string[] cars = Enumerable.Range(1, 6).Select(i => "GarageCar" + i).ToArray();
        Play("click UIManager.GaragePanelActive");
        // On the first car only RightButton is showing; five right presses reach car 6, where only
        // LeftButton is left, and one left press back to car 5 shows both.
        Assert.Equal(("CarDetails1", "GarageCar1", "RightButton"), (OnlyOn(details), OnlyOn(cars), OnlyOn(new[] { "LeftButton", "RightButton" })));
        Hits("click CarSelection.RightButtonPressed", 5);
        Assert.Equal(("CarDetails6", "GarageCar6", "LeftButton"), (OnlyOn(details), OnlyOn(cars), OnlyOn(new[] { "LeftButton", "RightButton" })));
        Do("click CarSelection.LeftButtonPressed");
        Assert.Equal(("CarDetails5", "GarageCar5", "LeftButton,RightButton"), (OnlyOn(details), OnlyOn(cars), OnlyOn(new[] { "LeftButton", "RightButton" })));
    }

    [Fact]
    public void BuyingSelectingAndRestoringCars()
    {
        // Free cash gives 10000, so buying car 2 leaves 7000 and swaps its price tag for "select";
        // the first click only buys and leaves SELECTED_CAR at 1.
        Play("click UIManager.FreeCashWatchVideo", "click UIManager.GaragePanelActive", "click CarSelection.RightButtonPressed", "click CarSelection.Car2");
        Assert.Equal((1, 7000, "select", false), (Pref("CAR_2"), Pref("TOTAL_CASH"), Text("Buy2"), On("Price2")));
        Assert.Equal(1, Pref("SELECTED_CAR"));
        // A second click on a car already owned selects it, and choosing car 1 hands the
        // "selected" label back.
        Do("click CarSelection.Car2");
        Assert.Equal((2, "selected"), (Pref("SELECTED_CAR"), Text("Buy2")));
        Do("click CarSelection.Car1");
        Assert.Equal(("select", 1), (Text("Buy2"), Pref("SELECTED_CAR")));
        // Loading a race and returning home rebuilds the garage, which must still show car 2 as
        // selected and without its price.
        Do("click CarSelection.Car2", "click UIManager.LoadChaseSingleScene", "wait 0.1", "click PlayerCarGenerator.Home", "wait 0.1",
            "click UIManager.GaragePanelActive", "click CarSelection.RightButtonPressed");
        Assert.Equal(("selected", false), (Text("Buy2"), On("Price2")));
    }

    [Fact]
    public void TooLittleCashBuysNothing()
    {
        Play("click UIManager.FreeCashWatchVideo", "click UIManager.GaragePanelActive");
        Hits("click CarSelection.RightButtonPressed", 5);
        // 10000 is not enough for car 6: the cash is untouched and the car keeps "buy" and its
        // price; a second click must not select an unbought car.
        Do("click CarSelection.Car6");
        Assert.Equal((0, 10000, "buy", true), (Pref("CAR_6"), Pref("TOTAL_CASH"), Text("Buy6"), On("Price6")));
        Do("click CarSelection.Car6");
        Assert.Equal((1, 0), (Pref("SELECTED_CAR"), Pref("CAR_6")));
    }

    [Fact]
    public void FreeCashAddsTenThousand()
    {
        // Each free-cash click adds 10000 to a total that starts at 0 from empty prefs, so two
        // clicks give 20000.
        Play("click UIManager.FreeCashWatchVideo", "click UIManager.FreeCashWatchVideo");
        Assert.Equal(20000, Pref("TOTAL_CASH"));
    }

    [Fact]
    public void ExitQuits()
    {
        Play("click UIManager.Exit");
        // Host.quit is the flag the stub's Application.Quit sets.
        Assert.True(Host.quit);
    }

    [Fact]
    public void CareerRaceOpensItsPopUpAndLoads()
    {
        Play("click UIManager.CarrearPanelActive", "click CarrearRaceSelection.CarrearRaceSelectionFunction 7");
        // Career race 7 must select environment 4 and show the fourth text and preview.
        Assert.Equal((7, 4), (Pref("SELECTED_CARREAR_RACE"), Pref("SELECTED_ENV")));
        Assert.Equal(("This is 4th Chase Race", "CarrearView4"), (Text("CarrearRaceText"), Image("CarrearRaceView").sprite.name));
        Do("click CarrearRaceSelection.CancelRace");
        Assert.False(On("CarrearRacePopUp"));
        Do("click CarrearRaceSelection.CarrearRaceSelectionFunction 1", "click CarrearRaceSelection.LoadCarrearRace");
        // The loading screen appears at once, while the scene name changes only after the
        // following wait.
        Assert.True(On("LoadingScreen"));
        Do("wait 0.1");
        Assert.Equal("SYVELIN_RACING", SceneManager.GetActiveScene().name);
        Assert.True(On("Env1") && On("CarrearPoint1"));
    }

    [Fact]
    public void CareerRaceNumbersMapToTheirEnvironmentAndPreview()
    {
        Play("click UIManager.CarrearPanelActive");
        // Each row holds a career race number, the SELECTED_ENV expected for it and the number of
        // its expected preview sprite.
        int[][] races = { new[] { 5, 1, 5 }, new[] { 6, 3, 6 }, new[] { 13, 2, 2 }, new[] { 18, 4, 4 } };
        foreach (int[] race in races)
        {
            Do("click CarrearRaceSelection.CarrearRaceSelectionFunction " + race[0]);
            Assert.Equal((race[1], "CarrearView" + race[2]), (Pref("SELECTED_ENV"), Image("CarrearRaceView").sprite.name));
        }
    }

    [Fact]
    public void ChaseRaceOpensItsPopUpAndLoads()
    {
        Play("click UIManager.ChasePanelActive", "click ChaseRaceSelection.ChaseRaceSelectionFunction 3");
        // Chase race 3 must select environment 4, and the text is compared exactly as the game
        // writes it.
        Assert.Equal((3, 4), (Pref("SELECTED_CHASE_RACE"), Pref("SELECTED_ENV")));
        Assert.Equal(("This is 3th Chase Race", "ChaseView3"), (Text("ChaseRaceText"), Image("ChaseRaceView").sprite.name));
        Do("click ChaseRaceSelection.CancelRace");
        Assert.False(On("ChaseRacePopUp"));
        Do("click ChaseRaceSelection.ChaseRaceSelectionFunction 1", "click ChaseRaceSelection.LoadChaseRace", "wait 0.1");
        Assert.Equal("SYVELIN_RACING", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LockedRacesDoNotLoad()
    {
        // From empty prefs only race 1 of each kind is open, so asking for race 2 must leave
        // MainMenu active and bring up no loading screen.
        Play("click UIManager.ChasePanelActive", "click ChaseRaceSelection.ChaseRaceSelectionFunction 2", "click ChaseRaceSelection.LoadChaseRace", "wait 0.1");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Do("click UIManager.CarrearPanelActive", "click CarrearRaceSelection.CarrearRaceSelectionFunction 2", "click CarrearRaceSelection.LoadCarrearRace", "wait 0.1");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.False(On("LoadingScreen"));
    }

    [Fact]
    public void SingleChaseSceneLoads()
    {
        Play("click UIManager.LoadChaseSingleScene");
        Assert.True(On("LoadingScreen"));
        Do("wait 0.1");
        // The single chase scene has its own name, distinct from the SYVELIN_RACING scene the race
        // selections load.
        Assert.Equal("SYVELIN _ RACING GAME", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void UnlockingStopsAtSixChaseAndEighteenCareerRaces()
    {
        // One click raises both counters from their starting value to 2; twenty more stop the
        // chase count at 6 and the career count at 18.
        Play("click UIManager.DevelopingCompletedChaseRace");
        Assert.Equal((2, 2), (Pref("COMPLETED_CHASE_RACE"), Pref("COMPLETED_CARREAR_RACE")));
        Hits("click UIManager.DevelopingCompletedChaseRace", 20);
        Assert.Equal((6, 18), (Pref("COMPLETED_CHASE_RACE"), Pref("COMPLETED_CARREAR_RACE")));
    }

    [Fact]
    public void DraggingSpinsTheGarageCarAndTheSpinEasesOff()
    {
        // A drag of 10 by 5 turns the garage turntable to 9 degrees of yaw at once; the spin then
        // keeps easing on, ending between 89.5 and 90 degrees after two seconds.
        Play("drag 10 5");
        Near(new Vector3(0, 9, 0), Get("CarTurntable").transform.eulerAngles);
        Do("wait 2");
        Assert.InRange(Get("CarTurntable").transform.eulerAngles.y, 89.5f, 90f);
    }

    [Fact]
    public void OneFingerTouchOrbitsWithThePitchClamped()
    {
        // One finger moving 100 by 50 orbits the menu camera to pitch 11 and yaw 2, and a vertical
        // move of 50000 must stop the pitch at 80.
        Play("touch 100 50");
        Near(new Vector3(11, 2, 0), Get("MenuCamera").transform.eulerAngles);
        Do("touch 0 50000");
        Assert.Equal(80, Get("MenuCamera").transform.eulerAngles.x);
    }

    [Fact]
    public void RaceSetUpSpawnsTheCarAndTurnsOnTheChosenRace()
    {
        // Race 2 spawns the car at (0, 1, 10) turned to yaw 90 and switches on only its own
        // environment, rival path, checkpoint and first rival; race 4 uses Env3 and its checkpoint
        // set and has no rivals.
        Chase(2);
        Near(new Vector3(0, 1, 10), Get(Car).transform.position);
        Near(new Vector3(0, 90, 0), Get(Car).transform.eulerAngles);
        Assert.Equal("Env2,RivalPath,ChasePoint2,Rival1", OnlyOn(new[] { "Env1", "Env2", "RivalPath", "RivalPath6", "Chase4CheckPoints", "ChasePoint1", "ChasePoint2", "Rival1" }));
        Chase(4);
        Assert.Equal("Env3,Chase4CheckPoints,ChasePoint4", OnlyOn(new[] { "Env3", "Chase4CheckPoints", "ChasePoint4", "RivalPath", "Rival1" }));
    }

    [Fact]
    public void CountdownShowsTheTimeLeft()
    {
        Chase(1, "wait 2");
        // The clock text, with two spaces before the colon, after two seconds of chase race 1.
        Assert.Equal("14  : 57", Text("TimeText"));
        Do("click GamePlayUIManager.GoToHome", "wait 0.1", "click UIManager.CarrearPanelActive", "click CarrearRaceSelection.CarrearRaceSelectionFunction 1", "click CarrearRaceSelection.LoadCarrearRace", "wait 2");
        // A career race must leave the static given time at 0 after two seconds, showing that the
        // race timer is not set up for it.
        Assert.Equal(0, LevelTimerAndReward._levelGivenTime);
    }

    [Fact]
    public void CheckPointAddsItsTimeOnce()
    {
        // The first PlayerTrigger entry into CheckPoint1 adds its time, the repeated entry adds
        // nothing, and a Wall entering CheckPoint2 adds nothing, leaving the given time between
        // 939 and 940.
        Chase(4, "trigger PlayerTrigger CheckPoint1", "trigger PlayerTrigger CheckPoint1", "trigger Wall CheckPoint2");
        Assert.InRange(LevelTimerAndReward._levelGivenTime, 939, 940);
    }

    [Fact]
    public void RunningOutOfTimeFailsTheRace()
    {
        // Race 4's clock runs out within 705 seconds and shows TimeOutPanel alone; a later finish
        // must not replace it with CompletePanel.
        Chase(4, "wait 705");
        Assert.Equal("TimeOutPanel", OnlyOn(RacePanels));
        Do("trigger " + Car + " Finish");
        Assert.Equal("TimeOutPanel", OnlyOn(RacePanels));
    }

    [Fact]
    public void PauseResumeRestartAndHome()
    {
        // A second pause click must keep the game paused, not resume it, with timeScale at 0.
        Chase(1, "click GamePlayUIManager.GamePause", "click GamePlayUIManager.GamePause");
        Assert.Equal((0f, "PausePanel"), (Time.timeScale, OnlyOn(RacePanels)));
        // Five seconds waited while paused must not run the clock, which still reads 14:59 after
        // resuming.
        Do("wait 5", "click GamePlayUIManager.ResumePause");
        Assert.Equal((1f, "GamePlayPanel", "14  : 59"), (Time.timeScale, OnlyOn(RacePanels), Text("TimeText")));
        // Restart must reload the same race scene with timeScale back at 1 and the gameplay panel
        // showing.
        Do("click GamePlayUIManager.GamePause", "click GamePlayUIManager.RestartAll", "wait 0.1");
        Assert.Equal((1f, "SYVELIN_RACING", "GamePlayPanel"), (Time.timeScale, SceneManager.GetActiveScene().name, OnlyOn(RacePanels)));
        // Each of the three home routes is taken from a paused single chase scene and must return
        // to MainMenu.
        foreach (string home in new[] { "GamePlayUIManager.GoToHome", "GamePlayUIManager.GoToHomeAll", "PlayerCarGenerator.Home" })
        {
            Do("click UIManager.LoadChaseSingleScene", "wait 0.1", "click GamePlayUIManager.GamePause", "click " + home, "wait 0.1");
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        }
    }

    [Fact]
    public void FinishLineStopsTheCarAndShowsTheReward()
    {
        // Crossing the finish makes the car's Rigidbody kinematic and shows a reward of 2000 with
        // the time left.
        Chase(1, "trigger " + Car + " Finish");
        Assert.True(Get(Car).GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(("CompletePanel", "2000  $", "14  : 59"), (OnlyOn(RacePanels), Text("RewardValue"), Text("TimeValue")));
    }

    [Fact]
    public void RivalsFallAfterTheirHitsAndTheFifthCompletesTheRace()
    {
        Chase(2);
        // Each rival takes three hits: after two, its health bar is at one third (compared to
        // three decimals), and the third hit swaps Rival1 for Rival2.
        Hits("trigger " + Car + " Rival1", 2);
        Assert.Equal(1 / 3f, Image("RivalHealth").fillAmount, 3);
        Do("trigger " + Car + " Rival1");
        Assert.Equal("Rival2", OnlyOn(new[] { "Rival1", "Rival2" }));
        for (int i = 2; i <= 4; i++) Hits("trigger " + Car + " Rival" + i, 3);
        Assert.Equal("GamePlayPanel", OnlyOn(RacePanels));
        // Rivals 1 to 4 falling keeps the race going; only the fifth rival's fall shows
        // CompletePanel.
        Hits("trigger " + Car + " Rival5", 3);
        Assert.Equal("CompletePanel", OnlyOn(RacePanels));
    }

    [Fact]
    public void HitsLowerThePlayersHealthAndZeroCrashesOnce()
    {
        // After the rival contact and 49 wall hits the bar sits at 0.02 with the race still on;
        // the next wall hit empties it, shows CrashPanel and makes the car kinematic.
        Chase(2, "collide " + Car + " Rival1");
        Hits("collide " + Car + " Wall", 49);
        Assert.Equal(0.02f, Image("HealthFill").fillAmount, 3);
        Assert.Equal("GamePlayPanel", OnlyOn(RacePanels));
        Do("collide " + Car + " Wall");
        Assert.Equal("CrashPanel", OnlyOn(RacePanels));
        Assert.True(Get(Car).GetComponent<Rigidbody>().isKinematic);
        // Once crashed and paused, a further hit and crossing the finish must leave the pause
        // panel in place, so neither a second crash nor a completion follows.
        Do("click GamePlayUIManager.GamePause", "collide " + Car + " Wall", "trigger " + Car + " Finish");
        Assert.Equal("PausePanel", OnlyOn(RacePanels));
    }

    [Fact]
    public void ACompletedRaceCannotFail()
    {
        Chase(1, "trigger " + Car + " Finish");
        // Fifty wall hits after finishing, enough to crash a racing car, must leave CompletePanel
        // showing.
        Hits("collide " + Car + " Wall", 50);
        Assert.Equal("CompletePanel", OnlyOn(RacePanels));
    }

    [Fact]
    public void RepairRepairsTheSpawnedCar()
    {
        // RepairMyCar must reach the controller on the spawned car, which the vehicle stub marks
        // through its repaired flag.
        Chase(1, "click PlayerCarGenerator.RepairMyCar");
        Assert.True(Get(Car).GetComponent<RCC_CarControllerV3>().repaired);
    }

    [Fact]
    public void CameraSwitcherTurnsOnOneCameraInTurn()
    {
        // The three-second wait comes before switching; each switch click then swaps which of the
        // two cameras is enabled.
        Chase(1, "wait 3", "click CameraChanger.CameraSwitcher");
        Assert.Equal((true, false), (Get("DriverCamera").GetComponent<Camera>().enabled, Get("MainCamera").GetComponent<Camera>().enabled));
        Do("click CameraChanger.CameraSwitcher");
        Assert.Equal((false, true), (Get("DriverCamera").GetComponent<Camera>().enabled, Get("MainCamera").GetComponent<Camera>().enabled));
    }

    [Fact]
    public void FollowCameraEasesBehindTheCarAndSwapsToTheDriver()
    {
        Chase(1, "wait 2");
        // Two seconds in, the follow camera is still easing toward its spot, with x between -3.4
        // and -0.1; by five seconds it has settled at (-3.5, 2.1, 10).
        Assert.InRange(Get("MainCamera").transform.position.x, -3.4f, -0.1f);
        Do("wait 3");
        Near(new Vector3(-3.5f, 2.1f, 10), Get("MainCamera").transform.position);
        // The exchange moves the main camera onto the DriverSeat position within three seconds.
        Do("click CameraFollowRotate.CameraExchangeFunction", "wait 3");
        Near(Get("DriverSeat").transform.position, Get("MainCamera").transform.position);
    }

    [Fact]
    public void RivalContactIsLogged()
    {
        Chase(2);
        // Output captures the console while the car hits a wall and then a rival, so only the
        // rival contact may be logged.
        string output = Output(() => Do("collide " + Car + " Wall", "collide " + Car + " Rival1"));
        Assert.Contains("name collider===Rival1", output);
        Assert.DoesNotContain("name collider===Wall", output);
    }

    [Fact]
    public void TimedObjectDestructorDetachesAndDestroys()
    {
        // StartSmoke still exists at 2.8 seconds and is gone by 3.0, while Sparks survives as a
        // scene root, which shows its children were detached before it was destroyed.
        Chase(1, "wait 2.8");
        Assert.True(On("StartSmoke"));
        Do("wait 0.2");
        Assert.False(On("StartSmoke"));
        Assert.Contains(Host.roots, g => g.name == "Sparks");
    }
}
