/*
 * Drives a progress slider and a matching whole-percent label, for example 0.456 shown as 45%,
 * both starting at zero.
 */
using UnityEngine;
using UnityEngine.UI;
public class Loading : MonoBehaviour
{

    public Slider slid;
    public Text text;
    // Use this for initialization
    void Start()
    {
        slid.value = 0;
        text.text = (int)(slid.value * 100) + "%";
    }


    public void RenderUi(float progress)
    {
        slid.value = progress;
        text.text = (int)(progress * 100) + "%";
    }
}
