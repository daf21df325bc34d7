/// <summary>
/// Enemies fall and the plane deals damage only in Game, value 1.
/// </summary>
public enum GameStates
{
    Empty,
    Game
}
