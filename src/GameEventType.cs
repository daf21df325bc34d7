/// <summary>
/// Events sent through DDEvent; GamePlayer listens to the first two.
/// </summary>
public enum GameEventType
{
    player_启动背景跟随,
    player_关闭背景跟随,
    CoinPool_更新
}
