/*
 * Animates a coin burst. Once the system's duration plus dropTime has passed, coins are frozen in
 * the air. After waitTime more, or at once on Triiger, their lifetimes are cut to 2 to 2.5 s. In
 * its last 2 s each coin is pulled toward the toolbar's gold counter. The object destroys itself
 * once no particles remain.
 */
using System;
using UnityEngine;

public class CoinParticle : MonoBehaviour
{
	private void Start()
	{
		// The effect is disabled when there is no Main instance or cameraOut is set.
		if (Main.instance == null || Main.instance.cameraOut)
		{
			base.enabled = false;
			return;
		}
		this.triiger = false;
		this.drop = false;
		this.startTime = Time.time + this.particle.main.duration;
		this.particles = new ParticleSystem.Particle[this.particle.main.maxParticles];
		// Detaching keeps the coins in place when the spawner moves.
		base.transform.parent = null;
	}

	public bool Droping()
	{
		return Time.time < this.startTime + this.dropTime;
	}

	public void Triiger()
	{
		if (this.triiger)
		{
			return;
		}
		// Shifts startTime back so both the drop and wait windows count as over, and the next
		// FixedUpdate cuts the lifetimes.
		this.startTime = Time.time - this.dropTime - this.waitTime;
	}

	private void FixedUpdate()
	{
		if (Time.time < this.startTime + this.dropTime)
		{
			return;
		}
		int count = this.particle.GetParticles(this.particles);
		bool changed = false;
		if (count == 0)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		if (!this.drop)
		{
			this.drop = true;
			ParticleSystem.MainModule main = this.particle.main;
			main.gravityModifier = 0f;
			// Only coins with more than 2 s left are stopped; shorter-lived ones are already
			// flying to the counter.
			for (int i = 0; i < count; i++)
			{
				if (this.particles[i].remainingLifetime > 2f)
				{
					this.particles[i].velocity = Vector3.zero;
				}
			}
			changed = true;
		}
		if (!this.triiger && Time.time > this.startTime + this.dropTime + this.waitTime)
		{
			this.triiger = true;
			for (int j = 0; j < count; j++)
			{
				if (this.particles[j].remainingLifetime > 2f)
				{
					this.particles[j].remainingLifetime = 2f + UnityEngine.Random.Range(0f, 0.5f);
					changed = true;
				}
			}
		}
		for (int k = 0; k < count; k++)
		{
			ParticleSystem.Particle coin = this.particles[k];
			if (coin.remainingLifetime < 2f)
			{
				Vector3 goldPoint = Main.instance.toolbar.goldPoint.position;
				// Takes the gold counter's screen position at depth 5 in front of the camera as
				// the world target.
				Vector3 target = Camera.main.ScreenToWorldPoint(new Vector3(goldPoint.x, goldPoint.y, 5f));
				if ((target - coin.position).magnitude < 0.3f)
				{
					this.particles[k].remainingLifetime = 0f;
				}
				else
				{
					// The pull grows as life runs out; at 1.5 s remaining each step moves a
					// quarter of the way there.
					this.particles[k].position = Vector3.Lerp(coin.position, target, (2f - coin.remainingLifetime) * 0.5f);
				}
				changed = true;
			}
		}
		if (changed)
		{
			this.particle.SetParticles(this.particles, count);
		}
	}

	public ParticleSystem particle;

	public float dropTime;

	public float waitTime;

	private bool drop;

	private bool triiger;

	private float startTime;

	private ParticleSystem.Particle[] particles;
}
