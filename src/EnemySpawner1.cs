/*
 * Works exactly as EnemySpawner; its own type name lets the scene fill its fields separately.
 */
using UnityEngine;

public class EnemySpawner1 : EnemySpawner {
}
