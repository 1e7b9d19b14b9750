using UnityEngine;

public static partial class Scenes
{
    static GameObject StickWithBottleScreen(GameplayController gc, GameObject root) => root;
}
