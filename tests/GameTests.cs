using System;
using System.Linq;
using DD;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads scene "main" as example/ builds it, on a fresh save, and plays it frame by frame.
/// </summary>
public class GameTests
{
    private static GamePref Pref { get { return GamePref.sInstance; } }

    public GameTests()
    {
        // xUnit builds a new GameTests for each test, so this runs first every time; Reset
        // destroys every object, even those kept by DontDestroyOnLoad, and puts Time.timeScale
        // back to 1.
        EngineLoop.Reset();
        // Clears every saved value and rewrites PlayerPrefs.txt, so nothing an earlier test saved
        // carries over.
        PlayerPrefs.DeleteAll();
        GamePref.isGuide = GamePref.wudi = GamePref.isGreenBox = false;
        DDAd.sInstance.rewardReady = false;
        EngineLoop.scenes["main"] = Program.BuildMain;
    }

    private static void Run(float seconds)
    {
        EngineLoop.Run(seconds);
    }

    private static void RunUntil(Func<bool> done)
    {
        // done is checked before each frame, so nothing runs if it already holds; after 1800
        // frames, 30 s at 60 frames a second, the test fails.
        for (int frame = 0; !done(); frame++)
        {
            Assert.True(frame < 60 * 30, "timed out");
            EngineLoop.Run(1f / 60);
        }
    }

    private static GameObject Find(string name)
    {
        return EngineLoop.Find(name);
    }

    private static void Click(string name, string method)
    {
        Find(name).SendMessage(method);
    }

    private static void Load(int level)
    {
        // Marking the opening done skips the comic the first test sees on a blank save. Between
        // frames LoadScene builds the scene and runs Awake before returning, while Start waits for
        // the next Run.
        Pref.CheckpointLevel = level;
        Pref.finishStartAnimation = true;
        SceneManager.LoadScene("main");
    }

    private static void StartLevel(int level)
    {
        Load(level);
        Run(1.1f);
        Click("GameInit", "Func_点击开始游戏");
    }

    [Fact]
    public void Scene_start_plays_the_comic_once_and_builds_the_pool_once()
    {
        // Loaded without Load, so finishStartAnimation keeps its default and the comic is
        // expected: shown after 6 frames, gone with the flag set after 240 more.
        SceneManager.LoadScene("main");
        Run(0.1f);
        Assert.True(Find("Comic").activeSelf);
        Assert.False(Pref.finishStartAnimation);
        Run(4);
        Assert.False(Find("Comic").activeSelf);
        Assert.True(Pref.finishStartAnimation);
        Assert.NotNull(GameInit.Instance.player);

        // A reload must keep the same pool object and still give a player; the load runs at once,
        // so the checks can follow it directly.
        var pool = GameInit.Instance.pool;
        SceneManager.LoadScene("main");
        Assert.Same(pool, GameInit.Instance.pool);
        Assert.NotNull(GameInit.Instance.player);
    }

    [Fact]
    public void Start_costs_five_energy_unless_short_or_a_panel_is_open()
    {
        Load(1);
        Run(1.1f);
        // 4 is one short of the five a start costs, so the press shows the tip panel and the state
        // stays Empty.
        Pref.Energy = 4;
        Click("GameInit", "Func_点击开始游戏");
        Assert.True(Find("EnergyTipPanel").activeSelf);
        Assert.Equal(GameStates.Empty, GameInit.Instance.curState);

        Pref.Energy = 30;
        Find("Panel1").SetActive(true);
        Click("GameInit", "Func_点击开始游戏");
        Assert.False(Find("Panel1").activeSelf);
        Assert.Equal(30, Pref.Energy);

        // The third press pays: 30 becomes 25, the game begins and level 1 holds three enemies.
        Click("GameInit", "Func_点击开始游戏");
        Assert.Equal(25, Pref.Energy);
        Assert.Equal(GameStates.Game, GameInit.Instance.curState);
        Assert.Equal(3, EnemyManger.Instance.list.Count);
    }

    [Fact]
    public void Clearing_a_level_refunds_energy_advances_and_opens_the_lucky_panel()
    {
        StartLevel(1);
        EngineLoop.touch = true;
        RunUntil(() => EnemyManger.Instance.list.Count == 0);
        Run(0.05f);
        Assert.Equal(30, Pref.Energy);
        Assert.Equal("36", Pref.GamingCoin);
        // Windows after the last kill: the level is still 1 at 1.95 s and 2 at 2.05 s; the lucky
        // panel is closed at 3.45 s and open at 3.55 s.
        Run(1.9f);
        Assert.Equal(1, Pref.CheckpointLevel);
        Run(0.1f);
        Assert.Equal(2, Pref.CheckpointLevel);
        Run(1.4f);
        Assert.False(Find("LuckyPanel").activeSelf);
        Run(0.1f);
        Assert.True(Find("LuckyPanel").activeSelf);

        StartLevel(200);
        EnemyManger.Instance.list.ToList().ForEach(e => e.Hit(1000));
        Run(3);
        Assert.True(Find("SayPanel").activeSelf);
        Assert.True(GamePref.isGuide);
        Assert.Equal(200, Pref.CheckpointLevel);
        Assert.False(Find("LuckyPanel").activeSelf);
    }

