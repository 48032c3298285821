using System;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Main.Config;
using WelbeVel.Modules.Main.Views;
using WelbeVel.Modules.MainMenu.Config;
using WelbeVel.Modules.Notifications.Config;
using WelbeVel.Modules.Notifications.Views;

/// <summary>The Main scene's objects that the example and the tests look at.</summary>
public sealed class MainScene
{
    public MainRoot Root;
    public GameObject LoadingBar;
    public Image LoadingImage;
    public Text LoadingText;
    public Button StartButton;
    public QuitGameView QuitGame;
}

/// <summary>The Notifications scene's quit confirmation.</summary>
public sealed class NotificationsScene
{
    public NotificationsRoot Root;
    public GameObject QuitPanel;
    public Button ConfirmButton;
    public Button CancelButton;
}

/// <summary>
/// Builds scenes in code, as the scene files would: each scene's root object carries its …Root
/// (ContextView) and its views are its children, with their serialized fields set before they wake.
/// </summary>
public static class Scenes
{
    /// <summary>The Notifications scene built last (by LoadNotificationCommand), or null.</summary>
    public static NotificationsScene Notifications;

    /// <summary>
    /// Registers the builders of the module scenes the code loads by name, then builds the Main
    /// scene: MainRoot with the loading view, the start button and the quit view under it. Loading
    /// starts as the loading view wakes.
    /// </summary>
    public static MainScene BuildMain()
    {
        Notifications = null;
        EngineHost.RegisterScene("Notifications", () => BuildNotifications());
        EngineHost.RegisterScene("MainMenu", () => BuildMainMenu());

        MainScene scene = new MainScene();
        GameObject root = new GameObject("Main");
        scene.Root = root.AddComponent<MainRoot>();

        GameObject startButton = Child(root, "StartButton");
        scene.StartButton = startButton.AddComponent<Button>();
        StartGameButtonView startView = startButton.AddComponent<StartGameButtonView>();
        EngineHost.SetField(startView, "_button", scene.StartButton);
        startButton.SetActive(true);

        GameObject quit = Child(root, "QuitGame");
        scene.QuitGame = quit.AddComponent<QuitGameView>();
        quit.SetActive(true);

        GameObject loading = Child(root, "Loading");
        scene.LoadingBar = Child(loading, "LoadingBar");
        scene.LoadingImage = scene.LoadingBar.AddComponent<Image>();
        scene.LoadingText = scene.LoadingBar.AddComponent<Text>();
        scene.LoadingBar.SetActive(true);
        LoadDatabaseView loadingView = loading.AddComponent<LoadDatabaseView>();
        EngineHost.SetField(loadingView, "_loadingBar", scene.LoadingBar);
        EngineHost.SetField(loadingView, "_loadingImage", scene.LoadingImage);
        EngineHost.SetField(loadingView, "_loadingText", scene.LoadingText);
        EngineHost.SetField(loadingView, "_startButton", startButton);
        loading.SetActive(true);

        return scene;
    }

    /// <summary>
    /// The Notifications scene: NotificationsRoot with the quit confirmation panel and its confirm
    /// and cancel buttons.
    /// </summary>
    public static NotificationsScene BuildNotifications()
    {
        NotificationsScene scene = new NotificationsScene();
        GameObject root = new GameObject("Notifications");
        scene.Root = root.AddComponent<NotificationsRoot>();

        GameObject quit = Child(root, "QuitNotification");
        scene.QuitPanel = Child(quit, "Panel");
        scene.ConfirmButton = Child(scene.QuitPanel, "Confirm").AddComponent<Button>();
        scene.CancelButton = Child(scene.QuitPanel, "Cancel").AddComponent<Button>();
        scene.ConfirmButton.gameObject.SetActive(true);
        scene.CancelButton.gameObject.SetActive(true);
        scene.QuitPanel.SetActive(true);
        QuitNotificationView view = quit.AddComponent<QuitNotificationView>();
        EngineHost.SetField(view, "_panel", scene.QuitPanel);
        EngineHost.SetField(view, "_confirmButton", scene.ConfirmButton);
        EngineHost.SetField(view, "_cancelButton", scene.CancelButton);
        quit.SetActive(true);

        Notifications = scene;
        return scene;
    }

    /// <summary>
    /// MAINMENU: the main menu scene (stables issue), built when the code loads "MainMenu". To be
    /// filled with what StableControlView, StableDoorsView and RandomHorseView need.
    /// </summary>
    public static MainMenuRoot BuildMainMenu()
    {
        GameObject root = new GameObject("MainMenu");
        return root.AddComponent<MainMenuRoot>();
    }

    /// <summary>An inactive child, so its fields can be set before it wakes.</summary>
    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.SetActive(false);
        child.transform.SetParent(parent.transform);
        return child;
    }
}
