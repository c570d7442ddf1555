/*
 * Holds prefab references, most of which BattleField clones for health bars and floating popups
 * such as misses, blocks, damage, healing, skill names and experience.
 */
using UnityEngine;

public class BattleUI : MonoBehaviour {

	public GameObject healthUI;
	public GameObject miss;
	public GameObject block;
	public GameObject skillTxt;
	public GameObject HeroHurt;
	public GameObject HeroTreat;
	public GameObject EnemyHurt;
	public GameObject EnemyHurt2;
	public GameObject HeroCritic;
	public GameObject EnemyCritic;
	public GameObject SkillCritic;
	public GameObject ExpUp;

	public GameObject MonsterBeaten;
	public GameObject HeroBeaten;
	public GameObject MonsterDead;
	public GameObject MonsterTip;
}