    [Fact]
    public void Viruses_reaching_the_plane_count_down_and_fail_the_level()
    {
        StartLevel(1);
        RunUntil(() => Find("ContinuePanel").activeSelf);
        // The countdown starts at 3 and drops one a second; two seconds later a new GameInit shows
        // the scene reloaded, level still 1.
        Assert.Equal("3", Find("ContinuePanel").GetComponent<Text>().text);
        Run(1);
        Assert.Equal("2", Find("ContinuePanel").GetComponent<Text>().text);
        var init = GameInit.Instance;
        Run(2);
        Assert.NotSame(init, GameInit.Instance);
        Assert.Equal(1, Pref.CheckpointLevel);

        StartLevel(1);
        // With _复活次数 at 2 the continue panel must never show, and the count reads 0 once the scene
        // reloads.
        GameInit.Instance._复活次数 = 2;
        init = GameInit.Instance;
        RunUntil(() =>
        {
            Assert.False(Find("ContinuePanel").activeSelf);
            return init != GameInit.Instance;
        });
        Assert.Equal(0, init._复活次数);

        StartLevel(1);
        GamePref.wudi = true;
        Run(13);
        Assert.Equal(GameStates.Game, GameInit.Instance.curState);
        Assert.False(Find("ContinuePanel").activeSelf);
    }

    [Fact]
    public void Lucky_draw_pays_the_run_coins_times_the_centred_multiplier()
    {
        Pref.GamingCoin = "36";
        Pref.Luckybar = 3;
        Load(2);
        Run(0.1f);
        UIManager.Instance.Func_胜利动画();
        var lucky = UIManager.Instance.luckyPanel;
        Transform slot1 = lucky.Text1.transform.parent;
        var init = GameInit.Instance;
        // The first press starts the draw and the second, 0.2 s later, stops it; 0.6 s on,
        // startTransform is back at scale 1.
        Click("LuckyPanel", "Func_点击抽奖");
        Run(0.2f);
        Click("LuckyPanel", "Func_点击抽奖");
        Run(0.6f);
        Assert.Equal(1, lucky.startTransform.localScale.x);
        RunUntil(() => init != GameInit.Instance);

        // Text1 counts as centred when its parent sits at y -30, otherwise Text2; its first
        // character is dropped before parsing, so a 7 there turns 36 run coins into 252 coins.
        Text centre = slot1.localPosition.y == -30 ? lucky.Text1 : lucky.Text2;
        int multiplier = int.Parse(centre.text.Substring(1));
        Assert.InRange(multiplier, 4, 10);
        Assert.Equal((36 * multiplier).ToString(), Pref.Coin);
        Assert.Equal("0", Pref.GamingCoin);
        Assert.Equal(0, Pref.Luckybar);
    }

    [Fact]
    public void Coin_pool_pays_once_at_1x_or_3x_after_a_rewarded_ad()
    {
        Pref.CoinPool = "1500";
        Load(2);
        Find("Get3or1Panel").SetActive(true);
        Run(0.5f);
        Text label = Find("Get3or1Panel").GetComponent<Text>();
        Assert.Equal("1.5K", label.text);
        Click("Get3or1Panel", "Func_点击1倍");
        Assert.Equal("1500", Pref.Coin);
        Assert.Equal("0", label.text);
        Assert.False(Find("Get3or1Panel").activeSelf);
        Assert.True(Find("LvlUpTip").activeSelf);
        Run(1);
        Assert.Equal("2", Pref.CoinPool);

        Find("Get3or1Panel").SetActive(true);
        Click("Get3or1Panel", "Func_点击3倍");
        Assert.False(Find("Get3or1Panel").activeSelf);
        Assert.Equal("1500", Pref.Coin);

        // With an ad ready, 3x pays three times the pool of 2: 1500 + 6 = 1506, and the pool
        // empties.
        DDAd.sInstance.rewardReady = true;
        Find("Get3or1Panel").SetActive(true);
        Click("Get3or1Panel", "Func_点击3倍");
        Assert.Equal("1506", Pref.Coin);
        Assert.Equal("0", Pref.CoinPool);
        // Conversion truncates rather than rounds: 999.9 gives 999 and 2345678 gives 2.34M, not
        // 2.35M.
        Assert.Equal("999", GameUpdateCenter.Func_单位转换(999.9));
        Assert.Equal("2.34M", GameUpdateCenter.Func_单位转换(2345678));
    }

