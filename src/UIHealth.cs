/*
 * Health bar state; Init sets the maximum and starts current health at that maximum.
 */
using UnityEngine;
public class UIHealth : MonoBehaviour
{
    float maxHealth;
    float curHealth;
    float lastHealth;
    public float maxLenght;
    Vector3 greenPos;
    Vector3 greenScale;

    public void Init(float maxHealth)
    {
        this.maxHealth = maxHealth;
        curHealth = maxHealth;
    }
}
