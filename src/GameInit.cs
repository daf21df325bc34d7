/*
 * Runs one level of the shooter from scene start to a win or a loss, and everything reaches it
 * through the static Instance set in Awake. Awake runs Init, which positions the border and spawn
 * points, builds the object pool, spawns the player and may roll a max-level sub-weapon trial.
 * Start then runs the intro coroutine, which sets up sound, the title animation and any guide for
 * the saved level. Func_点击开始游戏 spends 5 energy and switches curState to Game. From then on, Update
 * checks each frame for an empty enemy list, which adds 5 energy and leads to Func_过关成功. Setting
 * M_游戏失败 during Game opens the continue panel while _复活次数 is below 2, and otherwise starts the
 * failure animation.
 */
using UnityEngine;
using System.Collections;

using DD;
using PathologicalGames;
using System.Collections.Generic;
using System;

public class GameInit : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake, so a second GameInit in the scene would replace the reference with
    /// itself.
    /// </summary>
    public static GameInit Instance;

    [Space(30)]
    [Header("子物体引用")]
    public Camera gameCamera;
    public GameBorder gameBorder;
    public GameObjectPoolInit gameObjectPoolInit;
    public EnemyManger enemyPoint;
    public PlayerPoint playerPoint;

    [Space(30)]
    [Header("边界数值")]
    public float up;
    public float down;
    public float left;
    public float right;

    //预设体

    [Space(30)]
    [Header("预设体")]
    public GamePlayer prefab_GamePlayer;


    [Space(30)]
    [Header("运行时引用")]
    public PathologicalGames.SpawnPool pool;
    public GamePlayer player;
	public bool isPass;
	public BuffState lastBuffState;


    /// <summary>
    /// Damage target for the level; the M_造成伤害 setter compares damage against 80% of this value.
    /// </summary>
    public double m_关卡目标;
    //临时数据
    public int allEnemyCount;

    public uiBuff uiBuff_弱化病毒, uiBuff_活化病毒, uiBuff_巨化病毒, uiBuff_点石成金, uiBuff_限制移动, uiBuff_强化火力, uiBuff_强化射速, uiBuff_呼叫支援;

    public HelpPlayer helpPlayer;
    public Transform Bg;
    public List<GameBuff> gameBuffList = new List<GameBuff>();
    public int GameBuffCount;

    public int uiBuffCount;

    [SerializeField]
    private double m_造成伤害;
    /// <summary>
    /// Continues used so far; Func_复活页面 offers the continue panel while this is 0 or 1, and resets
    /// it to 0 when it reaches 2.
    /// </summary>
    public int _复活次数;
    private bool openTest;
    public Transform ddPool;
    private float rateCheckSuccess = 1f;

    /// <summary>
    /// Setting damage at or above 80% of m_关卡目标 while curState is Game raises openTest once. For
    /// example, with a target of 1000, a value of 800 sets it. Func_检测是否过关 clears it again.
    /// </summary>
    public double M_造成伤害
    {
        get
        {
            return m_造成伤害;
        }

        set
        {
            m_造成伤害 = value;
            if (m_造成伤害 >= m_关卡目标 * 0.8 && Instance.curState == GameStates.Game && !openTest)
            {
                openTest = true;
            }
        }
    }

    public TestPanel testPanel;
    public List<uiBuff> uiBuffList;

    public List<BuffType> testBuffTypeList;
    public List<EnemyType> testTypeList;
	private float timerCheckSuccess;
	public GameStates curState;

	public List<BuffType> buffList = new List<BuffType>();
	public bool canTouch;

    private bool m_游戏失败;
	public GameObject leftPsPassCheckPoint;
	public GameObject rightPsPassCheckPoint;

    public AddressBuff addressBuff;




    /// <summary>
    /// Called every frame from Update; passing happens only while curState is Game.
    /// </summary>
    void Func_检测是否过关()
    {
        // Setting curState to Empty inside this branch keeps the check from firing again on the
        // next frame.
        if (EnemyManger.Instance.list.Count == 0 && curState == GameStates.Game)
        {
            DDLog.Log("过关");
            DDLog.Log(Instance.m_造成伤害, Instance.m_关卡目标);
			// Level 200 shows the pass effects and opens the say panel guide instead of scheduling
			// Func_过关成功.
			if (GamePref.sInstance.CheckpointLevel == 200)
			{
				leftPsPassCheckPoint.SetActive(true);
				rightPsPassCheckPoint.SetActive(true);
				Instance.curState = GameStates.Empty;
				GamePref.sInstance.Energy += 5;
				timerCheckSuccess = 0;
				openTest = false;
				GamePref.isGuide = true;
				UIManager.Instance.sayPanel.Func_遮罩显示();
			}
			else {
				leftPsPassCheckPoint.SetActive(true);
				rightPsPassCheckPoint.SetActive(true);
				Instance.curState = GameStates.Empty;
				GamePref.sInstance.Energy += 5;
				openTest = false;
				timerCheckSuccess = 0;
				// The 2-second delay lets the pass effects play before the success sequence, which
				// advances CheckpointLevel.
				this.DelayCall(2, () =>
				{
					Instance.Func_过关成功();
				});
			}

        }
    }

    void Awake()
    {
        // Instance must be set before Init, because GameObjectPoolInit.Init writes the pool
        // through GameInit.Instance.
        Instance = this;
        this.Init();
    }
    void OnApplicationQuit()
    {
        // Saves the quit time in the same format used when energy is spent in Func_点击开始游戏.
        GamePref.sInstance.RecordDate_energy = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        DDLog.Log("退出程序，记录当前时间");
    }
    void Start()
    {
    
		StartCoroutine (EFunc_初始化动画及指引());
        DDLog.Log(ResourceReference.Instance.name);
    }


    void Update()
    {
        // The object is looked up by name until the reference is set, then the cached transform is
        // used.
        if (ddPool == null)
        {
            ddPool = GameObject.Find("DDpool_main").transform;
        }
        Func_检测是否过关();

    }

    #region init
    /// <summary>
    /// 游戏中所有对象初始化
    /// </summary>
    void Init()
    {
        DDAd.sInstance.BannerAdShow(true);

		DDLog.Log ("000");

		// Fresh lists replace any serialized contents before testPanel.Init runs.
		uiBuffList = new List<uiBuff> ();
		testBuffTypeList = new List<BuffType> ();
		testTypeList = new List<EnemyType> ();
		testPanel.Init ();

        // The spawn points are positioned before the player is created, so the player starts at
        // playerPoint's updated position.
        gameBorder.SetPosition();
        enemyPoint.SetPosition();
        playerPoint.SetPosition();
        gameObjectPoolInit.Init();

        player = playerPoint.CreatPlayer();
        player.transform.position = playerPoint.transform.position;

        player.SetSubWeaponBySave();

        // Reads CheckpointLevel, so any trial weapon it picks applies to the level about to be
        // played.
        Func_满级试用功能();

    }
    /// <summary>
    /// 初始化记录信息，时机：游戏场景开始
    /// </summary>
    IEnumerator EFunc_初始化动画及指引()
    {
        // The comic plays for 4 seconds only until finishStartAnimation is saved. After it, the
        // title screen animates and touch is enabled 1 second later, so earlier taps on
        // Func_点击开始游戏 are ignored.
        Func_声音初始化();

        int lvl = GamePref.sInstance.CheckpointLevel;

        if (GamePref.sInstance.finishStartAnimation == false)
        {
            UIManager.Instance.Func_首页漫画();
            yield return new WaitForSeconds(4);
            GamePref.sInstance.finishStartAnimation = true;
            UIManager.Instance.Func_漫画消失();
        }

        Func_游戏首页初始化();
        yield return new WaitForSeconds(1f);
        canTouch = true;

		// At most one guide branch runs: unfinished guides on levels 1, 2, 6 and 7; otherwise,
		// from level 10 up except level 200, a 10% chance of the say panel.
		if (GamePref.sInstance.finishStartGameGuide == false && lvl == 1) {
			UIManager.Instance.sayPanel.Func_遮罩显示();
		}
		else if (GamePref.sInstance.finishUpdateFireGuide == false && lvl == 2) {
			GamePref.isGuide = true;
			UIManager.Instance.clickPanel.gameObject.SetActive (false);
            yield return new WaitForSeconds(1f);
            UIManager.Instance.guideMask.Func_开启遮罩(UIManager.Instance.guideFinger.zhuwuqi.gameObject.GetComponent<UnityEngine.UI.Image>());
            UIManager.Instance.guideFinger.Func_手指动画(UIManager.Instance.guideFinger.zhuwuqi.position * 100);
		}
		else if (GamePref.sInstance.finishSubWeaponGuide == false && lvl == 6) {
			GamePref.isGuide = true;
			UIManager.Instance.clickPanel.gameObject.SetActive (false);
			UIManager.Instance.sayPanel.Func_遮罩显示();//副武器与文字一起
		}
        else if (GamePref.sInstance.finishMaxLvlSubWeapon == false && lvl == 7)
        {
            GamePref.isGuide = true;
            UIManager.Instance.clickPanel.gameObject.SetActive(false);
            UIManager.Instance.sayPanel.Func_遮罩显示();//满级副武器
        }
        else if (lvl >= 10 && lvl!=200)
        {
            // Seeded with the current second, so the roll depends only on which second (0 to 59)
            // the coroutine reaches this line.
            UnityEngine.Random.InitState(DateTime.Now.Second);
            if (UnityEngine.Random.value < 0.1f)
            {
                GamePref.isGuide = true;
                UIManager.Instance.clickPanel.gameObject.SetActive(false);
                UIManager.Instance.sayPanel.Func_遮罩显示();
            }
        }
        yield return null;

    }

	public void Func_游戏首页初始化(){
		UIManager.Instance.Func_开始首页进场动画 ();
		player.Func_飞机首页进场动画 ();
	}

    public void Func_点击开始游戏()
    {
		// canTouch is set by the intro coroutine once the title animation has had its second.
		if (!canTouch) {
			return;
		}

		if (GamePref.isGuide == true && GamePref.sInstance.finishUpdateFireGuide == false) {
			Vector3 pos = UIManager.Instance.playerPosUI.anchoredPosition + Vector2.left*100f;
			UIManager.Instance.guideFinger.Func_手指左右滑动 (pos);
        }

		// A tap while any of the three panels is open only clears them and does not start the
		// level.
		if (UIManager.Instance.Panel1.gameObject.activeSelf || UIManager.Instance.Panel3.gameObject.activeSelf || UIManager.Instance.Panel2.gameObject.activeSelf) {
			UIManager.Instance.gameScrollView.ClearPanel();
			return;
		}

		// Starting costs 5 energy and records the time alongside the spend; with less than 5
		// energy, only the energy tip panel appears.
		if (GamePref.sInstance.Energy >= 5) {
			
			GamePref.sInstance.RecordDate_energy = System.DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss");
			GamePref.sInstance.Energy -= 5;
			UIManager.Instance.Func_点击游戏开始动画 ();
			UIManager.Instance.testButton.SetActive(false);
			EnemyManger.Instance.Func_生成关卡();
			player.ControlInit();
			player.OpenControl (true);
			player.OpenShoot (false);
			player.SubWeaponFire (true);
            player.Func_能量动画();
            enemyPoint.start = true;
			// From here on, Update's pass check and the M_游戏失败 setter both act.
			curState = GameStates.Game;
			GamePref.sInstance.GamingCoin = "0";
			DDEvent.SendEvent(GameEventType.player_启动背景跟随, null);
			UIManager.Instance.clickPanel.gameObject.SetActive(false);
			UIManager.Instance.clickPanel.SetAsFirstSibling();
		}else {
			UIManager.Instance.energyTipPanel.SetActive(true);
		}
    }



    /// <summary>
    /// Clears the max-level trial state so it does not carry into the next level, then advances
    /// CheckpointLevel before the win animation starts 1.5 seconds later.
    /// </summary>
    public void Func_过关成功()
	{
		_副武器满级试用 = false;
		_满级解锁副武器类型 = SubWeaponType.Empty;
		_出现满级试用ui = false;

        GamePref.sInstance.CheckpointLevel++;

        
		DDEvent.SendEvent(GameEventType.player_关闭背景跟随, null);


        isPass = true;
        float time = 1.5f;
        player.Func_飞机成功退场动画();
        GamePool.Music_胜利(this);

        this.DelayCall(time, () =>
        {
            UIManager.Instance.Func_胜利动画();
        });


	}








    /// <summary>
    /// Setting true has an effect only while curState is Game; Func_复活页面 switches curState to
    /// Empty, so repeated sets do nothing.
    /// </summary>
    public bool M_游戏失败
    {
        get
        {
            return m_游戏失败;
        }

        set
        {
            m_游戏失败 = value;
            if (m_游戏失败 && curState == GameStates.Game)
            {
                Func_复活页面();
            }
        }
    }

	public void Func_复活页面(){
        DDEvent.SendEvent(GameEventType.player_关闭背景跟随, null);
        player.Func_飞机失败爆炸动画();
		curState = GameStates.Empty;
        float time = 1.5f;
		// Example: with _复活次数 at 0 or 1, the continue panel opens after 1.5 s with its text set to
		// 3; at 2, the count resets and Func_过关失败 runs after 1 s.
		if (GameInit.Instance._复活次数 < 2)
		{
            this.DelayCall(time, () =>
            {
                UIManager.Instance.ContinuePanel.GetComponent<ContinuePanel>().text.text = "3";
                UIManager.Instance.ContinuePanel.gameObject.SetActive(true);
                UIManager.Instance.ContinuePanel.GetComponent<ContinuePanel>().Play();
            });

		}
		else
		{
			GameInit.Instance._复活次数 = 0;
			this.DelayCall(1, () =>
			{
				Func_过关失败();
			});
		}
	}

    public void Func_过关失败()
    {
        UIManager.Instance.Func_失败动画();
    }
    #endregion
	/// <summary>
	/// Levels 1 to 4 each offer one buff type; level 5 offers five, 6 offers six, 7 offers seven,
	/// and any other level value offers all eight.
	/// </summary>
	public void Func_根据关卡等级设置buffList(){

		buffList.Clear ();
		
		if (GamePref.sInstance.CheckpointLevel == 1) {
			buffList.Add (BuffType.buff_强化射速);
		}else if (GamePref.sInstance.CheckpointLevel == 2) {
			buffList.Add (BuffType.buff_强化火力);
		}else if (GamePref.sInstance.CheckpointLevel == 3) {
			buffList.Add (BuffType.buff_弱化病毒);
		}else if (GamePref.sInstance.CheckpointLevel == 4) {
			buffList.Add (BuffType.buff_点石成金);
		}
		else if (GamePref.sInstance.CheckpointLevel == 5) {
			buffList.Add (BuffType.buff_点石成金);
			buffList.Add (BuffType.buff_弱化病毒);
			buffList.Add (BuffType.buff_强化火力);
			buffList.Add (BuffType.buff_强化射速);
			buffList.Add (BuffType.buff_呼叫支援);
		}
		else if (GamePref.sInstance.CheckpointLevel == 6) {
			buffList.Add (BuffType.buff_点石成金);
			buffList.Add (BuffType.buff_弱化病毒);
			buffList.Add (BuffType.buff_强化火力);
			buffList.Add (BuffType.buff_强化射速);
			buffList.Add (BuffType.buff_呼叫支援);
			buffList.Add (BuffType.buff_活化病毒);
		}
		else if (GamePref.sInstance.CheckpointLevel == 7) {
			buffList.Add (BuffType.buff_点石成金);
			buffList.Add (BuffType.buff_弱化病毒);
			buffList.Add (BuffType.buff_强化火力);
			buffList.Add (BuffType.buff_强化射速);
			buffList.Add (BuffType.buff_呼叫支援);
			buffList.Add (BuffType.buff_活化病毒);
			buffList.Add (BuffType.buff_巨化病毒);
		}
		else if (GamePref.sInstance.CheckpointLevel == 8) {
			buffList.Add (BuffType.buff_点石成金);
			buffList.Add (BuffType.buff_弱化病毒);
			buffList.Add (BuffType.buff_强化火力);
			buffList.Add (BuffType.buff_强化射速);
			buffList.Add (BuffType.buff_呼叫支援);
			buffList.Add (BuffType.buff_活化病毒);
			buffList.Add (BuffType.buff_巨化病毒);
			buffList.Add (BuffType.buff_限制移动);
		}
		else {
			buffList.Add (BuffType.buff_点石成金);
			buffList.Add (BuffType.buff_弱化病毒);
			buffList.Add (BuffType.buff_强化火力);
			buffList.Add (BuffType.buff_强化射速);
			buffList.Add (BuffType.buff_呼叫支援);
			buffList.Add (BuffType.buff_活化病毒);
			buffList.Add (BuffType.buff_巨化病毒);
			buffList.Add (BuffType.buff_限制移动);
		}
	}





    /// <summary>
    /// These three fields are set by Func_满级试用功能 and cleared by Func_过关成功.
    /// </summary>
    public bool _出现满级试用ui;
    public SubWeaponType _满级解锁副武器类型;
    public bool _副武器满级试用;
    /// <summary>
    /// Only above level 7, and on a 15% roll, this casts a random value from 1 to max into a
    /// SubWeaponType. Max grows by one every 20 levels, up to 8. Example: level 45 gives max 3 and
    /// one of types 1 to 3.
    /// </summary>
    public void Func_满级试用功能()
    {
		int lvl_满级时机 = 7;//用来确定用的是几级武器
		float rate = 0.15f;
		int lvl = GamePref.sInstance.CheckpointLevel;

		if (lvl > lvl_满级时机) {
	        // The seed mixes the current second with the level, so two levels reached in the same
	        // second roll differently.
	        UnityEngine.Random.InitState(DateTime.Now.Second*10+lvl);//制造随机数
	        float r = UnityEngine.Random.value;
	        int max=0;
	        if (r < rate) {
				if (lvl <= 20) {
					max = 1;
	            } else if(lvl <= 40) {
					max = 2;
	            }else if(lvl <= 60) {
					max = 3;
	            }else if(lvl <= 80) {
					max = 4;
	            }else if(lvl <= 100) {
					max = 5;
	            }else if(lvl <= 120) {
					max = 6;
	            }else if(lvl <= 140) {
					max = 7;
	            }else {
					max = 8;
	            }

				int r1 = UnityEngine.Random.Range (1,max+1);
				_满级解锁副武器类型 = (SubWeaponType)r1;
				_出现满级试用ui = true;
	        }
        }
    }


	

	/// <summary>
	/// 用玩家选择的音乐去播放
	/// </summary>
	private void Func_播放存盘背景声音(){
		// Replays the saved track only when music is enabled.
		if (DDPool.GetMusicEnabled ()) {
            DDPool.StopMusic ();
			DDPool.PlayMusic (string.Format ("bg{0}", GamePref.sInstance.BgMusicIndex), true, true);
		}
	}
	/// <summary>
	/// 音乐切换。
	/// </summary>
	public void Func_切换背景声音(){
		if (DDPool.GetMusicEnabled ()) {
            DDPool.StopMusic ();
			// Toggles between bg1 and bg2; any saved index other than 1 becomes 1.
			if (GamePref.sInstance.BgMusicIndex == 1) {
				GamePref.sInstance.BgMusicIndex = 2;
			} else {
				GamePref.sInstance.BgMusicIndex = 1;
			}

			DDPool.PlayMusic (string.Format ("bg{0}", GamePref.sInstance.BgMusicIndex), true, true);

		}

	}

	public string GetCurBgMusicStr(){
		return "bg"+GamePref.sInstance.BgMusicIndex;
	}

	public int bgMusicIndex =1;
	/// <summary>
	/// 声音初始化，判断音乐是否开启，这是总控键
	/// </summary>
	public void Func_声音初始化()
	{
		// Music is the master switch for both audio and music in DDPool; Func_播放存盘背景声音 runs
		// afterwards and plays only when music is enabled.
		if (GamePref.sInstance.Music)
		{
			DDPool.SetAudioEnabled(true);
            DDPool.SetMusicEnabled(true);
			DDPool.PlayMusic(GetCurBgMusicStr(), true, true);
		}
		else
		{
            DDPool.StopMusic();
            DDPool.SetAudioEnabled(false);
            DDPool.SetMusicEnabled(false);
			DDLog.Log ("关闭音效");
		}
		Func_播放存盘背景声音 ();
	}
}
