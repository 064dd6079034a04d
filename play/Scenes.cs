// The scenes, as the engine would load them: one builder a scene, making the objects that the
// scripts look up (names, tags and array indices matter), and the prefabs that they spawn. Art
// can't be had here: each texture is a blank placeholder named after the field that it is set in.
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Register must run first: it records one builder per scene name with Host.Scene and fills the
/// static prefab fields. The Level builder reads those fields later, so a level built before
/// Register would hand null prefabs to its buttons and spawner.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These are created once in Register and given to every level's fire buttons. The knife and
    /// the stinger both carry the Knife tag, so a tag search finds either one.
    /// </summary>
    static GameObject bullet, knife, stinger, flash;

    /// <summary>
    /// This array is handed whole to each level's EnemySpawn. Its order matters, because the tests
    /// pick enemies by index: 0 is the standing zombie, 1 the crawling zombie and 2 the standing
    /// mummy.
    /// </summary>
    static GameObject[] enemies;

    public static void Register()
    {
        // The splash scene holds only a camera, whose SplashScreen names MainMenu as the next
        // level.
        Host.Scene("Splash", () => MainCamera("MainMenu"));
        Host.Scene("MainMenu", MainMenu);
        // All four levels share one builder, so they are laid out alike and differ only in name.
        foreach (var level in new[] { "Tunnel", "Park", "Office", "Stadium" })
            Host.Scene(level, Level);
        // The prefab for the menu's Blockyman key is named BlockMans, and the tests expect
        // choosing Blockyman to spawn BlockMans(Clone).
        foreach (var character in new[] { "Man", "Female", "BlockMans" })
            Player(character);
        bullet = Projectile("ProjectileB", "Bullet");
        knife = Projectile("ProjectileK", "Knife");
        // ProjectileT is tagged Knife like ProjectileK, so the throw tests count stingers among
        // the knives.
        stinger = Projectile("ProjectileT", "Knife");
        flash = Host.Prefab("MuzzleFlash");
        enemies = new[]
        {
            Enemy<ZombieStand>("ZombieStand"), Enemy<ZombieCrawl>("ZombieCrawl"), Enemy<MummyStand>("MummyStand"),
            Enemy<MummyCrawl>("MummyCrawl"), Enemy<SkeletonStand>("SkeletonStand"), Enemy<SkeletonCrawl>("SkeletonCrawl"),
        };
        // Each ragdoll prefab gets a RagdollRemove. The crawler test expects the ZCrawl ragdoll to
        // be gone between 4.5 and 5.1 seconds after the kill.
        foreach (var ragdoll in new[] { "ZStand", "ZCrawl", "MStand", "MCrawl", "SStand", "SCrawl" })
            Host.Prefab(ragdoll).AddComponent<RagdollRemove>();
    }

    /// <summary>Fills each Texture2D field that is still empty with a placeholder named after the field.</summary>
    static T Art<T>(T behaviour)
    {
        // Fields are read from typeof(T), so public Texture2D fields that only a more derived
        // runtime type adds are left alone. The placeholder's name is what the shop tests compare,
        // for example "debbought" on DesertEaglePanel after a purchase.
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (field.FieldType == typeof(Texture2D) && field.GetValue(behaviour) == null)
                field.SetValue(behaviour, new Texture2D(512, 256) { name = field.Name });
        return behaviour;
    }

    /// <summary>
    /// turn is a yaw in degrees about y. A turn of 180 points the object from +z to -z, which is
    /// how the enemy points face the player at the origin.
    /// </summary>
    static GameObject Thing(string name, float x, float y, float z, float turn = 0)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        o.transform.rotation = Quaternion.Euler(0, turn, 0);
        return o;
    }

    /// <summary>A GUITexture at the screen's centre, placed from there by the script's own inset, showing its normal art.</summary>
    static GameObject Gui(string name, out GUITexture texture, float x = 0.5f, float y = 0.5f)
    {
        // For a GUITexture the engine reads the transform's x and y as viewport fractions, so the
        // default 0.5, 0.5 is the screen centre.
        var o = Thing(name, x, y, 0);
        texture = o.AddComponent<GUITexture>();
        // This object-named texture stays only when the script has no oldd field.
        texture.texture = new Texture2D { name = name };
        return o;
    }

    static T Gui<T>(string name, float x = 0.5f, float y = 0.5f) where T : MonoBehaviour, new()
    {
        var o = Gui(name, out var texture, x, y);
        var script = Art(o.AddComponent<T>());
        // oldd is found by reflection and may be absent. When it is present, Art has already
        // filled it, so the shown texture is named "oldd" unless the script set one of its own.
        if (typeof(T).GetField("oldd")?.GetValue(script) is Texture2D normal)
            texture.texture = normal;
        return script;
    }

    static T Text<T>(string name) where T : MonoBehaviour, new()
    {
        // The GUIText goes on before the script, so it is already on the object when the script
        // component is added.
        var o = Thing(name, 0.5f, 0.5f, 0);
        o.AddComponent<GUIText>();
        return o.AddComponent<T>();
    }

    static GameObject MainCamera(string next)
    {
        // The camera starts at the same place as CamPoint#1 in a level, so the first camera tap
        // moves on to CamPoint#2.
        var camera = Thing("Main Camera", 0, 4, -6);
        // Camera.main finds the camera by this tag, and the tests use it to follow the camera.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        var splash = Art(camera.AddComponent<SplashScreen>());
        splash.levelToLoad = next;
        return camera;
    }

    static void Player(string name)
    {
        // The Player tag is what the death test counts to see the player gone. The Animation is
        // where the switch test reads the clips played.
        var player = Host.Prefab(name);
        player.tag = "Player";
        player.AddComponent<Animation>();
        player.AddComponent<PlayerScript>();
        player.AddComponent<SphereCollider>();
    }

    static GameObject Projectile(string name, string tag)
    {
        var projectile = Host.Prefab(name);
        projectile.tag = tag;
        projectile.AddComponent<Rigidbody>();
        projectile.AddComponent<SphereCollider>().radius = 0.25f;
        return projectile;
    }

    /// <summary>Large enough a collider that bullets and knives fired down the line hit it.</summary>
    static GameObject Enemy<T>(string name) where T : MonoBehaviour, new()
    {
        var enemy = Host.Prefab(name);
        enemy.AddComponent<Animation>();
        enemy.AddComponent<SphereCollider>().radius = 1.5f;
        // Each enemy type T must declare a public field named walker, or GetField gives null and
        // Register throws. The field is given the enemy's own object.
        typeof(T).GetField("walker").SetValue(enemy.AddComponent<T>(), enemy);
        return enemy;
    }

    static void MainMenu()
    {
        // Here the SplashScreen's next level is MainMenu itself.
        MainCamera("MainMenu");
        Text<MoneyControl>("MoneyControl");
        Gui<CurrentFinance>("CurrentFinance");
        // Off screen until ButtonHS mirrors it into view.
        Gui("Highscores", out var scores).transform.position = new Vector3(0.5f, -0.5f, 1);
        // Screen.width / -10 and the similar terms are integer divisions that truncate. At 1280 by
        // 720 the inset is (-128, -60, 512, 240); at 480 by 320 it is (-48, -26, 192, 106).
        scores.pixelInset = new Rect(Screen.width / -10, Screen.height / -12, Screen.width / 2.5f, Screen.height / 3);
        // The alerts start before the shop's buttons, which hide them once they have found them.
        Gui<AlreadyBoughtAlert>("MessageAlert[AlreadyBought]");
        Gui<ConfirmPurchaseAlert>("MessageAlert[ConfirmPurchase]");
        // Up and right of the alerts' centre, clear of the confirmation box beneath.
        Gui<ConfirmAlertClose>("MessageAlert[ConfirmClose]", 0.55f, 0.55f);
        Gui<NotEnoughMoneyAlert>("MessageAlert[NotEnoughSilver]");
        Gui<GoBuyFirstAlert>("MessageAlert[GoBuyFirst]");
        Gui<NothingSelectedAlert>("MessageAlert[NothingSelected]");
        Gui<DemoAv>("MessageAlert[Demo]");
        // MainGUIControl gets its four groups as arrays of objects: the menu buttons, the
        // character row, the map row and the shop.
        var control = Thing("MainGUIControl", 0, 0, 0).AddComponent<MainGUIControl>();
        control.guis = new MonoBehaviour[]
        {
            Gui<ButtonStart>("ButtonStart"), Gui<ButtonShop>("ButtonShop"), Gui<ButtonTutorial>("ButtonTutorial"),
            Gui<ButtonHS>("ButtonHS"), Gui<ButtonAchieve>("ButtonAchieve"), Gui<ButtonExit>("ButtonExit"), Gui<ButtonBack>("ButtonBack"),
        }.Select(b => b.gameObject).ToArray();
        var title = Gui("CharacterSelectTitle", out var heading);
        // At 1280 by 720 this inset is (-128, 240, 256, 72), which places the title above the
        // centre.
        heading.pixelInset = new Rect(Screen.width / -10, Screen.height / 3, Screen.width / 5, Screen.height / 10);
        // The title comes last, after the three characters, which sit at viewport x 0.2, 0.5 and
        // 0.8.
        control.charcgui = new[] { Character("Man", 0.2f), Character("Female", 0.5f), Character("Blockyman", 0.8f), title };
        control.mapgui = new MonoBehaviour[]
        {
            Gui<MapSelectTitle>("MapSelectTitle"), Gui<TunnelMapSelection>("TunnelMapSelection"), Gui<ParkMapSelection>("ParkMapSelection"),
            Gui<OfficeMapSelection>("OfficeMapSelection"), Gui<StadiumMapSelection>("StadiumMapSelection"),
        }.Select(b => b.gameObject).ToArray();
        // Each weapon panel sits just before the preview model that MainGUIControl shows for it.
        var shop = new GameObject[36];
        // All 36 slots are filled: singles at 0, 1, 6 to 10 and 31, plus fourteen
        // panel-and-preview pairs. An index off by one would overwrite a neighbour and leave a
        // null behind.
        shop[0] = Gui<ShopTitle>("ShopTitle").gameObject;
        shop[1] = Gui<PanelViewer>("PanelViewer").gameObject;
        Panel<DesertEaglePanel>(shop, 2);
        Panel<GoldDesertEaglePanel>(shop, 4);
        shop[6] = Gui<TapSelected>("TapSelected").gameObject;
        shop[7] = Gui<ButtonBuy>("ButtonBuy").gameObject;
        shop[8] = Gui<ButtonEquip>("ButtonEquip").gameObject;
        shop[9] = Gui<ButtonView>("ButtonView").gameObject;
        shop[10] = Gui<ButtonLeaveShop>("ButtonLeaveShop").gameObject;
        Panel<ThrowingKnifePanel>(shop, 11);
        Panel<BerettaPanel>(shop, 13);
        Panel<RedBerettaPanel>(shop, 15);
        Panel<ColtPanel>(shop, 17);
        Panel<GoldColtPanel>(shop, 19);
        Panel<ShurikenPanel>(shop, 21);
        Panel<StingerPanel>(shop, 23);
        Panel<RainBowSkullPanel>(shop, 25);
        Panel<RevolverPanel>(shop, 27);
        Panel<BldyGoldRevolverPanel>(shop, 29);
        // CurrentSilver is a text, not a panel, and it sits between the BldyGoldRevolver and
        // Unknown pairs.
        shop[31] = Text<CurrentSilver>("CurrentSilver").gameObject;
        Panel<UnknownPanel>(shop, 32);
        Panel<EvilWingPanel>(shop, 34);
        control.shopgui = shop;
    }

    static GameObject Character(string key, float x)
    {
        // The key goes both into the object's name and into the character field. MenuTests expect
        // tapping the button to save that key alone.
        var button = Gui<ButtonCharacter>("Character[" + key + "]", x);
        button.character = key;
        return button.gameObject;
    }

    static void Panel<T>(GameObject[] shop, int index) where T : MonoBehaviour, new()
    {
        shop[index] = Gui<T>(typeof(T).Name).gameObject;
        // The preview is named from the type with "Panel" removed, so GoldColtPanel gives
        // PreviewGoldColt. It sits at z 2 and has no components.
        shop[index + 1] = Thing("Preview" + typeof(T).Name.Replace("Panel", ""), 0, 0, 2);
    }

    static void Level()
    {
        // The level camera starts where CamPoint#1 stands.
        var camera = MainCamera("MainMenu");
        // Each tuple holds x, y, z and a yaw. The side points at x ±6 turn 60 degrees back toward
        // the middle, and the names count from 1, so the points run from CamPoint#1 to CamPoint#4.
        var points = new[] { (0f, 4f, -6f, 0f), (6f, 4f, -2f, -60f), (-6f, 4f, -2f, 60f), (0f, 9f, -3f, 0f) };
        for (int i = 0; i < points.Length; i++)
            Thing("CamPoint#" + (i + 1), points[i].Item1, points[i].Item2, points[i].Item3, points[i].Item4);
        // This is where the death test expects the camera one frame after the player is killed.
        Thing("KilledPoint#1", 0, 12, -12);
        // The player stands at a height that every enemy's attack reaches, facing down the line.
        Thing("LoadInPlayer", 0, 2, 0).AddComponent<LoadInPlayer>();
        var lshoot = Gui<LShootButton>("LShootButtons");
        var rshoot = Gui<RShootButton>("RShootButtons");
        var lthrow = Gui<LThrowButton>("LThrowButtons");
        var rthrow = Gui<RThrowButton>("RThrowButtons");
        var controls = new MonoBehaviour[]
        {
            Gui<CameraButtons>("CameraButtons"), Gui<GunSwitchButtons>("GunSwitchButtons"), Gui<KnifeSwitchButtons>("KnifeSwitchButtons"),
            lshoot, rshoot, lthrow, rthrow, Gui<ReloadButton>("ReloadButtons"),
        };
        // The pause button's lists are filled further down, once the resume, return, frame and
        // text objects exist.
        var pause = Gui<PauseButton>("PauseButtons");
        (lshoot.proj, lshoot.muzzelflash, rshoot.proj, rshoot.muzzelflash) = (bullet.transform, flash, bullet.transform, flash);
        (lthrow.proj1, lthrow.proj2, rthrow.proj1, rthrow.proj2) = (knife.transform, stinger.transform, knife.transform, stinger.transform);
        // The spawn and knife points share places, 0.5 to either side of the player and one unit
        // ahead. The two Gun objects sit half a unit ahead; the switch test counts two Gun tags in
        // gun mode and none in knife mode.
        Thing("SpawnPoint#1", 0.5f, 2, 1);
        Thing("SpawnPoint#2", -0.5f, 2, 1);
        Thing("KnifePoint#1", 0.5f, 2, 1);
        Thing("KnifePoint#2", -0.5f, 2, 1);
        Thing("Gun#1", 0.5f, 2, 0.5f).tag = "Gun";
        Thing("Gun#2", -0.5f, 2, 0.5f).tag = "Gun";
        // MoneyControl is the same text script as in the menu.
        var texts = new MonoBehaviour[] { Text<AmmoAmount>("AmmoAmount"), Text<Scorer>("Scorer"), Text<MoneyControl>("MoneyControl") };
        var frame = Gui<AmmoSize>("AmmoSize");
        Gui<BloodOverlay>("BloodOverlay");
        var resume = Gui<ResumeScript>("ResumeScript");
        var back = Gui<ReturnMenuControl>("ReturnMenuControl");
        back.cam = camera;
        // guiTexture and guiText are the engine's shortcuts to those components on each script's
        // object. Resume and return form the pause menu, while the controls, the AmmoSize frame
        // and the three texts are what pausing hides.
        pause.thegui = new[] { resume.guiTexture, back.guiTexture };
        pause.guicontrol = controls.Append(frame).Select(c => c.guiTexture).ToArray();
        pause.guitextcontrol = texts.Select(t => t.guiText).ToArray();
        var spawn = Thing("EnemySpawn", 0, 0, 0).AddComponent<EnemySpawn>();
        // Every level's spawner gets the same six prefabs.
        spawn.enemies = enemies;
        // Down the line of fire, facing the player.
        spawn.spawning = new[] { Thing("EnemyPoint#1", 0, 2, 16, 180).transform, Thing("EnemyPoint#2", 0, 2, 20, 180).transform };
        // The sprite stands at z 25, past both enemy points at 16 and 20. Its AnimateTexture steps
        // the texture offset, as the sprite test checks.
        var sprite = Thing("AnimatedSprite", 0, 1, 25);
        sprite.AddComponent<Renderer>();
        sprite.AddComponent<AnimateTexture>();
    }
}
