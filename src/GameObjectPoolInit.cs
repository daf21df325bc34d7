/*
 * Builds, once per run, a SpawnPool named WGYGameObjectPool that outlives scene loads and preloads
 * coins, three bullet kinds, eight hit effects and four enemy death effects, then hands it to
 * GameInit.Instance.pool. GameInit.Init calls Init after positioning the border and spawn points,
 * so GameInit.Instance must already be assigned. When the pool object survives from an earlier
 * scene, Init only looks it up and shares it instead of building a second one.
 */
using UnityEngine;
using DD;

public class GameObjectPoolInit : MonoBehaviour {


    /// <summary>
    /// After Init, this points at the same pool as GameInit.Instance.pool.
    /// </summary>
    public PathologicalGames.SpawnPool spawnPool;

	void Start () {
	}



    public void Init()
    {
        string poolName = "WGYGameObjectPool";

        // The lookup by name decides between building and reusing; without it, each scene load
        // would add another pool with all its preloaded instances.
        if (!GameObject.Find(poolName))
        {
            GameObject gobj = new GameObject(poolName);
            spawnPool = gobj.AddComponent<PathologicalGames.SpawnPool>();
            spawnPool.poolName = poolName;
            // Keeps the pool and its instances across scene loads, which is why later calls take
            // the reuse branch.
            spawnPool.dontDestroyOnLoad = true;




			{//金币
				// Each block follows the same steps: load the prefab by name, set how many
				// instances to preload, leave the count unlimited, record the options and create
				// the prefab pool.
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("NewPrefabCoin"));
				// Preload amounts: 50 coins, 100 of each bullet kind, and 20 of each effect.
				tempPrefabPool.preloadAmount = 50;
				// With limitInstances false, spawning beyond the preloaded count creates more
				// instances instead of refusing.
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);


				spawnPool.CreatePrefabPool(tempPrefabPool);
			}
			{//普通子弹
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("BulletNormal"));
				tempPrefabPool.preloadAmount = 100;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);


				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//金币子弹
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("BulletGold"));

				tempPrefabPool.preloadAmount = 100;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);

				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//烈火子弹
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("BulletFire"));
				tempPrefabPool.preloadAmount = 100;
				tempPrefabPool.limitInstances = false;


				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);
				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//击中1动画
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("bulletHitAnimation1"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);
				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//击中2动画
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("bulletHitAnimation2"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);
				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//击中3动画
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("bulletHitAnimation3"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);
				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//击中4动画
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("bulletHitAnimation4"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);
				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//击中5动画
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("bulletHitAnimation5"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);
				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//击中6动画
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("bulletHitAnimation6"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);
				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//击中7动画
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("bulletHitAnimation7"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);
				spawnPool.CreatePrefabPool(tempPrefabPool);
			}

			{//击中8动画
				var tempPrefabPool = new PathologicalGames.PrefabPool(DDResourcesDD.Load<Transform>("bulletHitAnimation8"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add(tempPrefabPool);
				spawnPool.CreatePrefabPool(tempPrefabPool);
			}
			{//摧毁1动画
				var tempPrefabPool = new PathologicalGames.PrefabPool (DDResourcesDD.Load<Transform> ("EnemyDeathAnimation1"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add (tempPrefabPool);
				spawnPool.CreatePrefabPool (tempPrefabPool);
			}

			{//摧毁2动画
				var tempPrefabPool = new PathologicalGames.PrefabPool (DDResourcesDD.Load<Transform> ("EnemyDeathAnimation2"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add (tempPrefabPool);
				spawnPool.CreatePrefabPool (tempPrefabPool);
			}

			{//摧毁3动画
				var tempPrefabPool = new PathologicalGames.PrefabPool (DDResourcesDD.Load<Transform> ("EnemyDeathAnimation3"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add (tempPrefabPool);
				spawnPool.CreatePrefabPool (tempPrefabPool);
			}

			{//摧毁4动画
				var tempPrefabPool = new PathologicalGames.PrefabPool (DDResourcesDD.Load<Transform> ("EnemyDeathAnimation4"));
				tempPrefabPool.preloadAmount = 20;
				tempPrefabPool.limitInstances = false;

				spawnPool._perPrefabPoolOptions.Add (tempPrefabPool);
				spawnPool.CreatePrefabPool (tempPrefabPool);
			}


            // Set only in the build branch, once every prefab pool has been created.
            GameInit.Instance.pool = spawnPool;

        }
        else
        {
            // In the reuse branch, GetComponent finds the SpawnPool that was added when the pool
            // was first built.
            GameInit.Instance.pool = GameObject.Find(poolName).GetComponent<PathologicalGames.SpawnPool>();
            spawnPool = GameInit.Instance.pool;
        }
        


    }



}
