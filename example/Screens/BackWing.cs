using UnityEngine;

public static partial class Scenes
{
    static GameObject BackWingScreen(GameplayController gc, GameObject root) => root;
}
