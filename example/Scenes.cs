// The start's scenes: what Unity would load from the scene files, built by hand with the names,
// tags, inspector values and wiring that the scripts look up. Sprites and materials are blank
// placeholders where art would be.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Scenes
{
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.SetParent(parent.transform);
        g.SetActive(active);
        return g;
    }

    static Text Label(string name, GameObject parent, string text)
    {
        Text t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Image Img(string name, GameObject parent, Sprite sprite = null)
    {
        Image i = Obj(name, parent).AddComponent<Image>();
        i.sprite = sprite;
        return i;
    }

    static T Art<T>(string name) where T : Object, new()
    {
        return new T { name = name };
    }

    static Sprite[] Views(string name)
    {
        Sprite[] views = new Sprite[6];
        for (int i = 0; i < 6; i++) views[i] = Art<Sprite>(name + (i + 1));
        return views;
    }

    // The inspector's view of a private serialized field.
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    public static void MainMenu()
    {
        Sprite orange = Art<Sprite>("orange"), black = Art<Sprite>("black");
        Obj("InputManager").AddComponent<InputManager>();
        GameObject canvas = Obj("Canvas");
        GameObject menu = Obj("MenuPanel", canvas);
        GameObject garage = Obj("GaragePanel", canvas);
        Image carTab = Img("CarTab", garage, orange), upgradeTab = Img("UpgradeTab", garage, black), paintTab = Img("PaintTab", garage, black);
        GameObject carDetails = Obj("AllCarDetails", garage);
        GameObject turntable = Obj("CarTurntable");
        Set(turntable.AddComponent<CameraController>(), "_lerpRate", 0.1f);
        CarSelection cars = carDetails.AddComponent<CarSelection>();
        cars._carDetails = new List<GameObject>();
        cars._carPriceList = new List<GameObject>();
        cars._allCar = new List<GameObject>();
        int[] prices = { 0, 3000, 6000, 9000, 12000, 15000 };
        Text[] labels = new Text[6];
        for (int i = 1; i <= 6; i++)
        {
            GameObject panel = Obj("CarDetails" + i, carDetails);
            cars._carDetails.Add(panel);
            labels[i - 1] = Label("Buy" + i, panel, i == 1 ? "select" : "buy");
            if (i > 1) cars._carPriceList.Add(Label("Price" + i, panel, prices[i - 1] + " $").gameObject);
            cars._allCar.Add(Obj("GarageCar" + i, turntable));
        }
        cars._buy1Text = labels[0];
        cars._buy2Text = labels[1];
        cars._buy3Text = labels[2];
        cars._buy4Text = labels[3];
        cars._buy5Text = labels[4];
        cars._buy6Text = labels[5];
        cars.car2Price = prices[1];
        cars.car3Price = prices[2];
        cars.car4Price = prices[3];
        cars.car5Price = prices[4];
        cars.car6Price = prices[5];
        cars._leftButton = Obj("LeftButton", carDetails);
        cars._rightButton = Obj("RightButton", carDetails);
        GameObject upgradeDetails = Obj("AllUpgradeDetails", garage);
        GameObject paintDetails = Obj("PaintDetails", garage);
        PaintSelection paint = paintDetails.AddComponent<PaintSelection>();
        paint._car1DefaultMat = Art<Material>("Car1Paint");
        paint._car2DefaultMat = Art<Material>("Car2Paint");
        paint._car3DefaultMat = Art<Material>("Car3Paint");
        paint._car4DefaultMat = Art<Material>("Car4Paint");
        paint._car5DefaultMat = Art<Material>("Car5Paint");
        paint._car6DefaultMat = Art<Material>("Car6Paint");

        GameObject setting = Obj("SettingPanel", canvas);
        Slider volume = Obj("VolumeSlider", setting).AddComponent<Slider>();
        volume.value = 1;
        GameObject exit = Obj("ExitPanel", canvas);
        GameObject loading = Obj("LoadingScreen", canvas, false);

        GameObject chase = Obj("ChasePanel", canvas);
        ChaseRaceSelection chaseRaces = chase.AddComponent<ChaseRaceSelection>();
        chaseRaces._chaseRaceDetailsPopUp = Obj("ChaseRacePopUp", chase, false);
        chaseRaces._raceText = Label("ChaseRaceText", chaseRaces._chaseRaceDetailsPopUp, "");
        chaseRaces._LoadSceneViewImage = Img("ChaseRaceView", chaseRaces._chaseRaceDetailsPopUp);
        chaseRaces._allViewSprite = Views("ChaseView");

        GameObject career = Obj("CarrerPanel", canvas);
        CarrearRaceSelection careerRaces = career.AddComponent<CarrearRaceSelection>();
        for (int i = 1; i <= 18; i++) Obj(i.ToString(), career);
        careerRaces._CarrearRaceDetailsPopUp = Obj("CarrearRacePopUp", career, false);
        careerRaces._raceText = Label("CarrearRaceText", careerRaces._CarrearRaceDetailsPopUp, "");
        careerRaces._LoadSceneViewImage = Img("CarrearRaceView", careerRaces._CarrearRaceDetailsPopUp);
        careerRaces._allViewSprite = Views("CarrearView");
        careerRaces._loadingScreen = loading;

        UIManager ui = Obj("UIManager").AddComponent<UIManager>();
        ui.MenuPanel = menu;
        ui.GaragePanel = garage;
        ui.SettingPanel = setting;
        ui.ExitPanel = exit;
        ui.ChasePanel = chase;
        ui.CarrerPanel = career;
        ui._AllCarDetails = carDetails;
        ui._AllUpgradeDetails = upgradeDetails;
        ui._PaintDetails = paintDetails;
        ui._carTabImage = carTab;
        ui._upgradeTabImage = upgradeTab;
        ui._paintTabImage = paintTab;
        ui._ChangeOrangeImage = orange;
        ui._blackImage = black;
        ui._myVolumnSlider = volume;
        ui._loadingScreen = loading;

        GameObject camera = Obj("MenuCamera");
        camera.AddComponent<Camera>();
        camera.transform.eulerAngles = new Vector3(10, 0, 0);
        camera.AddComponent<CameraRotate>().target = turntable.transform;
    }

    public static void Race()
    {
        Obj("LevelFailed").AddComponent<LevelFailedScript>();
        GameObject uiObject = Obj("GamePlayUIManager");
        GamePlayUIManager ui = uiObject.AddComponent<GamePlayUIManager>();
        ui._gamePlayPanel = Obj("GamePlayPanel", uiObject);
        Text timeText = Label("TimeText", ui._gamePlayPanel, "");
        ui.LeftTouchButton = Obj("LeftTouchButton", ui._gamePlayPanel);
        ui.RightTouchButton = Obj("RightTouchButton", ui._gamePlayPanel);
        ui._pausePanel = Obj("PausePanel", uiObject);
        ui._crashPanel = Obj("CrashPanel", uiObject);
        ui._timeOutPanel = Obj("TimeOutPanel", uiObject);
        ui._completePanel = Obj("CompletePanel", uiObject);
        ui._cmpltRwrdVal = Label("RewardValue", ui._completePanel, "");
        ui._cmpltDistValue = Label("DistanceValue", ui._completePanel, "");
        ui._cmpltTimeVal = Label("TimeValue", ui._completePanel, "");
        ui._loadingScreen = Obj("LoadingScreen", uiObject, false);
        LevelTimerAndReward timer = Obj("LevelTimer").AddComponent<LevelTimerAndReward>();
        timer._showLeftTimeTxt = timeText;
        timer._gameController = ui;
        ui._levelTimeAndReward = timer;

        GameObject spawn = Obj("SpawnPoint");
        spawn.transform.position = new Vector3(0, 0, 10);
        PlayerCarGenerator generator = Obj("PlayerCarGenerator").AddComponent<PlayerCarGenerator>();
        generator._myInsPoint = spawn;
        for (int i = 1; i <= 6; i++) generator._AllPlayerCar.Add(PlayerCar(i));

        GameObject camera = Obj("MainCamera", null, true, "MainCamera");
        Camera followCamera = camera.AddComponent<Camera>();
        CameraFollowRotate follow = camera.AddComponent<CameraFollowRotate>();
        Set(follow, "target", spawn.transform);
        follow._lerpRate = 0.1f;
        Obj("CameraChanger").AddComponent<CameraChanger>()._followCamera = followCamera;

        HideAndShowObject level = Obj("LevelObjects").AddComponent<HideAndShowObject>();
        for (int i = 1; i <= 4; i++) level._envList.Add(Obj("Env" + i, null, false));
        for (int i = 1; i <= 6; i++) level._chaseStartEndPointList.Add(StartEndPoint("ChasePoint" + i, ui));
        for (int i = 1; i <= 18; i++) level._carrearStartEndPointList.Add(StartEndPoint("CarrearPoint" + i, ui));
        level._rivalWayPointPath = Obj("RivalPath", null, false);
        level._rivalWayPointPathFor6 = Obj("RivalPath6", null, false);
        for (int i = 1; i <= 5; i++)
        {
            level._allChaseRivalCar.Add(Rival("Rival" + i, ui));
            level._allChase6RivalCar.Add(Rival("Rival" + i, ui));
        }
        level._chase4CheckPointObj = Obj("Chase4CheckPoints", null, false);
        for (int i = 1; i <= 2; i++)
        {
            GameObject checkPoint = Obj("CheckPoint" + i, level._chase4CheckPointObj);
            checkPoint.AddComponent<Collider>();
            checkPoint.AddComponent<CheckPointAddTime>();
        }
        Obj("Wall").AddComponent<Collider>();

        GameObject smoke = Obj("StartSmoke");
        Obj("Sparks", smoke);
        TimedObjectDestructor destructor = smoke.AddComponent<TimedObjectDestructor>();
        Set(destructor, "m_TimeOut", 3f);
        Set(destructor, "m_DetachChildren", true);
    }

    static GameObject StartEndPoint(string name, GamePlayUIManager ui)
    {
        GameObject point = Obj(name, null, false);
        GameObject finish = Obj("Finish", point);
        finish.AddComponent<Collider>();
        finish.AddComponent<LevelCompleteScript>()._gameController = ui;
        return point;
    }

    static GameObject Rival(string name, GamePlayUIManager ui)
    {
        GameObject rival = Obj(name, null, false, "enemy_car");
        rival.AddComponent<Collider>();
        EnemyHealthReduce health = rival.AddComponent<EnemyHealthReduce>();
        health._healthFillBar = Img("RivalHealth", rival);
        health._gameControllerScript = ui;
        return rival;
    }

    // A player car prefab: outside the scene until PlayerCarGenerator makes a copy.
    static GameObject PlayerCar(int number)
    {
        GameObject car = Obj("PlayerCar" + number, null, true, "player_car");
        car.AddComponent<Rigidbody>();
        car.AddComponent<Collider>();
        car.AddComponent<RCC_CarControllerV3>();
        PlayerCarCollisionDetact damage = car.AddComponent<PlayerCarCollisionDetact>();
        car.AddComponent<CheckingColliderDetact>();
        Obj("CarBody", car, true, "my_player_car");
        Obj("DriverSeat", car, true, "driver_target").transform.localPosition = new Vector3(-0.4f, 0.9f, 0.2f);
        Obj("PlayerTrigger", car, true, "player_car_tag").AddComponent<Collider>();
        Camera driverCamera = Obj("DriverCamera", car, true, "my_driver_camera").AddComponent<Camera>();
        driverCamera.enabled = false;
        driverCamera.transform.localPosition = new Vector3(-0.4f, 0.9f, 0.2f);
        damage._healthBarObj = Obj("HealthBar", car, false);
        damage._playerHealthBarFill = Img("HealthFill", damage._healthBarObj);
        return Host.Prefab(car);
    }
}
