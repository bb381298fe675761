/*
 * Spins exactly as tyrerotate, under its own type name.
 */
using UnityEngine;

public class tyrerotate4 : tyrerotate {
}
