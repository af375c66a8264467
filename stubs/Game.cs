// Stand-in for the game's own assembly: what the plug-in calls, doing its visible part plainly.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Imitates the game's build-mode types plainly: pieces come from a ten-wide grid per category, and
/// repairing subtracts the tool's attack stamina.
/// </summary>
public class Piece : MonoBehaviour
{
    public enum PieceCategory { Misc, Building }

    public string m_name;
    public PieceCategory m_category;
}

public class PieceTable
{
    public List<Piece> m_pieces = new();
    public int m_selectedCategory;
    public Vector2Int m_selectedPiece;

    public int GetAvailablePiecesInCategory(Piece.PieceCategory category) => m_pieces.Count(p => p.m_category == category);

    // The grid of a category is ten wide
    public Piece GetPiece(int category, Vector2Int p) => m_pieces.Where(x => (int)x.m_category == category).ElementAtOrDefault(p.y * 10 + p.x);

    public void SetCategory(int index) => m_selectedCategory = index;

    public void SetSelected(Vector2Int p) => m_selectedPiece = p;

    public Piece GetSelectedPiece() => GetPiece(m_selectedCategory, m_selectedPiece);
}

public static class Hud
{
    public static bool m_pieceSelectionVisible;

    public static bool IsPieceSelectionVisible() => m_pieceSelectionVisible;
}

public class ItemDrop
{
    public class ItemData
    {
        public SharedData m_shared = new();
    }

    public class SharedData
    {
        public Attack m_attack = new();
    }
}

public class Attack
{
    public float m_attackStamina;
}

public class Player
{
    public PieceTable m_buildPieces;
    public int m_placeRotation;
    public Piece m_hoveringPiece;
    public Piece m_placementGhost;
    public ItemDrop.ItemData m_rightItem;
    public float m_stamina;

    public bool InPlaceMode() => m_buildPieces != null;

    public Piece GetHoveringPiece() => m_hoveringPiece;

    public ItemDrop.ItemData GetRightItem() => m_rightItem;

    public bool HaveStamina(float amount) => m_stamina >= amount;

    /// <summary>
    /// Empty in this stub, unlike the game's per-frame placement update.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdatePlacement(bool takeInput, float dt)
    {
    }

    private void SetupPlacementGhost() => m_placementGhost = m_buildPieces.GetSelectedPiece();

    private void Repair(ItemDrop.ItemData toolItem, Piece repairPiece) => m_stamina -= toolItem.m_shared.m_attack.m_attackStamina;
}
