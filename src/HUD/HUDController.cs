/*
 * Keeps one instance, made when the class is first touched, and turns the HUD's three parts on or
 * off from flags.
 */
using Galletor.Hunter.Framework.Common;
using Galletor.Hunter.View.HUD;

namespace Galletor.Hunter.Controller.HUD
{
    public class HUDController : BasicSceneController<HUDView>
    {
        private static readonly HUDController mInstance = new HUDController();

        public static HUDController Instance
        {
            get { return mInstance; }
        }

        /// <summary> Shows exactly the parts named in state. </summary>
        public void SetHudState(HUDViewState state)
        {
            // Each part reads its own bit, so PlayerBar | Bottom (5) shows those two and hides
            // TopBtns.
            View.PlayerBar.SetActive((state & HUDViewState.PlayerBar) != 0);
            View.TopBtns.SetActive((state & HUDViewState.TopBtns) != 0);
            View.Bottom.SetActive((state & HUDViewState.Bottom) != 0);
        }
    }
}
