/*
 * Loot data: an empty class that declares no fields or methods.
 */
using UnityEngine;

public class LootData
{
}
