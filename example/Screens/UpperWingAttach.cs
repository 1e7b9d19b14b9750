using UnityEngine;

public static partial class Scenes
{
    static GameObject UpperWingAttachScreen(GameplayController gc, GameObject root) => root;
}
