using UnityEngine;
public static partial class Scenes
{
    static GameObject StickCut4BoxScreen(GameplayController gc, GameObject root) => root;
    static GameObject MainMotorAttachScreen(GameplayController gc, GameObject root) => root;
    static GameObject StickWithBottleScreen(GameplayController gc, GameObject root) => root;
    static GameObject BackWingScreen(GameplayController gc, GameObject root) => root;
    static GameObject UpperWingAttachScreen(GameplayController gc, GameObject root) => root;
    static GameObject PipeCuttingScreen(GameplayController gc, GameObject root) => root;
    static GameObject HeliFlyScreen(GameplayController gc, GameObject root) => root;
}
