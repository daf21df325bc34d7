/// <summary>
/// Eight buff kinds, numbered 0 to 7 in listed order.
/// </summary>
public enum BuffType
{
    buff_强化射速,
    buff_强化火力,
    buff_点石成金,
    buff_呼叫支援,
    buff_弱化病毒,
    buff_巨化病毒,
    buff_限制移动,
    buff_活化病毒
}
