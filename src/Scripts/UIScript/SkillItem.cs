/*
 * Displays one row of the skill list. render fills in the icon, name, description, level needed
 * and button states from a Skilldata. Start wires the change and remove buttons, which pass that
 * same Skilldata back through the onEquip and onDischarge delegates the list owner sets.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneVo.Data;

public class SkillItem : MonoBehaviour {

    public Image icon;
    public Text skillNameTxt;
    public Text SkillDescTxt;
    public GameObject noOpen;
    public Text requirLvTxt;
    public GameObject equiped;
    public GameObject upgradeBtn;
    public GameObject changeBtn;
    public GameObject dischargeBtn;

    public GameObject newGo;

    /// <summary>
    /// Set by render. Until then the click handlers do nothing.
    /// </summary>
    private skill.Skilldata data;

    public delegate void OnEquip(skill.Skilldata data);
    public OnEquip onEquip;

    public delegate void OnDischarge(skill.Skilldata data);
    public OnDischarge onDischarge;

	// Use this for initialization
	void Start () {
        init();
    }

    void init() {
        EventTriggerListener.Get(upgradeBtn).onClick = clickUpgrade;
        EventTriggerListener.Get(changeBtn).onClick = clickEquip;
        EventTriggerListener.Get(dischargeBtn).onClick = clickDischarge;
    }

    private void clickUpgrade(GameObject go) {

    }

    /// <summary>
    /// Does nothing when no data has been rendered or the skill isn't owned, and then calls onEquip
    /// only if it is set.
    /// </summary>
    public void clickEquip(GameObject go) {
        if (data == null) {
            return;
        }
        if (!data.have) {
            return;
        }
        if(onEquip != null) {
            onEquip(data);
        }
    }

    private void clickDischarge(GameObject go) {
        if (data == null) {
            return;
        }
        if (!data.have) {
            return;
        }
        if (onDischarge != null) {
            onDischarge(data);
        }
    }

    /// <summary>
    /// The upgrade button is always hidden. The change button shows only for an owned skill not in
    /// the selected slot, and the remove button only for an owned skill that is in it.
    /// </summary>
    public void render(skill.Skilldata data) {
        this.data = data;
        int skillId = data.skillId;
        int level = data.level;
        bool have = data.have;
        string imgPath = "UI/Skill/SkillIcon/" + TableSkill.getSign(skillId);
        Sprite sprite = (Sprite)Resources.Load(imgPath, typeof(Sprite));
        icon.sprite = sprite;
        skillNameTxt.text = HtmlText.Format(TableSkill.getName(skillId), "000000dd") + HtmlText.Format(" Lv" + level, "ff7200dd");
        SkillDescTxt.text = TableSkill.getDesc(skillId);
        requirLvTxt.text = data.needLevel + "";
        noOpen.SetActive(!have);
        newGo.SetActive(data.isNew);
        upgradeBtn.SetActive(false);
        // The new flag is cleared on the passed object right after it is shown, so a later render
        // of the same object hides the marker.
        data.isNew = false;
        changeBtn.SetActive(have && !data.isBeEquiped);
        dischargeBtn.SetActive(have && data.isBeEquiped);
        equiped.SetActive(data.isBeEquiped);
    }
}
