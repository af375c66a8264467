/*
 * Adds two build-mode hotkeys through a Harmony postfix on Player.UpdatePlacement. Q finds the
 * hovered piece in the player's build table, selects it and copies its rotation. E repairs the
 * hovered piece using the right-hand item. The postfix does nothing unless the player is placing,
 * input is taken and the piece menu is closed.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace CopyRecipe
{
    [BepInPlugin("valheim.zaldeza.plugin.copyrecipe", "复制建筑配方及快速修复", "1.0")]
    public class CopyRecipe : BaseUnityPlugin
    {
        // 插件启动时执行
        private void Start()
        {
            // Applies every Harmony-attributed method in this class once, so the postfix below
            // runs after each UpdatePlacement call.
            Harmony.CreateAndPatchAll(typeof(CopyRecipe));
        }

        [HarmonyPatch(typeof(Player), "UpdatePlacement")]
        [HarmonyPostfix]
        private static void PlayerUpdatePlacementHook(Player __instance, bool takeInput, float dt)
        {
            if (!__instance.InPlaceMode() || !takeInput || Hud.IsPieceSelectionVisible())
            {
                return;
            }

            // 检测按键输入
            bool isCopyKeyPressed = Input.GetKeyDown(KeyCode.Q);  // 复制配方快捷键 Q
            bool isQuickRepairKeyPressed = Input.GetKeyDown(KeyCode.E);  // 快速修复快捷键 E

            if (!isCopyKeyPressed && !isQuickRepairKeyPressed)
            {
                return;
            }

            // 获取玩家准星下的建筑
            var hoveringPiece = __instance.GetHoveringPiece();
            // m_buildPieces is not public, so Traverse reads it by reflection.
            var pieceTable = Traverse.Create(__instance).Field("m_buildPieces").GetValue<PieceTable>();

            if (hoveringPiece == null || pieceTable == null)
            {
                return;
            }

            // 功能一:复制配方
            if (isCopyKeyPressed)
            {
                var category = hoveringPiece.m_category;

                // 复制配方时,使用Category和PiecdeDir的方式查找配方,和Valheim的GetSelectedPrefab方法同理
                int count = pieceTable.GetAvailablePiecesInCategory(category);
                for (int i = 0; i < count; i++)
                {
                    // Slot i is mapped to a 10-column grid, e.g. i=23 gives column 3, row 2. A
                    // piece matches by m_name only.
                    var recipe = pieceTable.GetPiece((int)category, new Vector2Int(i % 10, i / 10));
                    if (recipe && recipe.m_name == hoveringPiece.m_name)
                    {
                        pieceTable.SetCategory((int)category);
                        // Placement rotation is then set from the hovered piece's yaw in 22.5°
                        // steps, e.g. 90° gives 4.
                        pieceTable.SetSelected(new Vector2Int(i % 10, i / 10));

                        // 复制朝向,抄自Valheim的GetRotatedPlaceRotation方法
                        Traverse.Create(__instance).Field("m_placeRotation").SetValue(Mathf.RoundToInt(hoveringPiece.transform.rotation.eulerAngles.y / 22.5f));
                        // Rebuilds the placement ghost so the new selection and rotation take
                        // effect.
                        Traverse.Create(__instance).Method("SetupPlacementGhost").GetValue();
                        break;
                    }
                }
                // Returning here means E is ignored when Q is pressed in the same frame.
                return;
            }

            // 功能二:快速修复
            if (isQuickRepairKeyPressed)
            {
                var rightItem = __instance.GetRightItem();
                // Repair runs only with a right-hand item and enough stamina for that item's
                // attack cost.
                if (rightItem != null && __instance.HaveStamina(rightItem.m_shared.m_attack.m_attackStamina))
                {
                    // 快速修复,抄自Valheim的UpdatePlacement方法
                    Traverse.Create(__instance).Method("Repair", rightItem, pieceTable.GetSelectedPiece()).GetValue();
                }
            }
        }
    }
}
