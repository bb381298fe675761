/*
 * Moves exactly as CharterScript, under its own type name.
 */
using UnityEngine;

public class charterscript2 : CharterScript {
}
