using UnityEngine;

public static partial class Scenes
{
    static GameObject PipeCuttingScreen(GameplayController gc, GameObject root) => root;
}
