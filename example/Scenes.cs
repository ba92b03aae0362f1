// The host's scene builders: each scene that the scripts load, as objects named the way the scripts
// look them up, with blank sprites and colliders sized for taps and contacts, and the clips' events.
using System;
using UnityEngine;

public static class Scenes
{
    static readonly string[] gameScenes = { "GameScene", "Level2Game", "Level3Game", "Level4Game", "Level5Game", "Level6Scene", "Level7Game", "Level8Game", "Level10Game" };

    static Scenes()
    {
        Animator.events["dam"] = Animator.events["dap"] = Animator.events["dap1"] = new[] { "CheckCollisionWithEnemy", "Ready" };
        Animator.events["skill0"] = new[] { "CreateSkill0", "Ready" };
        Animator.events["chet"] = new[] { "FinishScene" };
        Animator.events["no"] = Animator.events["H_Ung"] = Animator.events["BossXuatHien"] = Animator.events["burst"] = new[] { "Remove" };
    }

    public static void Build(string name)
    {
        if (name == "MenuScene") Menu();
        else if (name == "WinScene") Win();
        else if (Array.IndexOf(gameScenes, name) >= 0) Game();
        else Debug.Log("no scene named " + name + " in the build");
    }

    static void Menu()
    {
        MainCamera().AddComponent<MenuScene>();
        GameObject sound = Button("btnSound", 7f, 4f);
        MuteController mute = sound.AddComponent<MuteController>();
        mute.soundOn = Blank("soundOn");
        mute.soundOff = Blank("soundOff");
        Sprite spLock = Blank("lock"), spUnlock = Blank("unlock"), den = Blank("den"), vang = Blank("vang");
        int[] ids = { 1, 2, 3, 4, 5, 6, 7, 8, 10 };
        for (int i = 0; i < ids.Length; i++)
        {
            float x = -6f + 3f * (i % 5), y = i < 5 ? 2f : -2f;
            Component control = Button("Level" + ids[i], x, y).AddComponent(Script("Level" + ids[i] + "Control"));
            Set(control, spLock, "spLock");
            Set(control, spUnlock, "spUnlock", "spUnLock");
            for (int k = 1; k <= 3; k++)
            {
                GameObject star = Body("Star" + ids[i] + k, x - 0.8f + 0.4f * k, y - 1f, 0.3f, 0.3f, null);
                Start91Control s = (Start91Control)star.AddComponent(Script("Start" + ids[i] + k + "Control"));
                s.spDen = den;
                s.spVang = vang;
                Set(control, star, "start1" + k, "star1" + k);
            }
        }
    }

    static void Game()
    {
        GameObject camera = MainCamera();
        GameScene game = camera.AddComponent<GameScene>();
        game.settingSound = Button("settingSound", -7f, 50f);
        SettingSound sound = game.settingSound.AddComponent<SettingSound>();
        sound.soundOn = Blank("soundOn");
        sound.soundOff = Blank("soundOff");
        game.btnPause = Button("btnPause", -5f, 50f);
        PauseControl pause = game.btnPause.AddComponent<PauseControl>();
        pause.pause = Blank("pause");
        pause.resume = Blank("resume");
        game.dialog = Button("dialog", 0f, 50f);
        game.dialog.AddComponent<YesMenu>();
        game.dialog.SetActive(false);
        Button("btnResume", 2f, 50f).AddComponent<Resume>();
        GameObject text = Make("TextLevel", -7f, 52f);
        text.AddComponent<GUIText>();
        text.AddComponent<TextLevel>();
        GameObject bar = Body("BarHealth", -4f, 52f, 2f, 0.3f, null);
        Body("Health", -4f, 52f, 2f, 0.3f, null).AddComponent<Health>().barHeatlth = bar;
        string[] buttons = { "ButtonMoveLeft", "ButtonMoveRigh", "btnDam", "btnDa", "btnSkill", "btnNext", "btnMenu" };
        for (int i = 0; i < buttons.Length; i++)
        {
            Button(buttons[i], -6f + 2f * i, 54f);
        }
        Make("CheckMid", 0f, 0f);
        Make("Check1Left", -8f, 0f);
        Make("Check2Left", -8f, -10f);
        Make("Check3Left", -8f, -20f);
        Make("danhgioi2", 5.5f, 0f).AddComponent<EdgeCollider2D>().points = new[] { new Vector2(0f, -25f), new Vector2(0f, 5f) };

        GameObject hUng = Animated("HUng", "HUng");
        GameObject tieu = Prefab(Body("Tieu", 0f, 0f, 0.5f, 0.5f, false));
        tieu.AddComponent<Rigidbody2D>();
        tieu.AddComponent<Tieu>().hUng = hUng;
        GameObject chuong0 = Pickup("Chuong0", "Skill0");
        GameObject chuong2 = Pickup("Chuong2", "Skill2");
        CountEnemyController count = Make("CountEnemyController", 0f, 0f).AddComponent<CountEnemyController>();
        string[] enemies = { "Enemy1", "Enemy2Controller", "Enemy3Controller", "Enemy4Controller", "Enemy5" };
        count.listPhu = new GameObject[enemies.Length];
        for (int i = 0; i < enemies.Length; i++)
        {
            count.listPhu[i] = Enemy("Phu" + i, enemies[i], i % 2 == 0 ? chuong0 : chuong2, tieu, 100f);
        }
        count.boss = Enemy("Boss", "Boss", null, tieu, 200f);
        count.bossXuatHien = Animated("BossXuatHien", "BossXuatHienControll");

        GameObject player = Body("Player", 0f, 0f, 1f, 2f, false);
        player.AddComponent<Rigidbody2D>().mass = 15f;
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        PlayerController p = player.AddComponent<PlayerController>();
        p.healthValues = 200f;
        p.health = GameObject.Find("Health");
        p.btnSkill = GameObject.Find("btnSkill");
        p.hieu_ung_danh = Animated("Hieu_Ung_Danh", "Hieu_Ung_Danh");
        p.objSkill0 = Prefab(Body("Skill3", 0f, 0f, 0.5f, 0.5f, false));
        p.objSkill0.AddComponent<Rigidbody2D>();
        p.objSkill0.AddComponent<Animator>();
        p.objSkill0.AddComponent<Skill3>().hUng = hUng;
        p.chuThongBao = Prefab(Body("ChuThongBao", 0f, 0f, 3f, 1f, null));
        p.bangThongBao = Prefab(Body("BangThongBao", 0f, 0f, 1f, 1f, true));
        p.bangThongBao.tag = "chidan";
        p.victory = Prefab(Make("Victory", 0f, 0f));
        p.victory.AddComponent<AudioSource>();
        VictoryControl victory = p.victory.AddComponent<VictoryControl>();
        victory.btnNext = GameObject.Find("btnNext");
        victory.btnMenu = GameObject.Find("btnMenu");
        victory.clipClick = Clip("click");
        p.clipDam = Clip("dam");
        p.clipDa = Clip("da");
        p.clipDie = Clip("die");
        p.minX = -10f;
        p.maxX = 10f;
        p.minY = -25f;
        p.maxY = 5f;
    }

