/*
 * The HUD's three parts, each switched on or off by HUDController.
 */
using UnityEngine;
using Galletor.Hunter.Framework.Common;

namespace Galletor.Hunter.View.HUD
{
    public class HUDView : BasicView
    {
        public GameObject PlayerBar, TopBtns, Bottom;
    }
}
