/*
 * Each frame adds elapsed time, and once past three seconds clones the bullet prefab, unrotated,
 * at a fixed position.
 */
using System;
using UnityEngine;
[Serializable()]
public partial class spawner : MonoBehaviour
{
    public GameObject bullet;
    public Vector3 spawn_position;
    public float timer;

    public virtual void spawn_bullet()
    {
        spawn_position = new Vector3(-2.2f, 3.7f, 0);
        Instantiate(bullet, spawn_position, Quaternion.identity);
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        timer = timer + Time.deltaTime;
        if (timer > 3)
        {
            spawn_bullet();
            // Zeroing drops any overshoot, so spawns come slightly over three seconds apart.
            timer = 0;
        }
    }

    public virtual void Main()
    {
    }
}
