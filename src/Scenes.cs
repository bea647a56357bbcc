using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's two scenes, built in code the way the engine would load them: objects, components,
/// serialized field values and event wiring. Art and sound are blank placeholders with a name.
/// </summary>
public static class Scenes
{
    private const int InteractableLayer = 8;

    private static readonly string[] SoundNames =
    {
        "0.SongOther", "0.SongBass", "0.SongExtra", "0.SongDrum", "0.SongVocal",
        "1.Candle1", "1.Candle2", "1.Candle3", "1.CatPurring", "1.CatMiauw", "1.CurtainsOpen", "1.CurtainsClose",
        "Rain", "Thunder1", "Thunder2", "Thunder3", "Thunder4",
        "Fire", "2.FireplaceLog1", "2.FireplaceLog2", "2.FireplaceLog3",
        "3.Vinyl1", "3.Vinyl2", "3.Vinyl3", "3.Vinyl4", "3.VenylEnd",
        "4.MicrowaveHumm", "4.MicrowavePing", "4.MicrowaveDoor", "4.Milk", "4.Cocoa", "4.Cream"
    };

    // The pause menu's room lock of the loaded house; the event is static, so a reload replaces it.
    private static Action roomLock;

    /// <summary>
    /// Scene 0: the main menu and the one audio system.
    /// </summary>
    public static void Menu()
    {
        Make("Main Camera", 0, 0).AddComponent<Camera>();
        Make("AudioSystem", 0, 0).AddComponent<AudioSystem>().Sounds = SoundNames.Select(name => new Sound
        {
            Name = name,
            Clip = new AudioClip(name),
            Volume = 1f,
            Pitch = 1f,
            Loop = name.StartsWith("0.Song") || name == "Rain" || name == "Fire" || name == "4.MicrowaveHumm"
        }).ToArray();
        MainMenu menu = Make("MainMenu", 0, 0).AddComponent<MainMenu>();
        Make("Play", 0, 1).AddComponent<Button>().onClick.AddListener(menu.Play);
        Make("Quit", 0, -1).AddComponent<Button>().onClick.AddListener(menu.Quit);
    }

