/*
 * Keeps the player's learned skills and the ids placed in the eight skill slots, filled from the
 * server's InfoOut reply by initData. Each entry's equipped flag is derived by comparing its
 * skillId with the slots stored on AppGame.app.data.skill, so refreshEquipSkill must run after
 * those slots change. refreshNewSkill adds entries for job skills the player has reached the level
 * for but lacks, and marks them new; getBetterSkill and haveNewSkill read those marks, and
 * clearNewSkill resets them. Both getBetterSkill and refreshNewSkill do nothing until the player's
 * mission reaches 8.
 */
using static CsNetwork.Skill;
using System.Collections.Generic;

namespace skill
{
    /// <summary>
    /// needLevel and level default to 1, and every bool flag starts false.
    /// </summary>
    public class Skilldata //技能学习信息
    {
        public long id;
        public int skillId;
        public bool have;
        public bool isEquiped;
        public bool isBeEquiped;
        public bool isNew;
        public int needLevel = 1;
        public int level = 1;
    }
}
public class SkillData
{
    public List<skill.Skilldata> skills = new List<skill.Skilldata>();//技能学习信息
    public short NormalSkill;//普通攻击
    public short SpecialSkill1;//特技1
    public short SpecialSkill2;//特技2
    public short SpecialSkill3;//特技3
    public short SpecialSkill4;//特技4
    public short PassiveSkill1;//被动1
    public short PassiveSkill2;//被动2
    public short PassiveSkill3;//被动3

    /// <summary>
    /// A null reply leaves all current data as it was. Otherwise the skill list is replaced before
    /// the loop, so isNewSkill can only see entries added earlier in the same loop, whose isNew is
    /// false; every loaded skill therefore starts with isNew false.
    /// </summary>
    public void initData(InfoOut data)
    {
        if (data == null)
        {
            return;
        }
        skills = new List<skill.Skilldata>();

        NormalSkill = data.NormalSkill;//普通攻击
        SpecialSkill1 = data.SpecialSkill1;//特技1
        SpecialSkill2 = data.SpecialSkill2;//特技2
        SpecialSkill3 = data.SpecialSkill3;//特技3
        SpecialSkill4 = data.SpecialSkill4;//特技4
        PassiveSkill1 = data.PassiveSkill1;//被动1
        PassiveSkill2 = data.PassiveSkill2;//被动2
        PassiveSkill3 = data.PassiveSkill3;//被动3
        for (int i = 0; i < data.Skills.Count; i++)
        {
            skill.Skilldata _data = new skill.Skilldata();
            _data.id = data.Skills[i].Id;
            _data.skillId = data.Skills[i].SkillId;
            _data.level = data.Skills[i].SkillLevel;
            _data.have = true; ;
            _data.isNew = isNewSkill(data.Skills[i].SkillId);
            // isEquiped reads the slots from AppGame.app.data.skill, so it reflects the values
            // copied above only when this object is that shared instance.
            _data.isEquiped = isEquiped(data.Skills[i].SkillId);
            skills.Add(_data);
        }
    }

    public void refreshEquipSkill()
    {
        for (int i = 0; i < skills.Count; i++)
        {
            skill.Skilldata _data = skills[i];
            _data.isEquiped = isEquiped(_data.skillId);
        }
    }


    public bool isEquiped(int skillId)
    {
        return skillId == AppGame.app.data.skill.NormalSkill ||
            skillId == AppGame.app.data.skill.SpecialSkill1 ||
            skillId == AppGame.app.data.skill.SpecialSkill2 ||
            skillId == AppGame.app.data.skill.SpecialSkill3 ||
            skillId == AppGame.app.data.skill.SpecialSkill4 ||
            skillId == AppGame.app.data.skill.PassiveSkill1 ||
            skillId == AppGame.app.data.skill.PassiveSkill2 ||
            skillId == AppGame.app.data.skill.PassiveSkill3;
    }

