/*
 * Loads the scene whose name matches the enum member, so Prompt loads "Prompt" and every member
 * must match a scene name.
 */
using UnityEngine.SceneManagement;
using BelviNia.Tools;

/// <summary>
/// 游戏的场景管理
/// </summary>
public class GameManager : TJSingleton<GameManager>
{
    public enum SceneName
    {
        Prompt,
    }

    public void OpenScene(SceneName sceneName)
    {
        SceneManager.LoadScene(sceneName.ToString());
    }
}
