using UnityEngine;

public static partial class Scenes
{
    static GameObject HeliFlyScreen(GameplayController gc, GameObject root) => root;
}
