/*
 * Extension and lookup helpers for game enums: which spell kinds stack, and a shared
 * race-to-monster-kind map that starts empty.
 */
using UnityEngine;
using System.Collections.Generic;

public static class EnumHelper
{
    public static bool Stackable( this SpellKind spellKind )
    {
        switch( spellKind )
        {
            // AddMoves and AddTime are the only kinds that return false; every other value falls
            // to default.
            case SpellKind.AddMoves:
            case SpellKind.AddTime:
                return false;
            default:
                return true;
        }
    }

    public static Dictionary<Race, MonsterKind> RaceMonsterKinds = new Dictionary<Race, MonsterKind>();
}
