/*
 * Flies a projectile along an arc from where it was at Shoot to an aim point, stepped by
 * BattleField.Loop once registered there; on arrival it passes its stored hit result to
 * Avatar.RefectHurt and destroys itself. Shoot must come first, since it records the start point
 * and every hit value.
 */
using UnityEngine;
using System.Collections.Generic;

public class Bullet : MonoBehaviour {

	public float timeScale;
	public float parabola;
	private Vector3 startPoint;
	private Vector3 aimPoint;
	private float progress;
	[HideInInspector]
	public GameObject bullet;
	[HideInInspector]
	public string bulletName;
	[HideInInspector]
	public GameObject receive;
	[HideInInspector]
	public string receiveName;
	private Avatar avatarAtk;
	private Avatar avatarDef;
	private int hurt;
	private bool useSkill;
	private bool isHit;
	private bool isBlock;
	private bool isCrit;
	private List<BuffContent> buffs;
	private StuntContent stunt;

	public void Shoot (Vector3 point, Avatar atk, Avatar def, int hurt, bool useSkill, bool isHit, bool isBlock, bool isCrit, List<BuffContent> buffs, StuntContent stunt) {
		this.startPoint = this.transform.position;
		this.aimPoint = point;
		this.hurt = hurt;
		this.avatarAtk = atk;
		this.avatarDef = def;
		this.useSkill = useSkill;
		this.isHit = isHit;
		this.isBlock = isBlock;
		this.isCrit = isCrit;
		this.buffs = buffs;
		this.stunt = stunt;
	}
	
	public void Loop (float scan) {
		// timeScale is progress per second of battle time: 2 reaches the target in 0.5 s, or 25
		// steps.
		this.progress += this.timeScale * scan;
		// p - p² is 0 at both ends and peaks at 0.25 halfway, so the arc rises parabola / 4 above
		// the straight line; parabola 4 gives 1 unit.
		float pxz =this.progress - Mathf.Pow(this.progress, 2);
		float parabolaValue = pxz * this.parabola;
		this.transform.position = Vector3.Lerp(startPoint, aimPoint, this.progress) + new Vector3(0, parabolaValue, 0);
		// Faces a point 0.1 further along the arc to follow its curve; skipped near the end, where
		// that point would pass the target.
		if(this.progress < 0.9f) {
			float pxz1 = (this.progress+0.1f) - Mathf.Pow(this.progress+0.1f, 2);
			float parabolaValue1 = pxz1 * this.parabola;
			this.transform.LookAt(Vector3.Lerp(startPoint, aimPoint, this.progress+0.1f) + new Vector3(0, parabolaValue1, 0));
		}
		if(this.progress >= 1) {
			Avatar.RefectHurt(avatarAtk, avatarDef, bullet, bulletName, receive, receiveName, buffs, stunt, useSkill, isHit, isBlock, isCrit, hurt);
			Destroy(this.gameObject);
			Destroy(this);
		}
	}
}
