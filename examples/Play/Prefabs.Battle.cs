// Prefab data of the battle: the fighters' prefabs Heros/<roleId> and Monsters/<sign>.
using System;
using RenneVo.Data;
using UnityEngine;

public static partial class Prefabs
{
    /// <summary>
    /// Registers the fighter setup for every hero prefab under "Heros/" and every monster prefab
    /// under "Monsters/". Each builder receives the loaded GameObject.
    /// </summary>
    static partial void RegisterBattle()
    {
        EngineHost.RegisterPrefab("Heros/", g =>
        {
            Hero hero = g.GetComponent<Hero>();
            hero.isHero = true;
            // A hero prefab's name is its role id, so a prefab named "4" gets the job TableRole
            // gives for role 4. A name that is not an integer makes int.Parse throw.
            hero.theJob = (TableJob.Job)TableRole.getJob(int.Parse(g.name));
            // A hero counts as ranged only when its job appears in Ranged.
            Fighter(hero, Array.IndexOf(Ranged, hero.theJob) >= 0);
        });
        // Monsters are always set up as melee fighters.
        EngineHost.RegisterPrefab("Monsters/", g => Fighter(g.GetComponent<Monster>(), false));
    }

    /// <summary>
    /// Jobs that Fighter treats as ranged; a hero with any other job fights in melee.
    /// </summary>
    static readonly TableJob.Job[] Ranged = { TableJob.Job.Mage, TableJob.Job.Hunter, TableJob.Job.TempSaman, TableJob.Job.TempArcher,
        TableJob.Job.TempHunter, TableJob.Job.Ranger, TableJob.Job.Shaman, TableJob.Job.Element };

    // melee fighters stand in front and walk up to their target; ranged ones stay behind and shoot
    static void Fighter(Avatar a, bool ranged)
    {
        a.standy = ranged ? BattleField.StandStaus.Back : BattleField.StandStaus.Forward;
        a.find = ranged ? BattleField.FindStatus.Far : BattleField.FindStatus.Near;
        // Ranged fighters attack from 6 units away and melee ones from 1.
        a.attackDis = ranged ? 6f : 1f;
        a.standySize = 0.5f;
        a.initHit = 1f;
        a.waitAttackActionTime = 0.3f;
        a.waitSkillActionTime = a.waitSkill2ActionTime = a.waitSkill3ActionTime = 0.5f;
        a.bulletPoint = a.hurtPoint = new Vector3(0, 1, 0);
        a.healthPoint = new Vector3(0, 2, 0);
        a.commonSkill = a.skill1 = a.skill2 = a.skill3 = a.skill4 = null;
        // Ranged fighters keep their bullet effect and get a Bullet component on it at time scale
        // 2; melee fighters lose the effect entirely.
        if (ranged) a.bulletEffect.AddComponent<Bullet>().timeScale = 2f;
        else a.bulletEffect = null;
    }
}
