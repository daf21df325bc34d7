// The start: the host's part. It builds scene "main" in code, as the editor would have wired it,
// loads it, then plays the game from commands on standard input.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // BuildMain is stored under the name "main". The next line loads that name, and
        // UIManager.Func_失败动画 loads it again to go back home.
        EngineLoop.scenes["main"] = BuildMain;
        SceneManager.LoadScene("main");

        string line;
        // Reads one command per line until input ends and ReadLine gives null. Each line is split
        // on single spaces into a command word, an optional object name and an optional third
        // word.
        while ((line = Console.ReadLine()) != null)
        {
            string[] a = line.Trim().Split(' ');
            if (a[0] == "wait")
            {
                // "wait 0.5" advances the game by half a second. The invariant culture keeps the
                // decimal point a dot whatever the machine's locale.
                EngineLoop.Run(float.Parse(a[1], CultureInfo.InvariantCulture));
                continue;
            }
            // A second word is looked up by name before the command runs. An unknown name prints
            // "<name>: not found" and skips the line. One-word commands such as touch and release
            // get no object.
            GameObject go = a.Length > 1 ? EngineLoop.Find(a[1]) : null;
            if (a.Length > 1 && go == null)
            {
                Console.WriteLine("{0}: not found", a[1]);
                continue;
            }
            switch (a[0])
            {
                case "touch":
                    // touch sets EngineLoop.touch and release clears it; the flag stays as set
                    // until the other command arrives.
                    EngineLoop.touch = true;
                    break;
                case "release":
                    EngineLoop.touch = false;
                    break;
                case "click":
                    // click needs a third word, the method name, which SendMessage calls on the
                    // object's behaviours.
                    go.SendMessage(a[2]);
                    break;
                case "open":
                    // open activates an object, such as one of the panels that BuildMain makes
                    // inactive.
                    go.SetActive(true);
                    break;
                case "show":
                    Text text = go.GetComponent<Text>();
                    // Prints whether the object is active in the hierarchy, so a child of an
                    // inactive parent reads inactive. When the object has a Text, its string is
                    // added in quotes, e.g. ContinuePanel: inactive "5" once its text holds 5.
                    Console.WriteLine("{0}: {1}{2}", a[1], go.activeInHierarchy ? "active" : "inactive", text != null ? " \"" + text.text + "\"" : "");
                    break;
            }
        }
        // Reached only after standard input has ended.
        EngineLoop.Quit();
    }

    /// <summary>
    /// Scene "main": the camera, the game objects and the UI, with prefab templates under an
    /// inactive holder and the panels that start hidden inactive.
    /// </summary>
    public static void BuildMain()
    {
        Camera camera = Make<Camera>("Main Camera", null);
        // An orthographic size of 6.4 makes the view 12.8 units tall, and the 9/16 aspect makes it
        // 7.2 wide. With the camera at x 0, y 0, its view edges are up 6.4, down -6.4, left -3.6
        // and right 3.6, which would put PlayerPoint at y -4.4 and EnemyManger at 6.4.
        camera.orthographicSize = 6.4f;
        camera.aspect = 9f / 16;
        // z -10 keeps the camera in front of objects placed at z 0.
        camera.transform.position = new Vector3(0, 0, -10);

        // The holder is inactive, so the GamePlayer template under it runs neither Awake nor
        // Update. PlayerPoint.CreatPlayer clones it through prefab_GamePlayer, and the clone is
        // made at the root and is active.
        Transform prefabs = Make("Prefabs", null, false).transform;
        GamePlayer prefabPlayer = Make<GamePlayer>("GamePlayer", prefabs);

        ResourceReference resources = Make<ResourceReference>("ResourceReference", null);
        resources.enSpTitle = new Sprite();
        resources.enSpBt = new Sprite();
        resources._金币的1倍领取 = new Sprite();
        resources._金币的3倍领取 = new Sprite();

        GameInit init = Make<GameInit>("GameInit", null);
        init.gameCamera = camera;
        // GameBorder, the pool, EnemyManger and PlayerPoint are made as children of GameInit's
        // object and set on its fields.
        init.gameBorder = Make<GameBorder>("GameBorder", init.transform);
        init.gameObjectPoolInit = Make<GameObjectPoolInit>("GameObjectPoolInit", init.transform);
        init.enemyPoint = Make<EnemyManger>("EnemyManger", init.transform);
        init.playerPoint = Make<PlayerPoint>("PlayerPoint", init.transform);
        init.prefab_GamePlayer = prefabPlayer;
        init.Bg = Make("Bg", init.transform).transform;
        // Both pass-checkpoint objects start inactive.
        init.leftPsPassCheckPoint = Make("leftPsPassCheckPoint", init.transform, false);
        init.rightPsPassCheckPoint = Make("rightPsPassCheckPoint", init.transform, false);

        // UI objects go under Canvas. Those made with false stay hidden until the game or an open
        // command activates them.
        Transform canvas = Make("Canvas", null).transform;
        UIManager ui = Make<UIManager>("UIManager", canvas);
        init.testPanel = Make<TestPanel>("TestPanel", canvas);
        ui.comic = Make("Comic", canvas, false);
        ui.clickPanel = Make("ClickPanel", canvas).transform;
        ui.Panel1 = Make("Panel1", canvas, false).transform;
        ui.Panel2 = Make("Panel2", canvas, false).transform;
        ui.Panel3 = Make("Panel3", canvas, false).transform;
        ui.testButton = Make("TestButton", canvas);
        ui.energyTipPanel = Make("EnergyTipPanel", canvas, false);
        // SayPanel stays hidden until its Func_遮罩显示 activates it.
        ui.sayPanel = Make<SayPanel>("SayPanel", canvas, false);
        ui.Button_GetCoin = Make<Button_GetCoin>("Button_GetCoin", canvas).transform;
        ui.playerPosUI = Make<RectTransform>("PlayerPosUI", canvas);
        ui.playerPosUI.anchoredPosition = new Vector2(0, -440);

        ContinuePanel continuePanel = Make<ContinuePanel>("ContinuePanel", canvas, false);
        // ContinuePanel.Play parses this Text's string as the whole number to count down from, so
        // the string must hold one before Play runs.
        continuePanel.text = continuePanel.gameObject.AddComponent<Text>();
        ui.ContinuePanel = continuePanel.transform;

        ui.guideMask = Make<GuideMask>("GuideMask", canvas, false);
        // The finger object gets a RectTransform first, then GuideFinger. Its zhuwuqi and fireBtn
        // are siblings under Canvas, not children of the finger.
        ui.guideFinger = Make<RectTransform>("GuideFinger", canvas, false).gameObject.AddComponent<GuideFinger>();
        ui.guideFinger.zhuwuqi = Make<RectTransform>("Zhuwuqi", canvas);
        ui.guideFinger.zhuwuqi.gameObject.AddComponent<Image>();
        ui.guideFinger.zhuwuqi.position = new Vector3(-1.5f, -5.5f, 0);
        ui.guideFinger.fireBtn = Make<RectTransform>("FireBtn", canvas);

        ui.gameScrollView_Address = Make<GameScrollView_Address>("GameScrollView_Address", canvas);
        ui.gameScrollView_Address.transform.position = new Vector3(0, -5, 0);
        // The scroll view is a child of its address. ui.gameScrollView and the address's field
        // both point to this one instance.
        GameScrollView scrollView = Make<GameScrollView>("GameScrollView", ui.gameScrollView_Address.transform);
        scrollView.lvlUpTip = Make<LvlUpTip>("LvlUpTip", scrollView.transform, false);
        scrollView.buttonMask = Make("ButtonMask", scrollView.transform);
        scrollView.trialPanel = Make("TrialPanel", scrollView.transform, false);
        // With a price of 100, GameScrollView masks the upgrade button while Coin is below 100 and
        // shows LvlUpTip from 100 up: Coin "99" masks the button, while "100" shows the tip.
        scrollView.upgradePrice = 100;
        ui.gameScrollView = scrollView;
        ui.gameScrollView_Address.gameScrollView = scrollView;

        ui.getCoinPanel_Address = Make<GetCoinPanel_Address>("GetCoinPanel_Address", canvas);
        Make("root", ui.getCoinPanel_Address.transform);
        ui.luckBar_Address = Make<LuckBar_Address>("LuckBar_Address", canvas);
        Make("root", ui.luckBar_Address.transform);
        ui.newWeaponUnLock_Address = Make<NewWeaponUnLock_Address>("NewWeaponUnLock_Address", canvas);
        ui.newWeaponUnLock_Address.image = ui.newWeaponUnLock_Address.gameObject.AddComponent<Image>();
        // Alpha 0 makes the unlock image transparent from the start.
        ui.newWeaponUnLock_Address.image.color = new Color(1, 1, 1, 0);
        ui.newWeaponUnLock_Address.enSp = new Sprite();

        LuckyPanel lucky = Make<LuckyPanel>("LuckyPanel", canvas, false);
        lucky.ator = lucky.gameObject.AddComponent<Animator>();
        lucky.root1 = Make("root1", lucky.transform).transform;
        lucky.root2 = Make("root2", lucky.transform).transform;
        lucky.root3 = Make("root3", lucky.transform).transform;
        lucky.Text1 = Make<Text>("Text1", Make("Slot1", lucky.transform).transform);
        // This moves Slot1, the Text's parent, not the Text itself; Slot2 likewise goes to y 90.
        lucky.Text1.transform.parent.localPosition = new Vector3(-20, -30, 0);
        lucky.Text2 = Make<Text>("Text2", Make("Slot2", lucky.transform).transform);
        lucky.Text2.transform.parent.localPosition = new Vector3(-20, 90, 0);
        lucky.titleImage = Make<Image>("Title", lucky.transform);
        lucky.btImage = Make<Image>("StartButton", lucky.transform);
        // startTransform is the start button image's own transform.
        lucky.startTransform = lucky.btImage.transform;
        lucky.coinStartPos = Make("CoinStartPos", lucky.transform).transform;
        lucky.AddressCoin = Make("AddressCoin", lucky.transform).transform;
        lucky.AddressCoin.localPosition = new Vector3(-250, 560, 0);
        ui.luckyPanel = lucky;

        Get3or1Panel get3or1 = Make<Get3or1Panel>("Get3or1Panel", canvas, false);
        get3or1.text = get3or1.gameObject.AddComponent<Text>();
        get3or1.image = Make<Image>("Get3or1Title", get3or1.transform);
        get3or1.get1 = Make<Image>("Get1", get3or1.transform);
        get3or1.get3 = Make<Image>("Get3", get3or1.transform);
        // bt1 and bt3 are the transforms of the Get1 and Get3 images.
        get3or1.bt1 = get3or1.get1.transform;
        get3or1.bt3 = get3or1.get3.transform;
        get3or1.enSp = new Sprite();

        GreenBoxMask greenBox = Make<GreenBoxMask>("GreenBoxMask", canvas, false);
        greenBox.mask = greenBox.gameObject.AddComponent<Image>();
        greenBox.mask.color = new Color(0, 0, 0, 0);
        greenBox.enContinue = Make("EnContinue", greenBox.transform, false);
        greenBox.cnContinue = Make("CnContinue", greenBox.transform, false);
        // The green box is a Canvas child, not a child of GreenBoxMask, so hiding the mask leaves
        // the box as it is.
        greenBox.box = Make("GreenBox", canvas);

        NorewardTip noreward = Make<NorewardTip>("NorewardTip", canvas, false);
        noreward.image = noreward.gameObject.AddComponent<Image>();
    }

    /// <summary>
    /// Parents the object first, then sets its own active flag; a null parent keeps it at the root.
    /// </summary>
    private static GameObject Make(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Makes the object as the method above does and returns the new component of type T on it.
    /// </summary>
    private static T Make<T>(string name, Transform parent, bool active = true) where T : Component, new()
    {
        return Make(name, parent, active).AddComponent<T>();
    }
}
