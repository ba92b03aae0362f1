/*
 * Static fields that carry game state between scenes and components: mute, pause, level numbers,
 * enemy counts and the completion and boss flags that GameScene resets.
 */
using UnityEngine;

public class MyStatic : MonoBehaviour {
	public static bool isPauseGame;
	public static int maxCountEnemy = 20;
	public static int countEnemy = 3;
	public static int currentCountEnemy;
	public static bool isMute;
	public static int level = 1;
    public static int currentLevel = 1;
    public static int maxLevel = 100;
    public static int unlockLevel = 1;
	public static bool endLevel;
	public static bool isCompolate;
	public static bool isThongBaoChiDan;
	public static bool isThongBaoBoss;
	public static bool isBossShow;
}
