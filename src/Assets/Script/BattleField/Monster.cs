/*
 * Monster fighter that can run in from behind to its stand spot. standby is false while it runs;
 * FixedUpdate moves it and switches it to idle on arrival. Win and Away clear its buffs; Away also
 * destroys it after two seconds.
 */
using UnityEngine;

public class Monster : Avatar
{
	//站位
	[HideInInspector]
	public Vector3 standyPos;
	//入场中
	private bool appearing;

	//从后方跑向站位
	public void Appear(Vector3 pos, bool now)
	{
		standyPos = pos;
		// Unless placed at once, the monster starts IntervalV further along +z than its spot and
		// faces -z.
		transform.position = now ? pos : pos + new Vector3(0f, 0f, BattleField.IntervalV);
		transform.rotation = Quaternion.LookRotation(Vector3.back);
		appearing = !now;
		if (anim)
		{
			anim.SetTrigger(now ? "idle" : "run");
		}
	}

	public bool standby
	{
		get { return !appearing; }
	}

	private void FixedUpdate()
	{
		if (!appearing)
		{
			return;
		}
		// Within 0.1 units the monster snaps onto the spot and stops running.
		if ((transform.position - standyPos).magnitude > 0.1f)
		{
			float s = 2f * Time.deltaTime;
			// The fraction s / distance moves it about 2 units per second straight toward the
			// spot. At a deltaTime of 0.02 it moves 0.04 units, whatever the distance.
			transform.position = Vector3.Lerp(transform.position, standyPos, s / (standyPos - transform.position).magnitude);
		}
		else
		{
			transform.position = standyPos;
			appearing = false;
			if (anim)
			{
				anim.SetTrigger("idle");
			}
		}
	}

	public void Ready()
	{
		transform.rotation = Quaternion.LookRotation(Vector3.back);
		if (anim)
		{
			anim.SetTrigger("idle");
		}
	}

	public void Win()
	{
		ClearBuff();
		if (anim)
		{
			anim.SetTrigger("victory");
		}
	}

	public void Away()
	{
		ClearBuff();
		if (anim)
		{
			anim.SetTrigger("run");
		}
		GameObject.Destroy(gameObject, 2f);
	}
}
