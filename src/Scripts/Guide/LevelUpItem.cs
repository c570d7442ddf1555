/*
 * Fills one level-up row: type 0 shows the attribute block with its name, current value and gain
 * strings; any other type shows the skill block, with the name and icon looked up from TableSkill
 * by skill id.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneVo.Data;

public class LevelUpItem : MonoBehaviour
{
    public GameObject attr;
    public Text AttrNameTxt;
    public Text CurrentAttrTxt;
    public Text NextAttrTxt;
    public GameObject skill;
    public Text skillName;
    public Image skillIcon;
    public void render(LevelUp.LevelupItemdata data)
    {
        if (data.type == 0)
        {
            skill.SetActive(false);
            attr.SetActive(true);
            AttrNameTxt.text = data.attrName + string.Empty;
            CurrentAttrTxt.text = data.currentAttr;
            NextAttrTxt.text = data.nextAttr;
        }
        else
        {
            skill.SetActive(true);
            attr.SetActive(false);
            skillName.text = TableSkill.getName(data.skillId);
            // The icon path is built from the skill's sign under UI/Skill/SkillIcon in Resources.
            string name = "UI/Skill/SkillIcon/" + TableSkill.getSign(data.skillId);
            Sprite src = (Sprite)Resources.Load(name, typeof(Sprite));
            skillIcon.sprite = src;
        }
    }
}
