#:project ../src/CopyRecipe.csproj
#:property PublishAot=false
// The host's part: starts the plug-in as the loader would, then plays a frame of build mode per input line,
// "KEYS PIECE DEGREES [menu]", and prints the placement ghost, the rotation and the stamina.
using HarmonyLib;
using UnityEngine;

Traverse.Create(new CopyRecipe.CopyRecipe()).Method("Start").GetValue();

var pieces = new List<Piece> { new() { m_name = "chest" }, new() { m_name = "bench" } };
for (var i = 0; i < 12; i++)
{
    pieces.Add(new() { m_name = "wall" + i, m_category = Piece.PieceCategory.Building });
}
var tool = new ItemDrop.ItemData();
tool.m_shared.m_attack.m_attackStamina = 10;
var player = new Player { m_buildPieces = new() { m_pieces = pieces }, m_rightItem = tool, m_stamina = 20 };

while (Console.ReadLine() is { } line)
{
    var words = line.Split(' ');
    Input.keysDown = words[0];
    player.m_hoveringPiece = pieces.Find(p => p.m_name == words[1]);
    player.m_hoveringPiece?.transform.rotation.eulerAngles.y = float.Parse(words[2]);
    Hud.m_pieceSelectionVisible = words.Length > 3 && words[3] == "menu";
    player.UpdatePlacement(true, 0.02f);
    Console.WriteLine($"{player.m_placementGhost?.m_name ?? "none"} {player.m_placeRotation} {player.m_stamina}");
}