    /// <summary>
    /// Returns true when a slot that is open at the current level is still empty (value 0 or
    /// below), checking the special slots and then the passive slots; otherwise it falls back to
    /// haveNewSkill.
    /// </summary>
    public bool getBetterSkill()
    {
        if (skills == null || AppGame.app.data.player.mission < 8)
        {
            return false;
        }

        bool better = false;

        better = NormalSkill <= 0;
        // Each CanSet flag is true when the slot's unlock level is above the player's level, that
        // is, while the slot is still locked. This first check therefore fires only when the
        // normal attack slot is empty and the first special slot is still locked.
        if (TableSkillEnum.getNeedUnLockLevel(TableSkillEnum.SpecialSkill, 0) > AppGame.app.data.player.level && better)
        {
            return true;
        }

        bool spe1CanSet = TableSkillEnum.getNeedUnLockLevel(TableSkillEnum.SpecialSkill, 0) > AppGame.app.data.player.level;
        bool spe2CanSet = TableSkillEnum.getNeedUnLockLevel(TableSkillEnum.SpecialSkill, 1) > AppGame.app.data.player.level;
        bool spe3CanSet = TableSkillEnum.getNeedUnLockLevel(TableSkillEnum.SpecialSkill, 2) > AppGame.app.data.player.level;
        bool spe4CanSet = TableSkillEnum.getNeedUnLockLevel(TableSkillEnum.SpecialSkill, 3) > AppGame.app.data.player.level;
        // The chained conditionals are true for the first special slot that is both unlocked and
        // empty. For example, with slots 1 and 2 unlocked, SpecialSkill1 set and SpecialSkill2 at
        // 0, the first test fails and the second yields true.
        better = !spe1CanSet && SpecialSkill1 <= 0 ? true :
                 !spe2CanSet && SpecialSkill2 <= 0 ? true :
                 !spe3CanSet && SpecialSkill3 <= 0 ? true :
                 !spe4CanSet && SpecialSkill4 <= 0;
        if (better)
        {
            return true;
        }

        bool passive1CanSet = TableSkillEnum.getNeedUnLockLevel(TableSkillEnum.PassiveSkill, 0) > AppGame.app.data.player.level;
        bool passive2CanSet = TableSkillEnum.getNeedUnLockLevel(TableSkillEnum.PassiveSkill, 1) > AppGame.app.data.player.level;
        bool passive3CanSet = TableSkillEnum.getNeedUnLockLevel(TableSkillEnum.PassiveSkill, 2) > AppGame.app.data.player.level;
        // Same test as above, applied to the three passive slots.
        better = !passive1CanSet && PassiveSkill1 <= 0 ? true :
                 !passive2CanSet && PassiveSkill2 <= 0 ? true :
                 !passive3CanSet && PassiveSkill3 <= 0;
        if (better)
        {
            return true;
        }
        return haveNewSkill();
    }

    public bool haveNewSkill()
    {
        for (int i = 0; i < skills.Count; i++)
        {
            if (skills[i].isNew)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Updates only the first entry with this skillId and ignores ids that are not in the list.
    /// </summary>
    public void setIsEquiped(int skillId, bool bol)
    {
        for (int i = 0; i < skills.Count; i++)
        {
            if (skills[i].skillId == skillId)
            {
                skills[i].isEquiped = bol;
                break;
            }
        }
    }
    public bool isNewSkill(int skillId)
    {
        for (int i = 0; i < skills.Count; i++)
        {
            if (skills[i].skillId == skillId)
            {
                return skills[i].isNew;
            }
        }
        return false;
    }

    /// <summary>
    /// For each job skill from TableJobSkill, adds an entry when no entry in skills has the same
    /// skillId and the needed level is at or below the player's level. The added entry uses the
    /// skillId as its id, starts at level 1 and is marked new and unequipped; the next initData
    /// replaces the whole list, including these entries.
    /// </summary>
    public void refreshNewSkill()
    {
        if (AppGame.app.data.player.mission < 8)
        {
            return;
        }
        List<int> newSkills = RenneVo.Data.TableJobSkill.getSkillList(AppGame.app.data.player.job);
        for (int i = 0; i < newSkills.Count; i++)
        {
            int skillId = RenneVo.Data.TableJobSkill.getSkillId(newSkills[i]);
            int needLv= RenneVo.Data.TableJobSkill.getNeedLevel(newSkills[i]);
            bool have = false;
            for (int j = 0; j < skills.Count; j++)
            {
                if (skillId == skills[j].skillId)
                {
                    have = true;
                }
            }

            if (!have && needLv <= AppGame.app.data.player.level)
            {
                //补充缺失的技能
                skill.Skilldata _data = new skill.Skilldata();
                _data.id = skillId;
                _data.skillId = skillId;
                _data.level = 1;
                _data.have = true; ;
                _data.isEquiped = false;
                _data.isNew = true;
                skills.Add(_data);
            }
        }
    }

    /// <summary>
    /// Clears the new mark on every entry, after which haveNewSkill returns false until
    /// refreshNewSkill adds another.
    /// </summary>
    public void clearNewSkill()
    {
        for (int i = 0; i < skills.Count; i++)
        {
            skills[i].isNew = false;
        }
    }
}