    /// <summary>
    /// Scene 1: the house, the living room around x = 0 and the kitchen around x = 20.
    /// </summary>
    public static void House()
    {
        CameraManager cameraManager = Make("Main Camera", 0, 0).AddComponent<CameraManager>();
        cameraManager.gameObject.AddComponent<Camera>();
        RoomButton toKitchen = Clickable("ToKitchen", 8, -4).AddComponent<RoomButton>();
        toKitchen.RoomClicked.AddListener(() => cameraManager.SetCameraToPosition(20));
        RoomButton toLivingRoom = Clickable("ToLivingRoom", 12, -4).AddComponent<RoomButton>();
        toLivingRoom.RoomClicked.AddListener(() => cameraManager.SetCameraToPosition(0));

        GameObject person = Make("Person", 0, 0);
        SpriteRenderer personRenderer = Show(person, "sadPerson");
        HappyPersonManager hpm = person.AddComponent<HappyPersonManager>()
            .Set("faceRend", Show(Make("Face", 0, 1, person), "face1"))
            .Set("hintRenderer", Make("Hint", 0, 2.5f, person).AddComponent<SpriteRenderer>())
            .Set("hintTimerCooldownMax", 10f)
            .Set("hintTimerMax", 5f);
        foreach (string face in new[] { "face1", "face2", "face3", "face4", "face5", "face6", "face7" })
            hpm.Set(face, new Sprite(face));
        (string field, string hint)[] hints =
        {
            ("catSprite", "Cat"), ("drinkSprite", "Drink"), ("candleSprite", "Candle"), ("hearthSprite", "Hearth"), ("disk1Sprite", "Disk1"),
            ("disk2Sprite", "Disk2"), ("disk3Sprite", "Disk3"), ("disk4Sprite", "Disk4"), ("rain", "Rain"), ("ThunderSprite", "Thunder")
        };
        foreach ((string field, string hint) in hints)
            hpm.Set(field, new Sprite("hint" + hint));

        CandleManager candleManager = Make("CandleManager", 0, 0).AddComponent<CandleManager>().Set("maxCandleScore", 3);
        candleManager.happyState.AddListener(() => hpm.SetCandlesTask(true));
        candleManager.neutralState.AddListener(() => hpm.SetCandlesTask(false));
        for (int number = 1; number <= 3; number++)
        {
            GameObject candleObject = Clickable("Candle" + number, 2 * number - 8, 3);
            Candle candle = candleObject.AddComponent<Candle>()
                .Set("flameSprite", Show(Make("Flame" + number, 2 * number - 8, 3.5f, candleObject), "flame"))
                .Set("minTimeOn", 60f)
                .Set("maxTimeOn", 120f);
            candle.CandleOn.AddListener(candleManager.CountUp);
            candle.CandleOn.AddListener(() => hpm.CheckCurrentHintTask("Candle"));
            candle.CandleOff.AddListener(candleManager.CoundDown);
        }

        GameObject catObject = Clickable("Cat", -6, -3);
        CatManager cat = catObject.AddComponent<CatManager>()
            .Set("catRenderer", Show(catObject, "cat1"))
            .Set("SadPersonRenderer", personRenderer)
            .Set("itemSlot", Make("CatSlot", 2, 0).transform)
            .Set("TimerMinRange", 30f)
            .Set("TimerMaxRange", 60f)
            .Set("cat1Sprite", new Sprite("cat1"))
            .Set("cat2Sprite", new Sprite("cat2"))
            .Set("catDraggingSprite", new Sprite("catDragging"))
            .Set("catSnugglingSprite", new Sprite("personSnuggling"))
            .Set("sadPersonSprite", new Sprite("sadPerson"));
        cat.HappyCatEvent.AddListener(() => hpm.SetCatTask(true));
        cat.HappyCatEvent.AddListener(() => hpm.CheckCurrentHintTask("Cat"));
        cat.neutralCatEvent.AddListener(() => hpm.SetCatTask(false));

        GameObject curtainsObject = Clickable("Curtains", 5, 2);
        Curtains curtains = curtainsObject.AddComponent<Curtains>()
            .Set("curtainsOpenSprite", Show(Make("CurtainsOpen", 5, 2, curtainsObject), "curtainsOpen"))
            .Set("curtainsClosedSprite", Show(Make("CurtainsClosed", 5, 2, curtainsObject), "curtainsClosed"))
            .Set("animator", Make("Window", 5, 2).AddComponent<Animator>());
        curtains.HappyState.AddListener(() => hpm.SetCurtainTask(true));
        curtains.NeutralState.AddListener(() => hpm.SetCurtainTask(false));

        GameObject fireplaceObject = Make("Fireplace", -6, 0);
        fireplaceObject.AddComponent<Animator>();
        Fireplace fireplace = fireplaceObject.AddComponent<Fireplace>();
        fireplace.happyState.AddListener(() => hpm.SetHearthTask(true));
        fireplace.neutralState.AddListener(() => hpm.SetHearthTask(false));
        GameObject log = Clickable("Log", -3, -1);
        Show(log, "log");
        log.AddComponent<Logs>()
            .Set("fireplace", fireplace)
            .Set("normalSprite", new Sprite("log"))
            .Set("hoverSprite", new Sprite("logHover"));

        GameObject mugObject = Clickable("Mug", 20, 0);
        GameObject microwaveObject = Make("Microwave", 24, 0);
        Mug mug = mugObject.AddComponent<Mug>()
            .Set("rend", Show(mugObject, "mug0"))
            .Set("microwave", microwaveObject.AddComponent<Microwave>())
            .Set("sprite1", new Sprite("mug0"))
            .Set("sprite2", new Sprite("mug1"))
            .Set("sprite3", new Sprite("mug2"))
            .Set("sprite4", new Sprite("mug3"));
        int order = 0;
        foreach ((string name, float x) in new[] { ("Milk", 16f), ("Cocoa", 18f), ("Cream", 22f) })
        {
            GameObject ingredient = Clickable(name, x, -3);
            Show(ingredient, name.ToLower());
            ingredient.AddComponent<IngredientsKitchen>()
                .Set("order", ++order)
                .Set("mug", mug)
                .Set("sound", "4." + name);
        }
        Microwave microwave = microwaveObject.GetComponent<Microwave>()
            .Set("microgolf", Show(microwaveObject, "microwaveOff"))
            .Set("microOff", new Sprite("microwaveOff"))
            .Set("microOn", new Sprite("microwaveOn"));

        GameObject microwaveMainRoomObject = Make("MicrowaveMainRoom", 4, -1);
        MicroWaveMainRoom microwaveMainRoom = microwaveMainRoomObject.AddComponent<MicroWaveMainRoom>()
            .Set("rend", Show(microwaveMainRoomObject, "microwaveEmpty"))
            .Set("empty", new Sprite("microwaveEmpty"))
            .Set("emptyCooking", new Sprite("microwaveCooking"))
            .Set("done", new Sprite("microwaveDone"));
        GameObject mugMainRoomObject = Clickable("MugMainRoom", 4, -3);
        Show(mugMainRoomObject, "hotMug");
        MugMainRoom mugMainRoom = mugMainRoomObject.AddComponent<MugMainRoom>().Set("endPointAtPatato", person.transform);
        mugMainRoom.mugIsPlaced.AddListener(() => hpm.SetDrinkTask(true));
        mugMainRoom.mugIsPlaced.AddListener(microwaveMainRoom.mugPlaced);
        mugMainRoom.mugIsPlaced.AddListener(() => hpm.CheckCurrentHintTask("Drink"));
        microwave.startCooking.AddListener(microwaveMainRoom.MicrowaveStartedInKitchen);
        microwave.DoneCooking.AddListener(microwaveMainRoom.MicrowaveReady);
        microwave.DoneCooking.AddListener(mugMainRoom.SetMugMMReadyEventFunction);

        GameObject lpPlayerObject = Make("LPPlayer", 2, -5);
        lpPlayerObject.AddComponent<Animator>();
        LPPlayer lpPlayer = lpPlayerObject.AddComponent<LPPlayer>().Set("hpm", hpm);
        lpPlayer.correctPlatePlaying.AddListener(() => hpm.SetMusicTask(true));
        lpPlayer.wrongOrNoPlatePlaying.AddListener(() => hpm.SetMusicTask(false));
        for (int id = 1; id <= 4; id++)
        {
            GameObject lp = Clickable("LP" + id, 2 * id - 9, -6);
            Show(lp, "lp" + id);
            lp.AddComponent<LP>()
                .Set("lpPlayer", lpPlayer)
                .Set("lpPlayerLocation", lpPlayerObject.transform)
                .Set("lpID", id)
                .Set("musicName", "3.Vinyl" + id);
        }
        GameObject lpButton = Clickable("LpButton", 4, -5);
        Show(lpButton, "powerOff");
        lpButton.AddComponent<LpButton>()
            .Set("lpPlayer", lpPlayer)
            .Set("buttonPowerOFFSprite", new Sprite("powerOff"))
            .Set("buttonPowerONSprite", new Sprite("powerOn"));

        GameObject back = Make("Back", -8, 4);
        MainMenu mainMenu = back.AddComponent<MainMenu>();
        back.AddComponent<Button>().onClick.AddListener(mainMenu.LoadPreviousScene);

        PauseMenu pauseMenu = Make("PauseMenu", 0, 0).AddComponent<PauseMenu>();
        pauseMenu.PauseMenuUi = Make("PauseMenuUi", 0, 0);
        pauseMenu.PauseMenuUi.AddComponent<SpriteRenderer>().sprite = new Sprite("pauseMenu");
        pauseMenu.PauseMenuUi.SetActive(false);
        Make("Resume", 0, 1, pauseMenu.PauseMenuUi).AddComponent<Button>().onClick.AddListener(pauseMenu.Resume);
        Make("QuitGame", 0, -1, pauseMenu.PauseMenuUi).AddComponent<Button>().onClick.AddListener(mainMenu.Quit);
        PauseMenu.PauseUnpauseCamMove -= roomLock;
        roomLock = () =>
        {
            foreach (RoomButton roomButton in new[] { toKitchen, toLivingRoom })
            {
                if (PauseMenu.GameIsPaused)
                    roomButton.LockRoom();
                else
                    roomButton.UnlockRoom();
            }
        };
        PauseMenu.PauseUnpauseCamMove += roomLock;

        Make("Cursor", 0, 0).AddComponent<CustomCursor>()
            .Set("normalCursor", new Texture2D("normal"))
            .Set("interactCursor", new Texture2D("interact"))
            .Set("interactableLayer", (LayerMask)(1 << InteractableLayer));

        GameObject fade = Make("Fade", 0, 0);
        fade.AddComponent<Animator>().AddEvent("Fade", 2f, "LoadMainMenu");
        hpm.StartWinCon.AddListener(fade.AddComponent<FadeAway>().PlayAnim);
    }

    private static GameObject Make(string name, float x, float y, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        go.transform.parent = parent?.transform;
        return go;
    }

    private static SpriteRenderer Show(GameObject go, string sprite)
    {
        SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite(sprite);
        return renderer;
    }

    /// <summary>
    /// An object the player clicks or drags: a 3D BoxCollider on the interactable layer.
    /// </summary>
    private static GameObject Clickable(string name, float x, float y)
    {
        GameObject go = Make(name, x, y);
        go.AddComponent<BoxCollider>();
        go.layer = InteractableLayer;
        return go;
    }
}
