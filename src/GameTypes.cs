/// <summary>
/// What the game tells StaticScriptor.SendAction.
/// </summary>
public enum ActionType
{
    ACTION_TYPE_PAUSE_GAME,
    ACTION_TYPE_RESUME_GAME,
    ACTION_TYPE_END_GAME,
    ACTION_TYPE_REBORN,
    ACTION_TYPE_SPINE_OPEN
}

/// <summary>
/// The scene that StaticScriptor.StartScene is told has started.
/// </summary>
public enum SceneType
{
    SCENE_TYPE_SPLASH,
    SCENE_TYPE_LEVEL,
    SCENE_TYPE_MENU,
    SCENE_TYPE_LOBBY,
    SCENE_TYPE_LOADING,
    SCENE_TYPE_GAME
}
