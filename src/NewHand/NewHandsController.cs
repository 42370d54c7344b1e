/*
 * Each ClickBG call adds one to the player's NewHand count.
 */
using Galletor.Hunter.Framework.Common;
using Galletor.Hunter.Model.User;

namespace Galletor.Hunter.Controller.NewHand
{
    public class NewHandsController : Singleton<NewHandsController>
    {
        public void ClickBG(string target)
        {
            UserModel.Instance.NewHand++;
        }
    }
}
