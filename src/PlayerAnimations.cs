/*
 * Animation state names kept as string constants, so every caller uses the same spelling for each
 * name.
 */
using UnityEngine;


public class PlayerAnimations : MonoBehaviour
{
    public const string AnimDung = "dung";
    public const string AnimChay = "chay";
    public const string AnimChet = "chet";
    public const string AnimDam = "dam";
    public const string AnimDap = "dap";
    public const string AnimDap1 = "dap1";
    public const string AnimQuy = "quy";
    public const string AnimSansang = "sansang";
}
