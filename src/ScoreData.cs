/*
 * An empty class with no base and no members of its own.
 */
using UnityEngine;

public class ScoreData
{
}
