/*
 * Shows one hero in the toolbar: portrait and job icon, name and level for other players only,
 * health and skill bars, a dead marker and a camera marker. renderIcon sets the identity and
 * resets health, while renderHealth, renderPower and renderCamera update the rest. Optional
 * widgets are null-checked before use. A tap on the portrait opens PlayerInfo for the stored pid
 * and roleId.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolbarIcon : MonoBehaviour {

	public Image heroIcon;
	public Image jobIcon;
	public GameObject nameAndLvGo;
	public Text heroLevel;
	public Text nick;
	public Slider health;
	public Slider skillp;
	public GameObject cameraIcon;
	public GameObject dead;

	/// <summary>
	/// Compared with the index passed to renderCamera to decide whether this icon shows the camera
	/// marker.
	/// </summary>
	public int roleIndex;
	public long pid;
	private int roleId;

	public Sprite[] heads;
	public Sprite[] jobs;

    public delegate void OnClick(ToolbarIcon icon);
	public OnClick onSelect;

	void Awake(){

		EventTriggerListener listener = EventTriggerListener.Get (heroIcon.gameObject, false);
		listener.onClick = onClick;
		listener.isShowClickEffect = true;
	}

	public void renderLevel(int level) {
		if (pid != AppGame.app.data.player.playerId) {
			heroLevel.text = "Lv "+level;
		} else {
			heroLevel.text = string.Empty;
		}
	}

	public void renderIcon(long pid, int roleId, int level, string name){
		
		this.pid = pid;
		this.roleId = roleId;
		
		// jobs is indexed by job id and heads by roleId minus one, so role 1 uses heads[0]. Both
		// arrays must cover every id in use.
		jobIcon.sprite = jobs[RenneVo.Data.TableRole.getJob(roleId)];
		heroIcon.sprite = heads[roleId-1];

		if (pid != AppGame.app.data.player.playerId) {
			nameAndLvGo.SetActive(true);
			if(nick!=null){
				nick.text = name;
			}
			heroLevel.text = "Lv "+level;
		} else {
			nameAndLvGo.SetActive(false);
			if(nick!=null){
				nick.text = string.Empty;
			}
			heroLevel.text = string.Empty;
		}

		if (health != null) {
			health.value = 1.0f;
		}

		if(dead!=null){
			renderDead (false);
		}
	}

	public void resetHealth() {
		if (health != null) {
			health.value = 1.0f;
		}
		
		if(dead!=null){
			renderDead (false);
		}
	}

	public void renderHealth(float value) {
		if (health != null) {
			health.value = value;
		}

		// Any value at or below zero shows the dead marker. This call runs even when the health
		// slider is absent.
		renderDead ((value <= 0f));
	}

	public void renderPower(float value) {
		if (skillp != null) {
			skillp.value = value;
		}
	}

	/// <summary>
	/// SetActive is called only when the marker's current state differs from the requested one.
	/// </summary>
	private void renderDead(bool bol) {
		if (dead != null) {
			if(bol){
				if(!dead.activeSelf){
					dead.SetActive(bol);
				}
			}else{
				if(dead.activeSelf){
					dead.SetActive(bol);
				}
			}
		}
	}

	public void renderCamera(int index) {
		if (cameraIcon != null) {
			cameraIcon.SetActive(index == roleIndex);
		}
	}

	void onClick(GameObject go) {
		PlayerInfo.Show (pid, roleId);
	}
}
