/*
 * Drives a health bar that floats over one Avatar. showHealth picks the hero or monster layout.
 * renderHealth sets the bar value and the step size of a trailing damage bar, which Loop then
 * shrinks each call. Loop also refreshes the wound countdown and pins the UI to the avatar's
 * screen position. renderPower and renderStunt update the power gauge and the status icons.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthUI : MonoBehaviour
{
	/// <summary>
	/// Heroes use healthH and a job icon loaded from "UI/Common/JobIcon/&lt;job&gt;"; other avatars
	/// hide those and use healthM.
	/// </summary>
	public void showHealth(Avatar avatar)
	{
		this.avatar = avatar;
		if (avatar.isHero)
		{
			this.healthM.gameObject.SetActive(false);
			string path = "UI/Common/JobIcon/" + (int)avatar.theJob;
			Sprite sprite = (Sprite)Resources.Load(path, typeof(Sprite));
			this.jobIcon.sprite = sprite;
		}
		else
		{
			this.healthH.gameObject.SetActive(false);
			this.icon.gameObject.SetActive(false);
		}
	}

	public void renderHealth(float value)
	{
		// Any nonzero health below 3% is shown as 3% so that a sliver stays visible.
		if (value > 0f && value < 0.03f)
		{
			value = 0.03f;
		}
		this.healthH.value = value;
		this.healthM.value = value;
		if (this.healthB.value <= value)
		{
			this.healthB.value = value;
		}
		// The trailing bar jumps up on heals and otherwise falls by bvalue per Loop. For example,
		// a gap of 0.3 gives 0.03, which is capped at 0.02.
		this.bvalue = Mathf.Min(0.02f, (this.healthB.value - value) * 0.1f);
	}

	public void renderPower(float value)
	{
		this.power.value = value;
		if (value >= 1f)
		{
			this.maxPower.SetActive(true);
		}
		else
		{
			this.maxPower.SetActive(false);
		}
	}

	public void renderStunt(StuntContent.StuntType type)
	{
		switch (type)
		{
		case StuntContent.StuntType.Wound:
			// While wounding, the active state shows with empty text, and Loop fills in the
			// countdown.
			if (this.avatar.wounding)
			{
				this.wound.gameObject.SetActive(true);
				this.wound.normal.SetActive(false);
				this.wound.active.SetActive(true);
				this.wound.activeText.text = string.Empty;
			}
			else if (this.avatar.wound > 0)
			{
				this.wound.gameObject.SetActive(true);
				this.wound.normal.SetActive(true);
				BattleStuntContent content = BattleField.instance.stunt.GetContent(type);
				this.wound.normalText.text = this.avatar.wound.ToString() + "/" + content.demandValue;
				this.wound.active.SetActive(false);
				this.wound.normalAnim.SetTrigger("show");
			}
			else
			{
				this.wound.gameObject.SetActive(false);
			}
			break;
		case StuntContent.StuntType.Bane:
			if (this.avatar.bane > 0)
			{
				this.bane.gameObject.SetActive(true);
				this.bane.normal.SetActive(true);
				this.bane.normalText.text = this.avatar.bane.ToString();
				this.bane.active.SetActive(false);
				this.bane.normalAnim.SetTrigger("show");
			}
			else
			{
				this.bane.gameObject.SetActive(false);
			}
			break;
		case StuntContent.StuntType.Sigil:
			if (this.avatar.sigil > 0)
			{
				this.sigil.gameObject.SetActive(true);
				this.sigil.normal.SetActive(true);
				// The sigil count is shown out of a fixed 10.
				this.sigil.normalText.text = this.avatar.sigil.ToString() + "/10";
				this.sigil.active.SetActive(false);
				this.sigil.normalAnim.SetTrigger("show");
			}
			else
			{
				this.sigil.gameObject.SetActive(false);
			}
			break;
		}
	}

	public void Loop()
	{
		// Snaps the trailing bar to the health value instead of stepping past it.
		if (this.healthB.value - this.bvalue > this.healthH.value)
		{
			this.healthB.value -= this.bvalue;
		}
		else
		{
			this.healthB.value = this.healthH.value;
		}
		if (this.avatar == null)
		{
			return;
		}
		if (this.wound.active.activeInHierarchy)
		{
			// Shows the remaining wound time rounded up, and hides the icon once wounding ends.
			if (this.avatar.wounding)
			{
				this.wound.activeText.text = Mathf.CeilToInt(this.avatar.woundEndTime).ToString();
			}
			else
			{
				this.wound.gameObject.SetActive(false);
			}
		}
		Vector3 vector = this.avatar.realHealthP;
		vector = Camera.main.WorldToScreenPoint(vector);
		RectTransform rectTransform = base.transform as RectTransform;
		rectTransform.anchoredPosition = new Vector2(vector.x, vector.y);
	}

	public Image icon;

	public Image jobIcon;

	public Slider healthH;

	public Slider healthM;

	public Slider healthB;

	public HealthUIIcon wound;

	public HealthUIIcon bane;

	public HealthUIIcon sigil;

	private float bvalue;

	public Slider power;

	public GameObject maxPower;

	private Avatar avatar;
}