    static void Win()
    {
        MainCamera();
        GameObject shell = Prefab(Body("ThanPhao", 0f, 0f, 0.2f, 0.5f, null));
        ThanPhao thanPhao = shell.AddComponent<ThanPhao>();
        thanPhao.listPhaoHoa = new GameObject[4];
        for (int k = 0; k < 4; k++)
        {
            thanPhao.listPhaoHoa[k] = Animated("PhaoHoa" + (k + 1), "PhaoHoa" + (k + 1));
            thanPhao.listPhaoHoa[k].GetComponent<Animator>().entryState = "burst";
        }
        WinControl win = Make("WinControl", 0f, 0f).AddComponent<WinControl>();
        win.thanphao = shell;
        win.minX = -8f;
        win.maxX = 8f;
        win.minY = -5f;
        win.maxY = 5f;
    }

    static GameObject MainCamera()
    {
        GameObject camera = Make("Main Camera", 0f, 0f);
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>().clip = Clip("music");
        return camera;
    }

    static GameObject Enemy(string name, string script, GameObject chuong, GameObject tieu, float health)
    {
        GameObject enemy = Prefab(Body(name, 0f, 0f, 1f, 2f, false));
        enemy.tag = "enemy";
        Enemy1 e = (Enemy1)enemy.AddComponent(Script(script));
        e.chuong = chuong;
        e.tieu = tieu;
        e.health = health;
        return enemy;
    }

    static GameObject Pickup(string name, string script)
    {
        GameObject pickup = Prefab(Body(name, 0f, 0f, 1f, 1f, true));
        pickup.tag = "skill";
        pickup.AddComponent<Animator>();
        pickup.AddComponent(Script(script));
        return pickup;
    }

    /// <summary>A prefab with an Animator and the script that plays it.</summary>
    static GameObject Animated(string name, string script)
    {
        GameObject go = Prefab(Make(name, 0f, 0f));
        go.AddComponent<Animator>();
        go.AddComponent(Script(script));
        return go;
    }

    /// <summary>A tappable button with a click sound.</summary>
    static GameObject Button(string name, float x, float y)
    {
        GameObject button = Body(name, x, y, 1f, 1f, false);
        button.AddComponent<AudioSource>().clip = Clip("click");
        return button;
    }

    /// <summary>A blank sprite of this size; with a box collider of the same size unless isTrigger is null.</summary>
    static GameObject Body(string name, float x, float y, float width, float height, bool? isTrigger)
    {
        GameObject go = Make(name, x, y);
        go.AddComponent<SpriteRenderer>().sprite = new Sprite(name, width, height);
        if (isTrigger != null)
        {
            BoxCollider2D box = go.AddComponent<BoxCollider2D>();
            box.size = new Vector2(width, height);
            box.isTrigger = isTrigger.Value;
        }
        return go;
    }

    static GameObject Make(string name, float x, float y)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0f);
        return go;
    }

    static GameObject Prefab(GameObject go)
    {
        return Engine.MakePrefab(go);
    }

    static Sprite Blank(string name)
    {
        return new Sprite(name, 1f, 1f);
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip(name, 0.2f);
    }

    static Type Script(string name)
    {
        return typeof(MyStatic).Assembly.GetType(name);
    }

    /// <summary>Sets the first of these public fields that the script has.</summary>
    static void Set(Component script, object value, params string[] fields)
    {
        foreach (string field in fields)
        {
            System.Reflection.FieldInfo f = script.GetType().GetField(field);
            if (f != null)
            {
                f.SetValue(script, value);
                return;
            }
        }
    }
}
