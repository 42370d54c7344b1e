/*
 * The recharge screen: diamond texts, the VIP progress slider and the grid of rows.
 */
using UnityEngine;
using UnityEngine.UI;
using Galletor.Hunter.Framework.Common;

namespace Galletor.Hunter.View.Recharge
{
    public class RechargeView : BasicView
    {
        public Text diamondNumText, diamondText1, diamondText2;
        public Slider VipSlider;
        public GameObject Grid;
    }
}
