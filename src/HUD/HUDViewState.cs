/*
 * Bit flags for the HUD parts; all three together make 7.
 */
using System;

namespace Galletor.Hunter.Controller.HUD
{
    [Flags]
    public enum HUDViewState
    {
        PlayerBar = 1,
        TopBtns = 2,
        Bottom = 4,
    }
}
