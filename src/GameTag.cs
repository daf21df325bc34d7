/*
 * Holds tag strings as constants so code comparing GameObject tags shares one spelling: bullets,
 * enemies, bombs, two sub-weapon bullets, and one per buff type.
 */
using UnityEngine;

public class GameTag  {

    public const string tag_bullet = "tag_bullet";
    public const string tag_enemy = "tag_enemy";
    public const string tag_boom = "tag_boom";
    public const string tag_SubWeaponBullet = "tag_SubWeaponBullet";
    public const string tag_SubWeapon6PlaneBullet = "tag_SubWeapon6PlaneBullet";
	/// <summary>
	/// The buff tags carry the same names as the BuffType values used in GameInit's buff lists.
	/// </summary>
	public const string tag_buff_强化射速 = "tag_buff_强化射速";
	public const string tag_buff_强化火力 = "tag_buff_强化火力";
	public const string tag_buff_点石成金 = "tag_buff_点石成金";
	public const string tag_buff_呼叫支援 = "tag_buff_呼叫支援";
	public const string tag_buff_弱化病毒 = "tag_buff_弱化病毒";
	public const string tag_buff_巨化病毒 = "tag_buff_巨化病毒";
	public const string tag_buff_限制移动 = "tag_buff_限制移动";
	public const string tag_buff_活化病毒 = "tag_buff_活化病毒";
}
