// Prefab data of the HUD (Toolbar and its parts).
using System.Linq;
using UnityEngine;

public static partial class Prefabs
{
    /// <summary>
    /// Declares the lengths of the HUD components' arrays, then registers the builders for the
    /// Toolbar and Question prefabs.
    /// </summary>
    static partial void RegisterHud()
    {
        // Each call names a component type, one of its array fields and that array's length; here
        // Toolbar.channels gets 3 entries.
        EngineHost.RegisterArrayCount("Toolbar", "channels", 3);
        EngineHost.RegisterArrayCount("Toolbar", "pageBtns", 3);
        EngineHost.RegisterArrayCount("ToolbarIcon", "heads", 25);
        EngineHost.RegisterArrayCount("ToolbarIcon", "jobs", 23);
        EngineHost.RegisterArrayCount("MainTab", "tabs", 5);
        EngineHost.RegisterArrayCount("MainTab", "lines", 5);
        EngineHost.RegisterArrayCount("Question", "answers", 4);
        EngineHost.RegisterArrayCount("Question", "questStates", 5);
        EngineHost.RegisterArrayCount("LevelUp", "nums", 2);
        EngineHost.RegisterPrefab("UI/Toolbar/Toolbar", g =>
        {
            Toolbar toolbar = g.GetComponent<Toolbar>();
            // The main tab starts on index 2, the third of the five tabs registered for MainTab.
            toolbar.mainTab.defaltIndex = 2;
            // the objects the code toggles through their parents sit in their own frames
            Nest(toolbar.teamStatus.transform, g.transform, "teamBanner", "teamStatusBg");
            Nest(toolbar.teamChatBtn.transform, g.transform, "teamChatBar");
            Nest(toolbar.worldChatBtn.transform, g.transform, "worldChatBar");
            // With no frame names, hiBtn2 becomes a direct child of hiBtn.
            Nest(toolbar.hiBtn2.transform, toolbar.hiBtn.transform);
            FillMiniMap(toolbar.map);
        });
        // the survey's questions, answers and next button are on the question panel; the thanks panel starts hidden
        EngineHost.RegisterPrefab("UI/Question/Question", g =>
        {
            Question q = g.GetComponent<Question>();
            // The answers, the quest states and the two texts are joined into one sequence of
            // Component, so a single loop moves them all under the question panel.
            foreach (Component c in q.answers.Concat<Component>(q.questStates).Concat(new Component[] { q.questionTxt, q.answerProgressTxt }))
                c.transform.SetParent(q.question.transform);
            q.nextBtn.transform.SetParent(q.question.transform);
            q.complete.SetActive(false);
        });
    }

    /// <summary>
    /// Creates one new GameObject per frame name, each parented to the previous one starting at
    /// root, then parents child under the last. For example, frames "a" and "b" give
    /// root/a/b/child, and with no frames child goes straight under root.
    /// </summary>
    static void Nest(Transform child, Transform root, params string[] frames)
    {
        foreach (string frame in frames)
        {
            Transform t = new GameObject(frame).transform;
            t.SetParent(root);
            root = t;
        }
        child.SetParent(root);
    }
}
