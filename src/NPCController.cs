/*
 * Concrete NPC controller with no members. All its behaviour comes from NPCControllerBase and
 * BaseNPCController.
 */
using UnityEngine;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;

namespace Welravia
{
    public class NPCController : NPCControllerBase {
    }
}
