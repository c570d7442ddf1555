using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds references for a status icon's normal and active display states.
/// </summary>
public class HealthUIIcon : MonoBehaviour
{
	public GameObject normal;

	public Text normalText;

	public Animator normalAnim;

	public GameObject active;

	public Text activeText;
}
