/*
 * Fills one start-screen head: null info hides its content, otherwise it shows the level and loads
 * the hero icon by role id; both cases clear the highlight.
 */
using UnityEngine;
using UnityEngine.UI;
using CsNetwork;
public class LoginHead : MonoBehaviour
{
    public GameObject di;
    public GameObject select;
    public GameObject content;

    public Image icon;
    public Text level;

    public void render(Player.RoleBaseInfo info)
    {
        if (info == null)
        {
            content.SetActive(false);
            select.SetActive(false);
        }
        else
        {
            select.SetActive(false);
            level.text = info.Level.ToString();
            string name = "UI/Common/HeroIcon/" + info.RoleId;
            Sprite src = (Sprite)Resources.Load(name, typeof(Sprite));
            icon.sprite = src;
        }
    }
}
