// What Unity's editor would hold: the build settings, each scene's objects with their inspector values,
// and the Resources assets. Art and sounds are blank placeholders.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public static readonly string[] Worlds = { "Jungle", "Desert", "Snow", "Island", "DarkForest" };

    // Layers: the horse 8, the ground it stands on 9, enemies 12.
    private const int HorseLayer = 8, GroundLayer = 9, EnemyLayer = 12;

    /// <summary>Registers the build settings and the assets, loads scene 0 and runs one frame.</summary>
    public static void Start()
    {
        Screen.width = 960;
        Screen.height = 540;
        Engine.sceneLoaded = name => Console.WriteLine("loaded scene " + name);
        Engine.AddScene("MainMenu", MainMenuScene);
        Engine.AddScene("SettingsMenu", () => Add<SettingsMenu>(Make("SettingsMenu", 0, 0)));
        Engine.AddScene("Story01", () => Add<Story>(Make("Story", 0, 0)).intNextLevel = LevelIndex(1, 1));
        Engine.AddScene("JungleMenu", () => Add<JungleMenu>(Make("JungleMenu", 0, 0)));
        Engine.AddScene("DesertMenu", () => Add<DesertMenu>(Make("DesertMenu", 0, 0)));
        Engine.AddScene("SnowMenu", () => Add<SnowMenu>(Make("SnowMenu", 0, 0)));
        Engine.AddScene("IslandMenu", () => Add<IslandMenu>(Make("IslandMenu", 0, 0)));
        Engine.AddScene("DarkForestMenu", () => Add<DarkForestMenu>(Make("DarkForestMenu", 0, 0)));
        for (int world = 1; world <= 5; world++)
            for (int level = 1; level <= 8; level++)
            {
                int w = world, l = level;
                Engine.AddScene(Worlds[world - 1] + level.ToString("00"), () => Level(w, l));
            }

        Engine.assets["ButtonSkin"] = new GUISkin { name = "ButtonSkin" };
        Engine.assets["ComputerPack/crystal radio kit"] = new Font { name = "crystal radio kit" };
        foreach (string prefab in new[] { "PlayerHit", "ShieldGrab", "Shield", "EnemyKillRed", "TacoRespawn", "TacoGrab", "ShieldRespawn" })
            Engine.assets[prefab] = Engine.MakePrefab(new GameObject(prefab));
        GameObject sparkles = Engine.MakePrefab(new GameObject("HorseshoeSparkles"));
        sparkles.AddComponent<DestroySparkles>();
        sparkles.AddComponent<AudioSource>();
        Engine.assets["HorseshoeSparkles"] = sparkles;

        Engine.LoadScene(0);
        Engine.Frame();
    }

    /// <summary>The build index of a level: after the eight menus, eight levels a world.</summary>
    public static int LevelIndex(int world, int level)
    {
        return 8 + (world - 1) * 8 + level - 1;
    }

    private static void MainMenuScene()
    {
        Make("MenuMusic", 0, 0).AddComponent<AudioSource>();
        Add<MainMenu>(Make("MainMenu", 0, 0)).intSettings = 1;
    }

    /// <summary>The layout that all forty levels share; level 8 adds the boss and the castle music.</summary>
    private static void Level(int world, int level)
    {
        GameObject horse = Make("Horse", -2, -1.5f, "Horse", HorseLayer);
        Horse horseScript = Add<Horse>(horse);
        horseScript.intRestart = LevelIndex(world, level);
        horseScript.intHome = 0;
        horseScript.intLevels = 2 + world;
        horseScript.intNextLevel = level < 8 ? LevelIndex(world, level + 1) : world < 5 ? 3 + world : 0;
        horseScript.intCurrWorld = world;
        horseScript.intCurrLevel = level;
        horseScript.fltRightLimit = 36;
        Player player = Add<Player>(horse);
        Add<CharacterController2D>(horse).PlatformMask = 1 << GroundLayer;
        GameObject ammo = Engine.MakePrefab(Make("HorseAmmo", 0, 0, "Ammo"));
        Add<HorseAmmo>(ammo);
        ammo.AddComponent<AudioSource>();
        Box(ammo, 0.3f, 0.3f, true);
        Add<FireHorse>(horse).horseammo = ammo;
        horse.AddComponent<Animator>();
        horse.AddComponent<Rigidbody2D>();
        Box(horse, 1, 1, false);
        horseScript.AudioJump = player.AudioJump = Sound(horse, "AudioJump");
        player.AudioRun = Sound(horse, "AudioRun");
        horseScript.AudioAmmo = Sound(horse, "AudioAmmo");
        horseScript.AudioCoin = Sound(horse, "AudioCoin");
        horseScript.AudioFall = Sound(horse, "AudioFall");

        GameObject camera = Make("Main Camera", -2, -1.5f);
        camera.transform.position = new Vector3(-2, -1.5f, -10);
        camera.transform.parent = horse.transform;
        camera.AddComponent<Camera>();
        GameObject near = Make("Background1", 0, 0), far = Make("Background2", 0, 0);
        near.transform.position = new Vector3(0, 0, 1);
        far.transform.position = new Vector3(0, 0, 3);
        Add<Parallaxing>(camera).backgrounds = new[] { near.transform, far.transform };

        // The ground, with a gap from x = 10 to 12.5 to fall through; its top is at y = -2.
        Box(Make("Ground", 2, -2.5f, "Platform", GroundLayer), 16, 1, false);
        Box(Make("Ground2", 28.25f, -2.5f, "Platform", GroundLayer), 31.5f, 1, false);
        Box(Add<EnemyFly>(Enemy("Bee", 0, 3, "Bee01", horse)).gameObject, 0.8f, 0.8f, true);
        foreach (float x in new[] { -0.5f, 0.25f, 1f })
            Pickup<Coin>("Coin", x, "Coin");
        foreach (float x in new[] { 2f, 18.5f, 28.5f })
            Pickup<Horseshoe>("Horseshoe", x, "Horseshoe");
        Add<RespawnAmmo>(Make("AmmoRespawn", 3.5f, -1.5f)).objAmmo = Engine.MakePrefab(Pickup<StaticAmmo>("statichorseammo", 0, "StaticAmmo"));
        JumpPlatform jumpPlatform = Add<JumpPlatform>(Make("JumpPlatform", 8.5f, -1.85f));
        jumpPlatform.JumpMagnitude = 14;
        Box(jumpPlatform.gameObject, 1, 0.3f, true);
        Box(Add<DestroySpawnZone>(Make("SpawnZone", 14.5f, 0)).gameObject, 1, 8, true);
        foreach (float x in new[] { 16.5f, 17f, 17.5f, 18f })
            Pickup<StaticAmmo>("statichorseammo", x, "StaticAmmo");
        Enemy patrol = Add<Enemy>(Enemy("Turtle", 21.5f, -1.6f, "Turtle", horse));
        patrol.fltLeftLimit = 20;
        patrol.fltRightLimit = 23;
        patrol.gameObject.AddComponent<Animator>();
        Box(patrol.gameObject, 0.8f, 0.8f, true);
        Pickup<LiveBrick>("LiveBrick", 24.5f, "LiveBrick");
        Pickup<ShieldBrick>("ShieldBrick", 25.5f, "Shield");
        GameObject porcupine = Make("Porcupine", 27, -1.6f, "Porcupine", EnemyLayer);
        Add<DestroyPorcupine>(porcupine).objHorse = horse;
        Box(porcupine, 0.8f, 0.8f, true);

        MovingPlatform moving = Add<MovingPlatform>(Make("MovingPlatform", 31, 1.5f, "Platform", GroundLayer));
        moving.fltHorSpeed = 1;
        moving.fltLeftLimit = 29;
        moving.fltRightLimit = 33;
        moving.objHorseX = horse;
        Box(moving.gameObject, 2, 0.3f, false);
        Add<PathDefinition>(Make("Path", 31, 1.5f)).Points = new[] { Make("PathPoint1", 29, 1.5f).transform, Make("PathPoint2", 31, 1.5f).transform, Make("PathPoint3", 33, 1.5f).transform };
        PeakPost post = Add<PeakPost>(Make("PeakPost", 35, 3));
        post.fltLimitDown = 0.5f;
        post.fltLimitUp = 3;
        post.fltSpeedDown = 2;
        post.fltSpeedUp = 1;
        post.gameObject.AddComponent<AudioSource>();

        if (level != 8) return;
        GameObject boss = Enemy("Boss", 32, -1.25f, "Boss", horse);
        Boss bossScript = Add<Boss>(boss);
        bossScript.fltLeftLimit = 30;
        bossScript.fltRightLimit = 34;
        Add<DestroyBoss>(boss).objHorse = horse;
        Box(boss, 1.5f, 1.5f, true);
        Box(Add<RespawnMusic>(Make("RespawnMusic", 13.5f, 0)).gameObject, 0.5f, 8, false);
        CastleManager castle = Add<CastleManager>(Make("CastleManager", 0, 0));
        castle.AudioMusic1 = Sound(castle.gameObject, "AudioMusic1");
        castle.AudioMusic2 = Sound(castle.gameObject, "AudioMusic2");
    }

    /// <summary>An enemy on the enemy layer; only the boss and the porcupine lack EnemyDestroy.</summary>
    private static GameObject Enemy(string name, float x, float y, string tag, GameObject horse)
    {
        GameObject enemy = Make(name, x, y, tag, EnemyLayer);
        if (tag != "Boss") Add<EnemyDestroy>(enemy).objHorse = horse;
        return enemy;
    }

    private static GameObject Pickup<T>(string name, float x, string tag) where T : Component, new()
    {
        GameObject pickup = Make(name, x, -1.5f, tag);
        Add<T>(pickup);
        return Box(pickup, 0.5f, 0.5f, false);
    }

    private static AudioSource Sound(GameObject owner, string name)
    {
        GameObject sound = Make(name, owner.transform.position.x, owner.transform.position.y);
        sound.transform.parent = owner.transform;
        return sound.AddComponent<AudioSource>();
    }

    private static GameObject Make(string name, float x, float y, string tag = "Untagged", int layer = 0)
    {
        GameObject o = new GameObject(name) { tag = tag, layer = layer };
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    private static GameObject Box(GameObject o, float width, float height, bool trigger)
    {
        BoxCollider2D box = o.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return o;
    }

    /// <summary>Adds a script; each public GUIStyle field gets a style named after the field.</summary>
    private static T Add<T>(GameObject o) where T : Component, new()
    {
        T component = o.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
            if (field.FieldType == typeof(GUIStyle))
                field.SetValue(component, new GUIStyle { name = field.Name });
        return component;
    }
}
