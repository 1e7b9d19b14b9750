using UnityEngine;

public static partial class Scenes
{
    static GameObject StickCut4BoxScreen(GameplayController gc, GameObject root) => root;
}
