using UnityEngine;
using UnityEngine.UI;
using Galletor.Hunter.Model.VO.Common;

namespace Galletor.Hunter.View.Recharge
{
    /// <summary>
    /// A recharge row: diamonds, price, and the double mark; a month card row shows whether it is opened.
    /// </summary>
    public class RechargeDetail : MonoBehaviour
    {
        public Text DiamondText, MoneyText;
        public GameObject DoubleMark, OpenedMark;

        public void Init(RechargeVO vo, bool isDouble)
        {
            DiamondText.text = vo.diamond.ToString();
            MoneyText.text = vo.money.ToString();
            DoubleMark.SetActive(isDouble);
            OpenedMark.SetActive(false);
        }

        public void InitMonthCard(RechargeVO vo, bool opened)
        {
            Init(vo, false);
            OpenedMark.SetActive(opened);
        }
    }
}