    [Fact]
    public void Buff_choices_grow_with_the_level()
    {
        Load(1);
        // Distinct buffs for levels 0 to 9: levels 0 and 9 offer 8, levels 1 to 4 only 1, levels 5
        // to 8 offer 5 up to 8. The scene built by Load already holds GameInit, so no frame has to
        // run.
        int[] expected = { 8, 1, 1, 1, 1, 5, 6, 7, 8, 8 };
        for (int lvl = 0; lvl < expected.Length; lvl++)
        {
            Pref.CheckpointLevel = lvl;
            GameInit.Instance.Func_根据关卡等级设置buffList();
            Assert.Equal(expected[lvl], GameInit.Instance.buffList.Distinct().Count());
        }
    }

    [Fact]
    public void Music_toggle_switches_tracks_only_while_music_is_on()
    {
        Load(1);
        Run(0.1f);
        Assert.Equal("bg1", DDPool.music);
        Click("GameInit", "Func_切换背景声音");
        Assert.Equal("bg2", DDPool.music);
        Click("GameInit", "Func_切换背景声音");
        Assert.Equal("bg1", DDPool.music);

        Pref.Music = false;
        Load(1);
        Run(0.1f);
        Click("GameInit", "Func_切换背景声音");
        Assert.Null(DDPool.music);
        Assert.Equal(1, Pref.BgMusicIndex);
    }

    [Fact]
    public void Energy_comes_back_one_a_minute_since_the_quit_stamp()
    {
        Load(1);
        Run(0.1f);
        EngineLoop.Quit();
        DateTime stamp = DateTime.ParseExact(Pref.RecordDate_energy, "yyyy-MM-dd HH:mm:ss", null);
        Assert.InRange((DateTime.Now - stamp).TotalSeconds, 0, 2);

        Pref.Energy = 20;
        Pref.RecordDate_energy = DateTime.Now.AddMinutes(-7.5).ToString("yyyy-MM-dd HH:mm:ss");
        // One energy per whole minute since the stamp: 20 + 7 = 27 for 7.5 minutes, while 40
        // minutes must stop at 30 rather than reach 60.
        Assert.Equal(27, new GamePref().Energy);
        Pref.RecordDate_energy = DateTime.Now.AddMinutes(-40).ToString("yyyy-MM-dd HH:mm:ss");
        Assert.Equal(30, new GamePref().Energy);
    }

    [Fact]
    public void New_weapon_banner_unlocks_S1_once_at_level_6()
    {
        Load(5);
        Run(1);
        Assert.False(Pref.UnlockS1);

        Load(6);
        Run(1);
        Image banner = UIManager.Instance.newWeaponUnLock_Address.image;
        Assert.True(Pref.UnlockS1);
        Assert.True(banner.color.a > 0);

        Load(6);
        Run(1);
        Assert.Equal(0, UIManager.Instance.newWeaponUnLock_Address.image.color.a);
    }

    [Fact]
    public void Green_box_continue_restores_time_and_label_follows_language()
    {
        Load(1);
        GreenBoxMask mask = Find("GreenBoxMask").GetComponent<GreenBoxMask>();
        foreach (bool cn in new[] { false, true })
        {
            GamePref.Cn = cn;
            mask.Func_淡入遮罩();
            Assert.Equal(cn, mask.cnContinue.activeSelf);
            Assert.Equal(!cn, mask.enContinue.activeSelf);
        }
        // Time scale 0 makes Time.deltaTime 0 and holds the loop's clock, so the mask reaching
        // alpha 0.5 in 18 frames shows its fade does not run on scaled time.
        Time.timeScale = 0;
        GamePref.isGuide = GamePref.isGreenBox = true;
        Run(0.3f);
        Assert.Equal(0.5f, mask.mask.color.a, 3);

        Click("GreenBoxMask", "Func_点击继续");
        Assert.Equal(1, Time.timeScale);
        Assert.False(GamePref.isGuide || GamePref.isGreenBox);
        Assert.False(mask.box.activeSelf);
        Assert.True(Pref.finishEjectGreenBox);
    }

    [Fact]
    public void Level_2_guide_shows_mask_and_finger_and_its_tap_makes_the_plane_safe()
    {
        Load(2);
        Run(2.1f);
        Assert.True(GamePref.isGuide);
        Assert.False(Find("ClickPanel").activeSelf);
        Assert.True(Find("GuideMask").activeSelf);
        Assert.True(Find("GuideFinger").activeSelf);
        Assert.False(GamePref.wudi);

        // The guided start press makes wudi true and begins the game; over the next 0.5 s the
        // finger must move right.
        Click("GameInit", "Func_点击开始游戏");
        Assert.True(GamePref.wudi);
        Assert.Equal(GameStates.Game, GameInit.Instance.curState);
        RectTransform finger = (RectTransform)Find("GuideFinger").transform;
        float x = finger.anchoredPosition.x;
        Run(0.5f);
        Assert.True(finger.anchoredPosition.x > x);
    }
}
