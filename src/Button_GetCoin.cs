using System.Collections;
using DD;
using UnityEngine;

/// <summary>
/// The coin pool fills by CheckpointLevel coins each second and pays out into Coin.
/// </summary>
public class Button_GetCoin : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(EFunc_积累金币());
    }

    IEnumerator EFunc_积累金币()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            double pool = double.Parse(GamePref.sInstance.CoinPool) + GamePref.sInstance.CheckpointLevel;
            GamePref.sInstance.CoinPool = pool.ToString();
            DDEvent.SendEvent(GameEventType.CoinPool_更新, null);
        }
    }

    /// <summary>
    /// Pays the pool times the given factor into Coin and empties the pool.
    /// </summary>
    public void Play(int times)
    {
        double coin = double.Parse(GamePref.sInstance.Coin) + double.Parse(GamePref.sInstance.CoinPool) * times;
        GamePref.sInstance.Coin = coin.ToString();
        GamePref.sInstance.CoinPool = "0";
        DDEvent.SendEvent(GameEventType.CoinPool_更新, null);
    }
}
